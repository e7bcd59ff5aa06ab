/*
 * A WPF user control that lists per-product stock figures in a DevExpress grid, filtered by store,
 * store group, product and an end date. The constructor restores the grid's column layout and
 * fills the store and store-group combos, each headed by a "select" entry; the Loaded event then
 * runs the first search. SearchProduct turns the filter controls into nullable arguments, queries
 * ClassFillMyForm.AmarProductHavale and rebinds the grid. Store check boxes add or remove
 * per-store count columns matched by header text. Print buttons are built from the report files
 * for form key atf and print the grid's filtered, sorted rows after an access check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;
using Report.fld_Report;
using Report.SQLReport.Classess;
using DataBase;
using DataBase.GetFromDatabase;
using AccountingDataContext;
using Telerik.Windows.Controls;
using DevExpress.Xpf.Grid;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ListClass;

namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// Interaction logic for UcAmarProductStorageStore.xaml
    /// </summary>
    public partial class UcAmarProductStorageStore : UserControl
    {
        /// <summary>
        /// Translates UI texts by key, with the second argument as the fallback text.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Grid-setting store shared by SaveSettingDataGrid and LoadSettingsDataGrid.
        /// </summary>
        readonly HavaleAndStoreLoad LoadOperation = new HavaleAndStoreLoad();
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        private List<Storage> lstStorage = new List<Storage>();

        /// <summary>
        /// Form key passed to GetPrintFile to choose which print layouts appear as buttons.
        /// </summary>
        int atf = 68;
        public UcAmarProductStorageStore()
        {
            InitializeComponent();
            csSettDevGrid csSett = new csSettDevGrid();
            // Columns come from the XAML, so the layout saved under key 141 can only be applied
            // after InitializeComponent; Expander_Collapsed_1 saves under the same key.
            csSett.LoadGridSetting(grdAmareProduct.Columns.ToList(), 141);
            // Index 0 means no product filter; SearchProduct uses the chosen product only when the
            // index is above 0.
            cmbProduct.SelectedIndex = 0;
            LoadStore();
            LoadStoreGroup();
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The first query runs only once the control is loaded and the combos are filled.
                SearchProduct();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void LoadStore()
        {
            try
            {
                List<ComboBoxItem> lststore;
                LoadComboBoxes loadLst;

                loadLst = new LoadComboBoxes();
                lststore = loadLst.LoadStorageCombo();
                // Placeholder at index 0 with Tag 0; SearchProduct skips index 0, so this tag is
                // never parsed.
                lststore.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                // Clearing the source first makes the combo rebind even when a list was already
                // assigned.
                cmbStore.ItemsSource = null;
                cmbStore.ItemsSource = lststore;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chk_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (var item in grdAmareProduct.Columns.ToList())
            {
                // The header to drop is the text of the second child of the check box's
                // StackPanel, and every column with that header is removed; iterating a ToList
                // copy keeps removal from disturbing the loop.
                if (item.Header.ToString() == ((((sender as CheckBox).Parent as StackPanel).Children[1] as TextBlock).Text))
                {
                    grdAmareProduct.Columns.Remove(item);
                }
            }
        }
        private void chk_Checked(object sender, RoutedEventArgs e)
        {
            // A non-null Tag must be a boxed int or the cast throws; a missing Tag gives store id
            // 0.
            int byStoreId = (sender as CheckBox).Tag != null ? (int)(sender as CheckBox).Tag : 0;

            // Read-only column bound to the row's lstCount, with the converter given the store id
            // so it shows that store's count; its header equals the TextBlock text so
            // chk_Unchecked can find it again.
            var colAccount = new GridColumn
            {
                Header = ((((sender as CheckBox).Parent as StackPanel).Children[1] as TextBlock).Text),
                AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                EditSettings = new DevExpress.Xpf.Editors.Settings.CalcEditSettings() { DisplayFormat = "#.##" },
                Binding = new Binding("lstCount")
                {
                    StringFormat = "#.##",
                    Converter = new Convertor() { StoreId = byStoreId }
                }
            };
            grdAmareProduct.Columns.Add(colAccount);
        }
        private void SplbtnPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first so each Loaded event rebuilds the list rather than appending
                // duplicate buttons.
                stpPrint.Children.Clear();
                List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var itemPrint in lst)
                {
                    stpPrint.Children.Add(itemPrint.pButton);
                }
                // Every print button shares one handler, which reads the print type from the
                // button's Tag.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucAmarProduct_Click;
                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void SplbtnPrint_OnClick(object sender, RoutedEventArgs e)
        {
            // The main part of the split button prints with the first dropdown entry and does
            // nothing when there are none.
            if (((splbtnPrint.DropDownContent as StackPanel).Children).Count > 0)
            {
                Button TmpBtn = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button);
                // A null event argument is fine because the handler never reads it.
                ucAmarProduct_Click(TmpBtn, null);
            }
        }
       
        private void ucAmarProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A selected row is required, yet all filtered rows are printed, not only the
                // selected one.
                if (grdAmareProduct.SelectedItem != null)
                {
                    bool hasright = ClassSettings.CheckAccessUser(361, null);
                    if (!hasright)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    // The button's Tag carries the print type used to pick the layout.
                    string type = (sender as Button).Tag.ToString();
                  
                    // Rows in the order and filter the user currently sees in the grid.
                    var lst = SharedDLL.fld_ControlClass.classes.GridManager<ClassAmarProduct>.GetFilteredSortData(grdAmareProduct);                   
                    new csPrintPrepare().PrintStorageAmareProduct(type, Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text, SharedDLL.SharedClassStatic.USID, lst);
                    // Logged under the same right 361 checked above, and only after printing
                    // succeeds.
                    new ClassSettings().SaveLog(361, 0, null, null, null, null, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void SearchProduct()
        {
            try
            {
                // These stay null and act as the "no filter" values for store and product.
                int? Shamsaal = null;
                long? Product_Code = null;
                int? stogp = null;

                // The store-group placeholder has a null Tag, so stogp stays null and no group
                // filter applies.
                if ((cmbStoreGroup.SelectedItem as ComboBoxItem)?.Tag != null)
                    stogp = int.Parse((cmbStoreGroup.SelectedItem as ComboBoxItem)?.Tag?.ToString());

                ClassFillMyForm ClassMyForm = new ClassFillMyForm();
                // For example, a store at index 2 with Tag 5 gives ste = 5; index 0 or none gives
                // null.
                var ste = cmbStore.SelectedIndex > 0 ? int.Parse((cmbStore.SelectedItem as ComboBoxItem).Tag.ToString()) : Shamsaal;
                // The product code is passed only when a product is chosen, its code is non-zero
                // and cmbProduct is past index 0.
                var lstdate = ClassMyForm.AmarProductHavale(ste, ucProduct.SelectedProduct != null && ucProduct.SelectedProduct.Product_Code != 0 && cmbProduct.SelectedIndex > 0 ? ucProduct.SelectedProduct.Product_Code : Product_Code, stogp,
                    dtpToDate.SelectedDateTime);

                // Setting null first forces the grid to rebind even if the query returns the same
                // list object.
                grdAmareProduct.ItemsSource = null;
                grdAmareProduct.ItemsSource = lstdate;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            SearchProduct();
        }
        /// <summary>
        /// Each key release runs the full query again.
        /// </summary>
        private void txtSearch_KeyUp_1(object sender, KeyEventArgs e)
        {
            SearchProduct();
        }
        /// <summary>
        /// Builds one setting per column, named by DataGridUtil.GetName or, when that is empty, by
        /// the header, with reference 50 and the current user, then hands the list to
        /// Save_And_Delete_Grid_Setting.
        /// </summary>
        private void SaveSettingDataGrid()
        {
            try
            {
                List<GridSetting> lstSettingGrid = new List<GridSetting>();
                foreach (var item in grdAmareProduct.Columns.ToList())
                {
                    GridSetting GridSetting = new GridSetting();
                    GridSetting.GridSettings_ColumnName = (DataGridUtil.GetName(item) != "") ? DataGridUtil.GetName(item) : item.Header.ToString();
                    GridSetting.GridSettings_DateSet = DateTime.Now;
                    GridSetting.GridSettings_ReferID = 50;
                    GridSetting.GridSettings_USID = ClassDataBaseAsan7.USID;
                    GridSetting.GridSettings_Visible = item.Visible;
                    GridSetting.GridSettings_With = item.ActualWidth;
                    lstSettingGrid.Add(GridSetting);
                }

                int count = LoadOperation.Save_And_Delete_Grid_Setting(lstSettingGrid);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Restores settings in two passes: numeric column names are read as store ids and tick the
        /// matching store check boxes, then every column takes its width and visibility from the
        /// setting of the same name.
        /// </summary>
        public void LoadSettingsDataGrid()
        {
            try
            {
                List<GridSetting> lststting = LoadOperation.Load_Grid_Setting();
                if (lststting.Count > 0)
                {
                    int storeid = 0;
                    foreach (var setting in lststting)
                    {
                        // Only names that parse as integers are per-store columns; ticking the box
                        // fires chk_Checked, which adds the column.
                        if (int.TryParse(setting.GridSettings_ColumnName, out storeid))
                        {
                            foreach (ComboBoxItem item in cmbStore.Items)
                            {
                                if (Convert.ToInt32((((((item.Content as StackPanel).Children[0] as CheckBox).Tag)))) == storeid)
                                    ((item.Content as StackPanel).Children[0] as CheckBox).IsChecked = true;
                            }
                        }
                    }

                    foreach (var item in grdAmareProduct.Columns.ToList())
                    {
                        if (DataGridUtil.GetName(item) == "")
                        {
                            // With no matching setting, FirstOrDefault yields the default, so the
                            // column gets width 0 and is hidden.
                            item.Width = Convert.ToDouble(lststting.Where(w => w.GridSettings_ColumnName == item.Header.ToString()).Select(s => s.GridSettings_With).FirstOrDefault());
                            item.Visible = (lststting.Where(w => w.GridSettings_ColumnName == item.Header.ToString()).Select(s => s.GridSettings_Visible).FirstOrDefault() == true) ? true : false;
                        }
                        else
                        {
                            item.Width = Convert.ToDouble(lststting.Where(w => w.GridSettings_ColumnName == DataGridUtil.GetName(item)).Select(s => s.GridSettings_With).FirstOrDefault());
                            item.Visible = (lststting.Where(w => w.GridSettings_ColumnName == DataGridUtil.GetName(item)).Select(s => s.GridSettings_Visible).FirstOrDefault() == true) ? true : false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkAllStore_Checked_1(object sender, RoutedEventArgs e)
        {
            // Checked can fire while the XAML is still loading, before colCountPr can be touched.
            if (IsInitialized)
                colCountPr.Visible = true;
        }

        private void chkAllStore_Unchecked_1(object sender, RoutedEventArgs e)
        {
            colCountPr.Visible = false;
        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csSettDevGrid csSett = new csSettDevGrid();
                // Saved under key 141, the key the constructor loads from.
                csSett.SaveGridSetting(grdAmareProduct.Columns.ToList(), 141);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
            // Snaps the choice to 0 (all products) or 1 (chosen product); opening sets the index
            // to -1, so closing without a pick gives 1.
            if (cmbProduct.SelectedIndex == 0)
            {
                cmbProduct.SelectedIndex = 0;
            }
            else
            {
                cmbProduct.SelectedIndex = 1;
            }
        }
        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            // Clears the selection so the choice is made afresh, and moves focus to the product
            // search box.
            cmbProduct.SelectedItem = null;
            ucProduct.txtSearchAll.Focus();
        }
        private void LoadStoreGroup()
        {
            try
            {
                List<ComboBoxItem> lststore;
                LoadComboBoxes loadLst;

                loadLst = new LoadComboBoxes();
                lststore = loadLst.LoadStorageGroupCombo();
                // Tag is null here, unlike the store combo's 0, because SearchProduct tests this
                // Tag for null rather than checking the index.
                lststore.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = null });
                cmbStoreGroup.ItemsSource = null;
                cmbStoreGroup.ItemsSource = lststore;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
