/*
 * Looks up a cheque by number or by row ID, shows its details in text boxes, and lists its
 * recorded operations in grdShowCheck, which can be printed or exported to Excel. Every lookup
 * runs through searchCheckMeth. The Enter handlers pass typed text, while the search button and
 * Page Up first open a UcReportDocumentCheck picker and pass on the serial it leaves in
 * serialCheckset. When several cheques match, a second picker chooses one. searchCheckMeth and the
 * handlers other than the search button catch exceptions and hand them to
 * SharedDLL.ClassExceptions.exeption.
 */
using AccountingDataContext;
using SharedDLL.fld_ControlClass.OperationRegister;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Report.SQLReport.Controls.Daftar;
using System.Data.SqlClient;
using SharedDLL.DocumentEngine.OperationLoad;

namespace Report.SQLReport.Controls.Document
{
    using Customer = AccountingDataContext.Customer;
    /// <summary>
    /// Interaction logic for UcReportShowChequeOp.xaml
    /// </summary>
    public partial class UcReportShowChequeOp
    {
        List<Customer> lstCustomer = new List<Customer>();
        public UcReportShowChequeOp()
        {
            InitializeComponent();
        }

        private void txtBankPayment_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {

        }

        private void txtDocumentNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Searches by cheque number, or by row ID when _checkNum is null, for the user in
        /// SharedClassStatic.USID. With zero matches nothing on screen changes, so values from a
        /// previous lookup stay visible.
        /// </summary>
        void searchCheckMeth(string _checkNum, string _RowIDChequ = null)
        {
            try
            {
                List<CheckShareintoAccount> lstCheckTemp2 = new List<CheckShareintoAccount>();
                var ChequTestexit = new Classess.ClassFillMyForm().FillGetCheque(SharedDLL.SharedClassStatic.USID, _checkNum, null, _RowIDChequ);
                if (ChequTestexit.Count > 1)
                {
                    // Passes the current document-number text to the picker. The Enter handler
                    // clears that box only after this method returns, so a typed number is still
                    // there; a row-ID search may leave it empty.
                    var sel = new UcReportDocumentCheck(txtDocumentNumber.Text, true);
                    Window win = new Window();
                    win.FontSize = FontSize;
                    win.FontFamily = FontFamily;
                    win.Content = sel;
                    win.ShowDialog();
                    // An empty serialCheckset means no cheque was chosen, and the form is left
                    // unchanged.
                    if (sel.serialCheckset != "")
                    {
                        txtserial.Text = sel.listCheck.SerialID;
                        // The n0 format adds group separators and drops decimals, e.g. 1234567
                        // becomes 1,234,567 in a culture that uses commas.
                        txtamount.Text = sel.listCheck.Amount.ToString("n0");
                        // CalendarDate is read with .Value; a null date throws here, and the catch
                        // leaves the fields set so far filled.
                        txtdate.Text = sel.listCheck.CalendarDate.Value.ToString("yyyy/MM/dd");
                        txtVagozari.Text = sel.listCheck.TransferDate != null ? sel.listCheck.TransferDate.Value.ToString("yyyy/MM/dd") : "";
                        // The receipt box falls back to the transfer date when there is no
                        // delivery date, and stays empty only if both are null.
                        txtRecive.Text = sel.listCheck.DeliveryDate != null ? sel.listCheck.DeliveryDate.Value.ToString("yyyy/MM/dd") : sel.listCheck.TransferDate != null ? sel.listCheck.TransferDate.Value.ToString("yyyy/MM/dd") : "";
                        txtDefination.Text = sel.listCheck.Description;
                        txtBackNumber.Text = sel.listCheck.RowID.ToString();
                        txtJari.Text = sel.listCheck.checking;
                        txtBankName.Text = sel.listCheck.BankName;
                        // This second assignment replaces the RowID written earlier, so the box
                        // ends up showing RowIDCheck.
                        txtBackNumber.Text = sel.listCheck.RowIDCheck;
                         txtowner .Text = sel.listCheck.OwnerName;
                        txtReciverName.Text = sel.listCheck.ReceiverName;
                        txtCurrencyName.Text = sel.listCheck.CurrencyName;
                        lstCheckTemp2 = new Classess.ClassFillMyForm().FillChequeOperation(SharedDLL.SharedClassStatic.USID, sel.listCheck.CheckID); grdShowCheck.ItemsSource = lstCheckTemp2;
                    }
                }
                else if (ChequTestexit.Count == 1)
                {
                    // With a single match, the grid is loaded first and then the boxes are filled
                    // from that same record.
                    lstCheckTemp2 = new Classess.ClassFillMyForm().FillChequeOperation(SharedDLL.SharedClassStatic.USID, ChequTestexit.FirstOrDefault().CheckID); grdShowCheck.ItemsSource = lstCheckTemp2;
                    txtserial.Text = ChequTestexit.FirstOrDefault().SerialID;
                    txtamount.Text = ChequTestexit.FirstOrDefault().Amount.ToString("n0");
                    txtdate.Text = ChequTestexit.FirstOrDefault().CalendarDate.Value.ToString("yyyy/MM/dd");
                    txtVagozari.Text = ChequTestexit.FirstOrDefault().TransferDate != null ? ChequTestexit.FirstOrDefault().TransferDate.Value.ToString("yyyy/MM/dd") : "";
                    txtRecive.Text = ChequTestexit.FirstOrDefault().DeliveryDate != null ? ChequTestexit.FirstOrDefault().DeliveryDate.Value.ToString("yyyy/MM/dd") : ChequTestexit.FirstOrDefault().TransferDate != null ? ChequTestexit.FirstOrDefault().TransferDate.Value.ToString("yyyy/MM/dd") : "";
                    txtDefination.Text = ChequTestexit.FirstOrDefault().Description;
                    // RowIDCheck may be null; the null-conditional chain turns that into an empty
                    // box.
                    txtBackNumber.Text = ChequTestexit.FirstOrDefault().RowIDCheck?.ToString() ?? "";
                    txtJari.Text = ChequTestexit.FirstOrDefault().checking;
                    // The BankID filter matches the first record itself, so this yields that
                    // record's BankName.
                    txtBankName.Text = ChequTestexit.Where(w => w.BankID==ChequTestexit.FirstOrDefault().BankID).FirstOrDefault().BankName;
                    txtowner.Text = ChequTestexit.FirstOrDefault().OwnerName;
                    txtCurrencyName.Text = ChequTestexit.FirstOrDefault().CurrencyName;
                    txtReciverName.Text = ChequTestexit.FirstOrDefault().ReceiverName;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // Opens the picker with its first flag true, while the Page Up path opens it with
            // false.
            var sel = new UcReportDocumentCheck(true, 0, false, 0);
            Window win = new Window();
            win.FontSize = FontSize;
            win.FontFamily = FontFamily;
            win.Content = sel;
            win.ShowDialog();
            if (sel.serialCheckset != "")
                searchCheckMeth(sel.serialCheckset);

        }

        private void txtDocumentNumber_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Key.Prior is Page Up. Marking it handled and returning keeps the Enter logic
                // below from running for that key.
                if (e.Key == Key.Prior)
                {
                    e.Handled = true;
                    var sel = new UcReportDocumentCheck(false, 0, false, 0);
                    Window win = new Window();
                    win.FontSize = FontSize;
                    win.FontFamily = FontFamily;
                    win.Content = sel;
                    win.ShowDialog();
                    if (sel.serialCheckset != "")
                        searchCheckMeth(sel.serialCheckset);
                    return;

                }
                if (e.Key == Key.Return)
                {
                    if (txtDocumentNumber.Text != "")
                    {
                        searchCheckMeth(txtDocumentNumber.Text);
                        // Clearing after the search readies the box for the next number.
                        txtDocumentNumber.Text = "";
                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid through the shared settings helper, passing the same 1053 value
                // as the Excel export.
                new csGeneralSettingControlOperation().PrintDev(grdShowCheck, viewdev, 1053);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid with a fixed title text and the same 1053 value as printing.
                new csGeneralSettingControlOperation().ExcelExport(grdShowCheck, "مشاهده چک", 1053);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Puts the cursor in the cheque-number box so the user can type and press Enter at
                // once.
                txtDocumentNumber.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtRowIDChequ_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (txtRowIDChequ.Text != "")
                    {
                        // Searches by row ID only, passing null for the cheque number.
                        searchCheckMeth(null, txtRowIDChequ.Text);
                        txtRowIDChequ.Text = "";
                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtRowIDChequ_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }
    }
}
