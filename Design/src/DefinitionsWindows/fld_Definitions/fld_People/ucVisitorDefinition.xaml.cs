/*
 * Provides a WPF form for creating, editing and deleting a visitor record, including the visitor's
 * group, linked customer, contact details, sales percent and password. A constructor fills the
 * group combo box and switches the buttons between new mode (save-and-next) and edit mode
 * (edit-and-close plus delete), optionally prefilling fields from a csVisitor. On load it checks
 * the user's access and, when editing, whether the visitor still exists. Saving goes through
 * Savein from the buttons and keyboard shortcuts. Deleting also updates the caller's list view and
 * closes the host tab or the main-window view. Key handlers drive focus through the fields and
 * open the customer search drop-down.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using DataBase;
using Design.Classes;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Customer;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_Visitor;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for ucVisitorDefinition.xaml
    /// </summary>
    public partial class ucVisitorDefinition : UserControl
    {
        /// <summary>
        /// Tab control hosting this form; after a delete, the tab named TabName is removed from it.
        /// When it is null, the form is closed through the main window instead.
        /// </summary>
        private TabControl tbcMain;
        private string TabName;
        private int? visitorID;
        public int idVisitorSave { get; set; }
        /// <summary>
        /// Caller's list view and its backing list; after a delete the entry at indexlsv is removed
        /// from lstVisitorr and the view is rebound.
        /// </summary>
        private ListView lsvVisitors;
        private List<csVisitor> lstVisitorr;
        private int indexlsv;
        /// <summary>
        /// Chooses edit-mode or new-mode buttons and labels during construction.
        /// </summary>
        private bool Edit = false;
        /// <summary>
        /// Group ID to preselect when the group combo box is filled; -1 means no preselection.
        /// </summary>
        private int? cmbselect = -1;
        bool ShortCut = false;
        private int? CustomerID = -1;
        /// <summary>
        /// Guards the one-time setup in the constructors; it is set to true once setup completes.
        /// </summary>
        bool Flag = false;
        csLanguageManage Lang = new csLanguageManage();
        private AccountingDataContext.Visitor allVisitor;

        public ucVisitorDefinition(bool _ShortCut)
        {
            ShortCut = _ShortCut;
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            try
            {
                // Edit is still false here, so this constructor lays out the form for a new
                // visitor unless Edit was set earlier.
                if (!Flag)
                {
                    LoadVisitorGroup();
                    if (Edit)
                    {
                        btnEditClose.Visibility = Visibility.Visible;
                        btnSave.Visibility = Visibility.Collapsed;
                        txbEditContent.Text = Lang.ChangLanguage("Fixed.SignChanges", "ویرایش و بستن   ");
                        StaticVariable.mainWindows.txbTitleOpenForm.Text = Lang.ChangLanguage("Fixed.EditVisitor", "ویرایش ویزیتور");
                        btnDelete.Visibility = Visibility.Visible;

                    }
                    else
                    {
                        txbSaveContent.Text = Lang.ChangLanguage("General.SaveAndNext", "ذخیره و بعدی   ");
                        btnDelete.Visibility = Visibility.Collapsed;
                        btnEditClose.Visibility = Visibility.Collapsed;
                        // Index 0 is the first real group when any exist, because the "New" entry
                        // is always appended last.
                        if (cmbVisitorGroup.Items.Count > 0)
                            cmbVisitorGroup.SelectedIndex = 0;

                        // The red border marks the person choice as still required on a new
                        // record.
                        cmbPersonName.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                        cmbPersonName.SelectedIndex = 0;
                    }
                    Flag = true;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Rebuilds the group list from the repository, storing each group ID in Tag and its name
        /// as the visible content. The group whose ID equals cmbselect becomes selected. A final
        /// untagged "New" entry is appended, and cmbVisitorGroup_DropDownClosed relies on it being
        /// the last item.
        /// </summary>
        private void LoadVisitorGroup()
        {
            // Clearing first lets this method be called again after a new group is defined without
            // duplicating entries.
            cmbVisitorGroup.Items.Clear();
            List<VisitorGroup> lstVisitorGroup = new RepositoryService().GetVisitorGroup();

            foreach (VisitorGroup c in lstVisitorGroup)
            {
                ComboBoxItem cmb = new ComboBoxItem();
                cmb.Tag = c.VisitorGroup_ID;
                cmb.Content = c.VisitorGroup_Group;
                cmbVisitorGroup.Items.Add(cmb);
                if (cmbselect != -1 && c.VisitorGroup_ID == cmbselect)
                {
                    cmbVisitorGroup.SelectedItem = cmb;
                }

            }
            cmbVisitorGroup.Items.Add(new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید") });
        }
        /// <summary>
        /// Opens the form in edit mode for visitor id with no host tab, list view or prefill data;
        /// num is passed as the customer ID and 0 as the group to preselect. With tbcMain null, a
        /// delete closes the form through the main window.
        /// </summary>
        public ucVisitorDefinition(int id, int num)
            : this(true, null, "ویرایش و ثبت ویزیتور", id, 0, null, null, 0, num, null)
        {

        }
        /// <summary>
        /// Copies the caller's context into fields before the shared setup runs, so
        /// LoadVisitorGroup sees cmbselect and the delete handler later sees the list, index and
        /// tab name.
        /// </summary>
        public ucVisitorDefinition(bool _Edit, TabControl _tbcMain, string _TabName, int? _visitorID, int _indexlsv, ListView _lsvVisitors, List<csVisitor> _lstVisitorr, int? _cmbselect, int? _CustomerID, csVisitor select = null, AccountingDataContext.Visitor _allVisitor = null)
        {
            InitializeComponent();
            try
            {
                this.allVisitor = _allVisitor;
                this.Edit = _Edit;
                this.tbcMain = _tbcMain;
                this.TabName = _TabName;
                this.visitorID = _visitorID;
                this.lsvVisitors = _lsvVisitors;
                this.indexlsv = _indexlsv;
                this.cmbselect = _cmbselect;
                this.CustomerID = _CustomerID;
                this.lstVisitorr = _lstVisitorr;
                if (!Flag)
                {
                    LoadVisitorGroup();
                    if (Edit)
                    {
                        btnEditClose.IsEnabled = true;
                        btnDelete.IsEnabled = true;
                        btnEditClose.Visibility = Visibility.Visible;
                        btnSave.Visibility = Visibility.Collapsed;
                        txbEditContent.Text = Lang.ChangLanguage("Fixed.SignChanges", "ویرایش و بستن   ");
                        btnDelete.Visibility = Visibility.Visible;
                        txbErrorFillPersonName.Visibility = Visibility.Collapsed;
                        // Prefilling is optional; each null string becomes empty text. For
                        // example, a visitor with Mobile null and Tell "123" shows an empty mobile
                        // box and "123".
                        if (@select != null)
                        {
                            txtTell.Text = (@select.Tell != null ? @select.Tell : "");
                            txtAddress.Text = (@select.Address != null ? @select.Address : "");
                            txtMobile.Text = (@select.Mobile != null ? @select.Mobile : "");
                            txtSalesPercent.Text = @select.SalesPercent != null ? @select.SalesPercent.ToString() : "";
                            txtReagentName.Text = (@select.ReagentName != null ? @select.ReagentName : "");
                            txtReagentTell.Text = (@select.ReagentTell != null ? @select.ReagentTell : "");
                            txtSponsorName.Text = (@select.SponsorName != null ? @select.SponsorName : "");
                            txtSponsorTell.Text = (@select.SponsorTell != null ? @select.SponsorTell : "");
                            txtpassword.Password = @select.VisitorPassword ?? "";
                        }
                        // In edit mode the person is not chosen again; the linked customer's name
                        // is shown in txbCustomerName instead.
                        cmbPersonName.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        txbSaveContent.Text = Lang.ChangLanguage("General.SaveAndNext", "ذخیره و بعدی   ");

                        btnDelete.Visibility = Visibility.Collapsed;
                        btnEditClose.Visibility = Visibility.Collapsed;
                        if (cmbVisitorGroup.Items.Count > 0)
                            cmbVisitorGroup.SelectedIndex = 0;

                        cmbPersonName.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                        cmbPersonName.SelectedIndex = 0;
                    }
                    // Finds the customer whose ID matches the prefilled visitor. When select is
                    // null the comparison is against null, no customer matches, and the name label
                    // stays unchanged.
                    var custom =
                        ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == @select?.CustomerID).FirstOrDefault();
                    if (custom != null)
                    {
                        txbCustomerName.Text = custom.Name + " " + custom.Family + " " + custom.Code;
                        // Setting this makes the picker hold the visitor's current customer, which
                        // the person key handlers test through Customer_ID.
                        ucCustomer.CustomerCode = custom;
                    }
                    Flag = true;
                }

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);

            }
        }
        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Savein();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The deletion requires a separate permission check, and the user must also
                // confirm with Yes before anything is deleted.
                if (ClassSettings.CheckAccessUser(396))
                {
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.AreYouSureDeleteVisitors", "از حذف ویزیتور مطمئن هستید ؟"), Lang.ChangLanguage("General.Confirm", "تأیید"),
                       MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.No)
                        return;


                    // A positive return count means the row was deleted. Otherwise the visitor is
                    // reported as not removable because it has activity records.
                    if (new DataBase.SaveToDatabase.InsertEditVisitor().DeleteVisitor(visitorID.Value) > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.VisitorSuccessfullyRemoved", "ویزیتور مورد نظر با موفقیت حذف شد"), "", MessageBoxButton.OK);
                        int index = -1;
                        // The ItemsSource is detached before RemoveAt and reattached afterwards so
                        // the list view reads the changed List again, because a plain List raises
                        // no change notifications. For example, with 5 items and indexlsv 2, the
                        // third item disappears from the view.
                        if (lsvVisitors != null) lsvVisitors.ItemsSource = null;
                        if (lstVisitorr != null) lstVisitorr.RemoveAt(indexlsv);

                        if (lsvVisitors != null) lsvVisitors.ItemsSource = lstVisitorr;

                        // Scans every tab and keeps the index of the last one whose Name equals
                        // TabName. If no tab matches and tbcMain exists, nothing is closed.
                        for (int i = 0; tbcMain != null && i < tbcMain.Items.Count; i++)
                        {
                            if ((tbcMain.Items[i] as TabItem).Name == TabName)
                            {
                                index = i;
                            }
                        }
                        if (index != -1)
                        {
                            tbcMain.Items.RemoveAt(index);
                            tbcMain.Items.Refresh();
                        }
                        else if (tbcMain == null)
                        {
                            StaticVariable.mainWindows.closeWin(this, true);
                        }

                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.visitorcanNotRemovedPerformance", "این ویزیتور به دلیل داشتن عملکرد قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK);
                        return;
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }


        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Switches the keyboard input language to LCID 1065 when the name box gets focus; a
        /// culture that is not installed ends up in the catch block.
        /// </summary>
        private void txtName_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(new
                CultureInfo(1065)); //farsi (optional)
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Each typed chunk must parse as a decimal, otherwise it is swallowed. For example, "5" is
        /// accepted, while "a" and "-" throw and are blocked.
        /// </summary>
        private void txtTell_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    decimal.Parse(e.Text);
                }
                catch
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Accepts exactly one character that is either the current culture's decimal separator or
        /// a digit. In an en-US culture "." and "7" pass and "%" is blocked; multi-character input
        /// makes ToChar throw and is also blocked.
        /// </summary>
        private void txtSalesPercent_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    if (Convert.ToChar(e.Text) != Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                        Convert.ToDecimal(e.Text);
                }
                catch
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void cmbVisitorGroup_Loaded_1(object sender, RoutedEventArgs e)
        {
            cmbVisitorGroup.Focus();
        }

        /// <summary>
        /// Tab or Enter on a closed group list jumps to the person picker, opens its drop-down and
        /// focuses the customer search box. While the list is open, the key is left to the combo
        /// box. Space toggles the drop-down.
        /// </summary>
        private void cmbVisitorGroup_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab || e.Key == Key.Enter)
                {
                    if (!cmbVisitorGroup.IsDropDownOpen)
                    {
                        cmbPersonName.IsDropDownOpen = true;
                        ucCustomer.txtSearchCuName.Focus();
                        e.Handled = true;
                    }

                }
                else if (e.Key == Key.Space)
                {
                    cmbVisitorGroup.IsDropDownOpen = !cmbVisitorGroup.IsDropDownOpen;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Keyboard flow for the person picker. Tab or Enter opens the customer search while
        /// nothing is chosen, and when a customer is chosen it selects item 1 and moves on to the
        /// phone box. Up and Down move focus only while the drop-down is closed.
        /// </summary>
        private void cmbPersonName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab || e.Key == Key.Enter)
            {
                // Index 0 is the unselected state. If the drop-down is already open, Tab/Enter
                // only closes it while the search box is empty, so typing a search is not
                // interrupted.
                if (cmbPersonName.SelectedIndex == 0)
                {
                    if (!cmbPersonName.IsDropDownOpen)
                    {
                        ((ComboBox)(sender)).IsDropDownOpen = true;
                        if (cmbPersonName.IsDropDownOpen)
                        {
                            ucCustomer.txtSearchCuName.Focus();
                        }

                        e.Handled = true;
                    }
                    else
                    {
                        if (ucCustomer.txtSearchCuName.Text == "")
                        {
                            ((ComboBox)(sender)).IsDropDownOpen = !((ComboBox)(sender)).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                }
                else if (ucCustomer.CustomerCode == null || !(ucCustomer.CustomerCode.Customer_ID > 0))
                {
                    if (!cmbPersonName.IsDropDownOpen)
                    {
                        cmbPersonName.IsDropDownOpen = true;
                        ucCustomer.txtSearchCuName.Focus();
                        e.Handled = true;
                    }
                }
                else
                {
                    cmbPersonName.SelectedIndex = 1;
                    txtTell.Focus();
                    e.Handled = true;
                }



            }
            else if (e.Key == Key.Space)
            {
                // While the drop-down is open and the search box has text, Space is not handled so
                // it can be typed into the search.
                if (((ComboBox)sender).IsDropDownOpen)
                {
                    if (ucCustomer.txtSearchCuName.Text == "")
                    {
                        ((ComboBox)(sender)).IsDropDownOpen = !((ComboBox)(sender)).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    ((ComboBox)(sender)).IsDropDownOpen = !((ComboBox)(sender)).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Down)
            {
                if (!cmbPersonName.IsDropDownOpen)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Up)
            {
                if (!cmbPersonName.IsDropDownOpen)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order, starting from whichever element
        /// has focus now. If no element has keyboard focus, nothing happens.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement element = Keyboard.FocusedElement as UIElement;
                if (element != null)
                {
                    element.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement element = Keyboard.FocusedElement as UIElement;
                if (element != null)
                {
                    element.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Shared by the text boxes: Enter and Down move to the next field and Up to the previous
        /// one, and each is marked handled so the text box does not act on it.
        /// </summary>
        private void txt_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Picking the last item, the "New" entry, opens the group definition form in a modal
        /// window and then reloads the groups. The group saved in that window is selected; if none
        /// was saved (idLastSave 0), the first group is selected instead.
        /// </summary>
        private void cmbVisitorGroup_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbVisitorGroup.SelectedIndex == cmbVisitorGroup.Items.Count - 1)
                {
                    DefinitionsWindows.fld_Definitions.fld_Groups.ucvvisitorGroup ucGroup = new DefinitionsWindows.fld_Definitions.fld_Groups.ucvvisitorGroup();
                    Window win = new Window()
                    {
                        FontFamily = StaticVariable.mainWindows.FontFamily,
                        FontSize = StaticVariable.mainWindows.FontSize,
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = ucGroup
                    };
                    win.ShowDialog();
                    LoadVisitorGroup();
                    // Receives the parsed Tag value inside the lambda; only items whose Tag parses
                    // as an integer can match.
                    int id;
                    if (ucGroup.idLastSave > 0)
                        cmbVisitorGroup.SelectedItem = (cmbVisitorGroup.Items.Cast<ComboBoxItem>().Where(w => int.TryParse(w.Tag.ToString(), out id) && id == ucGroup.idLastSave).FirstOrDefault());
                    else cmbVisitorGroup.SelectedIndex = 0;


                }

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Shows the current shortcut key names next to the matching buttons.
        /// </summary>
        private void shortcutKey()
        {
            txbSaveNext.Text = KeyboardShortcut.PKSaveNext;
            txbEditClose.Text = KeyboardShortcut.PKEditClose;
            txbCancel.Text = KeyboardShortcut.PKClose;
            txbDelete.Text = KeyboardShortcut.PKDelete;

        }
        /// <summary>
        /// Runs the view permission check before anything else. Without permission, the form shows
        /// a message and closes itself.
        /// </summary>
        private void UcVisitorDefinition_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ClassSettings.CheckAccessUser(293))
                {

                    cmbVisitorGroup.Focus();
                    shortcutKey();
                    // A null visitorID compares as false, so the existence check runs only when
                    // editing an existing ID.
                    if (visitorID > 0)
                    {
                        var selectVisitor = new DataBase.GetFromDatabase.CustomerOperationSaveAndLoad().GetCheckExitIDVisitor(visitorID);
                        // A null result means the record is gone. Edit and delete are disabled,
                        // while the fields stay visible.
                        if (selectVisitor == null)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "این ویزیتور قبلا حذف یا ویرایش شده است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            btnEditClose.IsEnabled = false;
                            btnDelete.IsEnabled = false;
                        }
                    }

                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    StaticVariable.mainWindows.closeWin(this, true);
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Handles keys at the form level before child controls see them. KeyboardShortcut.getKey
        /// sets KeyOperation from the pressed key, and the switch acts on that operation.
        /// </summary>
        private void ucVisitorDefinitions_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    // Save and SaveNext both call Savein; any difference between them has to come
                    // from Savein itself.
                    case KeyOperationM.Save:
                        {
                            Savein();
                            break;
                        }
                    case KeyOperationM.SaveNext:
                        {
                            Savein();
                            break;
                        }

                    case KeyOperationM.CloseTab:
                        {
                            Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                            break;
                        }
                    case KeyOperationM.Delete:
                        {
                            // The delete handler ignores its event arguments, so passing null is
                            // acceptable. It still runs the permission check and the confirmation.
                            btnDelete_Click_1(sender, null);
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// After the customer search closes, a chosen customer (Customer_ID &gt; 0) with a
        /// selection past index 0 is normalised to item 1, and focus moves to the phone box.
        /// </summary>
        private void cmbPersonName_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (ucCustomer.CustomerCode.Customer_ID > 0)
                    if (cmbPersonName.SelectedIndex > 0)
                    {
                        cmbPersonName.SelectedIndex = 1;
                        txtTell.Focus();
                    }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opening the search resets the picker to an empty csCustomer and clears the selection. A
        /// customer chosen earlier therefore does not count until one is picked again.
        /// </summary>
        private void cmbPersonName_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                ucCustomer.txtSearchCuName.Focus();
                ucCustomer.TreeDevSelect();
                ucCustomer.CustomerCode = new csCustomer();
                cmbPersonName.SelectedItem = null;
                cmbPersonName.UpdateLayout();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// In edit mode this button saves through the same Savein path as the save button.
        /// </summary>
        private void BtnEditClose_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Savein();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }

}
