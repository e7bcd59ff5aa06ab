using System;
using System.Windows.Media;
using System.Windows.Controls;
using SharedDLL;

namespace Report
{
    /// <summary>
    /// The print button of the payroll report screens: prints the shown grid under the
    /// report's title after the print dialog.
    /// </summary>
    internal static class ReportGridPrint
    {
        internal static void Print(Visual grid, string title)
        {
            try
            {
                PrintDialog print = new PrintDialog();
                if (print.ShowDialog() == true)
                    print.PrintVisual(grid, title);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
