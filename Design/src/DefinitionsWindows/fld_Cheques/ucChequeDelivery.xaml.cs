/*
 * Hands the cheques ticked in a grid from one user to another and records that hand-over. The
 * constructor fills two user combos in the same order, so equal indexes mean the same user.
 * Ticking a row sets Select and stamps it with a rising Row number, and the grid list is then
 * re-sorted so ticked rows come first, in the order they were ticked. The two text boxes filter
 * that list by serial or back number. Saving checks access and the two users, sets the receiver as
 * owner of each ticked cheque, logs the delivery and, when started from the print button, prints
 * the delivery sheet afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AccountingDataContext;
using AsanControls;
using DataBase;
using DataBase.Class;
using Design.Classes;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.classes;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Account;
using SharedDLL.fld_ControlClass.fld_Cheque;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.OperationRegister;
using Report.fld_Report;

namespace Design.DefinitionsWindows.fld_Cheques
{
    /// <summary>
    /// Interaction logic for ucChequeDelivery.xaml
    /// </summary>
    public partial class ucChequeDelivery : UserControl
    {
        #region class
        /*Public Variable*/
        public static decimal result = 0;
        /// <summary>
        /// Not read or changed by any method of this class.
        /// </summary>
        int CurrencyID = 1;
        /// <summary>
        /// Public, so code outside the control can set it; no method of this class reads it.
        /// </summary>
        public int BankID;
        public string BankName;
        int ReferID = 0;
        /// <summary>
        /// Set to true only for the duration of the save started by splbtnPrint_Click_1, so that
        /// SaveDeliveryCheque also prints with fileName.
        /// </summary>
        bool IsPrint = false;
        int TotalRowCount = 0;
        /*End*/
        List<Check> lstCheck = new List<Check>();
        /// <summary>
        /// Kept with lstCheckGrid, but every selection and save path here reads only the Select
        /// flags on lstCheckGrid items.
        /// </summary>
        List<CheckShareintoAccount> lstSelect = new List<CheckShareintoAccount>();
        /// <summary>
        /// Backing list for the grid, holding every cheque row of the current view. Filters show
        /// subsets of it, but they share the same item objects, so ticking a filtered row also
        /// marks it here, and saving reads it.
        /// </summary>
        List<CheckShareintoAccount> lstCheckGrid = new List<CheckShareintoAccount>();
        /*ۡServices*/
        GetChequeOperationLoad loadItem = new GetChequeOperationLoad();
        /// <summary>
        /// Source of the user list in FillUserCombo.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        /*End*/

        /*lan*/
        csLanguageManage Lang = new csLanguageManage();
        /*End*/
        /*Show Menu*/
        bool IsSameSearch = false;
        /// <summary>
        /// Never assigned in this class, so it stays null.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        /*End*/

        /*Report*/
        int atf = 159;
        /*End*/
        #endregion

        public ucChequeDelivery()
        {
            // The combos are filled here, at construction, so they already hold users before
            // Loaded runs.
            InitializeComponent();
            // Runs once per control instance; calling it again would add the placeholder and every
            // user a second time.
            FillUserCombo();
        }

        #region FILL
        /// <summary>
        /// You set your code here when you want set data into combo users
        /// </summary>
        private void FillUserCombo()
        {
            // Each combo gets its own placeholder with Tag 0 at index 0. SaveDeliveryCheque treats
            // index 0 of the receiver combo as "nothing chosen".
            ComboBoxItem _cmb1 = new ComboBoxItem();
            _cmb1.Tag = 0;
            _cmb1.Content = "انتخاب کنید";
            // A separate instance is needed because a WPF element can have only one logical
            // parent, so one ComboBoxItem cannot sit in both combos.
            ComboBoxItem _cmb11 = new ComboBoxItem();
            _cmb11.Tag = 0;
            _cmb11.Content = "انتخاب کنید";
            cmbTahvilDahande.Items.Add(_cmb1);
            cmbTahvilGirande.Items.Add(_cmb11);
            // Each user is added to both combos in the order the query returns, so a user has the
            // same index in both. The equal-index check in SaveDeliveryCheque depends on this.
            var Query = reposit.GetUser();

            foreach (var item in Query)
            {
                // Tag carries Users_ID. Save parses it back with int.Parse(Tag.ToString()).
                ComboBoxItem cmb = new ComboBoxItem();
                cmb.Tag = item.Users_ID;
                cmb.Content = item.Users_Name + " " + item.Users_Family;

                // Second copy for the other combo, for the same single-parent reason as the
                // placeholders.
                ComboBoxItem cmb1 = new ComboBoxItem();
                cmb1.Tag = item.Users_ID;
                cmb1.Content = item.Users_Name + " " + item.Users_Family;


                cmbTahvilDahande.Items.Add(cmb);
                cmbTahvilGirande.Items.Add(cmb1);
            }
            // Both combos start on the placeholder, so a receiver must be picked before saving.
            cmbTahvilDahande.SelectedIndex = 0;
            cmbTahvilGirande.SelectedIndex = 0;
        }
        #endregion

        #region Events

        /// <summary>
        /// You set your code here when you want run this control
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Focus starts in the serial box, since its KeyUp handler drives row navigation
                // and ticking.
                txtCheckNumber.Focus();
                // Shows the key names for save and close on their buttons' labels.
                shortcutKey();
            }
            catch (Exception ex)
            {
                // Any exception during loading is passed to ClassExceptions instead of stopping
                // the control.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// You set shortcut key in this method
        /// </summary>
        private void shortcutKey()
        {
            // Label text is copied from KeyboardShortcut, so the labels follow whatever keys it
            // defines.
            txbSaveNext.Text = KeyboardShortcut.PKSaveNext;
            txbCancel.Text = KeyboardShortcut.PKClose;
        }
        #region Save
        /// <summary>
        /// Check to see, this setting shouldn't be code repetition
        /// </summary>
        /// <returns></returns>
        private bool SettingCkequeRowIdTheSame()
        {
            // Defaults to false, so if reading option 449 throws, the caller sees false.
            bool _result = false;
            try
            {
                // Reads the boolean user option 449 with a null second argument.
                _result = new DataBase.Class.ClassUserOptions().CheckOption_BooleanValue(449, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _result;
        }


        /// <summary>
        /// ذخیره کردن فرم جاری
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Same path as the keyboard save in UserControl_PreviewKeyDown, which calls this
            // handler with null arguments.
            SaveDeliveryCheque();
        }


        /// <summary>
        /// The guards run in a fixed order: access right 995, at least one ticked row, a real
        /// receiver, then receiver different from giver. The first one that fails shows a message
        /// and returns before any database work.
        /// </summary>
        private void SaveDeliveryCheque()
        {
            try
            {
                // Without access right 995 the method returns before touching data or printing.
                if (!DataBase.ClassSettings.CheckAccessUser(995))
                {

                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Reads the full lstCheckGrid, not the grid's ItemsSource, so rows ticked and then
                // hidden by a filter still count.
                if (!(from p in lstCheckGrid where p.Select select p).Any())
                {
                    csGartevelMessageBox.Show("حداقل یک ردیف باید انتخاب شده باشد", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                // Index 0 is the Tag 0 placeholder, so anything below 1 means no receiver was
                // chosen.
                if (cmbTahvilGirande.SelectedIndex < 1)
                {
                    csGartevelMessageBox.Show("تحویل گیرنده را انتخاب کنید", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                // Comparing indexes works because both combos list the same users in the same
                // order. For example, index 3 in both is the same user, so the save is refused.
                if (cmbTahvilGirande.SelectedIndex == cmbTahvilDahande.SelectedIndex)
                {
                    csGartevelMessageBox.Show("تحویل گیرنده و تحویل دهنده نمی تواند یک نفر باشد", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                // Read before the context opens, so a bad Tag fails before any cheque is changed.
                int TahvilGirandeID = int.Parse((cmbTahvilGirande.SelectedItem as ComboBoxItem).Tag.ToString());
                int _result = 0;
                // One context holds both the owner changes and the 962 log entry that follows.
                using (AccountingDataContextDataContext BaseContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Loads each ticked cheque by CheckID and sets its owner to the receiver. If
                    // an ID has no row, FirstOrDefault returns null, the assignment throws, and
                    // the catch reports it before SubmitChanges, so no owner changes are saved.
                    foreach (var item in (from p in lstCheckGrid where p.Select select p))
                    {
                        var c = (from p in BaseContext.Checks where p.Check_ID == item.CheckID select p).FirstOrDefault();
                        // Only the owner field is changed; the log call below records who gave and
                        // who received.
                        c.Check_UserOwner = TahvilGirandeID;
                    }
                    // dtpSet.SelectedDateTime is nullable and .Value throws when no date is set.
                    // It is read before SubmitChanges, so no holder changes are saved without it.
                    var deliveryDate = dtpSet.SelectedDateTime.Value.Date;
                    // Owner changes are committed before the delivery log is written, so a failure
                    // in logging leaves the owners already changed.
                    BaseContext.SubmitChanges();
                    /*دریافت ایدی تحویل دهنده و تحویل گیرنده از کمبو ها*/
                    int TahvilDahandeID = int.Parse((cmbTahvilDahande.SelectedItem as ComboBoxItem).Tag.ToString());
                    // Reads the same receiver as TahvilGirandeID again, from the same combo
                    // selection.
                    int TahvilGirandeID1 = int.Parse((cmbTahvilGirande.SelectedItem as ComboBoxItem).Tag.ToString());
                    LogDeliveryManager log = new LogDeliveryManager();
                    // The delivery date was read before the holder changes were submitted.
                    _result = log.LogDeliveryCheque((from p in lstCheckGrid where p.Select select p).ToList(), TahvilDahandeID, TahvilGirandeID1, txtDescription.Text, deliveryDate);
                    // The success message and log entry 962 appear only when LogDeliveryCheque
                    // returns more than 0; a result of 0 passes without any message.
                    if (_result > 0)
                    {
                        // Log text is built from the displayed names of both combos, not from the
                        // IDs.
                        string desc = "تحویل چک از " + (cmbTahvilDahande.SelectedItem as ComboBoxItem).Content.ToString() + " به " + (cmbTahvilGirande.SelectedItem as ComboBoxItem).Content.ToString();
                        // Passes BaseContext, so this entry uses the same context as the owner
                        // changes.
                        new SharedDLL.classes.ClassSettings().SaveLog(962, 0, null, null, null, null, BaseContext, desc);

                        // Lists the giver and receiver by their displayed names.
                        csGartevelMessageBox.Show(" چک های انتخاب شده از  " + (cmbTahvilDahande.SelectedItem as ComboBoxItem).Content.ToString() + " به " + (cmbTahvilGirande.SelectedItem as ComboBoxItem).Content.ToString() + "  تحویل داده شد.", "", MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    /*End*/
                }
                // Runs after the context is disposed and regardless of _result, but only when none
                // of the guards returned and nothing threw.
                if (IsPrint == true)
                {
                    // fileName holds the first print button's Tag, set by splbtnPrint_Click_1 just
                    // before this save.
                    PrintChequToAccount(fileName);
                }
                // Only the description is cleared; both combo selections stay as they were.
                txtDescription.Text = string.Empty;
                // Calls the giver combo's drop-down-closed handler with null arguments, so that
                // handler must accept a null sender and args.
                cmbTahvilDahande_DropDownClosed(null, null);
            }
            catch (Exception ex)
            {
                // Any exception, including a null combo item or a failed submit, is reported here
                // and stops the rest of the save and print.
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region GridCheck
        /// <summary>
        /// انتخاب فیلدهای دیتاگرید با کلیک شدن روی چک باکس
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSelect_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Inverts Select on every item in the current ItemsSource, which may be a filtered
            // subset. Row numbers and order are left as they are.
            try
            {
                // Throws if ItemsSource is null, such as after a search with no match; the catch
                // below reports it.
                foreach (var item in grdCheck.ItemsSource)
                {
                    (item as CheckShareintoAccount).Select = !(item as CheckShareintoAccount).Select;
                }
                // Items.Refresh makes the grid read the changed flags again, since the collection
                // itself did not change.
                grdCheck.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// با زدن کلید فلش پایین مشفاهیر ادیت باکس تیک ردیف بعدی زده خواهد شد
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCheckNumber_KeyUp(object sender, KeyEventArgs e)
        {
            // Up and Down only move the selection and return early; every other key ends by
            // running SearchCheckNumber with the current text.
            try
            {
                // Moving past the last row sets SelectedIndex beyond the end; the grid decides how
                // to handle that.
                if (e.Key == Key.Down)
                {
                    int index = grdCheck.SelectedIndex;
                    grdCheck.SelectedIndex = index + 1;
                    return;
                }
                else if (e.Key == Key.Up)
                {
                    int index = grdCheck.SelectedIndex;
                    // Clamped at 0 so Up on the first row stays on it. For example, index 0 gives
                    // -1, which becomes 0.
                    grdCheck.SelectedIndex = index - 1 < 0 ? 0 : index - 1;
                    return;
                }
                else if (e.Key == Key.Space || e.Key == Key.Enter)
                {
                    // Space or Enter toggles the selected row. A newly ticked row gets the next
                    // rowlast value; an unticked row gets Row 0.
                    if (grdCheck.SelectedItem != null)
                    {
                        (grdCheck.SelectedItem as CheckShareintoAccount).Select = !(grdCheck.SelectedItem as CheckShareintoAccount).Select;
                        if ((grdCheck.SelectedItem as CheckShareintoAccount).Select)
                        {
                            // rowlast only ever grows, so each new tick gets a higher Row than all
                            // earlier ones, even after other rows are unticked.
                            rowlast++;
                            (grdCheck.SelectedItem as CheckShareintoAccount).Row = rowlast;

                        }
                        else
                        {
                            (grdCheck.SelectedItem as CheckShareintoAccount).Select = false;
                            (grdCheck.SelectedItem as CheckShareintoAccount).Row = 0;
                        }
                        (sender as TextBox).Text = "";
                        // Ticked rows move to the top in tick order, and unticked rows keep Row 0
                        // after them. For example, tick A (Row 1), tick B (Row 2), untick A (Row
                        // 0): the order becomes B, then A with the other unticked rows.
                        lstCheckGrid = lstCheckGrid.OrderByDescending(w => w.Select).ThenBy(p => p.Row).ToList();
                        // Setting ItemsSource to null first makes the grid rebind to the new
                        // sorted list.
                        grdCheck.ItemsSource = null;
                        // The serial box was cleared above, so the following SearchCheckNumber
                        // falls to the back-number filter or shows the whole list.
                        grdCheck.ItemsSource = lstCheckGrid;
                    }
                }
                // Runs on every other key release as well, so the grid filters live while typing.
                SearchCheckNumber();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// جستجوی چک با شماره چک متنی
        /// </summary>
        private void SearchCheckNumber()
        {
            // The serial number box takes priority over the back number box; the second is used
            // only when the first is blank. When both are blank the full list is shown again.
            try
            {

                // With IsSameSearch false, matching is by substring, so "12" matches "5120"; with
                // it true, only an exact match counts.
                if (!IsSameSearch)
                {
                    if (txtCheckNumber.Text.Trim() != "")
                    {
                        // Only the Trim result decides whether to filter; the untrimmed text is
                        // used for matching, so a trailing space can make Contains find nothing.
                        var fi = lstCheckGrid.Where(c => c.SerialID.Contains(txtCheckNumber.Text)).ToList();
                        if (fi.Count > 0)
                        {
                            // Filtered lists are new List objects, but their items are the same
                            // objects as in lstCheckGrid, so ticks made here carry over.
                            grdCheck.ItemsSource = fi;
                            grdCheck.SelectedIndex = 0;
                        }
                        else
                        {
                            // No match clears the grid, and then
                            // lblSelect_PreviewMouseLeftButtonUp and the selection handlers have
                            // no rows to work on.
                            grdCheck.ItemsSource = null;
                        }
                    }
                    else if (txtBackNumberCheck.Text.Trim() != "")
                    {
                        var fi = lstCheckGrid.Where(c => c.RowIDCheck.Contains(txtBackNumberCheck.Text)).ToList();
                        if (fi.Count > 0)
                        {
                            grdCheck.ItemsSource = null;
                            grdCheck.ItemsSource = fi;
                            grdCheck.SelectedIndex = 0;
                        }
                        else
                        {
                            grdCheck.ItemsSource = null;
                        }
                    }
                    else
                    {
                        // Restores the whole list after a filter is cleared.
                        grdCheck.ItemsSource = lstCheckGrid;
                    }
                }
                else
                {
                    if (txtCheckNumber.Text.Trim() != "")
                    {
                        // Exact serial match, used when IsSameSearch is true.
                        var fi = lstCheckGrid.Where(c => c.SerialID == txtCheckNumber.Text).ToList();
                        if (fi.Count > 0)
                        {
                            grdCheck.ItemsSource = fi;
                            grdCheck.SelectedIndex = 0;
                        }
                        else
                        {
                            grdCheck.ItemsSource = null;
                        }
                    }
                    else if (txtBackNumberCheck.Text.Trim() != "")
                    {
                        // Exact back number match, used when IsSameSearch is true.
                        var fi = lstCheckGrid.Where(c => c.RowIDCheck == txtBackNumberCheck.Text).ToList();
                        if (fi.Count > 0)
                        {
                            grdCheck.ItemsSource = null;
                            grdCheck.ItemsSource = fi;
                            grdCheck.SelectedIndex = 0;
                        }
                        else
                        {
                            grdCheck.ItemsSource = null;
                        }
                    }
                    else
                    {
                        // Same fallback as the substring branch: both boxes empty shows the whole
                        // list.
                        grdCheck.ItemsSource = lstCheckGrid;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Cancel

        /// <summary>
        /// You set your code here when you want cancle this form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The control closes only if the user answers Yes; any other answer leaves it
                // open.
                if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                {
                    // Closes through the main window that hosts this control.
                    Classes.StaticVariable.mainWindows.closeWin(this, true);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Print
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first so that loading the control again does not add a second set of
                // buttons.
                stpPrint.Children.Clear();
                csReportFilePrint csReportFilePrint = new csReportFilePrint();
                // atf value 159 selects which print files GetPrintFile returns.
                List<csReportFilePrint> _PrintButton = csReportFilePrint.GetPrintFile(atf, "", 0);
                foreach (var item in _PrintButton)
                {
                    // Each file comes with its own button; its Tag carries the file name that
                    // Print_Click passes on.
                    stpPrint.Children.Add(item.pButton);
                }
                // The cast assumes every child is a Button, which holds because only pButton items
                // are added above.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(Print_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void Print_Click(object sender, RoutedEventArgs e)
        {
            // Prints straight away with the clicked file, without saving the delivery first.
            PrintChequToAccount((sender as Button).Tag.ToString());
        }
        string fileName = "";
        /// <summary>
        /// Clicking the split button's main part saves and then prints with the first listed file.
        /// Nothing happens if the drop-down has no print files.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                fileName = ((((splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button).Tag).ToString();
                // IsPrint is set to true only around this call, so the print step in
                // SaveDeliveryCheque runs only for this path.
                IsPrint = true;
                SaveDeliveryCheque();
                IsPrint = false;

            }
        }
        private void PrintChequToAccount(string FileName)
        {
            try
            {

                // Prints only when the current ItemsSource is a List<CheckShareintoAccount> that
                // has at least one ticked row.
                if (grdCheck.ItemsSource != null && (from a in (grdCheck.ItemsSource as List<CheckShareintoAccount>) where a.Select select a).Any())
                {
                    // Printing needs access right 996, which is separate from the save right 995.
                    if (!DataBase.ClassSettings.CheckAccessUser(996))
                    {

                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    List<int> lstID = (from a in (grdCheck.ItemsSource as List<CheckShareintoAccount>)
                                       where a.Select
                                       select a.CheckID).ToList();

                    // The header takes the displayed names from both combos and the current
                    // description text.
                    Report.fld_Report.csSearchHeader _Header = new Report.fld_Report.csSearchHeader();
                    _Header.TahvilGirande = (cmbTahvilGirande.SelectedItem as ComboBoxItem).Content.ToString();
                    _Header.TahviDahande = (cmbTahvilDahande.SelectedItem as ComboBoxItem).Content.ToString();
                    _Header.Description = txtDescription.Text;
                    // Passes the full lstCheckGrid, not just the filtered or ticked rows.
                    new Report.fld_Report.csPrintPrepare().PrintChequeDelivery(FileName, SharedClassStatic.USID, lstCheckGrid, _Header);
                    // Writes log entry 996 after the print call returns.
                    new DataBase.ClassSettings().SaveLog(996, 0, null, null, null, null, null);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region GridUpDown
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey stores its result in KeyboardShortcut.KeyOperation, which the switch
                // reads next.
                KeyboardShortcut.getKey((int)e.Key);
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    // The close key goes through the same confirmation as the cancel button.
                    case KeyOperationM.keyClose: btnCancel_Click(sender, e); break;
                    // The save key goes through btnSave_Click, with all of SaveDeliveryCheque's
                    // guards.
                    case KeyOperationM.keyEnter: btnSave_Click(null, null); break;
                }

            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        private void grdCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int row = 0;
                // Shift+A in the grid sends focus back to the serial box, where the keyboard
                // navigation and ticking work.
                if (e.Key == Key.A && (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)))
                {
                    txtCheckNumber.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// تیک زدن ردیف انتخاب شده با کلید فاصله یا اینتر
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBackNumberCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space or Enter toggles the selected row the same way as in the serial box, but
                // without re-sorting or searching.
                if (e.Key == Key.Space || e.Key == Key.Enter)
                {
                    if (grdCheck.SelectedItem != null)
                    {
                        (grdCheck.SelectedItem as CheckShareintoAccount).Select = !(grdCheck.SelectedItem as CheckShareintoAccount).Select;
                        if ((grdCheck.SelectedItem as CheckShareintoAccount).Select)
                        {
                            rowlast++;
                            (grdCheck.SelectedItem as CheckShareintoAccount).Row = rowlast;

                        }
                        else
                            (grdCheck.SelectedItem as CheckShareintoAccount).Row = 0;
                        (sender as TextBox).Text = "";
                    }
                }
                else if (e.Key == Key.Right)
                {
                    // Right arrow moves focus back to the serial box.
                    txtCheckNumber.Focus();
                    return;
                }
                else if (e.Key == Key.Down)
                {
                    int index = grdCheck.SelectedIndex;
                    // Down moves the selection here as well, with no upper bound.
                    grdCheck.SelectedIndex = index + 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shared tick counter for all three selection handlers; its growing value orders ticked
        /// rows by when they were ticked.
        /// </summary>
        int rowlast = 0;

        /// <summary>
        /// Check کردن رکوردهای انتخاب شده
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSelect_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Nothing changes when no row is selected.
                if (grdCheck.SelectedItem == null)
                    return;

                // Works on the grid's SelectedItem, which is the clicked row.
                if (!(grdCheck.SelectedItem as CheckShareintoAccount).Select)
                {
                    (grdCheck.SelectedItem as CheckShareintoAccount).Select = true;
                    rowlast++;
                    (grdCheck.SelectedItem as CheckShareintoAccount).Row = rowlast;

                }
                else
                {
                    (grdCheck.SelectedItem as CheckShareintoAccount).Select = false;
                    (grdCheck.SelectedItem as CheckShareintoAccount).Row = 0;
                }
                // Same sort as the keyboard path: ticked rows first, by Row number, then a fresh
                // binding.
                lstCheckGrid = lstCheckGrid.OrderByDescending(w => w.Select).ThenBy(p => p.Row).ToList();
                grdCheck.ItemsSource = null;
                grdCheck.ItemsSource = lstCheckGrid;
                // Focus returns to the serial box so keyboard entry can go on after a mouse tick.
                txtCheckNumber.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        #endregion

    }
}
