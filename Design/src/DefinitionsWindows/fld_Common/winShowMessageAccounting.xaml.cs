/*
 * Shows a titled list of accounting messages and can offer a button for printing cheques. The
 * constructors only store their arguments after translating the window's texts, and the `Loaded`
 * handler binds the list and label and decides whether the cheque-print button is visible.
 * Double-clicking a row opens that row's accounting document in a separate, non-modal editor
 * window. Escape or the OK button closes the window.
 */
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_Common
{
    /// <summary>
    /// Interaction logic for winShowMessageAccounting.xaml
    /// </summary>
    public partial class winShowMessageAccounting : Window
    {
        /// <summary>
        /// Title text stored by the constructors and written into `lblMessage` on `Loaded`.
        /// </summary>
        string TitleMessage;

        /// <summary>
        /// The empty-list and null defaults apply when the short constructors are used, which keeps
        /// the cheque-print button hidden in those cases.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting> lstMessage = new List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting>();
        List<SharedDLL.DocumentEngine.csOwnerDocument> listOwnerCheck = new List<SharedDLL.DocumentEngine.csOwnerDocument>();
        SharedDLL.fld_ControlClass.csCustomer customer = null;

        public winShowMessageAccounting(List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting> _lstMessage, string _TitleMessage)
        {
            InitializeComponent();

            SharedDLL.TranslateLanguage.Classes.csLanguageManage language = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            // Translation runs after `InitializeComponent`, so the window's named controls already
            // exist when their texts are converted.
            language.ConvertLanguage(this, 2);

            TitleMessage = _TitleMessage;
            // Stores the caller's list reference. The list is not bound until `Loaded`, so items
            // the caller adds before then still appear.
            lstMessage = _lstMessage;
            btnOk.Focus();
        }

        public winShowMessageAccounting(List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting> _lstMessage, string _TitleMessage, List<SharedDLL.DocumentEngine.csOwnerDocument> _ListOwnerCheck, SharedDLL.fld_ControlClass.csCustomer _customer)
        {
            InitializeComponent();

            SharedDLL.TranslateLanguage.Classes.csLanguageManage language = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            language.ConvertLanguage(this, 2);

            TitleMessage = _TitleMessage;
            lstMessage = _lstMessage;
            // If `customer` is non-null, this list must also be non-null, because `Loaded` calls
            // `Any()` on it in that case.
            listOwnerCheck = _ListOwnerCheck;
            customer = _customer;
            btnOk.Focus();
        }
        /// <summary>
        /// Opens the cheque print selector modally, passing the cheque list and the customer's
        /// `NameFamily`. A null customer throws here, and the catch block reports the exception to
        /// the shared handler.
        /// </summary>
        private void Print(List<SharedDLL.DocumentEngine.csOwnerDocument> ListChequeKhodeman, SharedDLL.fld_ControlClass.csCustomer customer)
        {
            try
            {
                Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.winSelectPrintOwnerCheque win = new fld_OperationRegister.fld_Pay.winSelectPrintOwnerCheque(ListChequeKhodeman, customer.NameFamily);
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The parameterless form leaves the title null and the message list empty, so the label
        /// shows nothing and the print button is collapsed.
        /// </summary>
        public winShowMessageAccounting()
        {
            InitializeComponent();

            SharedDLL.TranslateLanguage.Classes.csLanguageManage language = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            language.ConvertLanguage(this, 2);
        }

        private void winShowMessageAccountings_Loaded(object sender, RoutedEventArgs e)
        {
            // The print button is shown only when there is a customer and at least one owner
            // cheque. A customer with an empty list still hides it.
            if (customer != null && listOwnerCheck.Any())
            {
                btnChequePrint.Visibility = Visibility.Visible;
            }
            else
            {
                btnChequePrint.Visibility = Visibility.Collapsed;
            }
            // Clearing `ItemsSource` first forces the ListView to rebind, even when the same list
            // instance is assigned again.
            lsvShowMessage.ItemsSource = null;
            lsvShowMessage.ItemsSource = lstMessage;
            lblMessage.Content = TitleMessage;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void winShowMessageAccountings_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the window from anywhere, because the check runs in the
                // window-level `PreviewKeyDown`.
                if (e.Key == Key.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvShowMessage_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Window win = new Window();
                // Double-clicking with no selected row makes the cast yield null, and the
                // resulting exception is caught and reported below.
                Design.DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument edit = new fld_Edits.fld_Register.ucEditAccountingDocument((int)(lsvShowMessage.SelectedItem as SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting).AccountingID, 0, true, false, false);

                win.Content = edit;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.FontFamily = this.FontFamily;
                win.FontSize = this.FontSize;
                // `Show` rather than `ShowDialog` opens the editor non-modally. This window stays
                // usable, and several editors can be open at once.
                win.Show();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnChequePrint_Click(object sender, RoutedEventArgs e)
        {
            Print(listOwnerCheck, customer);
        }
    }
}
