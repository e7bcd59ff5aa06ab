/*
 * Shows a paged, filterable grid of Bongah headers (havale records) and either opens the chosen
 * record in a tab or hands its IDs back to the window that hosts the control. The constructor
 * reads ReferID to decide which type checkboxes and grid columns stay usable. It then wires the
 * pager's command so that every page change, like the search button, runs SearchBongah again.
 * SearchBongah builds the customer, driver, date and type filters from the controls, fetches the
 * rows, and binds only the current page to the grid. Print buttons are built from the print files
 * that GetPrintFile returns, and they print the rows the grid holds.
 */
using SharedDLL;
using SharedDLL.Model.Bongah.ReportBongah;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using FarsiLibrary.WPF.Controls;
using Report.SQLReport.Classess;
using SharedDLL.fld_Control.fld_OnDemandControl;
using Report.fld_Report;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.DocumentEngine.OperationLoad;


namespace Design.DefinitionsWindows.fld_Reports.fld_Bongah
{
    /// <summary>
    /// Interaction logic for ucReportEnterExitBongah.xaml
    /// </summary>
    public partial class UcReportEnterExitBongah : UserControl
    {
        /// <summary>
        /// Supplies the localized "Factor" word used in the tab titles that ShowBongah creates.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Sets the mode: 0 keeps the type checkboxes usable, while any other value fixes the type
        /// and is sent to the query as the type filter when the type panel is hidden.
        /// </summary>
        int ReferID = 0;
        /// <summary>
        /// Chooses what a double-click or Enter does: false opens the record in a tab, true returns
        /// its IDs and closes the host window.
        /// </summary>
        bool IsEdit = false;
        int? nullint = null;
        decimal? zero = null;
        /// <summary>
        /// Set by GoToEditBongah from the selected row's ID, or 0 when that is null, just before
        /// the host window closes, so the caller reads it afterwards.
        /// </summary>
        public int idHavaleSelect { get; set; }
        public decimal? idHavaleSelectReceiver { get; set; }

        public UcReportEnterExitBongah(int _ReferID , bool _IsEdit)
        {
            InitializeComponent();

            ReferID = _ReferID;
            IsEdit = _IsEdit;
            // The same number is passed to SaveGridSetting when the expander collapses, so saved
            // column settings are loaded back under the same key.
            new csSettDevGrid().LoadGridSetting(grdHavale.Columns.ToList(), 175);

            // ReferID 0 changes nothing; 34 disables exit and transfer and hides receiver and
            // status; 35 disables enter and transfer and hides the sender-side columns; any other
            // value also hides the driver columns.
            if (ReferID == 0)
            { }
            else if (ReferID == 34)
            {
                chkExitHavale.IsEnabled = false;
                chkTransferHavale.IsEnabled = false;
                chkExitHavale.IsChecked = false;
                chkTransferHavale.IsChecked = false;
                colreceiverName.Visible = false;
                colStatus.Visible = false;
                txtTypeHavale.Visibility = Visibility.Collapsed;
                stpHavaleType.Visibility = Visibility.Collapsed;
            }
            else if (ReferID == 35)
            {
                chkTransferHavale.IsEnabled = false;
                chkEnterHavale.IsEnabled = false;
                chkTransferHavale.IsChecked = false;
                chkEnterHavale.IsChecked = false;
                colCity.Visible = false;
                colBarbari.Visible = false;
                colSender.Visible = false;
                colCertificate.Visible = false;
                colBarnameh.Visible = false;
                colStatus.Visible = false;
                txtTypeHavale.Visibility = Visibility.Collapsed;
                stpHavaleType.Visibility = Visibility.Collapsed;

            }
            else
            {
                chkExitHavale.IsEnabled = false;
                chkEnterHavale.IsEnabled = false;
                chkExitHavale.IsChecked = false;
                chkEnterHavale.IsChecked = false;
                colCity.Visible = false;
                colBarbari.Visible = false;
                colSender.Visible = false;
                colCertificate.Visible = false;
                colBarnameh.Visible = false;
                colStatus.Visible = false;

                colDriverName.Visible = false;
                colAmountDriver.Visible = false;
                colCarDriverID.Visible = false;

                txtTypeHavale.Visibility = Visibility.Collapsed;
                stpHavaleType.Visibility = Visibility.Collapsed;

            }
            // The command must exist before PagingInitial, which hands it to the pager and binds
            // it.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportEnterExitBongah));
            PagingInitial();
        }


        readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Passed to GetPrintFile to choose which print files are listed.
        /// </summary>
        int atf = 60;
        /// <summary>
        /// The object on which ShowBongah calls loadBongahConfirm by reflection; when it is null,
        /// double-clicking does nothing in view mode.
        /// </summary>
        public object frmPass;
        private void PagingInitial()
        {
            try
            {
                // The pager raises this command when its page changes, and the binding below sends
                // it to OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;
                var cmdChanged = new CommandBinding { Command = changedIndex };
                cmdChanged.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(cmdChanged);

                // The first search fills page one and tells the pager how many rows exist in
                // total.
                ucPaging.TotalCount = SearchBongah();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            // Runs the query again for the new page and refreshes the total, since the filters may
            // have changed in the meantime.
            ucPaging.TotalCount = SearchBongah();
        }
        public int SearchBongah()
        {
            int Total = 0;
            int? ReferIDTypeHavale = null;

            // The checkboxes pick the type only while their panel is visible; otherwise the fixed
            // ReferID filters the query.
            if (stpHavaleType.Visibility == Visibility.Visible)
            {
                // All checked gives null (no type filter), then Enter gives 34, Exit gives 35, and
                // anything else gives 38.
                ReferIDTypeHavale = chkAllHavale.IsChecked == true ? null : chkEnterHavale.IsChecked == true ? (int?)34 :
                                    chkExitHavale.IsChecked == true ? (int?)35 : (int?)38;
            }
            else
            {
                ReferIDTypeHavale = ReferID;
            }
            // Selected index 1 on either combo means "filter by the picked customer or driver";
            // any other index sends null for that filter.
            List<csBongahHeader> lst = new ClassFillMyForm().ReportHavaleBongah(SharedClassStatic.USID, cmbCustomer.SelectedIndex == 1 ? (int?)ucCustomer.CustomerCode.Customer_ID : nullint, cmbDriver.SelectedIndex == 1 ? (int?)ucDriver.DriverCode.CarDriverID : nullint, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, ReferIDTypeHavale, out Total);
            // Clearing ItemsSource first makes the grid rebind even when the repository hands back
            // the same list instance. The procedure returns every row, so the grid gets the
            // pager's current page (1-based) of them.
            grdHavale.ItemsSource = null;
            // For example, page 3 with a page size of 20 skips 40 rows and shows rows 41 to 60.
            grdHavale.ItemsSource = lst.Skip((ucPaging.PageIndex - 1) * ucPaging.PageSize).Take(ucPaging.PageSize).ToList();
            return Total;
        }
        #region Event

        private void cmbDriver_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // With "none" selected (index 0), Tab or Enter first opens the drop-down and
                // focuses its search box, then closes it again only when the search text is empty.
                if (e.Key == Key.Tab || e.Key == Key.Return)
                {
                    if (cmbDriver.SelectedIndex == 0)
                    {
                        if (!cmbDriver.IsDropDownOpen)
                        {
                            cmbDriver.IsDropDownOpen = true;
                            if (cmbDriver.IsDropDownOpen)
                            {
                                ucDriver.txtSearchDriverName.Focus();
                            }
                            e.Handled = true;
                        }
                        //DropDown is open
                        else
                        {
                            if (ucDriver.txtSearchDriverName.Text == "")
                            {
                                cmbDriver.IsDropDownOpen = !cmbDriver.IsDropDownOpen;
                                e.Handled = true;
                            }
                        }
                    }
                    else if (ucDriver.DriverCode == null || ucDriver.DriverCode.CarDriverID <= 0)
                    {
                        if (!cmbDriver.IsDropDownOpen)
                        {
                            cmbDriver.IsDropDownOpen = true;
                            ucDriver.txtSearchDriverName.Focus();
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Space)
                {
                    if (!cmbDriver.IsDropDownOpen)
                    {
                        cmbDriver.IsDropDownOpen = true;
                        if (cmbDriver.IsDropDownOpen)
                        {
                            ucDriver.txtSearchDriverName.Focus();
                        }
                        e.Handled = true;
                    }
                    //DropDown is open
                    else
                    {
                        if (ucDriver.txtSearchDriverName.Text == "")
                        {
                            cmbDriver.IsDropDownOpen = !cmbDriver.IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Down)
                {
                    // With the drop-down closed, Down moves to the next focusable element and Up
                    // keeps focus on the combo.
                    if (!cmbDriver.IsDropDownOpen)
                    {
                        changeFocuse();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Up)
                {
                    if (!cmbDriver.IsDropDownOpen)
                    {
                        cmbDriver.Focus();
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void cmbDriver_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                ucDriver.txtSearchDriverName.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void GoToEditBongah()
        {
            try
            {
                if (grdHavale.SelectedItem != null)
                {
                    idHavaleSelect = (grdHavale.SelectedItem as csBongahHeader).ID ?? 0;
                    idHavaleSelectReceiver = (grdHavale.SelectedItem as csBongahHeader).ReferRelocationInOut ?? 0;
                    (this.Parent as Window).Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void ShowBongah()
        {
            try
            {
                Window frmParent = frmPass as Window;
                if (grdHavale.SelectedItem != null && frmPass != null)
                {
                    MethodInfo frm = frmPass.GetType().GetMethod("loadBongahConfirm");
                    if (frm != null)
                    {
                        csBongahHeader header = grdHavale.SelectedItem as csBongahHeader;
                        // Arguments are the row's ReferID, its ID and 0, in the order
                        // loadBongahConfirm takes them.
                        object page = frm.Invoke(frmPass, new object[] { header.ReferID, header.ID, 0 });

                        CloseableTabItem TI = new CloseableTabItem();
                        TI.Content = page;

                        TI.Tag = header.ID;
                        // The page number uses the "#,##" format, so 1234567 shows as "1,234,567".
                        TI.Title = Lang.ChangLanguage("General.Factor", "فاکتور") + " " + header.BonghahPageNum.Value.ToString("#,##");
                        tbcMain.Items.Add(TI);

                        // Focus is queued on the dispatcher so it runs after the new tab has been
                        // added and laid out.
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            TI.Focus();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void grdHavale_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (!IsEdit)
                    ShowBongah();
                else if (IsEdit)
                    GoToEditBongah();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void grdHavale_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter reuses the double-click handler, which never reads its arguments, so null
                // is passed for both.
                grdHavale_MouseDoubleClick(null, null);
            }
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // A new search starts again from the first page.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchBongah();
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Clearing first keeps a repeated Loaded event from adding the buttons twice.
            stpPrint.Children.Clear();

            List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
            foreach (var item in lst)
            {
                stpPrint.Children.Add(item.pButton);
            }

            foreach (var item in stpPrint.Children)
            {
                (item as Button).Click += ucReportEnterExitReport_Click;
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                // Clicking the main part of the split button prints with the first listed file.
                Button btn = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button);

                ucReportEnterExitReport_Click(btn, null);
            }
        }
        private void ucReportEnterExitReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reads the rows from the grid, whose items source holds only the current page.
                List<csBongahHeader> lst = GridManager<csBongahHeader>.GetFilteredSortData(grdHavale);

                // Each print button carries its report file path in Tag.
                string FilePath = (sender as Button).Tag.ToString();

                // The control's tooltip text is passed along, or null when it has none.
                new csPrintPrepare().EnterExitPrint(FilePath,SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, this.ToolTip?.ToString(), lst);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    // While the drop-down is open, Space closes it only when the search text is
                    // empty, so typed spaces reach the search box.
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                            if (ucCustomer.txtSearchCuName.Text == "")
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
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void changeFocuse()
        {
            TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
            UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
            if (keyboardFocus != null)
            {
                keyboardFocus.MoveFocus(tRequest);
            }
        }
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // Clearing the selection lets DropDownClosed set index 1 again once a customer is
                // picked.
                cmbCustomer.SelectedItem = null;
                ucCustomer.txtSearchCuName.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbCustomer.SelectedIndex == 0)
            {
                cmbCustomer.SelectedIndex = 0;
            }
            else if (ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.ID > 0)
            {
                cmbCustomer.SelectedIndex = 1;
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Column settings are saved when the options expander collapses, under the same
                // key that the constructor loads from.
                new csSettDevGrid().SaveGridSetting(grdHavale.Columns.ToList(), 175);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkColumn_Checed(object sender, RoutedEventArgs e)
        {

        }



        #endregion

        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            // Prints the grid through its view, separately from the report-file buttons.
            new csGeneralSettingControlOperation().PrintDev(grdHavale, viewDev);
        }
    }
}
