/*
 * Lists the cheques received by one user within a date range. Load fetches all of the user's
 * cheque rows through ClassFillMyForm.FillBankUserCheque and binds only the rows whose ReferID is
 * 20, 26 or 27. The print and export handlers share identifier 1068 and report failures through
 * ClassExceptions.exeption. Load has no try block, so a failure while fetching reaches the caller.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Bank;

#endregion

namespace Report.SQLReport.Controls.Bank.ReportBankDetail
{
    /// <summary>
    ///     Interaction logic for ucReportGettingCheque.xaml
    /// </summary>
    public partial class ucReportGettingCheque
    {
        public ucReportGettingCheque()
        {
            InitializeComponent();
        }

        public void Load(int userID, DateTime StartDate, DateTime EndDate)
        {
            List<csBankUser> lst = new Classess.ClassFillMyForm().FillBankUserCheque(userID, StartDate, EndDate);
            grdRecieveChequeDetail.ItemsSource = null;
            // Where is lazily evaluated, so the grid runs the ReferID filter over lst each time it
            // enumerates the source. For example, rows with ReferID 20, 21 and 27 show as two
            // rows.
            grdRecieveChequeDetail.ItemsSource =
                lst.Where(w => w.ReferID == 20 || w.ReferID == 26 || w.ReferID == 27);
        }

        private void MenuPrintTableRecieveCheque_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation gsc =
                    new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                // Prints the grid, including the ReferID filter applied in Load, through
                // viewdevRecieve.
                gsc.PrintDev(grdRecieveChequeDetail, viewdevRecieve, 1068);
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
                gsc.ExcelExport(grdRecieveChequeDetail, "چک دریافتی", 1068);
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
    }
}
