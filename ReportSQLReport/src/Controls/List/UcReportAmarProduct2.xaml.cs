/*
 * Shows per-product stock and price statistics in a DevExpress grid, fetched through
 * ClassFillMyForm.AmarProduct2, with percentage markups, sorting, printing, Excel export and a
 * product cardex on request. The report type chosen in a constructor sets the path: type 5 uses a
 * fixed store and end date and hides most filters, while other types read the store, product and
 * parent-product combos and can filter rows by the sign of Count. SearchProduct fills
 * lstAmareResult and binds the grid; the markup, sort and print handlers then work on whatever
 * list the grid holds. Filter combos must be loaded before SearchProduct reads them, and column
 * layout is loaded and saved under grid-setting key 47.
 */
using DevExpress.Xpf.Grid;
using Report.SQLReport.Classess;
using Report.SQLReport.Controls.Kardex;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.Common;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.List
{
    /// <summary>
    /// Interaction logic for ucReportAmarProduct2.xaml
    /// </summary>
    public partial class UcReportAmarProduct2 : UserControl
    {
        /// <summary>
        /// Report mode from the constructor; the code shows 1 (search at once), 2 (storage finder
        /// and attribute column) and 5 (fixed store and date).
        /// </summary>
        int TypeReport = 0;
        /// <summary>
        /// Store used only in type 5, where it goes to AmarProduct2 unchanged; other types take the
        /// store from cmbStore.
        /// </summary>
        int? storeID = 0;

        /// <summary>
        /// End date shared between the type 5 constructor and SearchProduct, which overwrites it
        /// from the date picker when one is chosen.
        /// </summary>
        DateTime? DateEnd;

        /// <summary>
        /// Unfiltered result of the last search; the grid may be bound to a sign-filtered copy of
        /// it.
        /// </summary>
        List<ClassAmarProduct> lstAmareResult = new List<ClassAmarProduct>();
        /// <summary>
        /// Translates the placeholder text put at the top of each combo.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Passed to GetPrintFile when the print buttons are built.
        /// </summary>
        int atf = 40;
        /// <summary>
        /// Loads the three combos first, because SearchProduct reads their selections; only type 1
        /// searches at once, and the other types wait for the Search button.
        /// </summary>
        public UcReportAmarProduct2(int _TypeReport)
        {
            InitializeComponent();

            try
            {
                TypeReport = _TypeReport;
                LoadStorage();// بارگزاری انبار ها
                LoadcmbGroup();//بارگذاری لیست گروه کالا ها
                LoadStoreGroup();
                //ترتیب به مبلغ خرید
                cmbSortGrid.SelectedIndex = 0;

                //بارگذاری تنظیمات ستون های گرید کالا ها
                new csSettDevGrid().LoadGridSetting(grdAmareProduct.Columns.ToList(), 47);

                //نمایش اطلاعات بر اساس نوع گزارش و انبار منتخب 
                if (TypeReport == 1) SearchProduct();
               //بارگذاری ستون های گرید بر اساس تنظیمات
                ColoumnVisibility();

                // Only type 2 offers the storage picker dialog next to the store combo.
                if(_TypeReport ==2)
                {
                    btnFindStorage.Visibility = Visibility.Visible;
                }

            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Its placeholder has a null Tag, which SearchProduct reads as "no store group", so
        /// productGroupID stays null.
        /// </summary>
        private void LoadStoreGroup()
        {
            try
            {
                var lst = new LoadComboBoxes().LoadStorageGroupCombo();

                lst.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = null });
                cmbStoreGroup.ItemsSource = null;
                cmbStoreGroup.ItemsSource = lst;

            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// When user option 22 is false, the five price columns are removed from the grid, not just
        /// hidden, so they stay out of view, print and export for this control's lifetime.
        /// </summary>
        private void ColoumnVisibility()
        {
            try
            {
                try
                {
                    if (new ClassUserOptions().UserOption_boolValue(22) == false)
                    {
                        grdAmareProduct.Columns.Remove(colFeeSale);
                        grdAmareProduct.Columns.Remove(colAverageFeeBuy);
                        grdAmareProduct.Columns.Remove(colAverageFeeBuyWithDate);
                        grdAmareProduct.Columns.Remove(colTotalAmount);
                        grdAmareProduct.Columns.Remove(colLastFeeBuy);
                    }
                }
                finally
                {
                }
            }
            catch(Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Type 5 report for a given store and end date: it searches at once, then hides the date,
        /// markup, store and product filters, so only the store-group filter remains usable.
        /// </summary>
        public UcReportAmarProduct2(int? _storeID, DateTime? _DateEnd)
        {
            InitializeComponent();

            try
            {
                TypeReport = 5;
                storeID = _storeID;
                DateEnd = _DateEnd;
                //ترتیب به مبلغ خرید
                cmbSortGrid.SelectedIndex = 0;
                //بارگذاری تنظیمات ستون های گرید کالا ها
                new csSettDevGrid().LoadGridSetting(grdAmareProduct.Columns.ToList(), 47);

                // Runs before the filters are hidden; SearchProduct in type 5 keeps the
                // constructor's date unless the date picker has a value.
                SearchProduct();

                stpNegativeCount.Visibility = Visibility.Collapsed;
                stpPositiveCount.Visibility = Visibility.Collapsed;

                txbView.Visibility = Visibility.Collapsed;
                txbCash.Visibility = Visibility.Collapsed;
                txbIncreaseSales.Visibility = Visibility.Collapsed;
                txtIncreaseSales.Visibility = Visibility.Collapsed;
                txbPersent.Visibility = Visibility.Collapsed;
                dtpCash.Visibility = Visibility.Collapsed;
                txbStore.Visibility = Visibility.Collapsed;
                cmbStore.Visibility = Visibility.Collapsed;
                txbGroupProduct.Visibility = Visibility.Collapsed;
                cmbProduct.Visibility = Visibility.Collapsed;
                txbParentProduct.Visibility = Visibility.Collapsed;
                cmbParentProduct.Visibility = Visibility.Collapsed;
                ColoumnVisibility();

            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// The placeholder Tag is 0, but SearchProduct tests SelectedIndex &gt; 0 instead, so the
        /// placeholder becomes a null store.
        /// </summary>
        private void LoadStorage()
        {
            try
            {
                var lst = new LoadComboBoxes().LoadStorageCombo();
                lst.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbStore.ItemsSource = null;
                cmbStore.ItemsSource = lst;

            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }

        }


        /// <summary>
        /// Raises Product_PrimeryFiSale of every row now bound to the grid by the percent typed in
        /// txtIncreaseSales. It changes the row objects in place, so each call compounds: 10
        /// applied twice turns 1000 into 1100 and then 1210.
        /// </summary>
        void SetPercent()
        {
            //ضریب درصد
            int srizb = 100;

            try
            {
                decimal? IncreaseSales = 0;
                // Empty text means 0 percent, which leaves prices unchanged; text that is not a
                // number makes decimal.Parse throw, and the catch reports it.
                if (txtIncreaseSales.Text != "")
                {
                    IncreaseSales = decimal.Parse(txtIncreaseSales.Text);
                }
                // A negative percent skips the whole update, so prices can only be raised here.
                if (IncreaseSales >= 0)
                {
                    var lst = grdAmareProduct.ItemsSource as List<ClassAmarProduct>;

                    for (int i = 0; i < lst.Count; i++)
                    {
                        var cls = lst[i];
                        // Price * percent / 100 + price, e.g. 1000 * 15 / 100 + 1000 = 1150; a
                        // null price gives null, which is stored as 0.
                        var toatlPers = ((lst[i].Product_PrimeryFiSale* IncreaseSales) / srizb) + lst[i].Product_PrimeryFiSale;
                        cls.Product_PrimeryFiSale = toatlPers ?? 0;

                    }

                    // Setting ItemsSource to null first makes the grid rebind the same list
                    // instance and show the changed values.
                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lst;
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }

        private void LoadcmbGroup()
        {
            try
            {
                var lst = new LoadComboBoxes().LoadProductGroup();

                // Placeholder Tag is -1; SearchProduct tests SelectedIndex > 0, so the placeholder
                // sends a null productID.
                lst.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });

                cmbProduct.ItemsSource = null;
                cmbProduct.ItemsSource = lst;

            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Each search fetches fresh rows and then applies all three markup boxes once, so the
        /// markups do not compound across searches.
        /// </summary>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchProduct();
                SetPercent();
                SetPercentLastBuy();
                SetPercentAverageBuy();
                // With a date chosen, colCountPr_anabardari is taken off the grid; with no date,
                // it is put back if it was removed earlier.
                if (dtpCash.SelectedDateTime != null)
                {
                    grdAmareProduct.Columns.Remove(colCountPr_anabardari);
                }
                else if(!grdAmareProduct.Columns.Contains(colCountPr_anabardari) && dtpCash.SelectedDateTime == null)
                {
                    grdAmareProduct.Columns.Add(colCountPr_anabardari);
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Returns the CountType that AmarProduct2 sets through its out parameter; if the call
        /// throws before setting it, the initial 0 is returned.
        /// </summary>
        private int SearchProduct()
        {
            // Whatever time of day is picked, the end date becomes 23:59:59 on that day, so the
            // whole chosen day is included. With no date picked, DateEnd keeps the constructor's
            // argument in report type 5 and is null otherwise.
            if (dtpCash.SelectedDateTime != null) DateEnd = new DateTime(dtpCash.SelectedDateTime.Value.Year, dtpCash.SelectedDateTime.Value.Month, dtpCash.SelectedDateTime.Value.Day, 23, 59, 59);
            else if (TypeReport != 5) DateEnd = null;

            int? CountType = 0;
            int? storeID2 = null;
            int? productGroupID = null;
            int? productID = null;
            long? productID2 = null;


            try
            {
                productID = null;

                if (TypeReport == 5)
                {
                    // A parent product counts only when one is picked and cmbParentProduct is past
                    // its first item; its Product_Code is sent, not its ID.
                    productID2 = (ucParentProduct.SelectedProduct?.Product_ID != 0 && cmbParentProduct.SelectedIndex > 0) ? ucParentProduct.SelectedProduct?.Product_Code : null;
                    productGroupID = null;
                    // The store-group placeholder's Tag is null, so the group is sent only for a
                    // real choice.
                    if ((cmbStoreGroup.SelectedItem as ComboBoxItem)?.Tag != null)
                        productGroupID = int.Parse((cmbStoreGroup.SelectedItem as ComboBoxItem)?.Tag?.ToString());
                    // Type 5 always sends report type 1, the constructor's store and no product
                    // filter; the current visibility of the count and image columns is passed
                    // along.
                    lstAmareResult = new ClassFillMyForm().AmarProduct2(null, null, storeID, DateEnd, null, null, null, 1, null, null, null, out CountType, colCountPr_anabardari.Visible, false, colImageProduct.Visible, productGroupID);
                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lstAmareResult;
                }
                else
                {

                    if (TypeReport == 2)
                    {
                        // Type 2 shows the attribute column on every search.
                        colAttribute.Visible = true;
                    }
                    // Index 0 is each combo's placeholder, so only a real choice sends an ID; Tags
                    // hold the ID as text and go through int.Parse.
                    storeID2 = (cmbStore.SelectedIndex > 0) ? int.Parse((cmbStore.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null;
                    productID = (cmbProduct.SelectedIndex > 0) ? int.Parse((cmbProduct.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null;
                    productID2 = (ucParentProduct.SelectedProduct?.Product_ID != 0 && cmbParentProduct.SelectedIndex > 0) ? ucParentProduct.SelectedProduct?.Product_Code : null;
                    productGroupID = null;
                    if ((cmbStoreGroup.SelectedItem as ComboBoxItem)?.Tag != null)
                        productGroupID = int.Parse((cmbStoreGroup.SelectedItem as ComboBoxItem)?.Tag?.ToString());
                    // Unlike type 5, this passes TypeReport itself, the chosen store and product
                    // filters, and false and true in the two flag positions.
                    lstAmareResult = new ClassFillMyForm().AmarProduct2(null, null, storeID2, DateEnd, null, null, null, TypeReport, productID, productID2, false, out CountType, colCountPr_anabardari.Visible, true, colImageProduct.Visible, productGroupID);

                    var lst = lstAmareResult;

                    // Both boxes checked keeps rows with nonzero Count, one box keeps only that
                    // sign, and neither box keeps every row. If either box is indeterminate, no
                    // branch matches and the unfiltered list itself is bound.
                    if (chkNegativeCount.IsChecked == true && chkPositiveCount.IsChecked == true)
                    {
                        lst = lstAmareResult.Where(w => w.Count > 0 || w.Count < 0).ToList(); ;
                    }
                    else if (chkNegativeCount.IsChecked == false && chkPositiveCount.IsChecked == true)
                    {
                        lst = lstAmareResult.Where(w => w.Count > 0).ToList(); ;
                    }
                    else if (chkNegativeCount.IsChecked == true && chkPositiveCount.IsChecked == false)
                    {
                        lst = lstAmareResult.Where(w => w.Count < 0).ToList(); ;
                    }
                    else if (chkNegativeCount.IsChecked == false && chkPositiveCount.IsChecked == false)
                    {
                        lst = lstAmareResult.ToList();
                    }


                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lst;
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }

            // CountType.Value throws if AmarProduct2 set the out value to null.
            return CountType.Value;
        }


        #region Button Print

        /// <summary>
        /// Clears the panel before adding buttons so that reloading the split button does not
        /// duplicate them; every print layout button gets the same click handler.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                //چاپ
                List<csReportFilePrint> lstReport = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in lstReport)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Each child is cast to Button to attach the handler, so the panel must contain
                // only buttons.
                foreach (object item in stpPrint.Children)
                {
                    (item as Button).Click += UcReportAmareProductPrint_Click;
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Clicking the split button itself prints with the first layout in the drop-down, if any
        /// layout exists.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var firstItem = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                UcReportAmareProductPrint_Click(firstItem, null);
            }
        }

        /// <summary>
        /// Prints the rows the grid shows, filtered and in the grid's order, with the template of
        /// the clicked layout button (its Tag holds the template file name). The chosen store,
        /// product group and parent product go into the report header.
        /// </summary>
        private void UcReportAmareProductPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A sender without a Tag throws here and is reported by the catch.
                string fileName = (sender as Button).Tag.ToString();
                // Takes rows as the grid shows them, after its own filtering and sorting, not
                // lstAmareResult.
                List<ClassAmarProduct> lst = GridManager<ClassAmarProduct>.GetFilteredSortData(grdAmareProduct);
                string storeName = cmbStore.SelectedIndex > 0 ? (cmbStore.SelectedItem as ComboBoxItem).Content.ToString() : "";
                // Index 0 is the placeholder in each combo, so it gives an empty name in the
                // header.
                string groupName = cmbStoreGroup.SelectedIndex > 0 ? (cmbStoreGroup.SelectedItem as ComboBoxItem).Content.ToString() : "";
                string parentName = cmbParentProduct.SelectedIndex > 0 ? ucParentProduct.SelectedProduct?.Product_Name : "";
                new csPrintPrepare().AmareProductPrint(fileName, SharedClassStatic.USID, "آمار کالا", lst, new csSearchHeader(), storeName, groupName, parentName);
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion



        #region Dev Grid

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            // Saves the current column layout under the same key 47 the constructors load from.
            new csSettDevGrid().SaveGridSetting(grdAmareProduct.Columns.ToList(), 47);
        }

        private void grdAmareProduct_CustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "_RowNumber1")
            {
                // Numbers rows from 1 by their index in the bound list, so the numbers follow the
                // order set by cmbSortGrid and not a sort applied in the grid.
                e.Value = e.ListSourceRowIndex + 1;
            }
        }
        

        private void txtIncreaseSales_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter applies the markup again to the current rows, so each press compounds on
                // the last one.
                if (e.Key == Key.Return)
                {
                    SetPercent();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdAmareProduct, viewdev, 259);
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }

        private void menuExportToExcel_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdAmareProduct, "آمارکالا", 259);

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, " ");
            }
        }

        #endregion


        #region DropOpen + Close

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
        }
        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            // Opening the drop-down clears the selection and moves focus to the parent-product
            // search box.
            cmbProduct.SelectedItem = null;

            ucParentProduct.txtSearchAll.Focus();
        }

        private void cmbParentProduct_DropDownClosed(object sender, EventArgs e)
        {
            // Any state other than the first item, including -1 left by the DropDownOpened
            // handler, is forced to index 1. After the drop-down is used, SelectedIndex > 0 is
            // what SearchProduct and printing read as "parent product chosen".
            if (cmbParentProduct.SelectedIndex == 0)
            {
                cmbParentProduct.SelectedIndex = 0;
            }
            else
            {
                cmbParentProduct.SelectedIndex = 1;
            }
        }

        private void cmbParentProduct_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection here leaves index -1, which the closed handler turns into 1
            // unless the first item was picked.
            cmbParentProduct.SelectedItem = null;

            ucParentProduct.txtSearchAll.Focus();
        }

        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Index 0 keeps the current order. Code sorts compare ProductCode as text, so "10"
                // comes before "9". Each branch binds a new sorted list, so later markups change
                // the same row objects in the new order.
                if (cmbSortGrid.SelectedIndex == 1)
                {
                    var lst = (grdAmareProduct.ItemsSource as List<ClassAmarProduct>).ToList();

                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lst.OrderBy(s => s.ProductCode.ToString()).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 2)
                {
                    var lst = (grdAmareProduct.ItemsSource as List<ClassAmarProduct>).ToList();

                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lst.OrderByDescending(s => s.ProductCode.ToString()).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 3)
                {
                    var lst = (grdAmareProduct.ItemsSource as List<ClassAmarProduct>).ToList();

                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lst.OrderBy(s => s.ProductName).ToList();
                }
                if (cmbSortGrid.SelectedIndex == 4)
                {
                    var lst = (grdAmareProduct.ItemsSource as List<ClassAmarProduct>).ToList();

                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lst.OrderByDescending(s => s.ProductName).ToList();
                }
                if (cmbSortGrid.SelectedIndex == 5)
                {
                    var lst = (grdAmareProduct.ItemsSource as List<ClassAmarProduct>).ToList();

                    grdAmareProduct.ItemsSource = null;
                    // Indices 5 and 6 sort by Count, ascending and descending.
                    grdAmareProduct.ItemsSource = lst.OrderBy(s => s.Count).ToList();
                }
                if (cmbSortGrid.SelectedIndex == 6)
                {
                    var lst = (grdAmareProduct.ItemsSource as List<ClassAmarProduct>).ToList();

                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lst.OrderByDescending(s => s.Count).ToList();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion

        private void menuShowCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the product cardex for the selected row in a modal window that takes this
                // control's font settings.
                if ((grdAmareProduct.SelectedItem as ClassAmarProduct).ProductID > 0)
                {
                    var vUC = new UcReportProductCardex((grdAmareProduct.SelectedItem as ClassAmarProduct).ProductID);
                    Window v = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = FontSize, FontFamily = FontFamily, Content = vUC };
                    v.ShowDialog();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }
        private void grdAmareProduct_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The null-conditional skips the cardex when no row is selected, and rows with
                // ProductID 0 or less open nothing.
                if ((grdAmareProduct.SelectedItem as ClassAmarProduct)?.ProductID > 0)
                {
                    var vUC = new UcReportProductCardex((grdAmareProduct.SelectedItem as ClassAmarProduct).ProductID);
                    Window v = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = FontSize, FontFamily = FontFamily, Content = vUC };
                    v.ShowDialog();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the pressed key to a KeyOperation; only the Search operation is
                // handled, and only while the Search button is enabled.
                KeyboardShortcut.getKey((int)e.Key);

                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search:
                        if (btnSearch.IsEnabled) btnSearch_Click_1(sender,e);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
       
        }

        private void txtIncreaseBuy_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    SetPercentLastBuy();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }
        private void txtIncreaseBuyAvarage_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    SetPercentAverageBuy();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Same rule as SetPercent applied to LastFeeBuy with the percent from txtIncreaseBuy; e.g.
        /// 200 with 5 becomes 200 * 5 / 100 + 200 = 210, and repeated calls compound.
        /// </summary>
        void SetPercentLastBuy()
        {
            //ضریب درصد
            int srizb = 100;

            try
            {
                decimal? IncreaseSales = 0;
                if (txtIncreaseBuy.Text != "")
                {
                    IncreaseSales = decimal.Parse(txtIncreaseBuy.Text);
                }
                if (IncreaseSales >= 0)
                {
                    var lst = grdAmareProduct.ItemsSource as List<ClassAmarProduct>;

                    for (int i = 0; i < lst.Count; i++)
                    {
                        var cls = lst[i];
                        var toatlPers = ((lst[i].LastFeeBuy * IncreaseSales) / srizb) + lst[i].LastFeeBuy;
                        cls.LastFeeBuy = toatlPers ?? 0;

                    }

                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lst;
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Same rule applied to AverageFeeBuy with the percent from txtIncreaseBuyAvarage; an empty
        /// box gives 0 and leaves values unchanged.
        /// </summary>
        void SetPercentAverageBuy()
        {
            //ضریب درصد
            int srizb = 100;

            try
            {
                decimal? IncreaseSales = 0;
                if (txtIncreaseBuyAvarage.Text != "")
                {
                    IncreaseSales = decimal.Parse(txtIncreaseBuyAvarage.Text);
                }
                if (IncreaseSales >= 0)
                {
                    var lst = grdAmareProduct.ItemsSource as List<ClassAmarProduct>;

                    for (int i = 0; i < lst.Count; i++)
                    {
                        var cls = lst[i];
                        var toatlPers = ((lst[i].AverageFeeBuy * IncreaseSales) / srizb) + lst[i].AverageFeeBuy;
                        cls.AverageFeeBuy = toatlPers ?? 0;

                    }

                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lst;
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }

        private void btnFindStorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var winStorage = new winStorageSelector();
                winStorage.ShowDialog();

                // A store picked in the dialog is matched to the combo item whose Tag text equals
                // its Storage_ID; if no item matches, FirstOrDefault gives null and the combo
                // selection is cleared.
                if (winStorage.Selected != null)
                {
                    cmbStore.SelectedItem = (cmbStore.ItemsSource as List<ComboBoxItem>).FirstOrDefault(p => p.Tag.ToString() == winStorage.Selected.Storage_ID.ToString());
                    btnSearch.Focus();
                }
                else
                {
                    // Closing the dialog without a choice resets the combo to its placeholder, so
                    // the next search covers no particular store.
                    cmbStore.SelectedIndex = 0;
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, " ");
            }
        }
    }
}
