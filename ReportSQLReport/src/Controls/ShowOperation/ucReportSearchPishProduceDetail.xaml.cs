/*
 * Shows a paged, filtered list of ClassFactorDetail rows in grdFactor and lets the user open
 * related documents from a selected row. SearchPishFactor is the one query path: it reads every
 * filter control, calls GetShowPishProduceDetail with the pager's current page, fills the grid and
 * returns the total row count, which each caller assigns to ucPaging.TotalCount. The constructor,
 * the search button, the pager command, the Search shortcut and the tab's Loaded event all reach
 * it. Row actions open new tabs in tbcMain by finding methods by name on the host object frmPass
 * and putting each returned object in a CloseableTabItem. Before a linked relocation or production
 * document is opened, the database is checked to see whether that document still exists; if it
 * does not, the link is set to zero in the database and in the grid row.
 */
using AccountingDataContext;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.GetFromSharedDLL;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.ShowOperation
{
    /// <summary>
    /// Interaction logic for ucReportSearchPishProduceDetail.xaml
    /// </summary>
    public partial class UcReportSearchPishProduceDetail : UserControl
    {
        /// <summary>
        /// Set by EditPishFactor from the selected row's Factor_ID, or 0 when that is null, just
        /// before the parent window closes, so the code that opened the window can read the chosen
        /// id afterwards.
        /// </summary>
        public int idEditPishProduce { get; set; }
        /// <summary>
        /// Supplies display text by key through ChangLanguage(key, fallback); the second argument
        /// is the text used for that key.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Passed to the host's confirm methods. In the double-click handler it also decides
        /// between closing with an id (0) and opening an edit tab (any other value).
        /// </summary>
        int type = 0;
        /// <summary>
        /// When isEditProduce is off, a double-click opens the read-only view through
        /// ShowPishFactor only if this flag is set; otherwise the double-click does nothing.
        /// </summary>
        bool IsReport = false;
        /// <summary>
        /// Routed command handed to ucPaging. PagingInitial binds it on this control so that a page
        /// change raised by the pager reruns the search.
        /// </summary>
        RoutedUICommand changedIndex;
        /// <summary>
        /// Holds the rows from the most recent successful search; each search replaces it as a
        /// whole.
        /// </summary>
        List<ClassFactorDetail> lstSearch = new List<ClassFactorDetail>();
        /// <summary>
        /// Sent as the first argument to the host's loadPishFactorConfirm in ShowPishFactor.
        /// </summary>
        int ReferID;
        string referStatus = string.Empty;
        /// <summary>
        /// Host object whose public methods are looked up by name through reflection to build tab
        /// contents. While it is null, the row actions that open tabs do nothing.
        /// </summary>
        public object frmPass;
        bool isEditProduce = false;
        /// <summary>
        /// Form code passed to GetPrintFile to get the list of print layouts shown as buttons in
        /// the print drop-down.
        /// </summary>
        int atf = 28;
        /// <summary>
        /// Used by MenuSaveMark_Click_1 to store the checked marks.
        /// </summary>
        GetReportLoad LoadOperationSelect = new GetReportLoad();
        int IsSelect = 0;
        #region Loaded

        /// <summary>
        /// Builds the control and runs the first search. The order matters: the command has to
        /// exist before PagingInitial binds it, and PagingInitial runs the query that fills the
        /// grid.
        /// </summary>
        public UcReportSearchPishProduceDetail()
        {
            this.InitializeComponent();
            // Restores the saved column layout under key 116, the same key that
            // Expander_Collapsed_1 saves to.
            new csSettDevGrid().LoadGridSetting(grdFactor.Columns.ToList(), 116);

            // Time pickers are shown only when user option 452 is on. While they are hidden the
            // search sends no time range.
            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(452))
            {
                // The time pickers start hidden, so this is the only place where they become
                // visible.
                stpTime.Visibility = Visibility.Visible;
            }

            expSearch.Focus();
            LoadUser();
            // Gives a default range of 00:00 to 23:59:59. Only the hour and minute are read later,
            // so the year, month and day 2 used here do not affect the search.
            tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
            tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
            // Must run before PagingInitial, which hands this command to the pager and binds it.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSearchPishFactor));
            // Wires the pager and runs the first query, so the grid is filled as soon as the
            // control is built.
            PagingInitial();
        }

        /// <summary>
        /// Fills cmbUsers with the user list and puts a placeholder item at index 0 with Tag 0.
        /// SearchPishFactor reads any SelectedIndex of 0 as "no user filter".
        /// </summary>
        private void LoadUser()
        {
            try
            {
                // Insert(0, ...) puts the placeholder in front of every loaded user, so real users
                // start at index 1.
                List<ComboBoxItem> ItemSource = new LoadComboBoxes().LoadUsers();
                ItemSource.Insert(0, new ComboBoxItem
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });
                // Clears the old source before the new list is assigned.
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = ItemSource;
            }
            catch (Exception EX)
            {
                ClassExceptions.exeption(EX);
            }
        }

        /// <summary>
        /// Connects the pager to this control and runs the first search; an exception here is
        /// logged and the grid stays empty.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                // The binding is added to this control's CommandBindings, so the command raised by
                // ucPaging, a child element, reaches OnChangeIndexCommandHandler as it routes
                // upward.
                CommandBinding newindexCommandBinding = new CommandBinding { Command = changedIndex };
                newindexCommandBinding.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(newindexCommandBinding);
                // The total returned by the search tells the pager how many pages to offer.
                ucPaging.TotalCount = SearchPishFactor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Runs when the pager changes page. SearchPishFactor reads PageIndex and PageSize from
        /// ucPaging itself, so calling it again loads the new page.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageindex = ucPaging.PageIndex;
            int PageSize = ucPaging.PageSize;
            // The total is reassigned because the data may have changed since the previous page
            // was loaded.
            ucPaging.TotalCount = SearchPishFactor();
        }

        /// <summary>
        /// Collects every filter, checks the number and date ranges, queries one page and binds it
        /// to the grid. It returns the total row count through the out argument. The result is 0
        /// when a check fails or an exception is caught, and in those cases the grid keeps its
        /// earlier rows.
        /// </summary>
        public int SearchPishFactor()
        {
            // Stays 0 unless the query runs and sets it through its out argument.
            int Count = 0;
            try
            {
                int? NumStart = null;
                int? NumEnd = null;
                // An empty box means no bound on that side. Text that is not a number makes
                // int.Parse throw; the catch below logs it and the method returns 0.
                if (txtStartNum.Text != "")
                {
                    NumStart = int.Parse(txtStartNum.Text);
                }
                if (txtEndNum.Text != "")
                {
                    NumEnd = int.Parse(txtEndNum.Text);
                }
                // Declared but never passed on; the customer filter is built from CustomerFrm in
                // the query call.
                int? Customer = null;

                // With no start date, 1800-01-01 is used. Only StartDate.TimeOfDay reaches the
                // query, because the raw picker value is sent as the date; for example a start
                // time of 08:30 gives 08:30:00.
                DateTime StartDateSearch = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                DateTime StartDate = new DateTime(StartDateSearch.Year, StartDateSearch.Month,
                                                 StartDateSearch.Day, tpkStart.Value == null ? 00 : tpkStart.Value.Value.Hour,
                                                 tpkStart.Value == null ? 00 : tpkStart.Value.Value.Minute, 0);

                // With no end date, a date 100 years ahead is used. Seconds are fixed at 59, so an
                // end time of 17:45 sends 17:45:59 and the whole last minute is included.
                DateTime EndDateSearch = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                DateTime EndDate = new DateTime(EndDateSearch.Year, EndDateSearch.Month,
                                               EndDateSearch.Day, tpkEnd.Value == null ? 23 : tpkEnd.Value.Value.Hour,
                                               tpkEnd.Value == null ? 59 : tpkEnd.Value.Value.Minute, 59);

                // A comparison with a null int? is false, so this check applies only when both
                // numbers are given; for example a start of 50 and an end of 10 shows the message
                // and returns 0.
                if (NumStart > NumEnd && NumStart != null && NumEnd != null)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage(
                                                                       "Message.TheNumberIsLargerThanTheNumber",
                                                                       "شماره شروع بزرگتر از شماره پایان می باشد"),
                                                                       Lang.ChangLanguage("Message.Error", "خطا"),
                                                                       MessageBoxButton.OK, MessageBoxImage.Hand);
                    return 0;
                }
                // Compares date parts only, so a start and end on the same day pass even when the
                // start time is later than the end time.
                if ((dtpStart.SelectedDateTime != null
                    && dtpEnd.SelectedDateTime != null) && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage(
                                                                       "Message.TheDateIsLargerThanTheDate",
                                                                       "تاریخ شروع بزرگتر از تاریخ پایان می باشد"),
                                                                       Lang.ChangLanguage("Message.Error", "خطا"),
                                                                       MessageBoxButton.OK, MessageBoxImage.Hand);
                    return 0;
                }
                // Status filter: 0 when no radio button is checked, otherwise 1, 2 or 3 for the
                // three radio buttons in order.
                int FactorType = 0;

                if (rdbAmadeDarJahatTolid.IsChecked == true)
                    FactorType = 1;
                else if (rdbDarJarainSakht.IsChecked == true)
                    FactorType = 2;
                else if (rdbTakmilshodeh.IsChecked == true)
                    FactorType = 3;

                // Index 0 in each combo is the placeholder and becomes null, meaning no filter.
                // The customer filter is used only when CustomerFrm holds a nonzero ID and
                // cmbCustomer is past the placeholder. The times are sent only while the time
                // panel is visible, and the page index and size come from ucPaging.
                lstSearch = new ClassFillMyForm().GetShowPishProduceDetail
                      (SharedClassStatic.USID,
                       cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null
                       , CustomerFrm.CustomerCode.ID == 0 || cmbCustomer.SelectedIndex <= 0 ? (int?)null : CustomerFrm.CustomerCode.ID
                       ,
                       cmbPriority.SelectedIndex > 0 ? int.Parse((cmbPriority.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null
                       , dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime,
                       stpTime.Visibility == Visibility.Visible ? StartDate.TimeOfDay : (TimeSpan?)null,
                       stpTime.Visibility == Visibility.Visible ? EndDate.TimeOfDay : (TimeSpan?)null,
                       NumStart, NumEnd, ucPaging.PageIndex, ucPaging.PageSize, FactorType, out Count);

                // The source is set to null and then reassigned, so the grid shows the new list.
                grdFactor.ItemsSource = null;
                grdFactor.ItemsSource = lstSearch;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return Count;
        }

        /// <summary>
        /// The page index is reset first so that new filters always show their first page; the
        /// pager then gets the new total.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchPishFactor();
        }

        /// <summary>
        /// Rebuilds the priority list each time the combo loads. Items.Clear keeps repeated Loaded
        /// events from adding duplicate entries, and the placeholder at index 0 with Tag 0 is what
        /// SearchPishFactor's "SelectedIndex &gt; 0" test skips.
        /// </summary>
        private void cmbPriority_Loaded(object sender, RoutedEventArgs e)
        {
            cmbPriority.Items.Clear();
            cmbPriority.Items.Add(new ComboBoxItem
            {
                Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                Tag = 0
            });

            foreach (var item in new LoadComboBoxes().LoadPriorities())
            {
                cmbPriority.Items.Add(item);
            }
        }

        /// <summary>
        /// Space opens or closes the customer drop-down. While it is open, Space closes it only
        /// when the customer search box is empty; otherwise the key is left unhandled so the space
        /// reaches the search text.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
             {
                if((sender as ComboBox).IsDropDownOpen)
                {
                    if (CustomerFrm.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        // Marking the key handled stops the space from also being typed or handled
                        // by the combo box.
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }

             }
        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order, starting from whatever element
        /// has focus now; if nothing focusable has focus, nothing happens.
        /// </summary>
        void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Opening the drop-down clears the current selection and puts the cursor in the customer
        /// search box inside CustomerFrm, so typing searches right away.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }

        /// <summary>
        /// After the drop-down closes, a customer chosen in CustomerFrm (ID &gt; 0) is shown by
        /// selecting index 1. That makes the "SelectedIndex &lt;= 0" test in SearchPishFactor
        /// false, so the customer ID is used as a filter.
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
        /// Rebuilds the print buttons from the layouts listed for form code atf. The panel is
        /// cleared first so that a repeated Loaded event does not add duplicate buttons. Each
        /// button's Tag carries the print type that ucSearchPishFactor_Click reads.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                var listPrintFile = new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (var item in listPrintFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Every button gets the same handler; the layouts differ only in their Tag.
                foreach (var ctrl in stpPrint.Children)
                {
                    (ctrl as Button).Click += new RoutedEventHandler(ucSearchPishFactor_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Prints the rows shown in the grid using the layout named by the clicked button's Tag,
        /// then writes a log entry. It checks user access code 1063 first; without that access, a
        /// message appears and nothing is printed.
        /// </summary>
        private void ucSearchPishFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!csForSetting.CheckAccessUser(1063))
                {
                    AsanMessageBox.csAsanMessageBox.Show(
                      Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                      Lang.ChangLanguage("Header.Message", "پيام"),
                      MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // With no rows bound there is nothing to print, so the click is ignored without a
                // message.
                if (grdFactor.ItemsSource != null)
                {
                    string TypePrint = (sender as Button).Tag.ToString();

                    new csPrintPrepare().ShowOperation_PishFactorPrint(
                        TypePrint
                      , SharedDLL.SharedClassStatic.USID
                       , this.ToolTip?.ToString()
                       , dtpStart.SelectedDateTime
                       , dtpEnd.SelectedDateTime
                       , grdFactor.ItemsSource as List<ClassFactor>);

                    // The log uses the same access code 1063 and the same date range as the print.
                    new csForSetting().SaveLog(1063, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// A click on the main part of the split button prints with the first layout in the
        /// drop-down. It does nothing when no layouts were loaded.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {

            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btnPrint = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                // Passing null event args is fine because the handler reads only the sender's Tag.
                ucSearchPishFactor_Click(btnPrint, null);
            }
        }

        /// <summary>
        /// The order of the tests matters: in edit mode with type 0 the id is returned and the
        /// window closes; in edit mode with any other type an edit tab opens; outside edit mode a
        /// read-only tab opens only when IsReport is set.
        /// </summary>
        private void grdFactor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (isEditProduce && type == 0)
                    EditPishFactor();
                else if (isEditProduce)
                    GoToEditPishFactor();
                else if (IsReport)
                    ShowPishFactor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Asks the host for an edit view of the selected row by calling its
        /// loadPishProduceConfirm(Factor_ID, type), then shows the result in a new tab. Nothing
        /// happens when no row is selected, frmPass is null or the host has no such method.
        /// </summary>
        private void GoToEditPishFactor()
        {
            try
            {
                Window win = this.frmPass as Window;
                if (grdFactor.SelectedItem != null && frmPass != null)
                {
                    Type t = frmPass.GetType();
                    System.Reflection.MethodInfo methodInfo = t.GetMethod("loadPishProduceConfirm");
                    if (methodInfo != null)
                    {
                        Object[] objZeroArgument = { (grdFactor.SelectedItem as ClassFactor).Factor_ID, type };
                        Object myobj = methodInfo.Invoke(frmPass, objZeroArgument);
                        CloseableTabItem TI = new CloseableTabItem();
                        TI.Content = myobj;
                        TI.Tag = (grdFactor.SelectedItem as ClassFactor).Factor_ID;
                        // With the "#.##" format, 125 shows as "125" and 12.5 as "12.5", while 0
                        // gives an empty string and the title ends with just a space.
                        TI.Title = Lang.ChangLanguage("Message.Orders", "پیش تولید") + " " + (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum.Value.ToString("#.##");
                        tbcMain.Items.Add(TI);
                        // Focus is set through the dispatcher so that it runs after this handler
                        // returns, once the new tab has been added.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            TI.Focus();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Returns the selected row's id through idEditPishProduce and closes the window that holds
        /// this control. The control must be the direct content of a Window here.
        /// </summary>
        private void EditPishFactor()
        {
            try
            {
                if (grdFactor.SelectedItem != null)
                {
                    idEditPishProduce = (grdFactor.SelectedItem as ClassFactor).Factor_ID ?? 0;
                    (this.Parent as Window).Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Same as GoToEditPishFactor except that it calls the host's loadPishFactorConfirm with
        /// ReferID, the row's factor number and type.
        /// </summary>
        private void ShowPishFactor()
        {
            try
            {
                Window win = this.frmPass as Window;
                if (grdFactor.SelectedItem != null && frmPass != null)
                {
                    Type t = frmPass.GetType();
                    System.Reflection.MethodInfo methodInfo = t.GetMethod("loadPishFactorConfirm");
                    if (methodInfo != null)
                    {
                        Object[] objZeroArgument = { this.ReferID, (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum, type };
                        Object myobj = methodInfo.Invoke(frmPass, objZeroArgument);
                        CloseableTabItem TI = new CloseableTabItem();
                        TI.Content = myobj;
                        TI.Tag = (grdFactor.SelectedItem as ClassFactor).Factor_ID;
                        TI.Title = Lang.ChangLanguage("Message.Orders", "سفارش") + " " + (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum.Value.ToString("#.##");
                        tbcMain.Items.Add(TI);
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            TI.Focus();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Puts keyboard focus on the grid when the control loads.
        /// </summary>
        private void ucSearch_Loaded(object sender, RoutedEventArgs e)
        {
            grdFactor.Focus();
            grdFactor.SelectedItem = 0;
        }
        #endregion

        /// <summary>
        /// Prints the grid as it is laid out through viewdev, under access code 1063.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().PrintDev(grdFactor, viewdev, 1063);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Exports the grid's rows to Excel with a fixed title, under access code 1063.
        /// </summary>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().ExcelExport(grdFactor, "امور تولید پیشرفته", 1063);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Saves the column layout under key 116 when the search panel collapses. The constructor
        /// loads that key, so column changes are kept for the next time the control opens.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().SaveGridSetting(grdFactor.Columns.ToList(), 116);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Maps the pressed key to a shortcut operation. The Search shortcut runs the same path as
        /// clicking the search button, but only while that button is enabled.
        /// </summary>
        private void ucSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey sets the static KeyOperation read on the next line, so these two calls
                // must stay in this order.
                KeyboardShortcut.getKey((int)e.Key);
                KeyOperationM key = KeyboardShortcut.KeyOperation;
                switch (key)
                {
                    case KeyOperationM.Search:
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

        /// <summary>
        /// Sorts only the rows already in the grid, which is the current page, without a new query:
        /// 1 and 2 sort by total amount ascending and descending, 3 and 4 by date ascending and
        /// descending. Any other index leaves the order as it is.
        /// </summary>
        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbSortGrid.SelectedIndex == 1)
                {
                    // Sorting a copy and rebinding it replaces the grid's source.
                    var grid = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = grid.OrderBy(s => s.Factor_TotalAmount).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 2)
                {
                    var grid = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = grid.OrderByDescending(s => s.Factor_TotalAmount).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 3)
                {
                    var grid = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = grid.OrderBy(s => s.Factor_FactorDate).ToList();
                }
                if (cmbSortGrid.SelectedIndex == 4)
                {
                    var grid = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = grid.OrderByDescending(s => s.Factor_FactorDate).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Saves which rows are checked. It sends the account document ids of the rows whose
        /// selectrow1 is set, the ids of every row on the page and the fixed code 29 to SaveMarks,
        /// and shows a message only when SaveMarks returns true.
        /// </summary>
        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                List<long> SelectedDoc = (grdFactor.ItemsSource as List<ClassFactor>).Where(w => w.selectrow1 == true).Select(w => Convert.ToInt64(w.Factor_AccountDocID)).ToList();
                List<long> AllDoc = (grdFactor.ItemsSource as List<ClassFactor>).Select(w => Convert.ToInt64(w.Factor_AccountDocID)).ToList();
                bool Istrue = LoadOperationSelect.SaveMarks(SelectedDoc, 0, 29, SharedClassStatic.USID, AllDoc, null, null);
                if (Istrue)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage(
                                                                     "Message.CashNotRemovedPerformance",
                                                                     "ذخیره مارک ها با موفقیت انجام شد"),
                                                                     Lang.ChangLanguage("Message.Warning", "پیام"),
                                                                     MessageBoxButton.OK, MessageBoxImage.Asterisk);

                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// When the selected row has no relocation document (RelocationID 0), the host's
        /// loadRelocationHavale is called to create one. Otherwise the code checks that the linked
        /// Havale still exists and is not recycled, and opens it through SeeRealocationAnbardari.
        /// If it no longer exists, the link is cleared instead of opening anything.
        /// </summary>
        private void MenuRelocation_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Window win = this.frmPass as Window;
                if (grdFactor.SelectedItem != null && frmPass != null)
                {
                    if ((grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_RelocationID == 0)
                    {
                        Type t = frmPass.GetType();
                        System.Reflection.MethodInfo methodInfo = t.GetMethod("loadRelocationHavale");
                        if (methodInfo != null)
                        {
                            // The arguments are the detail id, the row's count and this control
                            // itself.
                            Object[] objZeroArgument = { (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_PishProduceDetailID, (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_Count, this };
                            Object myobj = methodInfo.Invoke(frmPass, objZeroArgument);
                            CloseableTabItem TI = new CloseableTabItem();
                            TI.Content = myobj;
                            TI.Tag = (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_PishProduceID;
                            TI.Title = Lang.ChangLanguage("General.PishProduce", "پیش تولید") + " " + (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductName;
                            tbcMain.Items.Add(TI);
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                TI.Focus();
                            }));
                        }
                    }
                    else
                    {
                        // From here on the row already points at a relocation document.
                        int reloactionID = (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_RelocationID;
                        bool IsOk = false;

                        // A separate data context is created and disposed for this check.
                        // SubmitChanges runs inside the using block, before the context is
                        // disposed.
                        using (AccountingDataContextDataContext tempContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        {
                            // A Havale counts as present only when its Recycle flag is false or
                            // null; a recycled one is treated as deleted.
                            IsOk = (from p in tempContext.Havales
                                    where p.Havale_ID == reloactionID
                                    && (p.Havale_Recycle == false || p.Havale_Recycle == null)
                                    select p).Any();

                            // A missing document has its link reset to 0 in the database, so the
                            // row is offered as "no relocation" on later loads.
                            if (!IsOk)
                            {
                                //Set Relocation in PishProduce To Zero
                                (from p in tempContext.PishProduceDetails
                                 where p.PishProduceDetail_ID == (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_PishProduceDetailID
                                 select p).FirstOrDefault().PishProduceDetail_RelocationID = 0;
                                tempContext.SubmitChanges();
                            }
                        }
                        // The same reset is made on the bound row in memory, so the change shows
                        // without a new search.
                        if (!IsOk)
                        {
                            AsanMessageBox.csAsanMessageBox.Show("این برگه حذف شده است .", "", MessageBoxButton.OK);
                            (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_RelocationID = 0;
                            (grdFactor.SelectedItem as ClassFactorDetail).selectrow3 = false;
                            // Redraws the selected row so the cleared id and checkbox appear right
                            // away.
                            grdFactor.RefreshRow(grdFactor.GetSelectedRowHandles()[0]);
                            return;
                        }

                        Type t = frmPass.GetType();
                        System.Reflection.MethodInfo methodInfo = t.GetMethod("SeeRealocationAnbardari");
                        if (methodInfo != null)
                        {
                            Object[] objZeroArgument = { reloactionID };
                            Object myobj = methodInfo.Invoke(frmPass, objZeroArgument);
                            CloseableTabItem TI = new CloseableTabItem();
                            TI.Content = myobj;
                            TI.Tag = (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_PishProduceID;
                            TI.Title = Lang.ChangLanguage("General.PishProduce", "پیش تولید") + " " + (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductName;
                            tbcMain.Items.Add(TI);
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                TI.Focus();
                            }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Handles the first production step for the selected row. When there is no production
        /// document yet but a relocation exists, a new one is started through the host's
        /// loadFormuleProduceConfirm. When a production document exists, it is checked and opened
        /// through LoadProduceByID, or its link is cleared if the document is gone. A row with
        /// neither a production nor a relocation id does nothing.
        /// </summary>
        private void MenuProduce_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Window win = this.frmPass as Window;
                if (grdFactor.SelectedItem != null && (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProduceID == 0
                    && (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_RelocationID > 0)
                {
                    if (frmPass != null)
                    {
                        Type t = frmPass.GetType();
                        System.Reflection.MethodInfo methodInfo = t.GetMethod("loadFormuleProduceConfirm");
                        if (methodInfo != null)
                        {

                            // Stays empty when no formula header matches, so the host always gets
                            // a list, never null.
                            List<int> ListHeaderIDs = new List<int>();
                            using (AccountingDataContextDataContext tempContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                int productid = (int)(grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductID;
                                // Finds formula headers that are not recycled and that have a
                                // detail of type 3 for this row's product; only their ids are
                                // passed on.
                                List<ProduceHeader> lstProduceHeader = (from p in tempContext.ProduceHeaders
                                                                        join pd in tempContext.ProduceDetails
                                                                        on p.ID equals pd.ProduceDetail_HeaderID

                                                                        where (p.ProduceHeader_Recycle == null || p.ProduceHeader_Recycle == false)
                                                                        && pd.ProduceDetail_ProductOrCustomerID == productid
                                                                        && pd.ProduceDetail_Type == 3

                                                                        select p).ToList();

                                if (lstProduceHeader.Any())
                                    ListHeaderIDs = lstProduceHeader.Select(p => p.ID).ToList();

                                // The arguments are the detail id, this control, the matching
                                // header ids and the row's full count.
                                Object[] objZeroArgument = { (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_PishProduceDetailID, this, ListHeaderIDs, (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_Count };
                                Object myobj = methodInfo.Invoke(frmPass, objZeroArgument);
                                CloseableTabItem TI = new CloseableTabItem();
                                TI.Content = myobj;
                                TI.Tag = (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_PishProduceID;
                                TI.Title = Lang.ChangLanguage("General.PishProduce", "پیش تولید") + " " + (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductName;
                                tbcMain.Items.Add(TI);
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    TI.Focus();
                                }));
                            }
                        }
                    }
                }
                else if (grdFactor.SelectedItem != null && (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProduceID > 0)
                {
                    // From here on the row already points at a production document.
                    int ProduceID = (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProduceID;
                    bool IsOk = false;
                    //Test Is Ok
                    using (AccountingDataContextDataContext tempContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        // A production document counts as present only when its Recycle flag is
                        // false or null.
                        IsOk = (from p in tempContext.ProduceDocHeaders
                                where p.ProduceDocHeader_ID == ProduceID
                                && (p.ProduceDocHeader_Recycle == false || p.ProduceDocHeader_Recycle == null)
                                select p).Any();

                        // A deleted production document has its link set to 0 in the database, so
                        // the first branch applies the next time.
                        if (!IsOk)
                        {
                            //Set Produce In PishProduce To Zero
                            (from p in tempContext.PishProduceDetails
                             where p.PishProduceDetail_ID == (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_PishProduceDetailID
                             select p).FirstOrDefault().PishProduceDetail_ProduceID = 0;
                            tempContext.SubmitChanges();
                        }
                    }
                    // The bound row is reset the same way and its second checkbox is cleared, then
                    // the row is redrawn.
                    if (!IsOk)
                    {
                        AsanMessageBox.csAsanMessageBox.Show("این برگه حذف شده است .", "", MessageBoxButton.OK);
                        (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProduceID = 0;
                        (grdFactor.SelectedItem as ClassFactorDetail).selectrow2 = false;
                        grdFactor.RefreshRow(grdFactor.GetSelectedRowHandles()[0]);
                        return;
                    }

                    if (frmPass != null)
                    {
                        Type t = frmPass.GetType();
                        System.Reflection.MethodInfo methodInfo = t.GetMethod("LoadProduceByID");
                        if (methodInfo != null)
                        {
                            // The same text is used both as the host's header argument and as the
                            // tab title.
                            string header = Lang.ChangLanguage("General.PishProduce", "پیش تولید") + " " + (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductName;

                            Object[] objZeroArgument = { (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProduceID, header };
                            Object myobj = methodInfo.Invoke(frmPass, objZeroArgument);
                            CloseableTabItem TI = new CloseableTabItem();
                            TI.Content = myobj;
                            TI.Tag = (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_PishProduceID;
                            TI.Title = header;
                            tbcMain.Items.Add(TI);
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                TI.Focus();
                            }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Handles a second production step. It applies only after a relocation and a first
        /// production exist and no second production has been recorded; it starts the second one
        /// for whatever quantity the first did not produce. An existing second production is
        /// checked and opened, or its link is cleared if the document is gone.
        /// </summary>
        private void MenuProduce2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Window win = this.frmPass as Window;
                if (grdFactor.SelectedItem != null && (grdFactor.SelectedItem as ClassFactorDetail).PishProduce_ProduceID2 == 0
                    && (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_RelocationID > 0
                    && (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProduceID > 0)
                {
                    if (frmPass != null)
                    {
                        Type t = frmPass.GetType();
                        System.Reflection.MethodInfo methodInfo = t.GetMethod("loadFormuleProduceConfirm");
                        if (methodInfo != null)
                        {
                            List<int> ListHeaderIDs = new List<int>();
                            using (AccountingDataContextDataContext tempContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                int productid = (int)(grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductID;
                                List<ProduceHeader> lstProduceHeader = (from p in tempContext.ProduceHeaders
                                                                        join pd in tempContext.ProduceDetails
                                                                        on p.ID equals pd.ProduceDetail_HeaderID

                                                                        where (p.ProduceHeader_Recycle == null || p.ProduceHeader_Recycle == false)
                                                                        && pd.ProduceDetail_ProductOrCustomerID == productid
                                                                        && pd.ProduceDetail_Type == 3

                                                                        select p).ToList();

                                if (lstProduceHeader.Any())
                                    ListHeaderIDs = lstProduceHeader.Select(p => p.ID).ToList();

                                // Quantity already produced: the QTY of the first production
                                // document's type-3 line for this product, or 0 when the document
                                // or the line is not found.
                                decimal Qty = (from p in tempContext.ProduceDocHeaders
                                               where p.ProduceDocHeader_ID == (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProduceID
                                               select p).FirstOrDefault()?.ProduceDocDetails.FirstOrDefault(p => p.ProduceDocDetail_TypeContent == 3
                                               && p.ProduceDocDetail_ProductOrCustomerID == productid)?.ProduceDocDetail_QTY ?? 0;

                                // The document's detail lines are fetched again here, and the
                                // type-3 lines for this product are selected from them below.
                                EntitySet<ProduceDocDetail> lst = (from p in tempContext.ProduceDocHeaders
                                                                   where p.ProduceDocHeader_ID == (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProduceID
                                                                   select p).FirstOrDefault()?.ProduceDocDetails;

                                IEnumerable<ProduceDocDetail> lstProduceDetail = lst.Where(p => p.ProduceDocDetail_TypeContent == 3
                                              && p.ProduceDocDetail_ProductOrCustomerID == productid);

                                // Remaining quantity. For example, a row count of 100 with 60
                                // already produced sends 40; a count of 100 with 100 produced
                                // gives 0, and the method returns without opening a tab.
                                decimal Count2 = (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_Count - Qty;

                                if (Count2 == 0) return;
                                Object[] objZeroArgument = { (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_PishProduceDetailID, this, ListHeaderIDs, Count2 };
                                Object myobj = methodInfo.Invoke(frmPass, objZeroArgument);
                                CloseableTabItem TI = new CloseableTabItem();
                                TI.Content = myobj;
                                TI.Tag = (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_PishProduceID;
                                TI.Title = Lang.ChangLanguage("General.PishProduce", "پیش تولید") + " " + (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductName;
                                tbcMain.Items.Add(TI);
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    TI.Focus();
                                }));
                            }
                        }
                    }
                }
                else if (grdFactor.SelectedItem != null && (grdFactor.SelectedItem as ClassFactorDetail).PishProduce_ProduceID2 > 0)
                {
                    // From here on the row already points at a second production document.
                    int ProduceID = (int)(grdFactor.SelectedItem as ClassFactorDetail).PishProduce_ProduceID2;
                    bool IsOk = false;
                    //Test Is Ok
                    using (AccountingDataContextDataContext tempContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        // Same check as for the first production, applied to
                        // PishProduce_ProduceID2.
                        IsOk = (from p in tempContext.ProduceDocHeaders
                                where p.ProduceDocHeader_ID == ProduceID
                                && (p.ProduceDocHeader_Recycle == false || p.ProduceDocHeader_Recycle == null)
                                select p).Any();

                        // Only the second production link is set to 0; the first production link
                        // is left as it is.
                        if (!IsOk)
                        {
                            //Set Produce In PishProduce To Zero
                            (from p in tempContext.PishProduceDetails
                             where p.PishProduceDetail_ID == (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_PishProduceDetailID
                             select p).FirstOrDefault().PishProduceDetail_ProduceID2 = 0;
                            tempContext.SubmitChanges();
                        }
                    }
                    // The row's second production id is reset and its second checkbox cleared, so
                    // the menu goes back to offering a new second production.
                    if (!IsOk)
                    {
                        AsanMessageBox.csAsanMessageBox.Show("این برگه حذف شده است .", "", MessageBoxButton.OK);
                        (grdFactor.SelectedItem as ClassFactorDetail).PishProduce_ProduceID2 = 0;
                        (grdFactor.SelectedItem as ClassFactorDetail).selectrow2 = false;
                        grdFactor.RefreshRow(grdFactor.GetSelectedRowHandles()[0]);
                        return;
                    }

                    if (frmPass != null)
                    {
                        Type t = frmPass.GetType();
                        System.Reflection.MethodInfo methodInfo = t.GetMethod("LoadProduceByID");
                        if (methodInfo != null)
                        {
                            string header = Lang.ChangLanguage("General.PishProduce", "پیش تولید") + " " + (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductName;

                            // Opens the second production document, using the same host method as
                            // the first step.
                            Object[] objZeroArgument = { (grdFactor.SelectedItem as ClassFactorDetail).PishProduce_ProduceID2, header };
                            Object myobj = methodInfo.Invoke(frmPass, objZeroArgument);
                            CloseableTabItem TI = new CloseableTabItem();
                            TI.Content = myobj;
                            TI.Tag = (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_PishProduceID;
                            TI.Title = header;
                            tbcMain.Items.Add(TI);
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                TI.Focus();
                            }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Flips the selected row's selectrow1 flag on each cell value change, so two changes in a
        /// row cancel each other. MenuSaveMark_Click_1 and MenuItem_Click both read this flag to
        /// find the checked rows.
        /// </summary>
        private void viewdev_CellValueChanging(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {
            try
            {
                if (grdFactor.SelectedItem == null)
                    return;
                if (!(grdFactor.SelectedItem as ClassFactorDetail).selectrow1)
                    (grdFactor.SelectedItem as ClassFactorDetail).selectrow1 = true;
                else
                    (grdFactor.SelectedItem as ClassFactorDetail).selectrow1 = false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Each time the tab loads, the search reruns from page one, so the rows are current when
        /// the user returns to it.
        /// </summary>
        private void TabItem_Loaded(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchPishFactor();
        }

        /// <summary>
        /// Opens a separate window that groups the relocation documents of the checked rows. It
        /// warns and stops when no row is checked. Checked rows without a relocation (id 0) are
        /// dropped, so the list passed on can be empty even when rows are checked.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                List<ClassFactorDetail> lstSelectedRows = (grdFactor.ItemsSource as List<ClassFactorDetail>).Where(p => p.selectrow1).ToList();
                if (!lstSelectedRows.Any())
                {
                    AsanMessageBox.csAsanMessageBox.Show("حداقل یکی از ردیف ها را انتخاب کنید ", "هشدار", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                // Only positive ids are kept; 0 means the row has no relocation document.
                List<int> relocationIds = lstSelectedRows.Where(p => p.FactorDetail_RelocationID > 0).Select(p => p.FactorDetail_RelocationID).ToList();

                ucListRealocationGrouped MyUc = new ucListRealocationGrouped(relocationIds);

                // The window copies this control's font settings and opens without blocking (Show,
                // not ShowDialog), so the search grid stays usable.
                Window myForm = new Window();
                myForm.FontFamily = this.FontFamily;
                myForm.FontSize = this.FontSize;
                myForm.Content = MyUc;
                myForm.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                myForm.ShowInTaskbar = true;
                myForm.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
