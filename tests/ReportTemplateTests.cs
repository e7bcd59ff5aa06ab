using System;
using System.IO;
using System.Linq;
using Report;
using Xunit;

namespace AccountingTests
{
    // The report templates a new database's ReportFiles table is filled from (CreateDataBase and the
    // template screen's reset call Report.Reporting.GetReportFile); every print list reads that table.
    public class ReportTemplateTests
    {
        // The print kinds (Report_Referid) the screens ask csReportFilePrint.GetPrintFile or the
        // ReportFiles table for, with the default templates GetPrintFile merges in (111, 113-117).
        static readonly int[][] AskedKinds =
        {
            new[] { 1, 28 }, new[] { 30, 31 }, new[] { 33, 38 }, new[] { 40, 41 }, new[] { 43, 44 },
            new[] { 46, 53 }, new[] { 55, 98 }, new[] { 100, 105 }, new[] { 107, 121 }, new[] { 123, 167 }, new[] { 1001, 1003 },
        };

        [Fact]
        public void Every_print_kind_the_screens_ask_for_has_a_titled_template()
        {
            string oldDirectory = Environment.CurrentDirectory;
            string root = Path.Combine(Path.GetTempPath(), "reporting-" + Guid.NewGuid().ToString("N"));
            string work = Path.Combine(root, "work");
            Directory.CreateDirectory(Path.Combine(work, "RepFile"));
            try
            {
                Environment.CurrentDirectory = work;
                var templates = new Reporting().GetReportFile();

                var missing = AskedKinds.SelectMany(r => Enumerable.Range(r[0], r[1] - r[0] + 1))
                    .Where(kind => !templates.Any(t => t.ReferReport == kind)).ToList();
                Assert.Empty(missing);
                Assert.All(templates, t => Assert.NotEqual("", t.Title));
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
                Directory.Delete(root, true);
            }
        }
    }
}
