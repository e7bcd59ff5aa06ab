using System.Data.Linq.Mapping;
using System.Data.Linq.SqlClient;
using System.Data.SqlClient;
using AccountingDataContext;
using SharedDLL.GetFromSharedDLL;
using Xunit;

namespace AccountingTests
{
    public class SharedLookupTests
    {
        [Provider(typeof(Sql2008Provider))]
        private class Model : AccountingDataContextDataContext
        {
            public Model() : base(new SqlConnection("Data Source=localhost;Connect Timeout=1")) { }
        }

        [Fact]
        public void Marks_saved_with_only_text_ranges_have_no_numeric_range_to_delete()
        {
            // SaveMarks passes a null numeric range when only the text range list is given; there
            // is nothing to delete, so the save may go on.
            using (var db = new Model())
            {
                Assert.True(new GetReportLoad().DeleteMarksRange(null, 5, 7, db, 1));
            }
        }
    }
}
