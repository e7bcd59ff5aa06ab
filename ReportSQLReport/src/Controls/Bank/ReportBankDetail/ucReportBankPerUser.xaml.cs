/*
 * Shows one user's bank deposit rows for a date range in a grid, and lets the user print that grid
 * or export it to Excel. Load fetches the rows through ClassFillMyForm.FillBankUserDeposit and
 * binds them to grdDepositDetail. The two menu handlers then work on that same grid, so they
 * output whatever Load last bound. Each of the three entry points catches every exception and
 * passes it to ClassExceptions.exeption.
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
    ///     Interaction logic for ucReportBankPerUser.xaml
    /// </summary>
    public partial class ucReportBankPerUser
    {
        public ucReportBankPerUser()
        {
            InitializeComponent();
        }

        public void Load(int userID, DateTime startDate, DateTime endDate)
        {
            try
            {
                List<csBankUser> lst = new Classess.ClassFillMyForm().FillBankUserDeposit(userID, startDate, endDate);
                // Setting ItemsSource to null before assigning the new list detaches the previous
                // rows, so the grid rebinds to the freshly fetched list.
                grdDepositDetail.ItemsSource = null;
                grdDepositDetail.ItemsSource = lst;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void MenuPrintTableDeposit_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation gsc =
                    new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                // The 1066 passed here is the same value that ExcelExport receives, so the printed
                // and exported outputs of this grid share one identifier.
                gsc.PrintDev(grdDepositDetail, viewdevDeposit, 1066);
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
                gsc.ExcelExport(grdDepositDetail, "گزارش بانک", 1066);
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
    }
}
