/*
 * Lists warehouse slips, filtered and paged, from the search fields: goods in, goods out, returns
 * of each, and relocations. Each slip can be opened, chosen for editing, sorted, printed or
 * exported. Every query goes through SearchHavale, which reads the filter controls, builds a
 * comma-separated list of slip type codes and returns the total row count; the callers store that
 * count in ucPaging.TotalCount. The constructors, the search button, the number boxes, the Search
 * shortcut and the paging command all run it. Enter or a double-click either opens the row in a
 * new tab, through methods looked up by name on frmPass, or, in edit mode, stores its id in
 * idEditStorage and closes the host window. Sorting by column header keeps the last header and
 * direction in fields, so a second click on the same column reverses the order.
 */
using AsanControls;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.fld_ControlClass.fld_RecivePay;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Reflection;

using Microsoft.Windows.Controls;
namespace Report.SQLReport.Controls.Storage
{
    public partial class UcReportStorage : UserControl
    {
        #region Variable
        /// <summary>
        /// Turns a key plus a default Persian text into a display string; used for the placeholder
        /// user item, access messages and tab titles.
        /// </summary>
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Command handed to ucPaging. PagingInitial binds it to OnChangeIndexCommandHandler, so
        /// each constructor must create it before calling PagingInitial.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        private bool ShowNoAccessOption = false;

