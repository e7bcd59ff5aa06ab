/*
 * Shows a paged grid of csFactor rows that match filters for user, customer, visitor, number
 * range, dates and times, and lets the user print, export or open a row. The constructor fills the
 * user and visitor combo boxes, binds the pager's command and runs a first search. Every later
 * search, whether from the button, the search shortcut or a page change, goes through Search.
 * Search reads the filter controls, asks GetVisitorFactorByFactor for one page, fills the grid and
 * returns the total count that the pager stores. Print buttons are built when the split button
 * loads, and all of them share one handler that checks access, prints the grid's rows and writes a
 * log entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Data.Linq;
using System.Windows;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using Report.fld_Report;
using Report.SQLReport.Classess;
using System.Reflection;
using System.Windows.Markup;
using SharedDLL.TranslateLanguage.Classes;

namespace Report.SQLReport.Controls.Visitor
{
    /// <summary>
    /// Interaction logic for UCReportSellVisitorFactorByFactor.xaml
    /// </summary>
    public partial class UcReportSellVisitorFactorByFactor : UserControl
    {
        /// <summary>
        /// Supplies the translated text for messages and combo placeholders; each call passes a key
        /// and the fallback text shown beside it.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Command that the pager raises when its page changes; PagingInitial binds it to
        /// OnChangeIndexCommandHandler on this control.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Host object that btnShow_Click calls through reflection; it must expose a public
        /// loadFactorConfirm method and must be set by whoever creates this control, or showing a
        /// row does nothing.
        /// </summary>
        public object frmPass = null;
        /// <summary>
        /// Passed to GetPrintFile to choose which report files become print buttons.
        /// </summary>
        int atf = 31;

        public UcReportSellVisitorFactorByFactor()
        {
            try
            {
                // The combo boxes are loaded before PagingInitial because its first Search reads
                // their selected items, and changedIndex is created before PagingInitial because
                // that method binds it.
                InitializeComponent();
                this.LoadUser();
                this.LoadVisitor();

                this.cmbItemCustomer.Content = new SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel();

                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof (UcReportSellVisitorFactorByFactor));

                PagingInitial();
                // Search uses only the hour and minute of these pickers, so the day part is
                // irrelevant. Because they are set after PagingInitial, the first search runs with
                // whatever values the pickers held at that point; if a picker is null, the first
                // search falls back to 00:00 and 23:59.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void LoadVisitor()
        {
            try
            {
                List<ComboBoxItem> ltCmbItem = new LoadComboBoxes().LoadVisitor();
                // The placeholder at index 0 has Tag 0, and Search treats SelectedIndex 0 as no
                // visitor filter, so the real visitors start at index 1.
                ltCmbItem.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "کلیه ویزیتورها"), Tag = 0 });

                cmbVisitor.ItemsSource = null;
                cmbVisitor.ItemsSource = ltCmbItem;
                cmbVisitor.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void LoadUser()
        {
            try
            {
                List<ComboBoxItem> ltCmbItem = new LoadComboBoxes().LoadUsers();
                // Same pattern as LoadVisitor: index 0 means no user filter when Search builds its
                // query.
                ltCmbItem.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });

                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = ltCmbItem;
                cmbUsers.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void PagingInitial()
        {
            try
            {
                // The pager gets the command, and the CommandBinding on this control catches it as
                // it routes, so a page change lands in OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cmb = new CommandBinding { Command = changedIndex };
                cmb.Executed += OnChangeIndexCommandHandler;

                this.CommandBindings.Add(cmb);
                // Search returns the total row count through its out parameter; the pager uses it
                // to work out how many pages there are.
                ucPaging.TotalCount = Search();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;

            // Search reads ucPaging.PageIndex and PageSize itself, so rerunning it loads the page
            // the pager has just moved to.
            ucPaging.TotalCount = Search();
        }

        int Search()
        {
            int ret = 0;
            try
            {
                int? NumStart = null;
                int? NumEnd = null;
                // An empty box gives a null bound, which means no limit. Text that is not a number
                // makes int.Parse throw; the catch below logs it, and Search then returns 0.
                if (this.txtStartNum.Text != "")
                {
                    NumStart = int.Parse(txtStartNum.Text);
                }
                if (this.txtEndNum.Text != "")
                {
                    NumEnd = int.Parse(txtEndNum.Text);
                }

                // With no start date the range opens at a fixed early date, and with no end date
                // it reaches 100 years ahead, so a missing date does not limit the query.
                DateTime date = this.dtpStart.SelectedDateTime ?? new DateTime(1800, 01, 01);
                // Combines the picked day with the picker's time. For example, a start time of
                // 08:30 gives 08:30:00 on the start day, while a null end picker gives 23:59:59 on
                // the end day.
                DateTime DateTimeS = new DateTime(date.Year, date.Month, date.Day, tpkStart.Value?.Hour ?? 0, tpkStart.Value?.Minute ?? 0, 0);

                DateTime datee = this.dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                DateTime DateTimeE = new DateTime(datee.Year, datee.Month, datee.Day, tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59, 59);

                // Runs only when both bounds are given. For example, 50 and 10 shows the error and
                // returns 0, which leaves the grid as it was and gives the pager a count of zero.
                if (NumStart > NumEnd && NumStart != null && NumEnd != null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                    return 0;
                }

                // Only the calendar days are compared, so a start time later than the end time on
                // the same day passes this check.
                if (this.dtpStart.SelectedDateTime != null && this.dtpEnd.SelectedDateTime != null && this.dtpStart.SelectedDateTime.Value.Date > this.dtpEnd.SelectedDateTime.Value.Date)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                    return 0;
                }

                // Each id comes from the selected item's Tag. The customer filter is dropped when
                // no customer is chosen (ID 0) or when cmbCustomer shows the placeholder or
                // nothing (index 0 or -1). The time arguments are null when their picker is empty,
                // and the call writes the total row count into ret.
                List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> objAccDocument =
                    new ClassFillMyForm().GetVisitorFactorByFactor(cmbUsers.SelectedIndex > 0 ? (int?)int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : null,
                                                                              this.ucCustomer.CustomerCode.ID == 0 || this.cmbCustomer.SelectedIndex <= 0 ? (int?)null : (this.ucCustomer.CustomerCode.ID),
                                                                              this.cmbVisitor.SelectedIndex > 0 ? (int?)int.Parse((cmbVisitor.SelectedItem as ComboBoxItem).Tag.ToString()) : null,
                                                                              NumStart, NumEnd, DateTimeS, DateTimeE,
                                                                              tpkStart.Value == null ? (TimeSpan?)null : DateTimeS.TimeOfDay, tpkEnd.Value == null ? (TimeSpan?)null : DateTimeE.TimeOfDay, 2, ucPaging.PageIndex, this.ucPaging.PageSize, out ret);

                // Clearing ItemsSource first makes the grid drop its old rows before the new list
                // is assigned.
                grdSellVisitor.ItemsSource = null;
                grdSellVisitor.ItemsSource = objAccDocument;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return ret;
        }
        #region Event Section ...
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // A new search starts again at the first page; the old page index may be past the end
            // of the new result.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = Search();
        }

        private void btnShowDocument_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdSellVisitor.SelectedItem != null)
                {
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdSellVisitor_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grdSellVisitor.SelectedItem != null)
                {
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first stops a second Loaded event from adding each button twice.
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstReportFile = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint r in lstReportFile)
                {
                    stpPrint.Children.Add(r.pButton);
                }
                // Every child is cast to Button, so this loop relies on the panel holding only the
                // buttons added above.
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += new RoutedEventHandler(ucSellVisitorFactorByFactor_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void ucSellVisitorFactorByFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSearchHeader search = new csSearchHeader();
                // Each header field is filled only for a filter that is actually chosen, so the
                // printout names only the active filters.
                search.CustomerName = this.cmbCustomer.SelectedIndex > 0 ? ucCustomer.CustomerCode.NameFamily.ToString() : null;
                search.VisitorName = this.cmbVisitor.SelectedIndex > 0 ? (cmbVisitor.SelectedItem as ComboBoxItem).Content.ToString() : null;
                search.UserName = this.cmbUsers.SelectedIndex > 0 ? (cmbUsers.SelectedItem as ComboBoxItem).Content.ToString() : null;

                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(497, null))//دسترسی چاپ
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    return;
                }

                // The Tag of each print button holds the report file path that csPrintPrepare
                // uses.
                string sPath = (sender as Button).Tag.ToString();
                // Prints the rows that the grid currently holds through GridManager, not a new
                // query, so the printout matches the page on screen.
                List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> g = SharedDLL.fld_ControlClass.classes.GridManager<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor>.GetFilteredSortData(grdSellVisitor);
                new csPrintPrepare().VisitorFactorByFactor(sPath, SharedDLL.SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, this.ToolTip?.ToString(), g, search);


                // The log entry is written only after the print call returns without throwing.
                new SharedDLL.csSaveLog().SaveLog(497, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Pressing the main part of the split button prints with the first report in its
                // list. The handler receives null event args because it never reads them. When the
                // list is empty, nothing happens.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = (Button)(splbtnPrint.DropDownContent as StackPanel).Children[0];
                    ucSellVisitorFactorByFactor_Click(btn, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // While the drop-down is open, Space closes it only if the customer search box is
                // empty; otherwise the key goes on so a space can be typed into the search text.
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (this.ucCustomer.txtSearchCuName.Text == "")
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
                // Return moves focus to the next control, so the user can move through the filters
                // by keyboard.
                GoToNextTab();
            }
        }

        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                // Gets the element with keyboard focus.
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                // Change keyboard focus.
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnShow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var w = (frmPass as Window);
                // With no row selected this line throws a NullReferenceException, and the catch
                // below logs it. A null frmPass fails the same way on GetType.
                int docID = (grdSellVisitor.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.csFactor).factorID;
                var num = 2;
                MethodInfo methodInfo = frmPass.GetType().GetMethod("loadFactorConfirm");
                if (methodInfo != null)
                {                    
                    bool isCatchedUser = false;
                    // Because num is set to 2 above, isCatchedUser is passed to loadFactorConfirm
                    // as false.
                    if (num == 51) isCatchedUser = true;//دفتر کل اشخاص
                    // The arguments must match loadFactorConfirm's parameter list in order and
                    // type, or Invoke throws and the catch logs the error.
                    var o = methodInfo.Invoke(frmPass, new object[] { num, Convert.ToInt32(docID), isCatchedUser, true, true, false });
                    Window ww = new Window
                    {
                        WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                        FontSize = this.FontSize,
                        FontFamily = this.FontFamily,
                        Content = o
                    };
                    // The object returned by loadFactorConfirm becomes the content of a modal
                    // window that uses this control's font, and the grid waits until that window
                    // closes.
                    ww.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {

        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {

        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
             try
            {
                // Prints the grid with the same id that the print handler uses for its access
                // check and log.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdSellVisitor, viewdev, 497);
            }
             catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
             try
            {
                // The string is the sheet title given to the export.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdSellVisitor, "امور ویزیتورها فاکتور به فاکتور", 497);
            }
             catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the placeholder, so choosing it keeps the customer filter off.
                if (cmbCustomer.SelectedIndex == 0)
                {
                    this.cmbCustomer.SelectedIndex = 0;
                }
                else if (this.ucCustomer.CustomerCode.ID > 0)
                {
                    // Once a customer has been picked in the search control (ID above 0), index 1
                    // is selected, so Search's SelectedIndex > 0 test turns the customer filter
                    // on.
                    this.cmbCustomer.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // Opening the drop-down clears the selection, leaving SelectedIndex at -1. If it
                // then closes with no customer picked, Search treats -1 as no customer filter.
                this.cmbCustomer.SelectedItem = null;
                this.ucCustomer.txtSearchCuName.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the key code to a static KeyOperation, which the switch below reads
                // straight afterwards.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Search:
                        // The shortcut follows the same enabled rule as the button, so it cannot
                        // start a search the user could not start by clicking.
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
