/*
 * Shows a user's cheque rows for a date range in a grid and offers print and Excel export of that
 * grid. Load fetches the rows and binds a filtered subset, and both menu handlers work on whatever
 * the grid currently holds.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Bank;

namespace Report.SQLReport.Controls.Bank.ReportBankDetail
{
    /// <summary>
    /// Interaction logic for ucReportPayCheque.xaml
    /// </summary>
    public partial class ucReportPayCheque : UserControl
    {
        public ucReportPayCheque()
        {
            InitializeComponent();
        }
     
        internal void Load(int userID, DateTime startDate, DateTime endDate)
        {
            var r = new ClassFillMyForm().FillBankUserCheque(userID, startDate, endDate);
            // Clearing the source first detaches the previous result before the new query is
            // bound.
            grdPayChequeDetail.ItemsSource = null;
            // Only rows with ReferID 21, 22 or 23 are shown, and the Where is deferred, so
            // filtering runs when the grid enumerates it.
            grdPayChequeDetail.ItemsSource = r.Where(w => (w.ReferID == 21 || w.ReferID == 22 || w.ReferID == 23));
         }

        private void MenuPrintTablePayCheque_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid through viewdevPay, tagged with the PrintTablePayCheque menu
                // value cast to int.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdPayChequeDetail, viewdevPay, (int)SharedDLL.fld_EnumClass.csFormMaster.FormGeneralMenu.PrintTablePayCheque);
            }
            catch (Exception ex)
            {
                // Any failure is passed to ClassExceptions with an empty message instead of
                // escaping the click handler.
                ClassExceptions.exeption(ex, "");
            }

        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The export uses the same PrintTablePayCheque value as printing, with a fixed
                // Persian title.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdPayChequeDetail, "چک پرداختی",(int) SharedDLL.fld_EnumClass.csFormMaster.FormGeneralMenu.PrintTablePayCheque);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
    }
}
