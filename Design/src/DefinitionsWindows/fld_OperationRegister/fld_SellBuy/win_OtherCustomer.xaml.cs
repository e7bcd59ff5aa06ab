/*
 * A WPF dialog for entering a miscellaneous customer's name, mobile, phone and address. The caller
 * fills the four properties, Window_Loaded copies them into the text boxes, and Window_Closing
 * writes the trimmed box values back, so the properties act as both input and output. Save and
 * Escape share one name check, which either closes the window or asks the user first. The canClose
 * flag links that check to the Closing handler. Return, Down and Up move focus between fields.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using SharedDLL;
using SharedDLL.AsanMessageBox;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for win_OtherCustomer.xaml
    /// </summary>
    public partial class win_OtherCustomer : Window
    {
        /// <summary>
        /// These are read only on load and overwritten from the text boxes on every close that is
        /// not cancelled.
        /// </summary>
        public string CustomerName { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerTell { get; set; }
        public string CustomerAddress { get; set; }

        /// <summary>
        /// Only CheckCustomerNameIsFilling sets this, and Window_Closing reads it to decide whether
        /// to cancel.
        /// </summary>
        bool canClose = false;
        public win_OtherCustomer()
        {
            InitializeComponent();
        }

        //============================================================
        private void AllText_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
            try
            {
                // Return and Down move focus forward and Up moves it back. Marking the event
                // handled keeps the focused control from also processing the key.
                if (e.Key == System.Windows.Input.Key.Return || e.Key == System.Windows.Input.Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Up)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                // If the focused element is not a UIElement, the cast yields null and focus stays
                // where it is.
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        //============================================================

        private void Window_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Escape closes through the same name check as Save rather than closing directly.
            if (e.Key == Key.Escape)
                CheckCustomerNameIsFilling();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            CustomerName = txtCustomerName.Text.Trim();
            CustomerMobile = txtCustomerMobile.Text.Trim();
            CustomerTell = txtCustomerTell.Text.Trim();
            CustomerAddress = txtCustomerAddress.Text.Trim();

            CheckCustomerNameIsFilling();
        }

        private void CheckCustomerNameIsFilling()
        {
            try
            {
                // A name of only spaces counts as empty here.
                if (txtCustomerName.Text.Trim() == "")
                {
                    if (csAsanMessageBox.Show("نام مشتری متفرقه نمی تواند خالی باشد. آیا میخواهید صفحه بسته شود ؟",
                    "", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        // Window_Closing re-reads the text box, so this "." is the value that ends
                        // up in CustomerName.
                        txtCustomerName.Text = ".";
                        CustomerName = ".";
                        canClose = true;
                        Close();
                    }
                    else
                    {
                        // Answering No keeps the window open for the user to enter a name.
                        canClose = false;
                    }
                }
                else
                {
                    canClose = true;
                    Close();
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtCustomerName.Text = CustomerName;
            txtCustomerMobile.Text = CustomerMobile;
            txtCustomerTell.Text = CustomerTell;
            txtCustomerAddress.Text = CustomerAddress;

            txtCustomerName.Focus();

            this.FontFamily = SharedClassStatic.fontfamily;
            this.FontSize = SharedClassStatic.fontsize;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The close is cancelled only when canClose is false and the box is exactly empty. For
            // example, the title-bar close button is blocked while the name is blank. Once
            // canClose has been set to true, every later close goes through.
            if (!canClose && txtCustomerName.Text == "") // انتخاب نکرده و می خواهد ببندد
            {
                e.Cancel = true;
            }
            else
            {
                // This copy runs on every close that is not cancelled, including a title-bar close
                // with a name filled in. The caller therefore always receives trimmed values.
                CustomerName = txtCustomerName.Text.Trim();
                CustomerMobile = txtCustomerMobile.Text.Trim();
                CustomerTell = txtCustomerTell.Text.Trim();
                CustomerAddress = txtCustomerAddress.Text.Trim();
            }
        }


        
    }
}