        public int idEditStorage { get; set; } //-- Edit هنگام 
        /// <summary>
        /// Slip type fixed by the second constructor. 0 lets the type checkboxes decide; any
        /// positive value overrides them in SearchHavale and is passed on when opening an entry or
        /// exit slip.
        /// </summary>
        private int ReferID = 0;
        /// <summary>
        /// When true, Enter and double-click pick a slip for editing instead of opening it, and the
        /// show-deleted box is disabled.
        /// </summary>
        private bool isEditStorage = false;
        private List<int> lstNoAccessCustomerID;
        /// <summary>
        /// Passed to GetPrintFile to choose which print layouts become buttons in the print
        /// dropdown.
        /// </summary>
        private int atf = 20;
        /// <summary>
        /// Tag of the header sorted last; with AscendingSort it decides whether the next click on a
        /// header reverses the order.
        /// </summary>
        private string lastHeader = "";
        private bool AscendingSort = true;
        #endregion
        /// <summary>
        /// Loads the saved column layout under key 125, which Expander_Collapsed_1 writes back. It
        /// shows the time pickers when user option 452 is on, translates the control and fills the
        /// user list, then runs the first search.
        /// </summary>
        public UcReportStorage()
        {
            try
            {
                InitializeComponent();
                #region Load Grid setting
                new csSettDevGrid().LoadGridSetting(grdHavale.Columns.ToList(), 125);
                #endregion
                if (new ClassUserOptions().CheckOption_BooleanValue(452))
                {
                    stpTime.Visibility = System.Windows.Visibility.Visible;
                }
                new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);

                LoadUser();

                // Only the hour and minute of these pickers reach the query, so the date part has
                // no effect; the defaults cover the whole day, 00:00 to 23:59.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2,00,00,00);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);

                //----------
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportStorage));
                // Runs a search straight away, so merely constructing the control queries the
                // data.
                PagingInitial();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Host object whose public methods loadStorageRelocationConfirm and
        /// loadStorageEnterExitConfirm are found by name and invoked in ShowStorage; while it is
        /// null, showing a slip does nothing.
        /// </summary>
        public object frmPass;
        void LoadUser()
        {
            try
            {
                //------------ user loader -----------
                List<ComboBoxItem> lstUsers = new LoadComboBoxes().LoadUsers();
                // Index 0 is a placeholder with Tag 0. SearchHavale and the print header treat a
                // SelectedIndex of 0 or less as no user filter.
                lstUsers.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = lstUsers;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Builds a list fixed to one slip type. ReferID is stored before the first search runs,
        /// and the type checkboxes are collapsed because SearchHavale ignores them once ReferID is
        /// positive.
        /// </summary>
        public UcReportStorage(int _Referid, bool _iseditStorage)
        {
            try
            {
                this.ReferID = _Referid;
                this.isEditStorage = _iseditStorage;
                InitializeComponent();
                if (new ClassUserOptions().CheckOption_BooleanValue(452))
                {
                    stpTime.Visibility = System.Windows.Visibility.Visible;
                }

                new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
                // The tooltip names the slip type and is later passed to StoragePrint; any ReferID
                // outside 34 to 38 sets no tooltip here.
                if (_Referid == 34)
                {
                    this.ToolTip = "لیست برگه های ورود کالا به انبار";
                }
                else if (_Referid == 35)
                {
                    this.ToolTip = "لیست برگه های خروج کالا از انبار";
                }
                else if (_Referid == 36)
                {
                    this.ToolTip = "لیست برگه های برگشت از ورود کالا";
                }
                else if (_Referid == 37)
                {
                    this.ToolTip = "لیست برگه های برگشت از خروج کالا";
                }
                else if (_Referid == 38)
                {
                    this.ToolTip = "لیست برگه های جابه جایی کالا";
                }
                //==================
                if (isEditStorage)
                {
                    // In edit mode the user only picks a slip to edit, so the deleted filter is
                    // locked at whatever value the checkbox starts with.
                    chkShowDeleted.IsEnabled = false;
                }
                stpHavaleType.Visibility = System.Windows.Visibility.Collapsed;
                //----------
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportStorage));
                PagingInitial();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Adds the paging command to this control's CommandBindings, so page changes in ucPaging
        /// reach OnChangeIndexCommandHandler. It then loads the first page and stores the returned
        /// total.
        /// </summary>
        void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                var hChang = new CommandBinding() { Command = changedIndex };
                hChang.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(hChang);

                ucPaging.TotalCount = SearchHavale(1, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Runs on each page change from ucPaging and refreshes TotalCount, since the count can
        /// change between queries.
        /// </summary>
        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int StartIndex = ucPaging.PageIndex;
            int RowCount = ucPaging.PageSize;

            ucPaging.TotalCount = SearchHavale(StartIndex, RowCount);
        }

        /// <summary>
        /// Reads every filter control, queries FillStoreInOutProducte for the current ucPaging
        /// page, binds the rows to grdHavale and returns the total from the out parameter. An
        /// exception can come from non-numeric text in a number box making int.Parse throw. In that
        /// case it is reported, the grid keeps its previous rows, and 0 is returned and stored by
        /// the caller as TotalCount.
        /// </summary>
        private int SearchHavale(int StartIndex, int RowCount)
        {
            int totalcount = 0;
            try
            {
                int? intStart = null, intEnd = null;
                // An empty box means no bound on that side; for example, start 100 with end empty
                // gives intStart 100 and intEnd null.
                if (txtStartNum.Text != "")
                {
                    intStart = int.Parse(txtStartNum.Text);
                }
                if (txtEndNum.Text != "")
                {
                    intEnd = int.Parse(txtEndNum.Text);
                }
                //----------
                TimeSpan starttime = new TimeSpan(tpkStart.Value?.Hour ?? 0, tpkStart.Value?.Minute ?? 0, 0);
                TimeSpan endtime = new TimeSpan(tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59, 59);

                //-----------
                string HavaleType = null;
                // A fixed ReferID wins over the checkboxes. Otherwise each checked box appends its
                // code, adding a comma only after the first, so goods in plus relocation gives
                // "34,38". Appending to the initial null works because string concatenation treats
                // null as empty. With nothing checked, HavaleType stays null.
                if (ReferID > 0)
                {
                    HavaleType = ReferID.ToString();
                }
                else
                {
                    if (chkEnterHavale.IsChecked == true)
                    {
                        HavaleType = "34"; //--ورود
                    }
                    if (chkExitHavale.IsChecked == true)
                    {
                        HavaleType += (HavaleType != null ? "," : "") + "35"; //--خروج
                    }
                    if (chkReturnEnter.IsChecked == true)
                    {
                        HavaleType += (HavaleType != null ? "," : "") + "36"; //--برگشت از ورود
                    }
                    if (chkReturnExit.IsChecked == true)
                    {
                        HavaleType += (HavaleType != null ? "," : "") + "37"; //--برگشت از خروج
                    }
                    if (chkRelocation.IsChecked == true)
                    {
                        HavaleType += (HavaleType != null ? "," : "") + "38"; //--جابجایی
                    }
                }

                // The user filter comes from the Tag of the selected item and is null for the
                // placeholder. The customer filter is null unless ucCustomer holds a non-zero ID
                // and cmbCustomer is past index 0; it is left null while the selection is cleared.
                List<csAllHavale> lst = new ClassFillMyForm().FillStoreInOutProducte(SharedClassStatic.USID, cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null, ucCustomer.CustomerCode.ID == 0 || cmbCustomer.SelectedIndex <= 0 ? (int?)null : ucCustomer.CustomerCode.ID, intStart, intEnd, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, starttime, endtime, HavaleType, chkShowDeleted.IsChecked, ucPaging.PageIndex, ucPaging.PageSize, out totalcount);

                grdHavale.ItemsSource = null;
                grdHavale.ItemsSource = lst;
                // Focus moves to the grid so arrow keys and Enter act on the new rows at once.
                grdHavale.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

            return totalcount;
        }

        #region Events
        /// <summary>
        /// Every key release in a number box reruns the search from the first page; a partial
        /// non-numeric entry makes SearchHavale report the error and return 0.
        /// </summary>
        private void txtHavaleNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchHavale(1, ucPaging.PageSize);
        }

        /// <summary>
        /// Paging is reset to the first page before searching, so a new filter starts from its
        /// first page of results.
        /// </summary>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchHavale(1, ucPaging.PageSize);
        }
        /// <summary>
        /// Opens the selected slip in a new closable tab after checking the access scope for its
        /// type. Relocations (type 38) get loadStorageRelocationConfirm with the slip id, factor
        /// number and true. The other types get loadStorageEnterExitConfirm with the slip id, this
        /// control's ReferID and the factor number, so the parameterless constructor passes ReferID
        /// 0.
        /// </summary>
        private void ShowStorage()
        {
            try
            {
                if (grdHavale.SelectedItem != null)
                {
                    var havale = grdHavale.SelectedItem as csAllHavale;
                    //------- AccessUser
                    int scopid =
                        havale.ReferID == 34 ? 239 :
                        havale.ReferID == 35 ? 241 :
                        havale.ReferID == 36 ? 380 :
                        havale.ReferID == 37 ? 381 :
                        havale.ReferID == 38 ? 418 : 0;

                    if (!csForSetting.CheckAccessUser(scopid))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                          Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }

                    if (havale.ReferID == 38)
                    {
                        Window win = frmPass as Window;
                        if (grdHavale.SelectedItem != null && frmPass != null)
                        {
                            // GetMethod finds only a public method with this name; if frmPass has
                            // none, mtd is null and nothing opens.
                            MethodInfo mtd = frmPass.GetType().GetMethod("loadStorageRelocationConfirm");
                            if (mtd != null)
                            {
                                object tabItemForm = mtd.Invoke(frmPass, new object[] { (grdHavale.SelectedItem as csAllHavale).HavaleID, (grdHavale.SelectedItem as csAllHavale).FactorNum, true });

                                CloseableTabItem TI = new CloseableTabItem();
                                TI.Content = tabItemForm;
                                TI.Tag = (grdHavale.SelectedItem as csAllHavale).HavaleID;
                                TI.Title = Lang.ChangLanguage("Message.ViewTheMovementOfGoods", "مشاهده جابجایی کالا");
                                tbcMain.Items.Add(TI);
                                // Focus is queued on the Dispatcher so it runs after the new tab
                                // has been added and processed, not during this call.
                                this.Dispatcher.BeginInvoke(
                                                new Action(() =>
                                                {
                                                    TI.Focus();
                                                }));


                            }
                        }
                    }
                    else
                    {
                        Window win = frmPass as Window;
                        if (grdHavale.SelectedItem != null && frmPass != null)
                        {
                            MethodInfo mtd = frmPass.GetType().GetMethod("loadStorageEnterExitConfirm");
                            if (mtd != null)
                            {
                                // The returned object becomes the tab content as is, and the slip
                                // id goes into Tag to identify the tab.
                                object tabItemForm = mtd.Invoke(frmPass, new object[] { (grdHavale.SelectedItem as csAllHavale).HavaleID, this.ReferID, (grdHavale.SelectedItem as csAllHavale).FactorNum });

                                CloseableTabItem TI = new CloseableTabItem();
                                TI.Content = tabItemForm;
                                TI.Tag = (grdHavale.SelectedItem as csAllHavale).HavaleID;
                                // A slip with a null Description gets a title with only the
                                // prefix.
                                TI.Title = Lang.ChangLanguage("General.Show", "مشاهده") + (grdHavale.SelectedItem as csAllHavale).Description?.ToString();
                                tbcMain.Items.Add(TI);
                                this.Dispatcher.BeginInvoke(
                                                new Action(() =>
                                                {
                                                    TI.Focus();
                                                }));
                            }
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Stores the selected slip's id, or 0 when HavaleID is null, in idEditStorage, then closes
        /// the window hosting this control. If Parent is not a Window the cast gives null, and the
        /// resulting exception is reported by the catch.
        /// </summary>
        private void GotoEditStorage()
        {
            try
            {
                if (grdHavale.SelectedItem != null)
                {
                    this.idEditStorage = (grdHavale.SelectedItem as csAllHavale).HavaleID ?? 0;
                    (this.Parent as Window).Close();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Enter opens the slip in normal mode and picks it for editing in edit mode; other keys
        /// are ignored.
        /// </summary>
        private void lsvHavale_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && !isEditStorage)
                ShowStorage();
            else if (e.Key == Key.Return && isEditStorage)
                GotoEditStorage();
        }
        #endregion
        #region Print & Excel
        /// <summary>
        /// Shows the access message and stops when scope 420 is denied; otherwise records a log
        /// entry for that scope.
        /// </summary>
        private void PrintStorage()
        {
            try
            {
                //------- AccessUser
                if (!csForSetting.CheckAccessUser(420))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                      Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                //-------
                new csForSetting().SaveLog(420, 0);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }


        #endregion

        #region reportInfo
        /// <summary>
        /// Rebuilds the print dropdown each time the split button loads. Old buttons are cleared
        /// first so repeated Loaded events do not duplicate them. Each layout's button is then
        /// added and wired to ucReportStorage_Click, which reads the layout file from the button's
        /// Tag.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstPrintFile = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in lstPrintFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucReportStorage_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Prints the grid rows with a header describing the active filters. The header is filled
        /// before the access check for scope 501; a denied user gets a message, and nothing is
        /// printed or logged.
        /// </summary>
        void ucReportStorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSearchHeader _Header = new csSearchHeader();
                // Names go into the header only when a real item is chosen; index 0 is the
                // placeholder, so null stands for no filter.
                _Header.CustomerName = cmbCustomer.SelectedIndex > 0 ? ucCustomer.CustomerCode.NameFamily.ToString() : null;

                _Header.UserName = cmbUsers.SelectedIndex > 0 ? (cmbUsers.SelectedItem as ComboBoxItem).Content.ToString() : null;
                _Header.ShomareHavaleAZ = txtStartNum.Text ?? "";
                _Header.ShomareHavaleTA = txtEndNum.Text ?? "";

                if (!csForSetting.CheckAccessUser(501))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                      Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                //-------


                string _layoutFile = (sender as Button).Tag.ToString();
                List<csAllHavale> ParList = GridManager<csAllHavale>.GetFilteredSortData(grdHavale);

                // The tooltip set by the second constructor and the date range go to the printout
                // along with the rows and header.
                new csPrintPrepare().StoragePrint(_layoutFile, SharedClassStatic.USID,
                       this.ToolTip?.ToString(), dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, ParList, _Header);

                // The print is logged under scope 501 with the same date range, only after
                // StoragePrint returns without throwing.
                new csSaveLog().SaveLog(501, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first layout in the dropdown,
        /// and does nothing when there are none. Null event args are fine because
        /// ucReportStorage_Click reads only the sender.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button sButton = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                this.ucReportStorage_Click(sButton, null);
            }
        }
        #endregion

        /// <summary>
        /// Sorts the bound list by the clicked header's Tag. A click on the same header as last
        /// time while ascending switches to descending; any other click, including a third click on
        /// that header, sorts ascending. For example, Date, Date, Date gives ascending, descending,
        /// ascending. A click whose source is not a header only resets the direction to ascending.
        /// </summary>
        private void lsvHavale_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader column = e.OriginalSource as GridViewColumnHeader;
            List<ClassAllHavale> mylst = grdHavale.ItemsSource as List<ClassAllHavale>;

            if (column != null && column.Tag?.ToString() == lastHeader && AscendingSort)
                AscendingSort = false;
            else
                AscendingSort = true;
            if (column != null)
            {
                // The padding header fills empty space and has no column, so it is skipped; an
                // unrecognised Tag rebinds the list unchanged but still updates lastHeader.
                if (column.Role != GridViewColumnHeaderRole.Padding)
                {
                    List<ClassAllHavale> newLst = grdHavale.ItemsSource as List<ClassAllHavale>;

                    switch (column.Tag?.ToString())
                    {
                        case "Row":
                            if (AscendingSort)
                                newLst = (from x in mylst orderby x.HavaleID select x).ToList();
                            else
                                newLst = (from x in mylst orderby x.HavaleID descending select x).ToList();
                            break;
                        case "Des":
                            if (AscendingSort)
                                newLst = (from x in mylst orderby x.Desc select x).ToList();
                            else
                                newLst = (from x in mylst orderby x.Desc descending select x).ToList();
                            break;
                        case "Number":
                            if (AscendingSort)
                                newLst = (from x in mylst orderby x.HavaleNum select x).ToList();
                            else
                                newLst = (from x in mylst orderby x.HavaleNum descending select x).ToList();
                            break;
                        case "Date":
                            if (AscendingSort)
                                newLst = (from x in mylst orderby x.HavaleDate select x).ToList();
                            else
                                newLst = (from x in mylst orderby x.HavaleDate descending select x).ToList();
                            break;
                        case "CustomerCompanyName":
                            if (AscendingSort)
                                newLst = (from x in mylst orderby x.CustomerName select x).ToList();
                            else
                                newLst = (from x in mylst orderby x.CustomerName descending select x).ToList();
                            break;
                        case "SumAghlam":
                            if (AscendingSort)
                                newLst = (from x in mylst orderby x.SumCount select x).ToList();
                            else
                                newLst = (from x in mylst orderby x.SumCount descending select x).ToList();
                            break;

                        case "DateTimeSet":
                            if (AscendingSort)
                                newLst = (from x in mylst orderby x.DateSabt select x).ToList();
                            else
                                newLst = (from x in mylst orderby x.DateSabt descending select x).ToList();
                            break;

                        case "Description":
                            if (AscendingSort)
                                newLst = (from x in mylst orderby x.Description select x).ToList();
                            else
                                newLst = (from x in mylst orderby x.Description descending select x).ToList();
                            break;

                        case "Status":
                            if (AscendingSort)
                                newLst = (from x in mylst orderby x.Vaziyat select x).ToList();
                            else
                                newLst = (from x in mylst orderby x.Vaziyat descending select x).ToList();
                            break;
                    }
                    // The sorted list replaces the grid's rows and keeps its order until the next
                    // search rebinds the grid.
                    grdHavale.ItemsSource = newLst;
                    lastHeader = column.Tag?.ToString();
                }
            }
        }

        /// <summary>
        /// Tab and Enter move focus on. Space toggles the dropdown, but while it is open only when
        /// the search box is empty, so a space can still be typed in a customer name. Down and Up
        /// leave the combo only while the dropdown is closed, leaving the arrows to the list when
        /// open.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                GoToNextTab();
            }
            else if (e.Key == Key.Space)
            {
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
            else if (e.Key == Key.Down)
            {
                if (!cmbCustomer.IsDropDownOpen)
                {
                    changeFocuse();
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Up)
            {
                if (!cmbCustomer.IsDropDownOpen)
                {
                    cmbUsers.Focus();
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order from whichever element has it;
        /// nothing happens when the focused element is not a UIElement.
        /// </summary>
        private void changeFocuse()
        {
            var tRequest = new TraversalRequest(FocusNavigationDirection.Next);
            var fView = Keyboard.FocusedElement as UIElement;
            if (fView != null)
            {
                fView.MoveFocus(tRequest);
            }
        }

        private void grdHavale_KeyUp(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Same choice as Enter: open the slip normally, or pick it for editing in edit mode.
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
        /// <summary>
        /// Same focus move as changeFocuse, with any error reported instead of thrown.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                var tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                var fView = Keyboard.FocusedElement as UIElement;
                if (fView != null)
                {
                    fView.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Keeps the placeholder when index 0 is selected. Otherwise, when ucCustomer holds a
        /// chosen customer (ID above 0), item 1 is selected so SearchHavale's SelectedIndex test
        /// sees a customer filter. When neither holds, the selection stays cleared as the opening
        /// handler left it, which SearchHavale reads as no customer filter.
        /// </summary>
        private void cmbCustomer_DropDownClosed_1(object sender, EventArgs e)
        {
            if (cmbCustomer.SelectedIndex == 0)
            {
                cmbCustomer.SelectedIndex = 0;
            }
            else if (ucCustomer.CustomerCode.ID > 0)
            {
                cmbCustomer.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Clearing the selection on opening lets the close handler decide the item afresh, and
        /// focus goes to the search box so typing reaches the customer search.
        /// </summary>
        private void cmbCustomer_DropDownOpened_1(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
            ucCustomer.txtSearchCuName.Focus();
        }

        /// <summary>
        /// Prints the grid through the shared helper, passing the view and scope 501, the same
        /// scope the layout print buttons check.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().PrintDev(grdHavale, viewdev, 501);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Exports the grid to Excel through the shared helper with a fixed Persian title and scope
        /// 501.
        /// </summary>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().ExcelExport(grdHavale, "برگه های ورود و خروج کالا", 501);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Saves the column layout under key 125 whenever the expander collapses; the parameterless
        /// constructor reads the same key on the next construction.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().SaveGridSetting(grdHavale.Columns.ToList(), 125);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Enter on the grid opens or picks the selected slip depending on edit mode, like a
        /// double-click.
        /// </summary>
        private void grdHavale_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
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

        /// <summary>
        /// KeyboardShortcut.getKey maps the key code to a shared KeyOperation that is read right
        /// after. Only the Search operation is acted on, and only while btnSearch is enabled.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search:
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);
                        break;
                    default:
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
