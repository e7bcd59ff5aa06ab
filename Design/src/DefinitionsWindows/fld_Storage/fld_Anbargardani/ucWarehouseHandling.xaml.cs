/*
 * Builds a stock-count grid of csAnbargardani rows and turns the counted differences into purchase
 * or sale factor lines. In storage mode (constructor flag true), the storage combo is loaded and
 * RefreshGrid and FillGrid fill grdKasriEzafe from a stored-procedure query; in the other mode,
 * rows come from a copied factor through btnPageSelect_Click. btnFile_Click and btnKasri_Click
 * merge imported quantities into the same list that is bound as ItemsSource, so every later step
 * reads and edits that one List<csAnbargardani> in place and calls RefreshData. Saving takes the
 * selected rows with a positive ezafe or kasri, and FillingDataInFactor joins them with product
 * records to build ClassFactorDetail lines for a Factor window; the storeName field must be set
 * before that call. Printing, table print and Excel export pass 970 or 972, depending on the same
 * mode flag.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using AccountingDataContext;
using SharedDLL;
using System.IO;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_Store;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.DocumentEngine.OperationLoad;

namespace Design.DefinitionsWindows.fld_Storage.fld_Anbargardani
{
    /// <summary>
    /// Interaction logic for ucWarehouseHandling.xaml
    /// </summary>
    public partial class ucWarehouseHandling : UserControl
    {
        /// <summary>
        /// Repository used for storages, store products and units; one instance serves the whole
        /// control.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Combo item whose data is currently in the grid. FillGrid sets it, and RefreshGrid puts
        /// the combo back on it when the user declines to reload. It stays null until the first
        /// load, which is why that load skips the confirmation.
        /// </summary>
        object Selected_Storage = null;
        /// <summary>
        /// Storage name copied from the combo by the save methods just before FillingDataInFactor
        /// reads it into every factor line.
        /// </summary>
        private string storeName;
        /// <summary>
        /// Mode flag from the constructor. True selects the storage layout and the 970 values for
        /// logging, print and export; false selects the page layout and 972.
        /// </summary>
        bool ShowState = false;
        /// <summary>
        /// Product search window whose selectProduct, when not null, narrows FillGrid to one
        /// product code. btnSelectProduct_Click replaces it with a new instance each time.
        /// </summary>
        Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct winProduct = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct(1, false, 0, true, true, true, false);

        /// <summary>
        /// isAnbar picks between two layouts. True loads storages and shows expAnbar; false shows
        /// expPage, whose grid is filled by btnPageSelect_Click instead.
        /// </summary>
        public ucWarehouseHandling(bool isAnbar)
        {

            ShowState = isAnbar;
            InitializeComponent();
            // Storages are loaded only in storage mode; in page mode cmbStorage stays empty, so
            // its selection is null there.
            if (isAnbar)
            { LoadStorage();

                expAnbar.Visibility = System.Windows.Visibility.Visible;
                expPage.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                expAnbar.Visibility = System.Windows.Visibility.Collapsed;
                expPage.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void LoadStorage()
        {
            // Clearing first keeps repeated calls from duplicating items.
            cmbStorage.Items.Clear();
            // Placeholder at index 0 with Tag 0. RefreshGrid treats a tag of 0 as no storage, and
            // Printing treats SelectedIndex below 1 as no storage name.
            cmbStorage.Items.Add(new ComboBoxItem() { Content = "انتخاب کنید", Tag = 0 });
            foreach (var item in reposit.GetStorage())
            {
                // Each storage's ID is kept in Tag, which RefreshGrid, btnSave_Click and
                // SaveFactorSale parse back to int.
                ComboBoxItem _newItem = new ComboBoxItem();
                _newItem.Content = item.Storage_Name;
                _newItem.Tag = item.Storage_ID;
                cmbStorage.Items.Add(_newItem);
            }
        }

        /// <summary>
        /// Reloads the grid for the combo's storage and asks for confirmation whenever rows from an
        /// earlier load would be replaced. A positive tag loads that storage. The placeholder (tag
        /// 0, or a tag that fails to parse and leaves storeid at 0) clears the grid and loads with
        /// a null storage ID.
        /// </summary>
        private void RefreshGrid()
        {
            // Nothing selected, as in page mode where the combo is empty, means there is nothing
            // to load.
            if (cmbStorage.SelectedItem == null) return;

            int storeid = 0;
            int.TryParse(((ComboBoxItem)cmbStorage.SelectedItem).Tag.ToString(), out storeid);
            if (storeid > 0)
            {
                // First load: no grid data can be lost, so no question is asked.
                if (Selected_Storage == null)
                {
                    FillGrid(storeid);
                }
                else
                {
                    if (csAsanMessageBox.Show("داده های جدول  خالی می شوند ،آیا ادامه می دهید؟", "اخطار", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk) == System.Windows.MessageBoxResult.Yes)
                    {
                        FillGrid(storeid);
                    }
                    else
                    {
                        // Declining puts the combo back on the storage whose rows are still shown,
                        // so the combo and the grid stay in step.
                        cmbStorage.SelectedItem = Selected_Storage;
                    }
                }
            }
            else
            {
                if (csAsanMessageBox.Show("جدول داده ها خالی می شود ، ادامه می دهید؟", "اخطار", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk) == System.Windows.MessageBoxResult.Yes)
                {
                    // The grid is emptied and refreshed before FillGrid(null) binds the new rows.
                    grdKasriEzafe.ItemsSource = null;
                    grdKasriEzafe.RefreshData();
                    FillGrid(null);
                }
                else
                {
                    cmbStorage.SelectedItem = Selected_Storage;
                }
            }
        }
        /// <summary>
        /// Queries product quantities through sp_AmarProduct2 for the given storage (null passes no
        /// storage ID) and for the product picked in winProduct, then binds them as fresh rows.
        /// Every row starts with NewCount 0, isSelect and isValid true, and a row number counted
        /// from 1.
        /// </summary>
        private void FillGrid(int? selecteStorageID)
        {
            // Recorded before the query so RefreshGrid can later revert the combo to this item.
            Selected_Storage = cmbStorage.SelectedItem;
            List<sp_AmarProduct2Result> lstwithCunt = new List<sp_AmarProduct2Result>();
            long? porodctCode = null;
            // Without a picked product, the code stays null and is passed that way.
            if (winProduct.selectProduct != null)
            {
                porodctCode = winProduct.selectProduct?.Product_Code;
            }
            // The result is materialized so the leaf filter below can scan it repeatedly.
            List<sp_AmarProduct2Result> lstList = SharedClassStatic.asan_dbAsan7_Shared.sp_AmarProduct2(SharedClassStatic.USID, null, selecteStorageID, null, null,null,porodctCode, true).ToList();
            List<csAnbargardani> _chkd;
            // Keeps only leaf products: an item is dropped when any item in the result names its
            // Product_Code as Product_ParentCode. Example: if A is parent of B and B is parent of
            // C, only C remains.
            if (chkDontDisplayParent.IsChecked == true)
            {
                foreach (var item in lstList)
                {
                    // Any scans the whole list for each item, so this check grows with the square
                    // of the result size.
                    var chk = lstList.Any(p => p.Product_ParentCode == item.Product_Code);
                    if (chk == false)
                    {
                        lstwithCunt.Add(item);
                    }
                }
            }
            // If the filter is off, or leaves nothing because every item is a parent, the
            // unfiltered list is used.
            if (lstwithCunt.Any())
            {
                lstList = lstwithCunt;
            }
            // cnt is captured by the Select lambda and increments as ToList enumerates, numbering
            // the rows 1, 2, 3 in result order.
            int cnt = 1;
            // A null SumProduct_Count becomes a stock of 0.
            _chkd = lstList.Select(a => new csAnbargardani { radif = cnt++, ProductCode = a.Product_Code, ProductID = a.Product_ID, ProductName = a.Product_Name, StockCount = a.SumProduct_Count??0, ProducPrimarySerial = a.Product_PrimerySerial, Product_ShortName=a.Product_ShortName, NewCount = 0, isSelect = true,isValid = true }).ToList();
            grdKasriEzafe.ItemsSource = _chkd;
        }

        /// <summary>
        /// Enter refreshes the first selected row and moves to the next row, so a column of counts
        /// can be typed row after row.
        /// </summary>
        private void grdKasriEzafe_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                grdKasriEzafe.RefreshRow(grdKasriEzafe.GetSelectedRowHandles()[0]);
                grdKasriEzafe.View.MoveNextRow();
            }
        }

        /// <summary>
        /// Always opens a fresh search window. Its result, or the placeholder text when nothing was
        /// picked, becomes the button caption, which Printing also reads, and the filter for the
        /// next FillGrid.
        /// </summary>
        private void btnSelectProduct_Click(object sender, RoutedEventArgs e)
        {
            winProduct = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct(1, false, 0, true, true, true, false);
            winProduct.ShowInTaskbar = true;
            winProduct.ShowDialog();
            btnSelectProduct.Content = winProduct.selectProduct?.Product_Name ?? "انتخاب کنید";
        }

        /// <summary>
        /// Search reloads through RefreshGrid, including its confirmation prompts.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// Imports counted quantities and sets each matching row's NewCount to the imported
        /// Product_Remained, replacing the earlier value. Products missing from the grid are
        /// appended as extra rows with radif 0, StockCount 0, and isSelect and isValid false; the
        /// user is told about them in a second message.
        /// </summary>
        private void btnFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An import needs rows loaded first, because matches are looked up in the bound
                // list.
                if (grdKasriEzafe.ItemsSource == null)
                {
                    csAsanMessageBox.Show("جدول داده نمی تواند خالی باشد", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                Design.DefinitionsWindows.fld_Common.winInputRawData _win = new Design.DefinitionsWindows.fld_Common.winInputRawData();
                _win.FontFamily = this.FontFamily;
                _win.FontSize = this.FontSize;
                _win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                _win.ShowDialog();

                bool chkd = false;
                // An empty lstProduct after the dialog ends the import with no change and no
                // message.
                if (_win.lstProduct.Any())
                {
                    // The bound list is edited in place, so RefreshData is enough to show the
                    // changes without rebinding.
                    List<csAnbargardani> _grdItemsource = grdKasriEzafe.ItemsSource as List<csAnbargardani>;
                    int cnt = 0;
                    foreach (var item in _win.lstProduct)
                    {
                        // Matches on Product_ID and takes the first grid row. If the import lists
                        // a product twice, the later value wins: records 5 then 8 for one product
                        // leave NewCount at 8 and count 2 accepted records.
                        var _finded = _grdItemsource.FirstOrDefault(p => p.ProductID == item.Product_ID);
                        if (_finded != null)
                        {
                            _finded.NewCount = (decimal)(item.Product_Remained ?? 0);
                            // cnt counts only matched records; appended extras are not counted as
                            // accepted.
                            cnt++;
                        }
                        else
                        {
                            var _finded_Extra = new csAnbargardani() { ProductID = item.Product_ID,
                                NewCount = (decimal)(item.Product_Remained ?? 0) ,
                                ProducPrimarySerial=item.Product_PrimerySerial,
                                ProductCode=item.Product_Code,
                                ProductName=item.Product_Name,
                                Product_ShortName=item.Product_ShortName,
                                radif=0,
                                StockCount=0,
                                isSelect=false,
                                isValid=false
                            };
                            // Remembers that at least one extra row was added, so the second
                            // message is shown.
                            chkd = true;
                            _grdItemsource.Add(_finded_Extra);
                        }
                    }

                    grdKasriEzafe.RefreshData();
                    // Reports the imported total against the matched count; for example, 10
                    // imported with 7 matches reports 10 and 7.
                    string msg = $"از {_win.lstProduct.Count} تعداد رکورد وارد شده  {cnt} رکورد مورد قبول شد ";
                    csAsanMessageBox.Show(msg, "", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                    if (chkd)
                    {
                        csAsanMessageBox.Show("رکوردهای قرمز رنگ که ردیف آنها هم صفر است در برگه موجود نبودند ولی در فایل  حضور داشتند", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }

            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Selects exactly the rows with a nonzero NewCount, including negative ones from
        /// btnKasri_Click, and deselects the rest. Later steps that filter on isSelect then see
        /// only rows that have a counted quantity.
        /// </summary>
        private void chkonlyHaveNewCount_Checked(object sender, RoutedEventArgs e)
        {
            if (grdKasriEzafe.ItemsSource == null) return;
            // The as cast expects the List<csAnbargardani> that FillGrid, btnPageSelect_Click and
            // the import handlers bind.
            foreach (var item in grdKasriEzafe.ItemsSource as List<csAnbargardani>)
            {
                if (item.NewCount != 0)
                    item.isSelect = true;
                else
                    item.isSelect = false;
            }
            grdKasriEzafe.RefreshData();
        }

        /// <summary>
        /// Marks every row selected, including extra rows appended by imports.
        /// </summary>
        private void chkAllRow_Checked(object sender, RoutedEventArgs e)
        {
            try
            { if (grdKasriEzafe?.ItemsSource == null) return;
            foreach (var item in grdKasriEzafe.ItemsSource as List<csAnbargardani>)
            {
                item.isSelect = true;
            }
            grdKasriEzafe.RefreshData();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Builds purchase factor lines from the selected rows whose ezafe is positive and opens
        /// them in a new Factor of type 1. This method and SaveFactorSale both read the combo's Tag
        /// and Content directly, so a storage must be selected.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<StoreProduct> lststoreProduct = reposit.GetStoreProductWithRecycle();
                // If nothing is selected, this cast or parse throws and the catch below reports
                // it.
                int storeID = int.Parse(((ComboBoxItem)cmbStorage.SelectedItem).Tag.ToString());
                // Must be set before FillingDataInFactor, which copies this field into each line.
                storeName = ((ComboBoxItem)cmbStorage.SelectedItem).Content.ToString();
                var _grdItemsource = grdKasriEzafe.ItemsSource as List<csAnbargardani>;
                List<csAnbargardani> gridList = _grdItemsource.Where(p => p.isSelect && p.ezafe > 0).ToList();
                // Rows without a matching non-recycled product are dropped by the join inside.
                var lstFactorDtl = FillingDataInFactor(storeID, gridList);

                Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor factor = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor(1, 0);
                Window wind = new Window();
                wind.Title = "فاکتور خرید ";
                wind.Content = factor;
                wind.FontFamily = this.FontFamily;
                wind.FontSize = this.FontSize;
                // The window is shown and hidden at once. It becomes visible again only when there
                // are lines to put in it; with no lines it stays hidden.
                wind.Show();
                wind.Hide();
                if (lstFactorDtl.Any())
                {
                    // The lines are handed to the factor only after it has been shown once.
                    factor.SetItemsSourceFromOuter(lstFactorDtl);
                    wind.Show();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSaveFactorSale_Click(object sender, RoutedEventArgs e)
        {
            SaveFactorSale();
        }

        /// <summary>
        /// Same steps as btnSave_Click, but it takes selected rows with a positive kasri and opens
        /// a Factor of type 2.
        /// </summary>
        private void SaveFactorSale()
        {
            try {
            List<StoreProduct> lststoreProduct = reposit.GetStoreProductWithRecycle();
            int storeID = int.Parse(((ComboBoxItem)cmbStorage.SelectedItem).Tag.ToString());
            storeName = ((ComboBoxItem)cmbStorage.SelectedItem).Content.ToString();
            var _grdItemsource = grdKasriEzafe.ItemsSource as List<csAnbargardani>;
            List<csAnbargardani> gridList = _grdItemsource.Where(p => p.isSelect && p.kasri > 0).ToList();
            var lstFactorDtl = FillingDataInFactor(storeID, gridList);

            Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor factor = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor(2, 0);
            Window wind = new Window();
            wind.Title = "فاکتور فروش  ";
            wind.Content = factor;
            wind.FontFamily = this.FontFamily;
            wind.FontSize = this.FontSize;
            wind.Show();
            wind.Hide();
            if (lstFactorDtl.Any())
            {
                factor.SetItemsSourceFromOuter(lstFactorDtl);
                wind.Show();
            }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Turns grid rows into factor detail lines by joining them on ProductID with every
        /// non-recycled product, so rows whose product is recycled or absent produce no line. The
        /// quantity is kasri when positive, otherwise ezafe, and prices come from the product's
        /// last buy fee. If anything throws, the error is reported and null is returned.
        /// </summary>
        private List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> FillingDataInFactor(int storeID, List<csAnbargardani> gridList)
        {
            List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstData = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
            try
            {
                // The context is disposed at the end of the block, after ToList has run every
                // query that uses it, including the per-line storage query.
                using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Products with Product_Recycle false or null count as active; the whole set
                    // is loaded into memory for the join.
                    List<AccountingDataContext.Product> lstAllProduct = dbCon.Products.Where(p => p.Product_Recycle == false || p.Product_Recycle == null).ToList();
                    // The unit list serves both each line's unit choices and the title of its
                    // selected unit.
                    var lstUnit = reposit.GetUnit();
                    // For each line, the unit is the third unit if set, else the second, else the
                    // first, else 0 (third null and second 5 gives 5). The count is kasri if above
                    // 0, else ezafe. Total and gross are count times last buy fee, so 3 units at
                    // 1,000 give 3,000. Missing ratios default to 1.0. The selected unit's title
                    // lookup reads Unit_Unit from FirstOrDefault, so the chosen unit ID must exist
                    // in lstUnit.
                    lstData = gridList
                        .Join(lstAllProduct, d => d.ProductID, p => p.Product_ID,
                        (d, p) => new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail
                        {

                            FactorDetail_ProductCode = d.ProductCode,
                            FactorDetail_ProductID = d.ProductID,
                            FactorDetail_ProductName = d.ProductName,
                            FactorDetail_ReferFactoDetailID = 41,

                            AVGBuyProductFee = p.Product_AvgFeeBuy ?? 0,
                            FeeLastUnit = p.Product_LastFeeBuy??0,
                            LastBuyProductFee = p.Product_LastFeeBuy??0,

                            FactorDetail_PrimarySerial = p.Product_PrimerySerial,
                            FactorDetail_PrimaryFeeSale = p.Product_PrimeryFiSale ?? 0,
                            RatioSecondTofirst = p.Product_RatioSecondTofirst.HasValue ? Convert.ToDouble(p.Product_RatioSecondTofirst) : 1.0,
                            RatioThirdToSecond = p.Product_RatioThirdToSecond.HasValue ? Convert.ToDouble(p.Product_RatioThirdToSecond) : 1.0,
                            FactorDetail_StoreID = storeID,
                            FactorDetail_StoreName = storeName,
                            DisplayCount = (d.kasri > 0) ? d.kasri : d.ezafe,
                            FactorDetail_DisplayFee = p.Product_LastFeeBuy??0,
                            FactorDetail_ProductUnit = p.Product_UnitThird ?? p.Product_UnitSecond ?? p.Product_UnitFirst_ID ?? 0,
                            FactorDetail_Fee = p.Product_LastFeeBuy??0,
                            FactorDetail_Count = (d.kasri > 0) ? d.kasri : d.ezafe,
                            FactorDetail_TotalCurrencyAmount = decimal.Zero,
                            FactorDetail_DiscountPercent = 0,
                            FactorDetail_DiscountAmount = decimal.Zero,
                            FactorDetail_DiscountAmount2 = decimal.Zero,
                            FactorDetail_DiscountPercent2 = 0,
                            FactorDetail_ClearingDuration = 0,
                            FactorDetail_TotalAmount = ((d.kasri > 0) ? d.kasri : d.ezafe) * (p.Product_LastFeeBuy ?? 0),
                            FactorDetail_Description = "انبارگردانی ",
                            SelectedStore = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct { StoreID = storeID, StoreName = storeName },
                            FactorDetail_TaxAmount = decimal.Zero,
                            FactorDetail_TaxPercent = 0,
                            FactorDetail_DuesPercent = 0,
                            FactorDetail_DuesAmount = decimal.Zero,
                            unit1 = p.Product_UnitFirst_ID != null ? Convert.ToInt32(p.Product_UnitFirst_ID) : 0,
                            unit2 = p.Product_UnitSecond != null ? Convert.ToInt32(p.Product_UnitSecond) : 0,
                            unit3 = p.Product_UnitThird != null ? Convert.ToInt32(p.Product_UnitThird) : 0,

                            lstUnit = SetUnitList(p, lstUnit),
                            selectUnit = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit { idUnit = (p.Product_UnitThird != null ? p.Product_UnitThird : (p.Product_UnitSecond != null ? p.Product_UnitSecond : p.Product_UnitFirst_ID)) ?? 0, unitTitle = lstUnit.FirstOrDefault(q => q.Unit_ID == ((p.Product_UnitThird != null ? p.Product_UnitThird : (p.Product_UnitSecond != null ? p.Product_UnitSecond : p.Product_UnitFirst_ID)) ?? 0)).Unit_Unit },
                            visible = System.Windows.Visibility.Collapsed,
                            GrossAmount = ((d.kasri > 0) ? d.kasri : d.ezafe) * (p.Product_LastFeeBuy ?? 0),
                            StroePr = (from w1 in dbCon.Storages where w1.Storage_Receyle == false || w1.Storage_Receyle == null
                                       join dd in dbCon.StoreProducts.Where(w1 => w1.StoreProduct_ProductID == d.ProductID) on w1.Storage_ID equals dd.StoreProduct_StorageID into kk
                                       from z in kk.DefaultIfEmpty()
                                       select new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct
                                       {
                                           // StroePr lists every non-recycled storage with this
                                           // product's count there. The left join yields 0 when
                                           // the storage has no record or a null count. The query
                                           // runs once for each line.
                                           Count = z != null ? (z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count)) : 0,
                                           StoreID = w1.Storage_ID,
                                           StoreName = w1.Storage_Name
                                       }).ToList<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct>(),
                            HavaleDetailID = 0,
                            FactorDetail_ProductShortName = p.Product_ShortName,
                            FactorDetail_ProductLatin = p.Product_LatinName,
                            FactorDetail_ProductMarkTitle = p.Product_MarkTitle,
                        }).ToList();
                }

                return lstData;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }

       

        /// <summary>
        /// Rebuilds the print drop-down each time the split button loads: one button per report
        /// file returned for atf, each wired to splbtnPrint_Click_1.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try {
                // Clearing first keeps repeated Loaded events from stacking duplicate buttons.
                stpPrint.Children.Clear();
                var lstReport = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "");
                foreach (var item in lstReport)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += splbtnPrint_Click_1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Report key passed to GetPrintFile.
        /// </summary>
        private int atf=153;
        /// <summary>
        /// Prints with the clicked report button, or with the first one when the click comes from
        /// elsewhere, such as the split button itself. Does nothing when no report buttons were
        /// loaded.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count>0)
                {
                    // Children.Contains decides whether sender is one of the drop-down buttons.
                    Button btn = ((splbtnPrint.DropDownContent as StackPanel).Children.Contains(sender as UIElement) ? sender : (splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button;
                    Printing(btn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Sends the rows that currently pass the grid's filter to ManageStorage, with the storage
        /// name and the product button caption as header values, then logs 970 or 972 by mode.
        /// sender must be a Button whose Tag holds the report type.
        /// </summary>
        private void Printing(object sender, RoutedEventArgs e)
        {
            try
            {

                Report.fld_Report.csSearchHeader searchParam = new Report.fld_Report.csSearchHeader();
                // Index 0 is the placeholder and -1 means no selection; both give an empty storage
                // name.
                searchParam.AnbarName= cmbStorage.SelectedIndex < 1 ? ""  : ((ComboBoxItem)cmbStorage.SelectedItem).Content.ToString();
                // The caption is either the picked product's name or the placeholder text set by
                // btnSelectProduct_Click.
                searchParam.ProductParenet = btnSelectProduct.Content.ToString();

                List<csAnbargardani> grdDisplay = SharedDLL.fld_ControlClass.classes.GridManager<csAnbargardani>.GetFilteredData(grdKasriEzafe);
                string type_NoChek_Accept = ((Button)sender).Tag.ToString();
                Report.fld_Report.csPrintPrepare rptMngr = new Report.fld_Report.csPrintPrepare();
                rptMngr.ManageStorage(type_NoChek_Accept, SharedClassStatic.USID, searchParam,
                            grdDisplay);


                if (ShowState)
                    new DataBase.ClassSettings().SaveLog(970);
                else
                    new DataBase.ClassSettings().SaveLog(972);



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            finally
            {

            }
        }

        /// <summary>
        /// Lists the product's units in the order first, second, third, skipping null or 0 IDs,
        /// each with its title from lstAllUnit (null when not found). Example: first 2, second
        /// null, third 7 gives two entries, 2 then 7. On an error it reports it and returns the
        /// list built so far.
        /// </summary>
        private List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit> SetUnitList(AccountingDataContext.Product product, List<AccountingDataContext.Unit> lstAllUnit)
        {
            List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit> _lstData = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit>();

            SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit _data = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit();

            try
            {
                if (product.Product_UnitFirst_ID != 0 && product.Product_UnitFirst_ID != null)
                {
                    _lstData.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit { idUnit = (int)product.Product_UnitFirst_ID, unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault() });
                }
                if (product.Product_UnitSecond != 0 && product.Product_UnitSecond != null)
                {
                    _lstData.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit { idUnit = (int)product.Product_UnitSecond, unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault() });
                }
                if (product.Product_UnitThird != 0 && product.Product_UnitThird != null)
                {
                    _lstData.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit { idUnit = (int)product.Product_UnitThird, unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault() });
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _lstData;
        }
         
        /// <summary>
        /// Rejects only values that parse as a negative decimal; values that do not parse pass as
        /// valid. Counts set in code, such as negatives from btnKasri_Click, do not go through this
        /// check.
        /// </summary>
        private void colNewCount_Validate(object sender, DevExpress.Xpf.Grid.GridCellValidationEventArgs e)
        {
            decimal newCount;
            if (decimal.TryParse(Convert.ToString(e.Value), out newCount) && newCount < 0)
            {
                e.IsValid = false;
                e.ErrorContent = "مقدار منفی مورد قبول نیست";
            }
            else
            {
                e.IsValid = true;
            }
        }

        /// <summary>
        /// Page-mode source: rows come from a factor picked in winFactorCopy, with that factor's
        /// line count as StockCount and NewCount 0. Nothing changes if the window returns no lines.
        /// </summary>
        private void btnPageSelect_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winFactorCopy win = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winFactorCopy();
                win.ShowDialog();
                if (win.lstFactorDetail != null && win.lstFactorDetail.Count > 0)
                {
                    int cnt = 1;
                    // ProductID falls back to 0 when the factor line has none; rows are numbered
                    // from 1, as in FillGrid.
                    var _chkd = win.lstFactorDetail.Select(a => new csAnbargardani { radif = cnt++, ProductCode = a.FactorDetail_ProductCode, ProductID = a.FactorDetail_ProductID ?? 0, ProductName = a.FactorDetail_ProductName, Product_ShortName=a.FactorDetail_ProductShortName, StockCount = a.FactorDetail_Count, ProducPrimarySerial = a.SerialPrimery, NewCount = 0, isSelect = true,isValid=true }).ToList();

                    grdKasriEzafe.ItemsSource = null;
                    grdKasriEzafe.ItemsSource = _chkd;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Writes a text file that repeats each selected row's primary serial once per counted
        /// unit; rows with NewCount 0 or less are left out.
        /// </summary>
        private void btnSavePermenent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveFileDialog win = new SaveFileDialog();
                win.FileName = "Document"; // Default file name
                win.DefaultExt = ".txt"; // Default file extension
                win.Filter = "Text documents (.txt)|*.txt"; // Filter files by extension

                Nullable<bool> result = win.ShowDialog();

                if (result == true)
                {
                    string filename = win.FileName;
                    List<csAnbargardani> dataIncrease = (grdKasriEzafe.ItemsSource as List<csAnbargardani>).Where(p => p.isSelect && p.NewCount > 0).ToList();
                    List<string> serial = new List<string>();
                    foreach (var item in dataIncrease)
                    {
                        // The loop runs while i < NewCount, so a fractional count rounds up: 2.5
                        // writes the serial three times (i = 0, 1, 2).
                        for (int i = 0; i < item.NewCount; i++)
                        {
                            serial.Add(item.ProducPrimarySerial);
                        }
                    }
                    // WriteAllLines creates the file or overwrites an existing one.
                    File.WriteAllLines(filename, serial.ToArray());
                    csAsanMessageBox.Show("فایل با موفقیت ذخیره شد", "پیام.", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Table print uses the same mode-dependent value as the print log, 970 or 972.
        /// </summary>
        private void mnuPrintTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ShowState)
                    new csGeneralSettingControlOperation().PrintDev(grdKasriEzafe, viewdev, 970);
                else
                    new csGeneralSettingControlOperation().PrintDev(grdKasriEzafe, viewdev, 972);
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
                // The sheet title and the value both follow ShowState.
                new csGeneralSettingControlOperation().ExcelExport(grdKasriEzafe,ShowState? "انبار گردانی":"کنترل برگه", ShowState ? 970:972);



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Works like btnFile_Click but subtracts: each imported Product_Remained is taken off the
        /// matched row's NewCount instead of replacing it. Unmatched products are appended with the
        /// negated quantity.
        /// </summary>
        private void btnKasri_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdKasriEzafe.ItemsSource == null)
                {
                    csAsanMessageBox.Show("جدول داده نمی تواند خالی باشد", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                Design.DefinitionsWindows.fld_Common.winInputRawData _win = new Design.DefinitionsWindows.fld_Common.winInputRawData();
                _win.FontFamily = this.FontFamily;
                _win.FontSize = this.FontSize;
                _win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                _win.ShowDialog();

                bool chkd = false;
                if (_win.lstProduct.Any())
                {
                    List<csAnbargardani> _grdItemsource = grdKasriEzafe.ItemsSource as List<csAnbargardani>;
                    int cnt = 0;
                    foreach (var item in _win.lstProduct)
                    {
                        var _finded = _grdItemsource.FirstOrDefault(p => p.ProductID == item.Product_ID);
                        if (_finded != null)
                        {
                            // Duplicates in the import add up: a row at 10 with two records of 3
                            // ends at 4. NewCount can go negative here, since this code path skips
                            // the cell check.
                            _finded.NewCount = _finded.NewCount - (decimal)(item.Product_Remained ?? 0);
                            cnt++;
                        }
                        else
                        {
                            // Extra rows get the same markers as in btnFile_Click: radif 0,
                            // StockCount 0, not selected and not valid.
                            var _finded_Extra = new csAnbargardani() {
                                ProductID = item.Product_ID,
                                NewCount = -1 * (decimal)(item.Product_Remained ?? 0),
                                ProducPrimarySerial = item.Product_PrimerySerial,
                                ProductCode = item.Product_Code,
                                ProductName = item.Product_Name,
                                Product_ShortName = item.Product_ShortName,
                                radif = 0,
                                StockCount = 0,
                                isSelect = false,
                                isValid = false
                            };
                            chkd = true;
                            _grdItemsource.Add(_finded_Extra);
                        }
                    }

                    // The list was edited in place; cnt again counts only matched records.
                    grdKasriEzafe.RefreshData();
                    string msg = $"از {_win.lstProduct.Count} تعداد رکورد وارد شده  {cnt} رکورد مورد قبول شد ";
                    csAsanMessageBox.Show(msg, "", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                    if (chkd)
                    {
                        csAsanMessageBox.Show("رکوردهای قرمز رنگ که ردیف آنها هم صفر است در برگه موجود نبودند ولی در فایل  حضور داشتند", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }

            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
        }
    }
}
