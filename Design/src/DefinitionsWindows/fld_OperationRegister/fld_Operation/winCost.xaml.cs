/*
 * A dialog that collects a cost amount, transaction number and description, and writes the result
 * straight into a list the caller handed in. The first constructor sets up add mode. There the
 * entry replaces the slot at a given index in the caller's operation list, after the transaction
 * number is checked against stored bank operations for a reference. The second constructor sets up
 * edit mode. There the entry either replaces the grid's selected row or is appended, and the grid
 * is rebound to show it. Both constructors call Load to fill the boxes and button text, and the
 * Save button and the Escape handler both run AddCost, which closes the window on success.
 */
using DataBase.GetFromDatabase;
using Design.Classes;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for winCost.xaml
    /// </summary>
    public partial class winCost : Window
    {
        #region Declaration
        /// <summary>
        /// Slot in lstOperation that AddCost overwrites or removes in add mode. It stays -1 unless
        /// the first constructor sets it.
        /// </summary>
        private int Index = -1;
        private DataGrid grd;
        private string BankName;
        /// <summary>
        /// In edit mode, 0 means replace the grid's selected row and any other value means append a
        /// new row.
        /// </summary>
        private int Refer;
        private bool Edit = false;
        /// <summary>
        /// Reference passed to CheckTarakonesh when testing whether the typed transaction number
        /// already exists.
        /// </summary>
        private int referID = 0;
        bool flag = false;
        /// <summary>
        /// Holds the caller's own list object, not a copy, so the replacements and removals made in
        /// AddCost are seen by the caller after the window closes.
        /// </summary>
        List<csOperation> lstOperation = new List<csOperation>();
        /// <summary>
        /// The list the grid shows in edit mode, changed in place by AddCost before the grid is
        /// rebound to it.
        /// </summary>
        List<csOperation> ListItemEdit = new List<csOperation>();
        /// <summary>
        /// When true, Load copies the description of the last operation in lstOperation and hides
        /// the transaction number label and box.
        /// </summary>
        private bool FromPayment = false;
        csLanguageManage Lang = new csLanguageManage();
        #endregion

        #region Constructors and other functions
        /// <summary>
        /// Add-mode constructor. Edit stays false and grd stays null, which Load and AddCost
        /// tolerate because they only touch grd when Edit is true.
        /// </summary>
        public winCost(int _Index, List<csOperation> _lstOp, int _ReferID, bool _FromPayment = false)
        {
            InitializeComponent();
            csLanguageManage lang = new csLanguageManage();
            lang.ConvertLanguage(this, 2);
            try
            {
                lstOperation = _lstOp;
                Index = _Index;
                referID = _ReferID;
                FromPayment = _FromPayment;
                Load();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// winCost's construstor
        /// </summary>
        /// <param name="_grd">current DataGrid</param>
        public winCost(bool _Edit, DataGrid _grd, int _Refer, string _BankName, List<csOperation> _ListItemEdit)
        {
            // Edit-mode constructor. lstOperation stays an empty list and FromPayment stays false,
            // so Load never indexes lstOperation on this path.
            InitializeComponent();
            ListItemEdit = _ListItemEdit;
            csLanguageManage lang = new csLanguageManage();
            lang.ConvertLanguage(this, 2);
            try
            {
                Edit = _Edit;
                Refer = _Refer;
                grd = _grd;
                BankName = _BankName;
                Load();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Key Controls
        /// <summary>
        /// to add the cost with 'Esc' key down
        /// </summary>
        private void winCosts_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape saves rather than cancels: it runs the same AddCost path as the Save
                // button, including the empty-amount prompt.
                if (e.Key == Key.Escape)
                {
                    AddCost();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Buttons Controls
        /// <summary>
        /// Cancel the current window and do nothing
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Save the button and add new cost
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddCost();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// add cost
        /// </summary>
        private void AddCost()
        {
            try
            {
                // A blank amount skips saving and falls to the prompt in the else branch.
                if (txtAmount.Text.Trim() != "")
                {
                    if (Edit)
                    {
                        csOperation Item = new csOperation();
                        string transactionnumber = txtTransactionNumber.Text;
                        Item.TransactionNumber = transactionnumber;
                        Item.Description = txtDescription.Text;
                        // Convert.ToDecimal uses the current culture and accepts group separators,
                        // so formatted text such as 1,250 parses back to 1250.
                        Item.Creditor = Convert.ToDecimal(txtAmount.Text);
                        Item.CheckNumber = BankName;
                        Item.ReferName = string.Format(Lang.ChangLanguage("General.Cost", "هزینه") + " {0}", BankName);
                        // Refer 0 replaces the row at the grid's selected index, the same row Load
                        // read its values from; any other Refer adds the item at the end.
                        if (Refer == 0)
                            ListItemEdit[grd.SelectedIndex] = Item;
                        else
                            ListItemEdit.Add(Item);

                        // Setting ItemsSource to null first forces the grid to re-read the list,
                        // because a List<T> raises no change notifications and reassigning the
                        // same instance alone may not refresh the rows.
                        grd.ItemsSource = null;
                        grd.ItemsSource = ListItemEdit;

                        this.Close();
                    }
                    else
                    {
                        bool _tarakonesh = false;
                        // The duplicate check runs only when a transaction number was typed. With
                        // FromPayment the box is hidden and left empty, so the check is skipped.
                        if (!string.IsNullOrEmpty(txtTransactionNumber.Text.Trim()))
                        {
                            _tarakonesh = new GetBankOperationLoad().CheckTarakonesh(referID, txtTransactionNumber.Text.Trim());
                        }
                        if (_tarakonesh)
                        {
                            // On a duplicate the user decides: Yes stores the entry anyway, and No
                            // returns with the window still open so the number can be changed.
                            if (csGartevelMessageBox.Show("شماره تراکنش تکراری است آیا مایل به ادامه کار هستید ؟", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                string transactionnumber = txtTransactionNumber.Text;
                                // Overwrites the slot at Index in the caller's list, so Index must
                                // lie inside lstOperation's range. Otherwise the indexer throws
                                // and the catch block reports it.
                                lstOperation[Index] = new csOperation(12, Lang.ChangLanguage("General.Cost", "هزینه"), null, 0, Convert.ToDecimal(txtAmount.Text.Trim()), null, txtDescription.Text.Trim(), transactionnumber, Visibility.Visible, null, null, null, null, null, null, "");
                                this.Close();
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            string transactionnumber = txtTransactionNumber.Text;
                            lstOperation[Index] = new csOperation(12, Lang.ChangLanguage("General.Cost", "هزینه"), null, 0, Convert.ToDecimal(txtAmount.Text.Trim()), null, txtDescription.Text.Trim(), transactionnumber, Visibility.Visible, null, null, null, null, null, null, "");
                            this.Close();
                        }
                    }
                }
                else
                {
                    // Asks whether to close without a cost. No puts focus back in the amount box.
                    MessageBoxResult mg = csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterAmount", "مبلغ هزینه  وارد نشده است") + "\n" + Lang.ChangLanguage("Message.PleaseEnterAmount", "آیا صفحه بسته شود؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                    if (mg == MessageBoxResult.Yes)
                    {
                        if (Edit)
                        {
                            this.Close();
                        }
                        else
                        {
                            // Closing in add mode removes the entry at Index only while the list
                            // holds more than two operations. With two or fewer, that entry is
                            // left in place.
                            if (lstOperation.Count > 2)
                                lstOperation.Remove(lstOperation[Index]);

                            this.Close();
                        }
                    }
                    else
                        txtAmount.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Load and MoveFocus
        /// <summary>
        /// Load event
        /// </summary>
        private void Load()
        {
            try
            {
                // Font size and family are copied from the main window, so the dialog matches the
                // application's current settings.
                this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
                this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;

                if (Edit)
                {
                    if (Refer == 0)
                    {
                        // Fills the boxes from the selected grid row. The #,## format groups
                        // digits, so 1250 shows as 1,250, and a zero creditor gives an empty
                        // string. A row must be selected, since the cast result is otherwise null
                        // and the exception handler reports it.
                        txtAmount.Text = (grd.SelectedItem as csOperation).Creditor.ToString("#,##");
                        txtTransactionNumber.Text = (grd.SelectedItem as csOperation).TransactionNumber;
                        txtDescription.Text = (grd.SelectedItem as csOperation).Description;
                        btnSave.Content = Lang.ChangLanguage("Fixed.SignChanges", "ثبت تغییرات");
                    }
                    else
                    {
                        txtAmount.Text = "";
                        txtTransactionNumber.Text = "";
                        txtDescription.Text = "";
                        btnSave.Content = Lang.ChangLanguage("General.Save", "ذخیره");
                    }
                }
                else
                    btnSave.Content = Lang.ChangLanguage("General.Save", "ذخیره");

                if (FromPayment)
                {
                    // Takes the description from the last operation in the list, so the list must
                    // not be empty when FromPayment is set.
                    txtDescription.Text = lstOperation[lstOperation.Count - 1].Description;
                    lblTransactionNumber.Visibility = Visibility.Collapsed;
                    txtTransactionNumber.Visibility = Visibility.Collapsed;
                }

                // Focus starts in the amount box, because AddCost will not save without an amount.
                txtAmount.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// we use this function with KeyUpEvent of all TextBoxs
        /// </summary>
        private void MoveFocus(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Go to next-tab
        /// <summary>
        /// Moves keyboard focus to the next element in tab order, starting from whichever element
        /// holds focus. Does nothing when no UIElement has focus.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        #endregion

        #region Go to previous-tab
        /// <summary>
        /// Same as GoToNextTab, but moving focus to the previous element in tab order.
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest tRquest = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRquest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
                
        #region Text Change

        /// <summary>
        /// Shared key handler for the text boxes. Each handled key sets e.Handled, so the box
        /// itself never receives Enter, the arrows or the paging keys.
        /// </summary>
        private void txttab_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter stores the description text in the temporary dictionary, whichever box the
                // key was pressed in, before moving focus on.
                if (txtDescription.Text.Trim() != "")
                    new csTempDictionary().InsertTempDictionary(txtDescription.Text.Trim());
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
            else if (e.Key == Key.PageDown)
            {
                // PageDown and PageUp open dictionary lists for the sender box through
                // csShowDictionary.
                new csShowDictionary().dictionary(sender as System.Windows.Controls.TextBox);
                e.Handled = true;
            }
            else if (e.Key == Key.PageUp)
            {
                new csShowDictionary().dictionarystatic(6, sender as System.Windows.Controls.TextBox);
                e.Handled = true;
            }
        }
        /// <summary>
        /// this events allows user to enter only number chars
        /// </summary>
        private void txtAmount_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    // Each piece of typed text must convert to a decimal on its own. When the
                    // conversion throws, the input is swallowed, so letters never reach the amount
                    // box.
                    Convert.ToDecimal(e.Text);
                }
                catch
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// this events allows users to enter amount and see split by parts of amount to make more readable than of before
        /// </summary>
        private void txtAmount_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((sender as TextBox).Text.Trim() != "")
                {
                    // Reformats on every key release. The text is parsed allowing group separators
                    // and written back with grouping, so typing 12345 shows 12,345. The caret is
                    // then put at the end so typing continues after the last digit.
                    double _Value = double.Parse((sender as TextBox).Text.Trim(), System.Globalization.NumberStyles.AllowThousands);
                    (sender as TextBox).Text = string.Format(Thread.CurrentThread.CurrentCulture, "{0:#,0.##}", _Value);
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
