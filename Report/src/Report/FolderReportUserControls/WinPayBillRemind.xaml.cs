/*
 * A WPF window shows a bill's remaining balance, its amount and the balance after it, then records
 * a pay-now amount and date as a PayRollAdvanced row for the given personal id. The constructor
 * copies its string arguments into fields and text boxes, then focuses the pay-now box. As the
 * user types, key handlers block non-numeric characters and regroup the amount with fa-IR
 * thousands separators. Saving parses that formatted text back with the same culture, then inserts
 * and submits the row through the shared data context.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinPayBillRemind.xaml
    /// </summary>
    public partial class WinPayBillRemind : Window
    {
        String Remind = "0";
        String BillAmount = "0";
        String RemaindAfterBill = "0";
        String description = "";
        int personalid = 0;
        DateTime Datetimese = DateTime.Now;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public WinPayBillRemind(String _Remind, String _BillAmount, String _RemaindAfterBill, String _Description, int _personalid)
        {
            Remind = _Remind;
            BillAmount = _BillAmount;
            RemaindAfterBill = _RemaindAfterBill;
            description = _Description;
            personalid = _personalid;
            // InitializeComponent must run before the text boxes below are assigned, because the
            // XAML controls are created by it.
            InitializeComponent();
            txtAmountBill.Text = BillAmount;
            txtdescription.Text = description;
            txtRemain.Text = Remind;
            txtRemainAfterBill.Text = RemaindAfterBill;
            dtpdate.SelectedDateTime = DateTime.Now;
            txtPayNow.Focus();
        }

        private void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            SaveAdvancedPay();
        }

        private void ButtonBestankar_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void dtpdate_DropDownClosed(object sender, RoutedEventArgs e)
        {
        }

        private void txtPayNow_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Each typed chunk is parsed on its own: "7" passes, while a letter, or a lone "."
                // or ",", throws and is swallowed by setting Handled.
                double.Parse(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        void SaveAdvancedPay()
        {
            try
            {
                AccountingDataContext.PayRollAdvanced dataa = new AccountingDataContext.PayRollAdvanced();
                // With an empty amount a message is shown and the window stays open.
                if (txtPayNow.Text != "")
                {
                    // When no date is picked, the shared database date (date part only) is used
                    // instead.
                    dataa.ADVANCED_DATE = dtpdate.SelectedDateTime.HasValue ? dtpdate.SelectedDateTime
                        : DataBase.ClassDataBaseAsan7.dateTime.Date;
                    dataa.ADVANCED_DATESET = DateTime.Now;
                    dataa.ADVANCED_STATE = false;
                    // The text carries fa-IR group separators added on key-up, so it is parsed
                    // with the same culture and AllowThousands to get back a plain number such as
                    // 12500.
                    dataa.ADVANCED_AMONT = double.Parse(txtPayNow.Text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, new System.Globalization.CultureInfo("fa-IR"));
                    dataa.PERSONALID = personalid;
                    dataa.USERID = DataBase.ClassDataBaseAsan7.USID.ToString();
                    dataa.ADVANCED_DESCRIPTION = txtdescription.Text;
                    dataa.ADVANCED_RECIVEAMOUNT = 0;
                    DataBase.ClassDataBaseAsan7.asan_dbAsan7.PayRollAdvanceds.InsertOnSubmit(dataa);
                    // The window closes only after the insert is submitted; any exception goes to
                    // the shared handler and leaves the window open.
                    DataBase.ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), "", MessageBoxButton.OK);
                    this.Close();

                }
                else
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterAmount", "لطفاً مبلغ را وارد نماييد") + " !", "", MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void txtPayNow_KeyUp(object sender, KeyEventArgs e)
        {
            if ((sender as TextBox).Text != "")
            {
                System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("fa-IR");
                // Digits are reparsed and reformatted with N0, so "1234" becomes a grouped 1,234
                // in fa-IR form with no decimals shown.
                double d = double.Parse((sender as TextBox).Text, System.Globalization.NumberStyles.AllowThousands, cul);
                (sender as TextBox).Text = string.Format(cul, "{0:N0}", d);
               
                (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
            }

        }

      
    }
}
