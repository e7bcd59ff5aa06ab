using System.Data;
using System.Data.Common;
using System.Data.Linq.Mapping;
using System.Data.Linq.SqlClient;
using System.Data.SqlClient;
using System.Linq;
using AccountingDataContext;
using Xunit;

namespace AccountingTests
{
    public class AccountingDataContextTests
    {
        // Names the SQL Server version, so the provider writes SQL without first opening the
        // connection to ask the server which version it is. Everything else is the model's own.
        [Provider(typeof(Sql2008Provider))]
        private class Model : AccountingDataContextDataContext
        {
            public Model() : base(new SqlConnection("Data Source=localhost")) { }
        }

        [Fact]
        public void A_float_code_filter_reads_dbo_floatCode_and_passes_the_title_as_a_parameter()
        {
            using (var db = new Model())
            {
                var command = db.GetCommand(db.GetTable<floatCode>().Where(f => f.floatCode_Title == "x'; drop table t --"));

                Assert.Contains("[dbo].[floatCode]", command.CommandText);
                Assert.DoesNotContain("drop table", command.CommandText);
                Assert.Equal("x'; drop table t --", command.Parameters.Cast<DbParameter>().Single().Value);
            }
        }
    }
}
