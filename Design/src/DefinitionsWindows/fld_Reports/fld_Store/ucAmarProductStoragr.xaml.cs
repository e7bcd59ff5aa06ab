/*
 * A WPF control that lists product stock per storage location, showing one grid column for each
 * store the user ticks in a combo of checkboxes. On load it builds one checkbox item for each
 * non-recycled storage, fills the grid from a text search, and then restores the saved column
 * layout. That restore re-ticks saved stores, and each tick runs chk_Checked, which adds a column
 * whose Convertor picks that store's count out of the row's lstCount list. Store columns carry the
 * store id in the attached Name property, so saved layout rows find them by id, while fixed
 * columns are found by header text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_ListClass;
using System.Windows.Threading;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.GartevelMessageBox;
using System.Windows.Controls.Primitives;


namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// Interaction logic for ucAmarProductStoragr.xaml
    /// </summary>
    public partial class ucAmarProductStoragr : UserControl
    {

        #region  finish

        public ucAmarProductStoragr()
        {
            InitializeComponent();
        }
        DataBase.GetFromDatabase.HavaleAndStoreLoad LoadOperation = new DataBase.GetFromDatabase.HavaleAndStoreLoad();
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        List<Product> lstProduct = new List<Product>();
        List<Storage> lstStorage = new List<Storage>();
        List<HavaleDetail> lstHavale = new List<HavaleDetail>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Storages whose Storage_Receyle is null or false are kept; those set to true get
                // no checkbox.
                lstStorage = reposit.GetStorage().Where(w => w.Storage_Receyle == null || w.Storage_Receyle == false).ToList();
                //Fill store combo
                foreach (var item in lstStorage)
                {
                    StackPanel stp = new StackPanel() { Orientation = Orientation.Horizontal };
                    TextBlock txb = new TextBlock() { Text = item.Storage_Name, Margin = new Thickness(5, 0, 5, 0) };
                    // Tag holds Storage_ID, which chk_Checked reads as the column's store id and
                    // LoadSettingsDataGrid compares against saved column names.
                    CheckBox chk = new CheckBox() { FlowDirection = FlowDirection.LeftToRight ,Tag=item.Storage_ID};
                    chk.Checked += new RoutedEventHandler(chk_Checked);
                    chk.Unchecked += new RoutedEventHandler(chk_Unchecked);
                    // The order matters: the handlers and the layout restore read Children[0] as
                    // the CheckBox and Children[1] as the TextBlock.
                    stp.Children.Add(chk);
                    stp.Children.Add(txb);
                    ComboBoxItem cmb = new ComboBoxItem() { Content = stp };
                    cmbStore.Items.Add(cmb);
                }
                // The search runs first, so the grid and its fixed columns exist before
                // LoadSettingsDataGrid ticks boxes, adds store columns and applies the saved
                // layout to every column.
                SearchProduct();
                LoadSettingsDataGrid();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chk_Unchecked(object sender, RoutedEventArgs e)
        {
            // The loop works on a ToList copy because columns are removed while it runs. Columns
            // are matched by header text, so every column titled with this storage name is
            // removed.
            foreach (var item in grdAmareProduct.Columns.ToList())
            {
                if (item.Header.ToString() == (((sender as CheckBox).Parent as StackPanel).Children[1] as TextBlock).Text)
                { 
                    grdAmareProduct.Columns.Remove(item);
                
                }
            }
        }

        private void chk_Checked(object sender, RoutedEventArgs e)
        {

            // A null Tag gives store id 0.
            Int32 storeId = (sender as CheckBox).Tag != null ? ((int)((sender as CheckBox).Tag)) : 0;
            DataGridTextColumn col;

            // With StringFormat "0.##", a count of 12.5 shows as "12.5" and a count of 3 shows as
            // "3".
            col = new DataGridTextColumn
             {
                 Header = (((sender as CheckBox).Parent as StackPanel).Children[1] as TextBlock).Text,
                 Binding = new Binding("lstCount")
                 {
                     StringFormat = "0.##"
                     ,
                     Converter = new Convertor()
                     {
                         StoreId = storeId
                     }
                 }
             };
            // Store columns are named by id, for example "7", so a saved layout can find them
            // again even if the storage is renamed.
            DataGridUtil.SetName(col, storeId.ToString());
            this.grdAmareProduct.Columns.Add(col);
          
        }

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            PrintAmareProduct();


        }


      

        private void PrintAmareProduct()
        {
            // If the user lacks permission 361, a message is shown and nothing is saved or logged.
            if (DataBase.ClassSettings.CheckAccessUser(361, null) == false)
            {
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            // The button saves the current grid layout and writes a log entry under 361.
            SaveSettingDataGrid();
            DataBase.ClassSettings setting = new DataBase.ClassSettings();
            setting.SaveLog(361, 0, null, null, null, null, null);
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            SearchProduct();
        }

        private void txtSearch_KeyUp_1(object sender, KeyEventArgs e)
        {
            SearchProduct();
        }


        private void SearchProduct()
        {
            try
            {

                // Setting the source to null first makes the grid rebind even when the search
                // returns the same collection object.
                grdAmareProduct.ItemsSource = null;
                grdAmareProduct.ItemsSource = LoadOperation.Search_Amar_Product_Storagr(txtSearch.Text);


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        #region Save SettingGrid
        void SaveSettingDataGrid()
        {
            try
            {
                var lstGridSetting = new List<GridSetting>();
                foreach (var col in grdAmareProduct.Columns.ToList())
                {
                    GridSetting gridset = new GridSetting();
                    // Store columns are saved under their store id and all other columns under
                    // their header text.
                    gridset.GridSettings_ColumnName = DataGridUtil.GetName(col) != "" ? DataGridUtil.GetName(col) : col.Header.ToString();
                    gridset.GridSettings_DateSet = DateTime.Now;
                    gridset.GridSettings_Index = col.DisplayIndex;
                    // Reference id 50 ties these setting rows to this grid.
                    gridset.GridSettings_ReferID = 50;
                    gridset.GridSettings_USID = DataBase.ClassDataBaseGartevel7.USID;
                    // Both Hidden and Collapsed columns are saved as not visible.
                    gridset.GridSettings_Visible = col.Visibility == System.Windows.Visibility.Visible ? true : false;
                    gridset.GridSettings_With = col.ActualWidth;
                    lstGridSetting.Add(gridset);
                }
                var s = LoadOperation.Save_And_Delete_Grid_Setting(lstGridSetting);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion


        #region Load SettingGrid
        public void LoadSettingsDataGrid()
        {
            try
            {
                var lstgr = LoadOperation.Load_Grid_Setting();
                // When no settings are saved, the grid keeps its default layout and no store is
                // ticked.
                if (lstgr.Count > 0)
                {
                    Int32 storeId=0;
                    foreach (var item in lstgr)
                    {
                        // A saved name that parses as an integer is taken as a store id. For "7",
                        // the checkbox whose Tag is 7 is ticked, which runs chk_Checked and adds
                        // that store's column before the layout loop below.
                        if (Int32.TryParse(item.GridSettings_ColumnName, out storeId))
                        {
                            foreach (ComboBoxItem it in cmbStore.Items)
                            {
                                if (Convert.ToInt32(((((it.Content as StackPanel).Children[0] as CheckBox).Tag))) == storeId)
                                    ((it.Content as StackPanel).Children[0] as CheckBox).IsChecked = true;
                            }
                        }
                    }

                    foreach (var col in grdAmareProduct.Columns.ToList())
                    {
                        // Columns with an empty Name are the fixed ones and are matched by header.
                        // The others are matched by the store id in their Name.
                        if (DataGridUtil.GetName(col) == "")
                        {
                            // A column with no matching saved row gets display index 0 and width 0
                            // from the converted defaults, and its visibility test fails, so it is
                            // collapsed.
                            col.DisplayIndex = Convert.ToInt32(lstgr.Where(w => w.GridSettings_ColumnName == col.Header.ToString()).Select(s => s.GridSettings_Index).FirstOrDefault());
                            col.Width = Convert.ToDouble(lstgr.Where(w => w.GridSettings_ColumnName == col.Header.ToString()).Select(s => s.GridSettings_With).FirstOrDefault());
                            col.Visibility = lstgr.Where(w => w.GridSettings_ColumnName == col.Header.ToString()).Select(s => s.GridSettings_Visible).FirstOrDefault() == true ? Visibility.Visible : Visibility.Collapsed;
                        }
                        else
                        {
                            col.DisplayIndex = Convert.ToInt32(lstgr.Where(w => w.GridSettings_ColumnName == DataGridUtil.GetName(col)).Select(s => s.GridSettings_Index).FirstOrDefault());
                            col.Width = Convert.ToDouble(lstgr.Where(w => w.GridSettings_ColumnName == DataGridUtil.GetName(col)).Select(s => s.GridSettings_With).FirstOrDefault());
                            col.Visibility = lstgr.Where(w => w.GridSettings_ColumnName == DataGridUtil.GetName(col)).Select(s => s.GridSettings_Visible).FirstOrDefault() == true ? Visibility.Visible : Visibility.Collapsed;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");


            }
        }
        #endregion

        #endregion

        private void chkAllStore_Checked_1(object sender, RoutedEventArgs e)
        {
            // The IsInitialized check keeps a Checked event that fires while the XAML is still
            // loading from touching colCountPr.
            if (this.IsInitialized)
                colCountPr.Visibility = System.Windows.Visibility.Visible;
        }

        private void chkAllStore_Unchecked_1(object sender, RoutedEventArgs e)
        {
            colCountPr.Visibility = System.Windows.Visibility.Collapsed;
        }
    }


    public class DataGridUtil
    {
        /// <summary>
        /// An attached string property that defaults to "". chk_Checked sets it to the store id so
        /// that store columns can be told apart from fixed ones.
        /// </summary>
        public static readonly DependencyProperty NameProperty =
        DependencyProperty.RegisterAttached("Name", typeof(string),
        typeof(DataGridUtil), new UIPropertyMetadata(""));

        public static string GetName(DependencyObject obj)
        {
            return (string)obj.GetValue(NameProperty);
        }

        public static void SetName(DependencyObject obj, string value)
        {
            obj.SetValue(NameProperty, value);
        }

    }
    /// <summary>
    /// Holds a count and a fee pair.
    /// </summary>
    public class csAvrageProduct
    {
        public decimal Count { get; set; }
        public decimal Fee { get; set; }
    }

    /// <summary>
    /// Turns a row's lstCount value, read as a List&lt;CountProduct&gt;, into the Count of the
    /// entry whose StoreID equals StoreId. If the list has StoreID 3 with Count 5, a column for
    /// store 3 shows 5 and a column for store 4 shows 0.
    /// </summary>
    public class Convertor : IValueConverter
    {
        public Int32 StoreId { get; set; }
        public object Convert(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            CountProduct objCount = (value as List<CountProduct>).Where(w => w.StoreID == StoreId).FirstOrDefault();
            return objCount != null ? (object)objCount.Count : 0;
        }

        /// <summary>
        /// The binding only converts one way, from the source to the grid.
        /// </summary>
        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
