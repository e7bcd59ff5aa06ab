/*
 * Runs a paged, filterable report of stock-movement detail rows. The user can filter by user,
 * customer, product, number range, date range, storages, units and movement kinds. SearchHavale
 * turns those choices into nullable arguments and comma-separated ID strings for
 * FillStoreInOutDetailProducte, then binds the returned rows to grdHavale. The storage and unit
 * check boxes built in the Loaded handler keep lstStore and lstUnit in step with what is ticked,
 * and every search reads those lists. Page changes, the search button and key-up all re-query and
 * write the returned total back to ucPaging, while printing, export and column sorting work on the
 * rows already bound to the grid.
 */
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.Storage
{
    /// <summary>
    /// Interaction logic for ucReportDetailStorage.xaml
    /// </summary>
    public partial class UcReportDetailStorage : UserControl
    {
        /// <summary>
        /// IDs of ticked storages: chkStorage_Checked adds them, chkStorage_Unchecked removes them,
        /// and SearchHavale joins them into a comma list on each search.
        /// </summary>
        List<int> lstStore = new List<int>();
        /// <summary>
        /// IDs of ticked units, kept the same way by the unit check-box handlers.
        /// </summary>
        List<int> lstUnit = new List<int>();
        bool ShowNoAccessOption = false;
        /// <summary>
        /// Storages loaded in the Loaded handler, keeping only those whose recycle flag is false or
        /// null.
        /// </summary>
        List<AccountingDataContext.Storage> lstStorage = new List<AccountingDataContext.Storage>();
        List<AccountingDataContext.Unit> lstUnitProduct = new List<AccountingDataContext.Unit>();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Routed command shared by ucPaging and this control's CommandBindings; the constructor
        /// creates it before PagingInitial, which needs it to be non-null.
        /// </summary>
        System.Windows.Input.RoutedUICommand changedIndex;
        List<int> lstNoAccessCustomerID;

        public UcReportDetailStorage()
        {
            try
            {
                InitializeComponent();
                // Restores the grid column layout under key 126; Expander_Collapsed_1 saves under
                // the same key, so the two must stay equal.
                new csSettDevGrid().LoadGridSetting(this.grdHavale.Columns.ToList(), 126);
                this.cmbCustomer.TabIndex = 1;

                // LoadUser must run before the next selection so that index 0 is the placeholder
                // item it inserts.
                LoadUser();


                cmbUsers.SelectedIndex = 0;


                changedIndex = new System.Windows.Input.RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportDetailStorage));

                // Runs the first search during construction, before the Loaded handler has built
                // the storage and unit check boxes, so lstStore and lstUnit are still empty for
                // that query.
                PagingInitial();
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
                // ucPaging raises this command when its page changes; the binding below routes
                // that to OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;

                System.Windows.Input.CommandBinding CommandChange = new System.Windows.Input.CommandBinding();
                CommandChange.Command = changedIndex;
                CommandChange.Executed += new System.Windows.Input.ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(CommandChange);

                // Loads page 1 and hands the total row count to ucPaging so it can size its page
                // list.
                ucPaging.TotalCount = SearchHavale(1, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Re-queries for the page ucPaging now shows and writes the fresh total back, so the page
        /// count follows any change in matching rows.
        /// </summary>
        void OnChangeIndexCommandHandler
                                (object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {

            int StartIndex = ucPaging.PageIndex;
            int RowCount = ucPaging.PageSize;
            ucPaging.TotalCount = SearchHavale(StartIndex, RowCount);


        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each unit becomes a ComboBoxItem holding a check box and a label; the check box
                // Tag carries the unit ID that the check handlers parse back.
                lstUnitProduct = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetUnit().ToList();

                foreach (var item2 in lstUnitProduct)
                {
                    StackPanel st = new StackPanel() { Orientation = Orientation.Horizontal };
                    TextBlock txb = new TextBlock() { Text = item2.Unit_Unit, Margin = new Thickness(5, 0, 5, 0) };
                    CheckBox chk = new CheckBox() { FlowDirection = System.Windows.FlowDirection.LeftToRight, Tag = item2.Unit_ID };
                    chk.Checked += chkUnit_Checked;
                    chk.Unchecked += chkUnit_Unchecked;

                    st.Children.Add(chk); st.Children.Add(txb);

                    var unt = new ComboBoxItem() { Content = st };

                    cmbUnit.Items.Add(unt);
                }

                // A null recycle flag counts as not recycled, so those storages are listed too.
                lstStorage = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetStorage().Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).ToList();
                foreach (var item in lstStorage)
                {
                    StackPanel st = new StackPanel() { Orientation = Orientation.Horizontal };
                    TextBlock txb = new TextBlock() { Text = item.Storage_Name, Margin = new Thickness(5, 0, 5, 0) };
                    CheckBox chk = new CheckBox() { FlowDirection = System.Windows.FlowDirection.LeftToRight, Tag = item.Storage_ID };
                    chk.Checked += chkStorage_Checked;
                    chk.Unchecked += chkStorage_Unchecked;

                    st.Children.Add(chk);
                    st.Children.Add(txb);

                    var str = new ComboBoxItem() { Content = st };
                    cmbStore.Items.Add(str);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void chkStorage_Checked(object sender, RoutedEventArgs e)
        {

            // A null Tag gives ID 0; otherwise the Tag set in the Loaded handler is parsed back to
            // the storage ID.
            int ID = (sender as CheckBox).Tag != null ? int.Parse((sender as CheckBox).Tag.ToString()) : 0;
            // Each Checked event adds one entry; the matching Unchecked calls List.Remove, which
            // drops the first equal entry and does nothing if none is present.
            lstStore.Add(ID);
        }
        private void chkStorage_Unchecked(object sender, RoutedEventArgs e)
        {

            int ID = (sender as CheckBox).Tag != null ? int.Parse((sender as CheckBox).Tag.ToString()) : 0;
            lstStore.Remove(ID);
        }

        private void chkUnit_Checked(object sender, RoutedEventArgs e)
        {

            int ID = (sender as CheckBox).Tag != null ? int.Parse((sender as CheckBox).Tag.ToString()) : 0;
            lstUnit.Add(ID);
        }
        private void chkUnit_Unchecked(object sender, RoutedEventArgs e)
        {

            // Parses the unit ID from the Tag the same way; removing an ID that is absent leaves
            // lstUnit unchanged.
            int ID = (sender as CheckBox).Tag != null ? int.Parse((sender as CheckBox).Tag.ToString()) : 0;
            lstUnit.Remove(ID);
        }

        private void LoadUser()
        {
            try
            {
                List<ComboBoxItem> users = new LoadComboBoxes().LoadUsers();
                // The placeholder sits at index 0 with Tag 0, and SearchHavale and the print
                // header treat SelectedIndex 0 as no user filter.
                users.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                // Setting the source to null first forces the combo box to rebind even when the
                // list object is new.
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = users;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
        }



        int SearchHavale(int StartIndex, int RowCount)
        {
            int RowCountTotal = 0;
            try
            {
                int RowIndex = (StartIndex - 1) * (RowCount);

                string store = null;
                string unitProduct = null;

                int? NumberStart = null;
                // An empty box means no lower bound; non-numeric text makes int.Parse throw, the
                // catch below reports it, and the grid keeps its old rows while 0 is returned.
                if (txtStartNum.Text != "")
                {
                    NumberStart = int.Parse(txtStartNum.Text);
                }

                int? NumberEnd = null;
                if (txtEndNum.Text != "")
                {
                    NumberEnd = int.Parse(txtEndNum.Text);
                }

                // Builds a comma list of codes from the ticked movement-kind boxes, adding a comma
                // only after an earlier code. For example, ticking the first and third boxes gives
                // "34,36", and ticking none leaves null.
                string HavaleType = null;
                if (chkEnterHavale.IsChecked == true)
                {
                    HavaleType = "34";
                }
                if (chkExitHavale.IsChecked == true)
                {
                    HavaleType += (HavaleType != null ? "," : "") + "35"; ;
                }
                if (chkReturnEnter.IsChecked == true)
                {
                    HavaleType += (HavaleType != null ? "," : "") + "36"; ;
                }
                if (chkReturnExit.IsChecked == true)
                {
                    HavaleType += (HavaleType != null ? "," : "") + "37"; ;

                }
                if (chkRelocation.IsChecked == true)
                {
                    HavaleType += (HavaleType != null ? "," : "") + "38"; ;
                }
                // For lstStore holding 3 and 7 the loop yields "3,7," and the Substring trims it
                // to "3,7"; the Count check keeps an empty list as null, where Substring on null
                // would throw.
                if (lstStore.Count != 0)
                {
                    foreach (var item in lstStore)
                    {
                        store += item.ToString() + ",";
                    }
                    store = store.Substring(0, store.Length - 1);
                }

                // Unit IDs are joined the same way, giving null when no unit is ticked.
                if (lstUnit.Count != 0)
                {
                    foreach (var item in lstUnit)
                    {
                        unitProduct += item.ToString() + ",";
                    }
                    unitProduct = unitProduct.Substring(0, unitProduct.Length - 1);
                }



                var V = new ClassFillMyForm();
                // Arguments index 0 or less on a combo box become null. The user ID comes from the
                // selected item's Tag. Customer and product are sent only when their frames hold a
                // non-zero ID and a non-placeholder item is selected. The out parameter receives
                // the total count of matching rows.
                List<SharedDLL.fld_ControlClass.fld_Havale.csHavaleDetail> hList = V.FillStoreInOutDetailProducte(SharedClassStatic.USID, cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null, CustomerFrm.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0 ? CustomerFrm.CustomerCode.ID : (int?)null, ProductFrm.SelectedProduct?.Product_ID != 0 && cmbProductName.SelectedIndex > 0 ? ProductFrm.SelectedProduct?.Product_ID : (int?)null, NumberStart, NumberEnd, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, store, unitProduct, HavaleType, ucPaging.PageIndex, ucPaging.PageSize, out RowCountTotal);
                // Resetting to null before assigning makes the grid rebind even if the same list
                // instance came back.
                grdHavale.ItemsSource = null;
                grdHavale.ItemsSource = hList;
            }
            catch (Exception ex)
            {
                // On any failure the error is reported, and RowCountTotal returns whatever it
                // held, 0 unless the query call had already set it.
                ClassExceptions.exeption(ex, "");
            }

            return RowCountTotal;

        }


        private string CreateDesc(int Storeid, int Unitid, string StoreNameFirst)
        {
            string DescS = "";
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


            return DescS;


        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // The page index is reset before the query so that ucPaging shows page 1, matching the
            // rows fetched.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchHavale(1, ucPaging.PageSize);
        }

        /// <summary>
        /// Every key release reruns the search from page 1 with the current box contents.
        /// </summary>
        private void txtHavaleNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchHavale(1, ucPaging.PageSize);
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps a repeated Loaded event from adding the print buttons
                // twice.
                stpPrint.Children.Clear();
                int atf = 37;

                // The list of available print files is looked up by the key in atf.
                List<csReportFilePrint> FileList = new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (var item in FileList)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // The cast to Button holds because the panel was just filled only with pButton
                // entries.
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += new RoutedEventHandler(ucReportDetailStorage_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void ucReportDetailStorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The header repeats the active filters on the printout; index 0 (placeholder) on
                // the combo boxes is sent as null.
                csSearchHeader searchHeader = new csSearchHeader();
                searchHeader.ProductName = cmbProductName.SelectedIndex > 0 ? ProductFrm.SelectedProduct?.Product_Name?.ToString() : null;
                searchHeader.UserName = cmbUsers.SelectedIndex > 0 ? (cmbUsers.SelectedItem as ComboBoxItem).Content.ToString() : null;
                searchHeader.ShomareHavaleAZ = txtStartNum.Text ?? "";
                searchHeader.ShomareHavaleTA = txtEndNum.Text ?? "";

                // Without the print permission a message is shown and the method returns, with
                // nothing printed and no log written.
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser((int)SharedDLL.SharedStatics.ActionCommand.PrintReportDetailStorage))
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                    return;
                }

                // The Tag of the clicked print button chooses the print layout passed to
                // StorageDetailPrint.
                string PrintType = (sender as Button).Tag.ToString();
                // Rows are taken from grdHavale through GridManager, not re-queried, so the
                // printout uses the grid's current data.
                List<SharedDLL.fld_ControlClass.fld_Havale.csHavaleDetail> oSource = SharedDLL.fld_ControlClass.classes.GridManager<SharedDLL.fld_ControlClass.fld_Havale.csHavaleDetail>.GetFilteredSortData(grdHavale);
                new csPrintPrepare().StorageDetailPrint(PrintType, SharedClassStatic.USID, this.ToolTip?.ToString(), dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, oSource, searchHeader);

                // The print is logged only after StorageDetailPrint returns without throwing.
                new SharedDLL.csSaveLog().SaveLog((int)SharedDLL.SharedStatics.ActionCommand.PrintReportDetailStorage);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button runs the first print entry; if the panel
            // is empty nothing happens. Null event args are passed because the click handler does
            // not read them.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucReportDetailStorage_Click(btn, null);
            }
        }

        /// <summary>
        /// lastHeader and AscendingSort keep sort state across header clicks. Clicking Date gives
        /// ascending, clicking Date again gives descending, a third click gives ascending again,
        /// and clicking any other header always starts ascending.
        /// </summary>
        String lastHeader = "";
        bool AscendingSort = true;
        private void lsvHavale_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader headerClicked = e.OriginalSource as GridViewColumnHeader;
            var lst = this.grdHavale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Havale.csHavaleDetail>;

            if (headerClicked?.Tag?.ToString() == lastHeader && AscendingSort == true)
                AscendingSort = false;
            else
                AscendingSort = true;

            if (headerClicked != null)
            {

                // Clicks on the padding header past the last column are ignored.
                if (headerClicked.Role != GridViewColumnHeaderRole.Padding)
                {
                    var NewList = this.grdHavale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Havale.csHavaleDetail>;
                    // Each known Tag sorts the current source by one field into a new list; an
                    // unknown Tag falls to default and reassigns the unchanged list.
                    switch (headerClicked.Tag?.ToString())
                    {
                        case "Date":
                            if (AscendingSort)
                                NewList = lst.OrderBy(x => x.HavaleDate).ToList();
                            else
                                NewList = lst.OrderByDescending(x => x.HavaleDate).ToList();

                            break;

                        case "Des":
                            if (AscendingSort)
                                NewList = lst.OrderBy(x => x.Desc).ToList();
                            else
                                NewList = lst.OrderByDescending(x => x.Desc).ToList();

                            break;

                        case "Number":
                            if (AscendingSort)
                                NewList = lst.OrderBy(x => x.HavaleNum).ToList();
                            else
                                NewList = lst.OrderByDescending(x => x.HavaleNum).ToList();

                            break;

                        case "CodeProduct":
                            if (AscendingSort)
                                NewList = lst.OrderBy(x => x.ProductCode).ToList();
                            else
                                NewList = lst.OrderByDescending(x => x.ProductCode).ToList();

                            break;

                        case "ProductName":
                            if (AscendingSort)
                                NewList = lst.OrderBy(x => x.ProductName).ToList();
                            else
                                NewList = lst.OrderByDescending(x => x.ProductName).ToList();

                            break;

                        case "Value":
                            if (AscendingSort)
                                NewList = lst.OrderBy(x => x.Count).ToList();
                            else
                                NewList = lst.OrderByDescending(x => x.Count).ToList();

                            break;

                        case "Unit":
                            if (AscendingSort)
                                NewList = lst.OrderBy(x => x.Unit).ToList();
                            else
                                NewList = lst.OrderByDescending(x => x.Unit).ToList();

                            break;

                        case "Storage":
                            if (AscendingSort)
                                NewList = lst.OrderBy(x => x.Store).ToList();
                            else
                                NewList = lst.OrderByDescending(x => x.Store).ToList();

                            break;

                        case "CustomerCompanyName":
                            if (AscendingSort)
                                NewList = lst.OrderBy(x => x.CustomerName).ToList();
                            else
                                NewList = lst.OrderByDescending(x => x.CustomerName).ToList();
                            break;


                        default:
                            break;
                    }
                    this.grdHavale.ItemsSource = NewList;
                    // The clicked Tag is stored so that the next click on the same header reverses
                    // the order.
                    lastHeader = headerClicked.Tag?.ToString();
                }

            }
        }

        /// <summary>
        /// Space opens a closed dropdown. On an open one, Space closes it only while the customer
        /// search box is empty, so a space can still be typed into a search. Return moves focus to
        /// the next control.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if (((ComboBox)sender).IsDropDownOpen)
                {
                    if (CustomerFrm.txtSearchCuName.Text == "")
                    {
                        ((ComboBox)sender).IsDropDownOpen = !((ComboBox)sender).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    ((ComboBox)sender).IsDropDownOpen = !((ComboBox)sender).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
            {
                GoToNextTab();
            }
        }

        void GoToNextTab()
        {
            try
            {
                // Asks whichever element has keyboard focus to pass focus forward in tab order; if
                // nothing is focused, nothing moves.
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

        /// <summary>
        /// Same Space and Return handling as the customer combo, keyed on the product search box.
        /// </summary>
        private void cmbProductName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if (((ComboBox)sender).IsDropDownOpen)
                {
                    if (ProductFrm.txtSearchAll.Text == "")
                    {
                        ((ComboBox)sender).IsDropDownOpen = !((ComboBox)sender).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    ((ComboBox)sender).IsDropDownOpen = !((ComboBox)sender).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
            {
                GoToNextTab();
            }
        }


        #region CmbCustomer

        /// <summary>
        /// If the placeholder at index 0 is chosen it stays selected; otherwise, when the customer
        /// frame holds an ID above 0, item 1 is selected. SearchHavale then uses that index to
        /// decide whether to send the customer filter.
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

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection on open makes the close handler see index -1 unless index 0
            // is picked; focus goes straight to the search box.
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }
        #endregion
        #region CmbProductName

        /// <summary>
        /// Mirrors the customer logic, selecting item 1 when the product frame holds a product ID
        /// above 0.
        /// </summary>
        private void cmbProductName_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbProductName.SelectedIndex == 0)
            {
                cmbProductName.SelectedIndex = 0;
            }

            else if (ProductFrm.SelectedProduct?.Product_ID > 0)
            {
                cmbProductName.SelectedIndex = 1;
            }
        }

        private void cmbProductName_DropDownOpened(object sender, EventArgs e)
        {
            cmbProductName.SelectedItem = null;
            ProductFrm.txtSearchAll.Focus();
        }
        #endregion

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid as shown through viewdev, passing the same action code that the
                // print buttons check and log.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(this.grdHavale, this.viewdev, (int)SharedDLL.SharedStatics.ActionCommand.PrintReportDetailStorage);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid rows to Excel under a fixed sheet title, passing the same
                // action code.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdHavale, "ریز ورود و خروج", (int)SharedDLL.SharedStatics.ActionCommand.PrintReportDetailStorage);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the column layout under key 126, the key the constructor loads.
                new csSettDevGrid().SaveGridSetting(this.grdHavale.Columns.Cast<DevExpress.Xpf.Grid.GridColumn>().ToList(), 126);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey stores its result in the static KeyboardShortcut.KeyOperation, so it must
                // run before the next line reads it.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);

                SharedDLL.fld_ControlClass.classes.KeyOperationM oKey = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation;

                switch (oKey)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.New:
                        break;
                    // The shortcut searches only while btnSearch is enabled; New is accepted but
                    // does nothing here.
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Search:
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);

                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
}
