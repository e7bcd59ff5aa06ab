/*
 * Lists invoices (ClassFactor rows) in the grdClearing grid, filtered by user, customer, date and
 * time range, number range and ReferID, and offers printing and opening an invoice in a tab.
 * SearchBuyFactor checks the filter inputs, asks ClassFillMyForm for one page of rows, binds them
 * to the grid and returns the total row count for paging. Print buttons are built from print files
 * when the split button loads, and all of them share ucSearchFactor_Click, which prints whatever
 * the grid currently holds. Double-click or Enter on the grid calls ShowFactor, which needs the
 * host object in frmPass to expose a public loadFactorConfirm method.
 */
using AsanControls;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.fld_ControlClass.classes;
using Report.fld_Report;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using SharedDLL.TranslateLanguage.Classes;
using Report.SQLReport.Classess;

namespace Report.SQLReport.Controls.fld_ClearingDate
{
    /// <summary>
    /// Interaction logic for ucReportClearingDate.xaml
    /// </summary>
    public partial class UcReportClearingDate : UserControl
    {
        /// <summary>
        /// Resolves a translation key for every message and tab title, falling back to the inline
        /// default text when no translation is found.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Passed to GetPrintFile to pick which print buttons are loaded into stpPrint.
        /// </summary>
        int atf = 7;
        /// <summary>
        /// Holds the last page returned by the query; SearchBuyFactor replaces it and binds it to
        /// the grid.
        /// </summary>
        List<ClassFactor> lstAllFactor = new List<ClassFactor>();
        /// <summary>
        /// Sent to the query as a filter; in ShowFactor a value of 51 makes the third argument of
        /// loadFactorConfirm true.
        /// </summary>
        int? ReferID;
        /// <summary>
        /// Host object searched by reflection for loadFactorConfirm; ShowFactor does nothing while
        /// this is null.
        /// </summary>
        public object frmPass;

