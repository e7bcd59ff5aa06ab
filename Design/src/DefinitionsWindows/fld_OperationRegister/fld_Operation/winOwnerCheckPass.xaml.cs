/*
 * Lets the user pick owner cheques for one bank operation and writes the choice back into the
 * caller's operation list. The constructor stores its arguments, then load fetches cheques for the
 * currency, bank and date, drops any cheque already referenced by an operation in the list, and
 * builds one csPassed row per cheque whose customer is found. Typing in the search box narrows the
 * grid to matching serial numbers, while Enter and the select button flip row flags. Save, or
 * Escape, replaces the operation at Index with one summarising the selected rows. Because the list
 * reference is kept rather than copied, the caller sees that replacement.
 */
using DataBase.GetFromDatabase;
using Design.Classes;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Interop;
using SharedDLL.TranslateLanguage.Classes;
using unvell.ReoGrid;
using System.Data;
using Stimulsoft.Report;
using SharedDLL.fld_ControlClass.fld_Bank;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for winOwnerCheckPass.xaml
    /// </summary>
    public partial class winOwnerCheckPass : Window
    {
        #region Desclare
        /// <summary>
        /// Built once by load. Search results hold these same objects, so a row's Select flag
        /// survives filtering and clearing the filter.
        /// </summary>
        List<csPassed> lstAllPassed = new List<csPassed>();
        /// <summary>
        /// Filled only at save time and only from the grid's current ItemsSource, so rows hidden by
        /// the serial filter are never included even if flagged.
        /// </summary>
        List<csPassed> lstSelect = new List<csPassed>();
        DataBase.GetFromDatabase.GetBankOperationLoad LoadOperation = new DataBase.GetFromDatabase.GetBankOperationLoad();
        int BankID;
        DateTime DatePassed;
        /// <summary>
        /// Replaced by the constructor argument before load runs.
        /// </summary>
        int CurrencyID = 1;
        List<csOperation> lstOperation = new List<csOperation>();
        /// <summary>
        /// Position in lstOperation that AddOwnerCheck overwrites.
        /// </summary>
        int Index;
        #endregion//End Desclare
        #region FormEvents
        #region FormLoad
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// The fields must be assigned before load is called, because load reads CurrencyID,
        /// BankID, DatePassed and lstOperation.
        /// </summary>
        public winOwnerCheckPass(DateTime _DatePassed, int _BankID, int _Index, List<csOperation> _lstOp , int _CurrencyID)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            this.FontSize = Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
            
            try
            {
                lstOperation = _lstOp;
                DatePassed = _DatePassed;
                BankID = _BankID;
                Index = _Index;
                CurrencyID = _CurrencyID;
                load();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        #endregion//End FormLoad
        #region Control
        /// <summary>
        /// Any typed fragment that Convert.ToInt32 cannot parse is marked handled and never reaches
        /// the box, so typed input is limited to numeric text.
        /// </summary>
        private void txtCheckNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    Convert.ToInt32(e.Text);
                }
                catch
                {
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Inverts each visible row rather than selecting all of them, so rows that were already
        /// flagged become unflagged.
        /// </summary>
        private void btnSelect_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                
                foreach (var item in grdPassed.ItemsSource)
                {
                    (item as csPassed).Select = (item as csPassed).Select == false ? true : false;
                }
                // Redraws the rows so the changed Select values show in the grid.
                grdPassed.Items.Refresh();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        #endregion//End Control

        #region Button
        /// <summary>
        /// Shared by the save button and Escape. An empty grid closes the window without touching
        /// lstOperation.
        /// </summary>
        private void AddOwnerCheck()
        {
            try
            {
                if (grdPassed.Items.Count > 0)
                {
                    string Key = "";
                    // The cast holds because load and SearchCheckNumber only ever assign a
                    // List<csPassed> or null, and null leaves the grid with no items, so this
                    // branch is never reached with it.
                    lstSelect = (grdPassed.ItemsSource as List<csPassed>).Where(w => w.Select == true).ToList();

                    // A single cheque is labelled with its customer name. Several are labelled
                    // with a count, for example three rows give "3" followed directly by the
                    // localized items text. The amount is the sum, so rows of 100 and 250 give
                    // 350.
                    if(lstSelect.Count == 1)
                        Key = lstSelect[0].CustomerName;

                    if (lstSelect.Count > 0)
                    {
                        if (lstSelect.Count == 1)
                            lstOperation[Index] = new csOperation(17, Lang.ChangLanguage("General.Cheque", "چک") + " " + Key, null, 0, lstSelect.Sum(s => s.Amount), null, "", "", Visibility.Visible, lstSelect.Select(s => s.CheckID).ToList(), null, null, null, null, null, "");
                        else
                            lstOperation[Index] = new csOperation(17, lstSelect.Count() + Lang.ChangLanguage("Message.ChequeItems", "فقره چک"), null, 0, lstSelect.Sum(s => s.Amount), null, "", "", Visibility.Visible, lstSelect.Select(s => s.CheckID).ToList(), null, null, null, null, null, "");
                        this.Close();
                    }
                    else
                    {
                        // With nothing flagged, No closes without any change, and Yes keeps the
                        // window open and returns focus to the search box.
                        MessageBoxResult result = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectTheDesiredCheque", "لطفاً چک های مورد نظر را انتخاب نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                        if (result == System.Windows.MessageBoxResult.No)
                        {
                            this.Close();
                        }
                        else
                            txtCheckNumber.Focus();
                    }

                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        private void btnSave_Click_(object sender, RoutedEventArgs e)
        {
            try
            {
                AddOwnerCheck();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Closes without writing anything into lstOperation.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        #endregion//End Button

        #endregion//End FormEvents

        #region Functions
        /// <summary>
        /// Cheques listed in any operation's lstOwnerCheck are removed, including those of the
        /// operation at Index, so a cheque cannot be picked for two operations.
        /// </summary>
        private void load()
        {
            try
            {
                int count = 0;
                List<AccountingDataContext.Check> lstCheck = new List<AccountingDataContext.Check>();
                lstCheck = LoadOperation.GetCheckOwner(CurrencyID, BankID, DatePassed);
                foreach (var item in lstOperation.Where(w => w.lstOwnerCheck != null).Select(s => s.lstOwnerCheck).ToList())
                {
                    List<AccountingDataContext.Check> someBills = lstCheck.Where(c => item.Contains(c.Check_ID)).ToList();
                    if (someBills.Any())
                    {
                        foreach (var id in someBills)
                        {
                            lstCheck.Remove(id);
                        }
                    }
                }
                List<AccountingDataContext.Customer> lstCustomer = new List<AccountingDataContext.Customer>();
                lstCustomer = LoadOperation.GetAllCustomer();
                // Reset for each cheque so that one without a transfer date shows 0 days.
                // Otherwise the value is the day count from the transfer date to DatePassed, for
                // example a transfer ten days earlier gives 10.
                TimeSpan sp = new TimeSpan();
                foreach (AccountingDataContext.Check item in lstCheck)
                {
                    sp = new TimeSpan();
                    if ( item.Check_TransferDate.HasValue)
                    {
                        sp = DatePassed.Subtract(item.Check_TransferDate.Value);
                    }
                    // Cheques whose customer is not found get no row. Because count only
                    // increments when a row is added, row numbers stay consecutive.
                    AccountingDataContext.Customer cs = lstCustomer.Where(c => c.Customer_ID == item.Check_CustomerID).FirstOrDefault();
                    if (cs != null)
                        lstAllPassed.Add(new csPassed(count = count + 1, item.Check_ID, item.Check_SerialID.ToString(), item.Check_BranchName, false, sp.Days, item.Check_CustomerID.Value, cs.Customer_Name + " " + cs.Customer_family, BankID, item.Check_CalendarDate.Value, item.Check_Amount.Value,18));
                }
                grdPassed.ItemsSource = lstAllPassed;
                txtCheckNumber.Focus();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Matches anywhere in the serial text, so "12" finds "4512". The emptiness test trims the
        /// text, but the match uses it untrimmed.
        /// </summary>
        private void SearchCheckNumber()
        {
            try
            {
                if (txtCheckNumber.Text.Trim() != "")
                {
                    List<csPassed> list = lstAllPassed.Where(c => c.SerialID.Contains(txtCheckNumber.Text)).ToList();
                    if (list.Count > 0)
                    {
                        // Replaces the source with a new list and selects its first row, so the
                        // arrow keys and Enter have a starting row.
                        grdPassed.ItemsSource = list;
                        grdPassed.SelectedIndex = 0;
                    }
                    else
                    {
                        // With no match the grid is empty, so a save at this point closes without
                        // changes.
                        grdPassed.ItemsSource = null;
                    }
                }
                else
                {
                    grdPassed.ItemsSource = lstAllPassed;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
     
        #endregion//End Functions

        /// <summary>
        /// Runs the search on every edit. KeyUp also reruns it for keys other than the arrows and
        /// Enter.
        /// </summary>
        private void txtCheckNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                SearchCheckNumber();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void txtCheckNumber_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Up is clamped at the first row, while Down adds one without checking the row
                // count.
                if (e.Key == Key.Down)
                {
                    int index = grdPassed.SelectedIndex;
                    grdPassed.SelectedIndex = index + 1;
                }
                else if (e.Key == Key.Up)
                {
                    int index = grdPassed.SelectedIndex;
                    grdPassed.SelectedIndex = index - 1 < 0 ? 0 : index - 1;
                }
                else if (e.Key == Key.Return && grdPassed.SelectedItem != null)
                {
                    (grdPassed.SelectedItem as csPassed).Select = !(grdPassed.SelectedItem as csPassed).Select;
                    // Runs after Enter has flipped the current row's flag, so the grid shows the
                    // new value.
                    grdPassed.Items.Refresh();
                }
                else
                {
                    SearchCheckNumber();
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape does not cancel. It runs the same path as save, so any flagged visible
                // cheques are written back.
                if (e.Key == Key.Escape)
                    AddOwnerCheck();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

    }
}
