/*
 * Shows one user's cash rows for a date range in grdCashDetail, and offers printing and Excel
 * export of that grid. Load fills the grid from ClassFillMyForm.FillBankUserCash, and the menu
 * handlers act on whatever Load last bound. This control uses the identifier 1067 for both outputs
 * and routes any exception to ClassExceptions.exeption rather than letting it reach the caller.
 */
#region

using System;
using System.Collections.Generic;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Bank;

#endregion

namespace Report.SQLReport.Controls.Bank.ReportBankDetail
{
    /// <summary>
    ///     Interaction logic for ucReportCashPerUSer.xaml
    /// </summary>
    public partial class ucReportCashPerUSer
    {
        public ucReportCashPerUSer()
        {
            InitializeComponent();
        }

        public void Load(int userID, DateTime startDate, DateTime endDate)
        {
            try
            {
                List<csBankUser> lst = new Classess.ClassFillMyForm().FillBankUserCash(userID, startDate, endDate);
                // Clearing ItemsSource first drops the old binding, so the grid shows only the
                // newly fetched list.
                grdCashDetail.ItemsSource = null;
                grdCashDetail.ItemsSource = lst;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void MenuPrintTableCash_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation gsc =
                    new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                // Printing goes through viewdev with 1067, the same identifier this control's
                // Excel export uses.
                gsc.PrintDev(grdCashDetail, viewdev, 1067);
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void MenuExcelExport_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation gsc =
                    new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                gsc.ExcelExport(grdCashDetail, "گزارش صندوق", 1067);
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
    }
}
