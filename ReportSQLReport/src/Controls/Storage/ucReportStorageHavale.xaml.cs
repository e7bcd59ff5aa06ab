/*
 * Lists stock transfer slips (havale) in a paged DevExpress grid, filtered by slip number range,
 * date and time range and user, and opens the selected slip or returns its id. Each constructor
 * creates the paging command and then calls PagingInitial, which binds that command to ucPaging
 * and loads page one; later paging, search clicks, key releases and the search shortcut all run
 * SearchHavale again and store its row count in ucPaging.TotalCount. A double click or Enter on a
 * row either opens the slip in a new tab, through a method looked up by name on frmPass, or, in
 * edit mode, stores its id in idEditStorage and closes the host window. Print buttons are built
 * when the split button loads and send the current grid rows to the storage print routine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.fld_ControlClass.onDemandClass;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.DocumentEngine.OperationLoad;
using Microsoft.Win32;
using DevExpress.Xpf.Printing;
using System.Windows.Threading;
using AsanControls;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using System.Runtime.CompilerServices;
using SharedDLL.fld_ControlClass.fld_Havale;
using Control = System.Windows.Controls.Control;
using UserControl = System.Windows.Controls.UserControl;
using MessageBox = System.Windows.MessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxResult = System.Windows.MessageBoxResult;
using MessageBoxOptions = System.Windows.MessageBoxOptions;
using MessageBoxImage = System.Windows.MessageBoxImage;

using System.Reflection;
using DevExpress.Xpf.Grid;
using TextBox = System.Windows.Controls.TextBox;
namespace Report.SQLReport.Controls.Storage
{
    /// <summary>
    /// Interaction logic for ucReportStorageHavale.xaml
    /// </summary>
    public partial class UcReportStorageHavale : UserControl
    {
        /// <summary>
        /// Routed command shared with ucPaging; it must be created before PagingInitial runs,
        /// because PagingInitial binds this instance.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        public int idEditStorage { get; set; }

        /// <summary>
        /// Default mode: ReferID stays 0 and isEditStorage stays false, so opening a row shows it
        /// in a tab rather than closing the window.
        /// </summary>
        public UcReportStorageHavale()
        {
            #region Initialize Component
            try
            {
                InitializeComponent();
                // Restores saved column layout under key 125, the same key Expander_Collapsed_1
                // saves under.
                new csSettDevGrid().LoadGridSetting(grdHavale.Columns.ToList(), 125);
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(452))
                {
                    stpTime.Visibility = System.Windows.Visibility.Visible;
                }
                new csLanguageManage().ConvertLanguage(this, 2);
                LoadUser();
                // Only the hour and minute of these pickers are read by SearchHavale, so the start
                // bound becomes 00:00 and the end bound 23:59 (seconds are fixed at 59 there).
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
         changedIndex = new RoutedUICommand(
                             "ChangedIndex", "ChangedIndex",
                             typeof(UcReportStorageHavale));
         // Runs after changedIndex exists; PagingInitial also performs the first search, so the
         // filters above must already be set.
         PagingInitial();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            #endregion
        }
        /// <summary>
        /// Field initializers run before either constructor body, so Lang is ready when LoadUser
        /// and the search code use it.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        private void LoadUser()
        {
            try
            {
                List<ComboBoxItem> cmbusers = new LoadComboBoxes().LoadUsers();
                // Index 0 is a placeholder with Tag 0; SearchHavale only treats SelectedIndex > 0
                // as a real user filter.
                cmbusers.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                // Clearing ItemsSource first makes the combo drop any previous list before the new
                // one is assigned.
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = cmbusers;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        private bool ShowNoAccessOption = false;
        private int ReferID = 0;
        private bool isEditStorage = false;
        /// <summary>
        /// Used when hosted for a specific refer type or for picking a slip to edit; unlike the
        /// default constructor it does not load grid settings or users, so cmbUsers has no items
        /// and the user filter stays null.
        /// </summary>
        public UcReportStorageHavale(int _Referid, bool _iseditStorage)
        {
            #region Initialize Component
            try
            {
                ReferID = _Referid;
                isEditStorage = _iseditStorage;
                
                InitializeComponent();
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(452))
                {
                    stpTime.Visibility = System.Windows.Visibility.Visible;
                }
                new csLanguageManage().ConvertLanguage(this, 2);

                this.ToolTip = "لیست برگه های جابه جایی کالا";
                changedIndex = new RoutedUICommand(
                                    "ChangedIndex", "ChangedIndex",
                                    typeof(UcReportStorageHavale));
                PagingInitial();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            #endregion
        }
        /// <summary>
        /// Host object that must expose public methods named loadStorageRelocationConfirm and
        /// loadStorageEnterExitConfirm; if it is null or lacks them, opening a row does nothing.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// Passed to GetPrintFile to choose which print layouts become buttons.
        /// </summary>
        int atf = 20;
        private void PagingInitial()
        {
            #region Initialize LIst
            try
            {
                // Binding the command to this control lets page changes in ucPaging reach
                // OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;
                var indexChangeCommandBinding = new CommandBinding { Command = changedIndex };
                indexChangeCommandBinding.Executed +=
                  OnChangeIndexCommandHandler;
                this.CommandBindings.Add(indexChangeCommandBinding);
                ucPaging.TotalCount = SearchHavale(1, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            #endregion
        }

        private void OnChangeIndexCommandHandler
          (object sender, ExecutedRoutedEventArgs e)
        {
            // Page index and size are read here, but SearchHavale itself also reads
            // ucPaging.PageIndex and PageSize for the query.
            var index = ucPaging.PageIndex;
            var size = ucPaging.PageSize;
            ucPaging.TotalCount = SearchHavale(index, size);

        }
        private List<int> lstNoAccessCustomerID;
        /// <summary>
        /// Returns the total matching row count from the fill call (through its out argument), or 0
        /// if anything throws; on failure the grid keeps its previous rows because the exception
        /// occurs before ItemsSource is replaced.
        /// </summary>
        private int SearchHavale(int StartIndex, int RowCount)
        {
            int count = 0;
            #region Search
            try
            {
                int? idStorStart = null;
                int? idStorEnd = null;
                int? UserIDSearch = null;
                // Non-numeric text makes int.Parse throw; the catch reports it and the method
                // returns 0, so TotalCount becomes 0.
                if (txtStartNum.Text != "")
                {
                    idStorStart = int.Parse(txtStartNum.Text);
                }
                if (txtEndNum.Text != "")
                {
                    idStorEnd = int.Parse(txtEndNum.Text);
                }
                // Fallback dates only supply a base for the time combination; the fill call below
                // receives the raw picker values, which may be null.
                DateTime dateStart = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                dateStart = new DateTime(dateStart.Year, dateStart.Month, dateStart.Day, tpkStart.Value?.Hour ?? 0, tpkStart.Value?.Minute ?? 0, 0);
                DateTime dateEnd = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                // Example: with tpkEnd empty, dateEnd's time becomes 23:59:59, so TimeEnd is
                // 23:59:59.
                dateEnd = new DateTime(dateEnd.Year, dateEnd.Month, dateEnd.Day, tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59, 59);
                // The time-of-day bounds are the times of the two moments built above.
                TimeSpan TimeStart = dateStart.TimeOfDay;
                TimeSpan TimeEnd = dateEnd.TimeOfDay;
                
              // The first user argument is the selected combo Tag when a real user is chosen, else
              // null; UserIDSearch is always null here.
              List<csAllHavale> lstKala = new ClassFillMyForm().FillStoreInOutProducteHavale(SharedClassStatic.USID, cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : UserIDSearch, UserIDSearch, idStorStart, idStorEnd, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, TimeStart,TimeEnd, "38", false, ucPaging.PageIndex, ucPaging.PageSize, out RowCount);
                grdHavale.ItemsSource = null;
                grdHavale.ItemsSource = lstKala;
                grdHavale.Focus();
                // RowCount now holds the out value from the fill call, not the page size passed
                // in.
                count = RowCount;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            #endregion
            return count;
        }

        /// <summary>
        /// Every key release restarts at page one and queries again, so paging totals stay in step
        /// with the typed filter.
        /// </summary>
        private void txtHavaleNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchHavale(1, ucPaging.PageSize);
        }
  
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchHavale(1, ucPaging.PageSize);
        }



        /// <summary>
        /// Checks the row's access right, then opens a tab whose content comes from frmPass through
        /// reflection.
        /// </summary>
        private void ShowStorage()
        {
            #region Show Storage
            try
            {
                if (grdHavale.SelectedItem != null)
                {
                    csAllHavale item = grdHavale.SelectedItem as csAllHavale;
                    // Maps the row's ReferID to an access id for CheckAccessUser; any ReferID
                    // outside 34–38 maps to 0.
                    int SelectedAccessID = item.ReferID == 34 ? 239 : item.ReferID == 35 ? 241 : item.ReferID == 36 ? 380 : item.ReferID == 37 ? 381 : item.ReferID == 38 ? 418 : 0;
                    if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(SelectedAccessID))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    // Rows with ReferID 38 use the relocation view with (HavaleID, FactorNum); all
                    // others use the enter/exit view, which also takes this control's ReferID.
                    if (item.ReferID == 38)
                    {
                        Window w = frmPass as Window;
                        if (grdHavale.SelectedItem != null && frmPass != null)
                        {
                            System.Reflection.MethodInfo mymethodinfo = frmPass.GetType().GetMethod("loadStorageRelocationConfirm");
                            if (mymethodinfo != null)
                            {
                                // Invoke passes arguments positionally, so their order and types
                                // must match the host method's signature.
                                object ptmp = mymethodinfo.Invoke(frmPass, new object[] { (grdHavale.SelectedItem as csAllHavale).HavaleID, (grdHavale.SelectedItem as csAllHavale).FactorNum });
                                CloseableTabItem TI = new CloseableTabItem();
                                TI.Content = ptmp;
                                // The tab is tagged with the slip id so the tab item can be
                                // matched to its slip.
                                TI.Tag = (grdHavale.SelectedItem as csAllHavale).HavaleID;
                                TI.Title = Lang.ChangLanguage("Message.ViewTheMovementOfGoods", "مشاهده جابجایی کالا");
                                tbcMain.Items.Add(TI);
                                // Focus is queued on the dispatcher so it runs after the new tab
                                // has been added and laid out.
                                this.Dispatcher.BeginInvoke(new Action(() => TI.Focus()));
                            }
                        }
                    }
                    else
                    {
                        Window w = frmPass as Window;
                        if (grdHavale.SelectedItem != null && frmPass != null)
                        {
                            System.Reflection.MethodInfo mymethodinfo = frmPass.GetType().GetMethod("loadStorageEnterExitConfirm");

                            if (mymethodinfo != null)
                            {
                                object ptmp = mymethodinfo.Invoke(frmPass, new object[] { (grdHavale.SelectedItem as csAllHavale).HavaleID, ReferID, (grdHavale.SelectedItem as csAllHavale).FactorNum });
                                CloseableTabItem TI = new CloseableTabItem();
                                TI.Content = ptmp;
                                TI.Tag = (grdHavale.SelectedItem as csAllHavale).HavaleID;
                                TI.Title = Lang.ChangLanguage("General.Show", "مشاهده") + (grdHavale.SelectedItem as csAllHavale).Description.ToString();
                                tbcMain.Items.Add(TI);
                                this.Dispatcher.BeginInvoke(new Action(() => TI.Focus()));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            #endregion
        }

        /// <summary>
        /// Edit mode: the chosen id is kept in idEditStorage (0 when HavaleID is null) and remains
        /// readable after the window closes; the control must sit directly in a Window for the
        /// close to work.
        /// </summary>
        private void GotoEditStorage()
        {
            #region Show Storage
            try
            {
                if (grdHavale.SelectedItem != null)
                {
                    idEditStorage = (grdHavale.SelectedItem as csAllHavale).HavaleID ?? 0;
                    (this.Parent as Window).Close();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            #endregion
        }



        /// <summary>
        /// Children are cleared first because Loaded can fire more than once, which would otherwise
        /// add duplicate print buttons.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            #region splitButt Loaded
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstFinalReportFile = new csReportFilePrint().GetPrintFile(atf);
                foreach (var item in lstFinalReportFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every child is cast to Button, so each pButton from GetPrintFile must be a
                // Button for its click to be wired.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucReportStorage_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            #endregion
        }


        /// <summary>
        /// The clicked button's Tag selects the print layout; only the rows currently in the grid,
        /// that is the current page, are printed.
        /// </summary>
        private void ucReportStorage_Click(object sender, RoutedEventArgs e)
        {
            #region Print
            try
            {
                csSearchHeader searchheader = new csSearchHeader();
                // Access right 501 is checked before printing and logged afterwards with the same
                // id.
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(501))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                string value = (sender as Button).Tag.ToString();
                new Report.fld_Report.csPrintPrepare().StoragePrint(value, SharedClassStatic.USID, this.ToolTip?.ToString(), dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, grdHavale.ItemsSource as List<csAllHavale>, searchheader);
                // The log entry is written only after StoragePrint returns without throwing.
                new csForSetting().SaveLog(501, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            #endregion
        }

        /// <summary>
        /// The main part of the split button runs the first dropdown layout; if no layouts were
        /// loaded, it does nothing.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = ((splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button;
                // Passing null for the event args is fine, as ucReportStorage_Click reads only the
                // sender.
                ucReportStorage_Click(btn, null);
            }
        }
        /// <summary>
        /// isEditStorage, set only by the second constructor, decides between opening the slip and
        /// returning its id.
        /// </summary>
        private void grdHavale_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (!isEditStorage)
                    ShowStorage();
                else
                    GotoEditStorage();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }



        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            #region Print Table
            try
            {
                // Prints the grid as shown through its view, under access id 501.
                new csGeneralSettingControlOperation().PrintDev(grdHavale,viewdev,501);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            #endregion
        }

       
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the column layout under key 125 so the default constructor restores it
                // next time.
                new csSettDevGrid().SaveGridSetting(grdHavale.Columns.ToList(), 125);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Enter on a row behaves the same as a double click.
        /// </summary>
        private void grdHavale_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    if (!isEditStorage)
                        ShowStorage();
                    else
                        GotoEditStorage();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // getKey sets the static KeyOperation read on the next line, so the two calls must
                // stay in this order.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                SharedDLL.fld_ControlClass.classes.KeyOperationM keyopm = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation;
                switch (keyopm)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Search://search
                        // The search shortcut runs only while the search button is enabled, and
                        // like the button it resets to page one.
                        if (btnSearch.IsEnabled) btnSearch_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
