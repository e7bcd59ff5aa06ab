/*
 * Lets the user move one person's code onto another person, each chosen through a combo box that
 * holds a customer search control. In each combo box, item 0 is the search entry and item 1 is the
 * chosen-person entry. Opening the list clears the selection and focuses the search box. Closing
 * it either keeps the search entry or, when the search control holds a customer with a positive
 * ID, selects the person entry. The save button reads the ID, code and coding from both search
 * controls and asks for confirmation. It then calls ChangeOperationCustomer and, on success,
 * writes a log entry and calls AccountRemain with the old and new codings before it shows a
 * success message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase.GetFromDatabase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.classes;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Coding.fld_ChangeOperationCoding
{
    /// <summary>
    /// Interaction logic for ucChangeCustomerCode.xaml
    /// </summary>
    public partial class ucChangeCustomerCode
    {
        readonly csLanguageManage Lang = new csLanguageManage();

        public ucChangeCustomerCode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Space opens or closes the list. While the list is open, Space closes it only if the name
        /// search box is empty.
        /// </summary>
        private void cmbCustomerLast_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //عملیات برای بازکردن کمبوباکس یا بستن کمبوباکس
                //اگر کلید فاصله را بفشارد و 
                //کمبوباکس شخص باز باشد 
                if (e.Key == Key.Space)
                {
                    if (((ComboBox)sender).IsDropDownOpen)
                    {
                        // Once the user has typed part of a name, Space falls through unhandled,
                        // so names with spaces can be searched.
                        if (SearchcustomerLast.txtSearchCuName.Text == "")
                        {
                            ((ComboBox)sender).IsDropDownOpen = !((ComboBox)sender).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        ((ComboBox)sender).IsDropDownOpen = !((ComboBox)sender).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomerLast_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                //اگر جستجو بردند
                //cmbCustomerLast.SelectedIndex = 0; => جستجو
                //cmbCustomerLast.SelectedIndex = 1; => انتخاب شخص
                if (cmbCustomerLast.SelectedIndex == 0)
                {
                    // Index 0 means the user picked the search entry, so it takes priority over
                    // any customer the search control already holds.
                    cmbCustomerLast.SelectedIndex = 0;
                }
                else if (SearchcustomerLast.CustomerCode?.ID > 0)
                {
                    // Only a loaded customer (ID above 0) switches to entry 1. Otherwise the
                    // selection stays as the close left it, for example -1 after the opening
                    // handler cleared it.
                    cmbCustomerLast.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomerLast_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // Clearing the selection on open means the close handler sees index 0 only if the
                // search entry is chosen during this drop-down, not from an earlier pick.
                cmbCustomerLast.SelectedItem = null;
                SearchcustomerLast.txtSearchCuName.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Mirrors the Last handler for the target combo box, testing SearchCustomerNext's search
        /// text.
        /// </summary>
        private void cmbCustomerNext_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //عملیات برای بازکردن کمبوباکس یا بستن کمبوباکس
                //اگر کلید فاصله را بفشارد و 
                //کمبوباکس شخص باز باشد 
                if (e.Key == Key.Space)
                {
                    if (((ComboBox)sender).IsDropDownOpen)
                    {
                        if (SearchCustomerNext.txtSearchCuName.Text == "")
                        {
                            ((ComboBox)sender).IsDropDownOpen = !((ComboBox)sender).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        ((ComboBox)sender).IsDropDownOpen = !((ComboBox)sender).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Uses the same index 0 and index 1 rules as the Last close handler, applied to
        /// cmbCustomerNext and SearchCustomerNext.
        /// </summary>
        private void cmbCustomerNext_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                //اگر جستجو بردند
                //cmbCustomerNext.SelectedIndex = 0; => جستجو
                //cmbCustomerNext.SelectedIndex = 1; => انتخاب شخص
                if (cmbCustomerNext.SelectedIndex == 0)
                {
                    cmbCustomerNext.SelectedIndex = 0;
                }
                else if (SearchCustomerNext.CustomerCode?.ID > 0)
                {
                    cmbCustomerNext.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomerNext_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // Clears the target's selection on open for the same reason as the Last box, so
                // the close handler decides its entry afresh.
                cmbCustomerNext.SelectedItem = null;
                SearchCustomerNext.txtSearchCuName.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSaveCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int OldCustomerID = SearchcustomerLast.CustomerCode.ID;
                int NewCustomerID = SearchCustomerNext.CustomerCode.ID;


                // Code and Customer_Coding are nullable; a null value shows up as empty text in
                // the log description.
                long? OldCustomerCode = SearchcustomerLast.CustomerCode.Code;
                long? NewCustomerCode = SearchCustomerNext.CustomerCode.Code;

                long? OldCustomerCoding = SearchcustomerLast.CustomerCode.Customer_Coding;
                long? NewCustomerCoding = SearchCustomerNext.CustomerCode.Customer_Coding;


                // The description is built before the confirmation, so it records the codes as
                // they were when the button was clicked.
                string Desc = $@"تغییر کد شخص از {OldCustomerCode} به {NewCustomerCode} ";

                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "آیا از اعمال تغییرات مطمئن هستید؟"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNoCancel,
                        MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // Codings are passed old then new, but codes are passed new then old; keep
                    // this order matched to ChangeOperationCustomer's parameters when editing the
                    // call.
                    bool Result = new InsertEditDeleteCoding().ChangeOperationCustomer(OldCustomerID, NewCustomerID, OldCustomerCoding,
                        NewCustomerCoding, NewCustomerCode, OldCustomerCode);



                    if (Result)
                    {
                        // Logged under code 907, while ucChangeCodingOp uses 906.
                        new ClassSettings().SaveLog(907, 0, null, null, null, null, null, Desc);
                        // Runs only after a successful change and before the success message, with
                        // the codings in old-then-new order.
                        new CustomerOperationSaveAndLoad().AccountRemain(OldCustomerCoding, NewCustomerCoding);
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "تغییرات عملکرد کدینگ با موفقیت انجام شد"),
                            Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }

    }
}
