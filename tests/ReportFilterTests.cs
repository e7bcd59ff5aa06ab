/*
 * Builds queries over the personnel table with the project's DynamicQueryable and reads the SQL
 * that LINQ to SQL generates through GetCommand. The query is never run, so no server has to
 * answer. One test checks a Contains filter and the other checks a multi-key ordering.
 */
using System.Data.Common;
using System.Data.Linq.Mapping;
using System.Data.Linq.SqlClient;
using System.Data.SqlClient;
using System.Linq;
using AccountingDataContext;
using DataBase.Class;
using Xunit;

namespace AccountingTests
{
    // The text filters and orderings the personnel lists and reports apply through DataBase.Class.DynamicQueryable.
    public class ReportFilterTests
    {
        /// <summary>
        /// Fixes the SQL dialect to SQL Server 2008, so the generated text does not depend on
        /// probing a server.
        /// </summary>
        [Provider(typeof(Sql2008Provider))]
        private class Model : AccountingDataContextDataContext
        {
            /// <summary>
            /// The connection is only needed to build the context; GetCommand never opens it.
            /// </summary>
            public Model() : base(new SqlConnection("Data Source=localhost")) { }
        }

        [Fact]
        public void The_personnel_filter_becomes_LIKE_clauses_whose_typed_text_travels_as_parameters()
        {
            using (var db = new Model())
            {
                // The clause the attendance screens build when the family and name boxes are filled.
                var query = DynamicQueryable.Where(db.PayRollPersonals.AsQueryable(), "PERSONAL_FAMILY.Contains(@1) && PERSONAL_NAME.Contains(@2)", "", "Kar'imi", "Ali");
                // In the expression, @1 and @2 stand for the family and name texts; the leading
                // empty string is @0, which the expression does not use.
                var command = db.GetCommand(query);

                Assert.Contains("[PERSONAL_FAMILY] LIKE", command.CommandText);
                Assert.Contains("[PERSONAL_NAME] LIKE", command.CommandText);
                // Neither the typed text nor its quote appears in the SQL itself.
                Assert.DoesNotContain("Kar", command.CommandText);
                // Contains wraps each value in % for LIKE, and the values are passed in the order
                // of the expression's placeholders.
                Assert.Equal(new object[] { "%Kar'imi%", "%Ali%" }, command.Parameters.Cast<DbParameter>().Select(p => p.Value).ToArray());
            }
        }

        [Fact]
        public void An_ordering_text_sorts_by_each_key_in_turn_with_its_own_direction()
        {
            using (var db = new Model())
            {
                var command = db.GetCommand(DynamicQueryable.OrderBy(db.PayRollPersonals.AsQueryable(), "PERSONAL_FAMILY desc, PERSONAL_NAME"));

                // Each key keeps its own direction: desc applies only to the family, and the name
                // stays ascending.
                Assert.Contains("ORDER BY [t0].[PERSONAL_FAMILY] DESC, [t0].[PERSONAL_NAME]", command.CommandText);
            }
        }
    }
}