        #region Constructor
        public UcReportClearingDate()
        {
            InitializeComponent();
        }
        #endregion
        #region Print
        /// <summary>
        /// When CheckAccessUser(492) returns true, a message is shown and the method stops before
        /// printing or logging. The button's Tag gives the print title and its Content the menu
        /// item name.
        /// </summary>
        private void ucSearchFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (csForSetting.CheckAccessUser(492))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Sender must be a Button with a non-null Tag; anything else throws and is passed
                // to ClassExceptions.
                string TitelPrint = (sender as Button).Tag.ToString();
                string MenuItem = (sender as Button).Content.ToString();
                csPrintPrepare Cs = new csPrintPrepare();
                // The grid source is cast with as, so a source that is not a List<ClassFactor>
                // reaches the print call as null; the control's own ToolTip text, or null, is also
                // passed.
                Cs.SaleBuyPrint(TitelPrint, SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, ToolTip?.ToString(), grdClearing.ItemsSource as List<ClassFactor>, MenuItem);
                // The log entry is written only after the print call returns without throwing.
                new csForSetting().SaveLog(492, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// The split button's main click repeats the first dropdown button; with an empty panel
        /// nothing happens. Null event args are fine because ucSearchFactor_Click reads only the
        /// sender.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var c = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucSearchFactor_Click(c, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps buttons from piling up if Loaded fires more than once.
                stpPrint.Children.Clear();
                var lstPrint = new csReportFilePrint().GetPrintFile(atf);
                foreach (var item in lstPrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Assumes every child of stpPrint is a Button; any other element would throw here.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucSearchFactor_Click;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);

            }
        }
        /// <summary>
        /// Prints the grid itself as a table through PrintDev, using the view viewdev.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().PrintDev(this.grdClearing, viewdev, 492);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion
        /// <summary>
        /// Returns the total row count from the query's out parameter; returns 0 when validation
        /// fails or an exception is caught, and in those cases the grid keeps its old rows.
        /// </summary>
        private int SearchBuyFactor()
        {
            int Rowcount = 0;
            try
            {
                int? NumStart = null;
                // Empty text means no bound; non-numeric text throws FormatException, which is
                // caught below and yields 0.
                if (txtStartNum.Text != "") NumStart = int.Parse(txtStartNum.Text);
                int? NumEnd = null;
                if (txtEndNum.Text != "") NumEnd = int.Parse(txtEndNum.Text);
              
                int? NullInt = null;
                // Unset pickers widen the range: no start time gives 00:00:00, no end time gives
                // 23:59:59, and a start time of 08:30 gives 08:30:00 on the start date.
                DateTime dateMin = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                DateTime dtStart = new DateTime(dateMin.Year, dateMin.Month, dateMin.Day, tpkStart.Value?.Hour ?? 0, tpkStart.Value?.Minute ?? 0, 0);
                DateTime dateMax = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                DateTime dtEnd = new DateTime(dateMax.Year, dateMax.Month, dateMax.Day, tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59, 59);

                // Comparisons with a null int? are false, so the message appears only when both
                // numbers are given and start exceeds end, for example 50 and 20.
                if ((NumStart > NumEnd && NumStart != null && NumEnd != null) ||
                    (NumStart > NumEnd && NumStart != null && NumEnd != null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                // Only the date parts are compared, so a start time later than the end time on the
                // same day is not rejected here.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                
                // The user filter applies only when an entry past index 0 is chosen, and its Tag
                // must parse as an int. The customer filter needs both a nonzero customer ID and
                // the customer item selected, so a stale ID is ignored while "all" is selected.
                // The query receives the raw picker dates, and the times of dtStart and dtEnd.
                lstAllFactor = new ClassFillMyForm().GetFactorClearinhDate(SharedClassStatic.USID,
                    cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : NullInt
                    , CustomerFrm.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0 ? CustomerFrm.CustomerCode.ID : NullInt
                    , dtpStart.SelectedDateTime
                    , dtpEnd.SelectedDateTime
                    , tpkStart.Value == null ? (TimeSpan?)null : dtStart.TimeOfDay
                    , tpkEnd.Value == null ? (TimeSpan?)null : dtEnd.TimeOfDay
                    , NumStart, NumEnd, ReferID
                    , ucPaging.PageIndex, ucPaging.PageSize, out Rowcount);

                // Setting null first makes the grid drop its previous binding before taking the
                // new list.
                this.grdClearing.ItemsSource = null;
                this.grdClearing.ItemsSource = lstAllFactor;

                // Puts focus on the grid so Enter can open the selected invoice right away.
                grdClearing.Focus();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return Rowcount;
        }
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            
        }
        #region Customer
        /// <summary>
        /// Opening the list clears the selection and moves focus into the customer search box
        /// inside CustomerFrm.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }
        /// <summary>
        /// Space opens a closed list; on an open list it closes it only while the search box is
        /// empty, so a space typed into search text still reaches the box. Return moves focus to
        /// the next control.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (CustomerFrm.txtSearchCuName.Text == "")
                        {
                            (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Return)
                {
                    GoToNextTab();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Index 0 is kept as chosen; otherwise, once a customer ID above zero exists, item 1 is
        /// selected, which SearchBuyFactor needs before it sends the customer filter.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbCustomer.SelectedIndex == 0)
            {
                cmbCustomer.SelectedIndex = 0;
            }
            else if (CustomerFrm.CustomerCode.ID > 0)
            {
                cmbCustomer.SelectedIndex = 1;
            }
        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order; nothing happens when the focused
        /// element is not a UIElement.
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
                ClassExceptions.exeption(ex);

                
            }
        }
        #endregion
        private void grdClearing_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ShowFactor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void grdClearing_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Releasing Enter on the grid opens the selected invoice.
                if (e.Key == Key.Enter)
                    ShowFactor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #region Card Setting
        /// <summary>
        /// Collapsing the expander saves the current grid column layout through csSettDevGrid under
        /// key 136.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().SaveGridSetting(grdClearing.Columns.ToList(), 136);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion
        #region Tab Factor
        /// <summary>
        /// Invokes loadFactorConfirm with the row's Factor_ReferID and Factor_ID, the ReferID flag,
        /// then true, true, false, and shows its return value in a new closeable tab tagged with
        /// Factor_ID.
        /// </summary>
        private void ShowFactor()
        {
            try
            {
                var frmPa = frmPass as Window;
                if (grdClearing.SelectedItem != null && frmPass != null)
                {
                    var method = frmPass.GetType().GetMethod("loadFactorConfirm");


                    if (method != null)
                    {
                        var result = method.Invoke(frmPass, new object[] { (grdClearing.SelectedItem as ClassFactor).Factor_ReferID, (grdClearing.SelectedItem as ClassFactor).Factor_ID, ReferID == 51 ? true : false, true, true, false });
                        CloseableTabItem TI = new CloseableTabItem();
                        TI.Content = result;
                        TI.Tag = (grdClearing.SelectedItem as ClassFactor).Factor_ID;
                        // Factor_FactorNum must have a value or .Value throws; "#.##" formats 1234
                        // as "1234" and 12.5 as "12.5".
                        TI.Title = Lang.ChangLanguage("General.Factor", "فاکتور") + " " + (grdClearing.SelectedItem as ClassFactor).Factor_FactorNum.Value.ToString("#.##");
                        tbcMain.Items.Add(TI);
                        // Focus is queued on the dispatcher so it runs after this handler returns
                        // and the new tab is already in tbcMain.
                        this.Dispatcher.BeginInvoke(new Action(() => TI.Focus()));
                    }
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex);

            }
        }
        #endregion

        /// <summary>
        /// Runs on the preview pass, before child controls see the key; a key that maps to the
        /// Enter operation calls btnSearch_Click only while btnSearch is enabled, and other
        /// operations are ignored.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Enter:
                        if (btnSearch.IsEnabled)
                            btnSearch_Click(sender, e);
                        break;
                   
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

    }
}
