/*
 * Lets the user pick received cheques for one bank, date and currency and turns the picked cheques
 * into a single collection operation. The constructor stores the caller's operation list, the slot
 * Index and the filters, then Load fills lstAllPassed with cheques not already listed in any
 * operation's lstCustomerCheck and binds them to the grid. Typing in the cheque-number box narrows
 * the grid through SearchCheckNumber, arrow keys move the grid selection, and Return or the select
 * button flip the rows' Select flags. Saving or pressing Escape runs AddPassed, which builds one
 * csOperation from the flagged rows in the current grid view and writes it into the caller's list
 * at Index before closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.fld_Control.fld_OnDemandControl;
using DataBase.GetFromDatabase;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Bank;
using Design.Classes;
using AccountingDataContext;
using SharedDLL.AsanMessageBox;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for winPassed.xaml
    /// </summary>
    public partial class winPassed : Window
    {
        #region Definition
        GetBankOperationLoad LoadOperation = new GetBankOperationLoad();
        int BankID { get; set; }
        DateTime DatePassed { get; set; }
        int Index { get; set; }
        int CurrencyID = 1;
        /// <summary>
        /// Holds the caller's own list object, so the entry replaced in AddPassed is what the
        /// caller sees after the window closes.
        /// </summary>
        List<csOperation> lstOperation = new List<csOperation>();
        /// <summary>
        /// Every row Load builds; search results are new lists of these same objects, so Select
        /// flags set while a filter is active stay on the rows here.
        /// </summary>
        List<csPassed> lstAllPassed = new List<csPassed>();
        List<csPassed> lstSelect = new List<csPassed>();
        csLanguageManage Lang = new csLanguageManage();

        #endregion



        #region Event
        public winPassed(int _BankID, DateTime _DatePassed, int _Index, List<csOperation> _lstOp, int _CurrencyID)
        {
            InitializeComponent();

            #region ConvertLanguage
            csLanguageManage lan1 = new csLanguageManage();
            lan1.ConvertLanguage(this, 2);

            #endregion

            FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;

            try
            {
                lstOperation = _lstOp;
                BankID = _BankID;
                DatePassed = _DatePassed;
                Index = _Index;
                CurrencyID = _CurrencyID;
                // Load runs last because it reads BankID, DatePassed, CurrencyID and lstOperation
                // set just above.
                Load();
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }

        private void txtCheckNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    // Input that Convert.ToDecimal cannot parse on its own, such as a letter,
                    // throws here and the keystroke is swallowed by marking it handled.
                    Convert.ToDecimal(e.Text);
                }
                catch
                {
                    e.Handled = true;

                }
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void btnSelect_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Inverts Select on each row of the current grid source, so with a filter active
                // only the visible rows flip, and rows already flagged become unflagged.
                foreach (var item in grdPassed.ItemsSource)
                {
                    (item as csPassed).Select = (item as csPassed).Select == false ? (item as csPassed).Select = true : (item as csPassed).Select = false;
                }
                grdPassed.Items.Refresh();
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void txtCheckNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Arrow and Return keys drive the grid while focus stays in the text box; any
                // other key searches, and because this is a preview event that search sees the
                // text before the key lands, with TextChanged searching again afterwards.
                if (e.Key == Key.Down)
                {
                    int selectedIndex = grdPassed.SelectedIndex;
                    grdPassed.SelectedIndex = selectedIndex + 1;
                }
                else if (e.Key == Key.Up)
                {
                    int selectedIndex = grdPassed.SelectedIndex;
                    // From the first row Up stays at index 0 instead of going to -1, which would
                    // clear the selection.
                    grdPassed.SelectedIndex = selectedIndex - 1 < 0 ? 0 : selectedIndex - 1;
                }
                else if (e.Key == Key.Return && grdPassed.SelectedItem != null)
                {
                    (grdPassed.SelectedItem as csPassed).Select = !(grdPassed.SelectedItem as csPassed).Select;
                    grdPassed.Items.Refresh();
                }
                else
                    SearchCheckNumber();
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        private void Load()
        {
            try
            {
                // Counts only rows actually added, so skipped cheques leave no gap in the row
                // numbers.
                int i = 0;

                List<Check> lstCheck = new List<Check>();
                lstCheck = LoadOperation.GetCheckPassed(CurrencyID, BankID, DatePassed);

                // Drops each cheque whose ID is already in some operation's cheque list, including
                // the operation at Index if it was filled earlier, so those cheques are not
                // offered again.
                foreach (List<int> item in lstOperation.Where(w => w.lstCustomerCheck != null).Select(s => s.lstCustomerCheck).ToList())
                {
                    lstCheck.RemoveAll(c => item.Contains(c.Check_ID));
                }


                List<Customer> lstCustomer = new List<Customer>();
                lstCustomer = LoadOperation.GetAllCustomer();


                // dayPassed.Days counts whole days from delivery to DatePassed, e.g. delivery on
                // the 3rd and DatePassed on the 10th gives 7, and a later delivery date gives a
                // negative count; a null delivery date, calendar date or amount throws and the
                // catch leaves the grid unbound.
                foreach (Check item in lstCheck)
                {

                    //تعداد روز تاخیر چک 
                    TimeSpan dayPassed = DatePassed.Subtract(item.Check_DeliveryDate.Value);
                    // A cheque is skipped when its customer is missing or has Customer_Recycle set
                    // to true; a null Customer_Recycle counts as active.
                    Customer customerCheck = lstCustomer.Where(c => c.Customer_ID == item.Check_CustomerID && (c.Customer_Recycle.HasValue == false || c.Customer_Recycle == false)).FirstOrDefault();
                    if (customerCheck != null)
                    {

                        int? cheques = LoadOperation.GetDocumentChequePerformance(item.Check_ID);

                        // Each row starts unflagged, and the customer name is first name and
                        // family name joined by a space.
                        lstAllPassed.Add(new csPassed(++i, item.Check_ID, item.Check_SerialID.ToString(), item.Check_BranchName
                            , false/*Select*/, dayPassed.Days, item.Check_CustomerID.Value, customerCheck.Customer_Name + " " + customerCheck.Customer_family,
                            BankID, item.Check_CalendarDate.Value, item.Check_Amount.Value, (int)SharedDLL.Enumerations.TypeAccess.NewDocument));

                    }
                }
                grdPassed.ItemsSource = lstAllPassed;
                txtCheckNumber.Focus();
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        private void SearchCheckNumber()
        {
            try
            {
                // Only the emptiness test trims; the match uses the raw text as a substring, so
                // "12" matches serial "3125" while a leading space can block a match.
                if (txtCheckNumber.Text.Trim() != "")
                {
                    List<csPassed> lstPassed = lstAllPassed.Where(c => c.SerialID.Contains(txtCheckNumber.Text)).ToList();
                    if (lstPassed.Count > 0)
                    {
                        grdPassed.ItemsSource = lstPassed;
                        // Selecting the first match lets Return toggle it straight away.
                        grdPassed.SelectedIndex = 0;
                    }
                    else
                    {
                        // With no match the grid is emptied, and AddPassed then sees zero items
                        // and just closes.
                        grdPassed.ItemsSource = null;
                    }
                }
                else
                    grdPassed.ItemsSource = lstAllPassed;
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void AddPassed()
        {
            try
            {
                // Zero items, from an empty load or a search with no match, closes the window
                // without touching the caller's list.
                if (grdPassed.Items.Count > 0)
                {
                    // Only rows in the current grid source are read, so a flagged row hidden by
                    // the search filter is left out.
                    lstSelect = (grdPassed.ItemsSource as List<csPassed>).Where(w => w.Select == true).ToList();

                    if (lstSelect.Count > 0)
                    {
                        csOperation operationPass = new csOperation();




                        // Example: flagging cheques of 1000 and 2500 gives an amount of 3500, a
                        // localized description carrying the count 2, and both cheque IDs passed
                        // as a list.
                        operationPass = new csOperation(16,
                              Lang.ChangLanguage("General.Proceeds", "وصولی") + " " + lstSelect.Count.ToString() + " " + Lang.ChangLanguage("Message.ChequeItems", "فقره چک") + " ",
                              null,
                              lstSelect.Sum(s => s.Amount), 0, null, "", "",
                              Visibility.Visible, null, lstSelect.Select(s => s.CheckID).ToList(),
                              null, null, null, null, "");
                        // Replaces the slot at Index in the caller's list; an Index outside the
                        // list throws, and the catch keeps the window open.
                        lstOperation[Index] = operationPass;
                        Close();
                    }
                    else
                    {
                        // Yes returns to picking with focus in the number box; No closes without
                        // writing anything.
                        MessageBoxResult result = csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectTheDesiredCheque", "لطفاً چک های مورد نظر را انتخاب نمایید")
                        , Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                        if (result == MessageBoxResult.No)
                        {
                            Close();
                        }
                        else
                            txtCheckNumber.Focus();
                        return;
                    }
                }
                else
                {
                    Close();
                }
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        private void btnSave_Click_(object sender, RoutedEventArgs e)
        {
            try
            {
                AddPassed();
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        private void txtCheckNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                SearchCheckNumber();
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void winPasseds_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                 // Escape runs the same save path, so flagged rows are saved rather than
                 // discarded, and with none flagged the same question is asked.
                 if (e.Key == Key.Escape)
                    AddPassed();            
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

    }



}
