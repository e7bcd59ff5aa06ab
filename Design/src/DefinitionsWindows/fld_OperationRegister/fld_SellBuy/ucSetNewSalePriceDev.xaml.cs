/*
 * Lets the user view and bulk-edit product prices across several sale price lists in a DevExpress
 * grid. The constructor fills the filter combos and adds one editable column per price list.
 * Search loads the products that match the filters into lstAllProduct and binds that list to the
 * grid. Calculate reruns Search, then writes a new value into one target column for every filtered
 * row, built from the purchase price, the last sale price or the cell's own value, by percent or
 * by fixed amount, up or down, then rounded. Each cell that is written or edited by hand flags its
 * product through MarkModifyRow, and SaveFeeSale sends the whole list to InsertPriceList; printing
 * and export read the grid's filtered rows.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Win32;
using Report;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Product;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Documents;
using System.Windows.Input;
using AsanControls;
using DataBase;
using DevExpress.Xpf.Editors.Settings;
using Microsoft.Windows.Controls;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucSetNewSalePriceDev.xaml
    /// </summary>
    public partial class ucSetNewSalePriceDev : System.Windows.Controls.UserControl
    {
        #region Variable

        /// <summary>
        /// Rows currently bound to grdProduct. Search replaces it, Calculate reassigns it from the
        /// grid's ItemsSource, and SaveFeeSale sends all of it, with the modify flags set by
        /// MarkModifyRow, to InsertPriceList.
        /// </summary>
        List<csProduct> lstAllProduct = new List<csProduct>();
        /// <summary>
        /// Translator used for the user-facing texts; each call passes a key plus the Persian text
        /// shown as fallback.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Supplies the price list types through GetFeeSale, which drive both the dynamic grid
        /// columns and the ten title slots in TitleFeeSale.
        /// </summary>
        GetProductProfit LoadOperation = new GetProductProfit();
        /// <summary>
        /// Holds up to ten price list titles filled in dataGridListProduct; Printing copies them
        /// into the report's search header and also passes the object itself to the print routine.
        /// </summary>
        csTitlePriceList TitleFeeSale = new csTitlePriceList();
        /// <summary>
        /// Row count of the last Search result; it is only assigned in Search.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Total grid column count after the dynamic price columns are added. Search treats columns
        /// from index 8 up to this value as the price columns it shows or hides, so it must be set
        /// before the first Search.
        /// </summary>
        int columncount = 0;
        /// <summary>
        /// Passed unchanged as the first argument to GetPrintFile when the print drop-down is
        /// built.
        /// </summary>
        int atf = 125;
        #endregion
        #region Constructor
        public ucSetNewSalePriceDev()
        {
            // The XAML controls must exist before the loaders below fill their ItemsSource and add
            // columns.
            InitializeComponent();
            LoadcmbGroup();
            LoadcmbFeeSale();
            LoadCmbSaleTitle();
            // Runs last, so columncount also counts the columns added here; Search depends on that
            // value.
            dataGridListProduct();
        }

        private void LoadcmbGroup()
        {
            try
            {
                var GroupLoader = new LoadComboBoxes();
                var lstTopAccounts = GroupLoader.LoadProductGroup();
                // The placeholder at index 0 has Tag -1; Search treats SelectedIndex 0 as "no
                // group filter" and then sends "0" instead of a tag.
                lstTopAccounts.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید") , Tag = -1 });
                cmbGroupProduct.SelectedIndex = 0;
                cmbGroupProduct.ItemsSource = null;
                cmbGroupProduct.ItemsSource = lstTopAccounts;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void LoadcmbFeeSale()
        {
            try
            {
                var GroupLoader = new LoadComboBoxes();
                var lstTopAccounts = GroupLoader.LoadFeeSale();
                lstTopAccounts.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                // Index 0 means no price list filter, and index 1 is the default price with Tag 0.
                // The real price lists follow from index 2, in the order LoadFeeSale returns them.
                // Search depends on that order, because it maps SelectedIndex to grid column 8 +
                // (SelectedIndex − 1).
                lstTopAccounts.Insert(1, new ComboBoxItem { Content = Lang.ChangLanguage("General.DefaultPrice", "قیمت پیش فرض"), Tag = 0 });
                cmbListPriceProduct.SelectedIndex = 0;
                cmbListPriceProduct.ItemsSource = null;
                cmbListPriceProduct.ItemsSource = lstTopAccounts;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void LoadCmbSaleTitle()
        {
            try
            {
                // Only active price list titles are offered as calculation targets.
                var tpleList = new RepositoryService().GetTitlePriceList().Where(a => a.TitlePriceList_IsActiv == true).ToList();

                var lstTitle = new List<ComboBoxItem>();
                // The Content of each item is matched against the grid's column header captions in
                // Calculate, so this default entry only works if a column carries exactly this
                // caption.
                lstTitle.Insert(0, new ComboBoxItem { Content = "قیمت فروش پیش فرض", Tag = 0 });
                int i = 0;
                foreach (var item in tpleList)
                {
                    // Each title is inserted at position i, which pushes the default entry toward
                    // the end. The OrderBy on Tag below then sets the final order anyway.
                    lstTitle.Insert(i, new ComboBoxItem { Content = item.TitlePriceList_Title, Tag = item.ID });
                    i++;
                }
                cmbSaleTitle.ItemsSource = null;
                // The sorted sequence is bound directly, without being copied into a list.
                cmbSaleTitle.ItemsSource = lstTitle.OrderBy(a => a.Tag);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// جستجو مقدار با توجه به معیار ها
        /// </summary>
        private void Search()
        {
            try
            {
                string feeSalePrime;
                // Index 0 is the placeholder, so only a real choice builds a filter. For example,
                // the default price item (Tag 0) gives "[0]", and a price list with Tag 4 gives
                // "[4]". With no choice, an empty string is passed and no price list filter is
                // applied.
                if (cmbListPriceProduct.SelectedIndex > 0)
                {
                    feeSalePrime = "[" + (cmbListPriceProduct.SelectedItem as ComboBoxItem).Tag.ToString() + "]";

                }
                else
                {
                    feeSalePrime = "";
                }

                // The product code is sent only when cmbParentProduct is past index 0 and a
                // product is picked in ucProduct; otherwise "0" is sent. The group tag or "0" and
                // the show-zero checkbox follow, and an unset checkbox counts as false.
                lstAllProduct = new ClassFillMyForm().GetListPrice((ucProduct.SelectedProduct?.Product_ID != 0 && cmbParentProduct?.SelectedIndex > 0) ? ucProduct.SelectedProduct?.Product_Code.ToString() : "0", cmbGroupProduct.SelectedIndex > 0 ? (cmbGroupProduct.SelectedItem as ComboBoxItem).Tag.ToString() : "0" , feeSalePrime , chBoxDonotShow.IsChecked ?? false);
                if (cmbListPriceProduct.SelectedIndex > 0)
                {
                    // With a price list chosen, every price column from index 8 on is hidden and
                    // only the matching one is shown. For example, SelectedIndex 1 (default price)
                    // shows column 8, and SelectedIndex 3 shows column 10.
                    for (int i = 8; i < columncount; i++)
                    {
                        grdProduct.Columns[i].Visible=false ;
                    }

                    // This has no bounds check: it assumes the combo's price list order lines up
                    // with the dynamic columns added in dataGridListProduct.
                    int FeeSalenum = cmbListPriceProduct.SelectedIndex - 1;
                    grdProduct.Columns[FeeSalenum+8].Visible = true;
                }
                else
                {
                    for (int i = 8; i < columncount; i++)
                    {
                        grdProduct.Columns[i].Visible = true;
                    }
                }
                // The grid is cleared and its selection dropped before the new list is bound, so
                // the old row selection does not carry over to the new data.
                grdProduct.ItemsSource = null;
                grdProduct.SelectedItem = null;
                grdProduct.ItemsSource = lstAllProduct;
                // The count covers all loaded rows, not only the rows left after grid filtering.
                count = lstAllProduct.Count;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// لود ستون-های داینامیک در جدول
        /// </summary>
        private void dataGridListProduct()
        {
            try
            {
                int i = 1;
                // One editable column is added per price list type, in the order GetFeeSale
                // returns them, after the columns defined in XAML.
                var priceListType = LoadOperation.GetFeeSale();
                foreach (var item in priceListType)
                {
                    // The list ID becomes both the column Tag and the bound field suffix.
                    // MarkModifyRow relies on that Tag to flag the right price.
                    var newColumn = GetFeeColumn(item.ID.ToString(), item.TitlePriceList_Title);
                    newColumn.AllowEditing = DevExpress.Utils.DefaultBoolean.True;
                    grdProduct.Columns.Add(newColumn);
                    i++;
                }
                // Exactly ten title slots exist: missing lists leave an empty string, and lists
                // past the tenth still get a column but no print title.
                TitleFeeSale.TitleFeeSale1 = priceListType.Count > 0 ? priceListType[0].TitlePriceList_Title : "";
                TitleFeeSale.TitleFeeSale2 = priceListType.Count > 1 ? priceListType[1].TitlePriceList_Title : "";
                TitleFeeSale.TitleFeeSale3 = priceListType.Count > 2 ? priceListType[2].TitlePriceList_Title : "";
                TitleFeeSale.TitleFeeSale4 = priceListType.Count > 3 ? priceListType[3].TitlePriceList_Title : "";
                TitleFeeSale.TitleFeeSale5 = priceListType.Count > 4 ? priceListType[4].TitlePriceList_Title : "";
                TitleFeeSale.TitleFeeSale6 = priceListType.Count > 5 ? priceListType[5].TitlePriceList_Title : "";
                TitleFeeSale.TitleFeeSale7 = priceListType.Count > 6 ? priceListType[6].TitlePriceList_Title : "";
                TitleFeeSale.TitleFeeSale8 = priceListType.Count > 7 ? priceListType[7].TitlePriceList_Title : "";
                TitleFeeSale.TitleFeeSale9 = priceListType.Count > 8 ? priceListType[8].TitlePriceList_Title : "";
                TitleFeeSale.TitleFeeSale10 = priceListType.Count > 9 ? priceListType[9].TitlePriceList_Title : "";
                // This is captured after the dynamic columns are added; Search uses it as the
                // upper bound for hiding and showing columns.
                columncount = grdProduct.Columns.Count;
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
        /// ساختن ستون های داینامیک
        /// </summary>
        /// <param name="columnNumber">نام فیلد در بانک اطلاعاتی </param>
        /// <param name="header">نمایش اسم ستون</param>
        /// <returns></returns>
        private GridColumn GetFeeColumn(string columnNumber, string header)
        {
            GridColumn feeColumn = new GridColumn();
            // MarkModifyRow reads this Tag to know which price slot changed.
            feeColumn.Tag = columnNumber;
            feeColumn.Header = header;
            feeColumn.Width = 100;
            // The column binds to a csProduct property named after the list ID, for example ID 3
            // binds to "FeeSale3".
            feeColumn.FieldName = "FeeSale" + columnNumber;
            TextEditSettings sr = new TextEditSettings();
            // The numeric mask limits edits to numbers with group separators, and the display
            // format shows for example 1234567 as "1,234,567".
            sr.MaskType = DevExpress.Xpf.Editors.MaskType.Numeric;
            sr.Mask = "###,###,###,###";
            sr.DisplayFormat = "#,#";
            feeColumn.EditSettings = sr;
            return feeColumn;
        }
        /// <summary>
        /// رویداد کلیک دکمه ذخیره برای ذخیره تغییر قیمت های محصولات
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveFeeSale();
        }
        /// <summary>
        /// تابع ذخیره قیمت کالا ها در جدول قیمت
        /// </summary>
        private void SaveFeeSale()
        {
            try
            {
                var insertProducttprice = new InsertEditDeleteProductPrice();
                // The whole loaded list is sent, not only changed rows. Which rows and prices
                // count as changed is carried by the modify and IDFeeSaleN values that
                // MarkModifyRow set.
                bool result = insertProducttprice.InsertPriceList(lstAllProduct);
                // A false result shows no message here.
                if (result)
                {

                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("Header.Information", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception exx)
            {
                ClassExceptions.exeption(exx, "");
            }
        }
        /// <summary>
        /// رویداد کلیک دکمه محاسبه 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalc_Click(object sender, RoutedEventArgs e)
        {
            // The visible title text, not its Tag, is passed on, because Calculate finds the
            // target column by header caption. If nothing is selected this is null.
            var SalePrice = (cmbSaleTitle.SelectedItem as ComboBoxItem)?.Content.ToString();
            Calculate(SalePrice);
        }
        /// <summary>
        /// تابع محاسبه قیمت بر اساس ضریب
        /// </summary>
        /// <param name="FeeTtile">شماره قیمت</param>
        private void Calculate(string FeeTtile)
        {
            int dus = 100;
            decimal Percent;// درصد وارد شده توسط کاربران 
            decimal rat;
            try
            {
                // Unparsable input leaves Percent at 0, which later skips the calculation without
                // a message.
                decimal.TryParse(txtPercent.Text, out Percent);

                // Only a percent decrease (cmbUpDown index 1 with cmbPercent index 0) is capped at
                // 100. A fixed-amount decrease may exceed the price, and the result is clamped to
                // 0 further down.
                if (cmbUpDown.SelectedIndex == 1 && Percent > 100 && cmbPercent.SelectedIndex == 0)
                {

                    csAsanMessageBox.Show("حداکثر ضریب کاهش قیمت 100 درصد می باشد", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // ItemsSource is null only until the first Search binds data.
                if (grdProduct.ItemsSource == null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataCannotbeEmpty", "جدول داده نمی تواند خالی باشد"), Lang.ChangLanguage("Header.Information", "پیام"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // After the user confirms, Search reloads the rows from the database, so any
                // unsaved hand edits in the grid are lost before the new values are written.
                if (csAsanMessageBox.Show("مبلغ های قبلی  پاک می شوند آیا ادامه می دهید؟", "", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.No)
                {
                    return;
                }
                Search();
                // Nothing is written unless Percent is non-zero and all three option combos have a
                // selection.
                if (Percent != 0 && cmbPercent.SelectedIndex >= 0 && cmbTitle.SelectedIndex >= 0 && cmbSaleTitle.SelectedIndex >= 0)
                {
                    int i = 0;
                    // The target column is the one whose header caption equals the chosen sale
                    // title. It is null if no caption matches.
                    var listColumn = grdProduct.Columns.Where(p => p.ActualColumnChooserHeaderCaption.ToString() == FeeTtile).FirstOrDefault();
                    // In the purchase price branch, the new price is computed from
                    // Product_LastFeeBuy.
                    if (cmbTitle.SelectedIndex == 0)//قیمت خرید
                    {
                        if (cmbPercent.SelectedIndex == 0)//درصد
                        {
                            // The loop counter i is used as the grid row handle, so the order of
                            // this filtered list must match the grid's row handles for values to
                            // land on the right rows.
                            List<csProduct> lstProducts = GridManager<csProduct>.GetFilteredData(grdProduct);
                            foreach (csProduct item in lstProducts)
                            {
                                decimal ratio;
                                if (cmbUpDown.SelectedIndex == 0)
                                {
                                    // Percent increase example: a last purchase price of 200,000
                                    // and 15 gives 200,000 × 15 / 100 = 30,000, so 230,000 before
                                    // rounding. A null purchase price makes the whole result null,
                                    // which becomes 0.
                                    var SpRatio = item.Product_LastFeeBuy * Percent;
                                    var mrRatio = SpRatio / dus;
                                    var cmaRatio = mrRatio + (item.Product_LastFeeBuy);
                                    ratio = CreateRoundedNumber(cmaRatio ?? 0);
                                }
                                else
                                {
                                    // Percent decrease: 200,000 with 15 gives 200,000 − 30,000 =
                                    // 170,000 before rounding.
                                    var SpRatio = item.Product_LastFeeBuy;
                                    var mrRatio = item.Product_LastFeeBuy * Percent / dus;
                                    var cmaRatio = SpRatio - mrRatio;
                                    ratio = CreateRoundedNumber(cmaRatio ?? 0);
                                    // Any negative result is stored as 0.
                                    if (ratio < 0)
                                        ratio = 0;
                                }
                                grdProduct.SetCellValue(i, listColumn, ratio);
                                MarkModifyRow(item, listColumn);
                                i = i + 1;

                            }

                        }
                        else
                        //مبلغ 
                        {
                            List<csProduct> lstProducts = GridManager<csProduct>.GetFilteredData(grdProduct);
                            foreach (csProduct item in lstProducts)
                            {
                                decimal ratio;
                                if (cmbUpDown.SelectedIndex == 0)
                                {
                                    // Fixed amount: Percent is used as an absolute value here, for
                                    // example 180,000 + 25,000 = 205,000.
                                    var CalRatio = item.Product_LastFeeBuy + Percent;
                                    ratio = CreateRoundedNumber(CalRatio ?? 0);
                                }
                                else
                                {
                                    var CalRatio = item.Product_LastFeeBuy - Percent;
                                    ratio = CreateRoundedNumber(CalRatio ?? 0);
                                    if (ratio < 0)
                                        ratio = 0;
                                }

                                // With chCellNotZero checked, products whose purchase price is 0
                                // get 0 instead of the bare amount. Otherwise the computed value
                                // is written even for a zero cost.
                                if (chCellNotZero.IsChecked == true && item.Product_LastFeeBuy != 0)
                                {
                                    grdProduct.SetCellValue(i, listColumn, ratio);

                                }
                                else if (chCellNotZero.IsChecked == true && item.Product_LastFeeBuy == 0)
                                {
                                    grdProduct.SetCellValue(i, listColumn, 0);

                                }
                                else
                                {
                                    grdProduct.SetCellValue(i, listColumn, ratio);

                                }
                                i = i + 1;
                                MarkModifyRow(item,listColumn );
                            }

                        }
                    }
                    else
                    if (cmbTitle.SelectedIndex == 1)// تعیین قیمت فروش
                    {
                        if (cmbPercent.SelectedIndex == 0)//درصد
                        {
                            List<csProduct> lstProducts = GridManager<csProduct>.GetFilteredData(grdProduct);
                            foreach (csProduct item in lstProducts)
                            {
                                decimal ratio;
                                if (cmbUpDown.SelectedIndex == 0)
                                {
                                    // In the sale price branch, the same percent arithmetic as
                                    // above is applied to Product_LastFeeSale. For example,
                                    // 300,000 raised by 10 gives 330,000.
                                    var SpRatio = item.Product_LastFeeSale * Percent;
                                    var mrRatio = SpRatio / dus;
                                    var cmaRatio = mrRatio + (item.Product_LastFeeSale);
                                    ratio = CreateRoundedNumber(cmaRatio ?? 0);
                                }
                                else
                                {
                                    // A null last sale price counts as 0 for the base, but a null
                                    // product of price and percent still makes RatioC null, which
                                    // becomes 0.
                                    var SpRatio = item.Product_LastFeeSale ?? 0;
                                    var mrRatio = item.Product_LastFeeSale * Percent;
                                    var cmaRatio = mrRatio / dus;
                                    var RatioC = SpRatio - cmaRatio;
                                    ratio = CreateRoundedNumber(RatioC ?? 0);
                                    if (ratio < 0)
                                        ratio = 0;
                                }
                                grdProduct.SetCellValue(i, listColumn, ratio);
                                i = i + 1;
                                MarkModifyRow(item, listColumn);

                            }

                        }
                        else
                        //مبلغ 
                        {
                            List<csProduct> lstProducts = GridManager<csProduct>.GetFilteredData(grdProduct);
                            foreach (csProduct item in lstProducts)
                            {
                                decimal ratio;
                                if (cmbUpDown.SelectedIndex == 0)
                                {
                                    var SpRatio = item.Product_LastFeeSale + Percent;
                                    ratio = CreateRoundedNumber(SpRatio ?? 0);
                                }
                                else
                                {
                                    var SpRatio = item.Product_LastFeeSale - Percent;
                                    ratio = CreateRoundedNumber(SpRatio ?? 0);
                                    if (ratio < 0)
                                        ratio = 0;
                                }
                                // The zero check here tests Product_PrimeryFiSale, not the
                                // Product_LastFeeSale used in the arithmetic. If
                                // chCellNotZero.IsChecked is null, none of the three branches runs
                                // and the cell keeps its reloaded value.
                                if (chCellNotZero.IsChecked == true && item.Product_PrimeryFiSale != 0)
                                {
                                    grdProduct.SetCellValue(i, listColumn, ratio);

                                }
                                else if (chCellNotZero.IsChecked == true && item.Product_PrimeryFiSale == 0)
                                {
                                    grdProduct.SetCellValue(i, listColumn, 0);

                                }
                                else if (chCellNotZero.IsChecked == false)
                                {
                                    grdProduct.SetCellValue(i, listColumn, ratio);

                                }
                                i = i + 1;
                                MarkModifyRow(item, listColumn);

                            }

                        }
                    }
                    else
                    if (cmbTitle.SelectedIndex == 2)// قیمت سفارشی
                    {
                        if (cmbPercent.SelectedIndex == 0)//درصد
                        {
                            List<csProduct> lstProducts = GridManager<csProduct>.GetFilteredData(grdProduct);
                            foreach (csProduct item in lstProducts)
                            {

                                // The custom branch starts from the target cell's own value, just
                                // reloaded by Search. A null or unparsable cell counts as 0.
                                object x = grdProduct.GetCellValue(i, listColumn) ?? 0;
                                decimal.TryParse(x.ToString(), out rat);
                                decimal increase;

                                if (cmbUpDown.SelectedIndex == 0)
                                {
                                    // For example, a cell of 150,000 raised by 10% becomes 15,000
                                    // + 150,000 = 165,000 before rounding. In percent mode an
                                    // empty cell stays 0.
                                    increase = CreateRoundedNumber((rat * Percent / 100) + rat);
                                }
                                else
                                {
                                    increase = CreateRoundedNumber(rat - rat * Percent / 100);
                                    if (increase < 0)
                                        increase = 0;
                                }
                                grdProduct.SetCellValue(i, listColumn, increase);
                                i = i + 1;
                                MarkModifyRow(item, listColumn);

                            }
                        }
                        else
                        //مبلغ 
                        {
                            List<csProduct> lstProducts = GridManager<csProduct>.GetFilteredData(grdProduct);
                            foreach (csProduct item in lstProducts)
                            {

                                // Fixed amount on the cell value: 150,000 + 20,000 = 170,000
                                // before rounding, or 130,000 when lowering.
                                object cost = grdProduct.GetCellValue(i, listColumn) ?? 0;
                                decimal.TryParse(cost.ToString(), out rat);
                                decimal increase;
                                if (cmbUpDown.SelectedIndex == 0)
                                {
                                    increase = CreateRoundedNumber(rat + Percent);
                                }
                                else
                                {
                                    increase = CreateRoundedNumber(rat - Percent);
                                    if (increase < 0)
                                        increase = 0;
                                }
                                // With chCellNotZero checked, cells that were 0 stay 0, so only
                                // prices that already exist get shifted.
                                if (chCellNotZero.IsChecked == true)
                                {
                                    if (rat != 0)
                                    {
                                        grdProduct.SetCellValue(i, listColumn, increase);

                                    }
                                    else if (rat == 0)
                                    {
                                        grdProduct.SetCellValue(i, listColumn, 0);
                                    }
                                }
                                else if (chCellNotZero.IsChecked == false)
                                {
                                    var get = grdProduct.GetCellValue(i, listColumn);
                                    grdProduct.SetCellValue(i, listColumn, increase);
                                }
                                i = i + 1;

                                MarkModifyRow(item, listColumn);

                            }

                        }
                    }
                    // The written cell values are pushed back into the bound list. lstAllProduct
                    // is then reassigned from ItemsSource; it becomes null if the source is not a
                    // List<csProduct>.
                    grdProduct.RefreshData();
                    lstAllProduct = grdProduct.ItemsSource as List<csProduct>;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// گرد کردن سطح قیمت
        /// </summary>
        /// <param name="calculatedValue">قیمت محاسبه شده</param>
        /// <returns></returns>
        private decimal CreateRoundedNumber(decimal calculatedValue)
        {
            decimal roundedValue = 0;
            try
            {
                // The round step comes from cmbRound. Taking 1,234,567 as an example: index 0
                // keeps it, index 1 truncates to 1,234,000, index 2 to 1,230,000 and index 3 to
                // 1,200,000. Truncation goes toward zero, never up.
                switch (cmbRound.SelectedIndex)
                {
                    case 0:
                        roundedValue = calculatedValue;
                        break;
                    case 1:
                        // Any index not listed, such as -1 when nothing is selected, falls to
                        // default and returns 0.
                        roundedValue = decimal.Truncate(calculatedValue / 1000) * 1000;
                        break;
                    case 2:
                        roundedValue = decimal.Truncate(calculatedValue / 10000) * 10000;

                        break;
                    case 3:
                        roundedValue = decimal.Truncate(calculatedValue / 100000) * 100000;

                        break;
                    default:
                        break;
                }

                return roundedValue;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // After logging, -1 is returned to the caller as the value.
                return -1;
            }

        }
        /// <summary>
        /// رویداد کلیک دکمه جستجو
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The drop-down is emptied first so each Loaded event rebuilds the report buttons
                // instead of adding duplicates.
                stpPrint.Children.Clear();
                // Each returned entry carries a ready-made button whose Tag is read by Printing as
                // the report file path.
                var win2 = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in win2)
                {

                    stpPrint.Children.Add(item.pButton);
                }
                // Every child is cast to Button, so the panel must hold only the buttons added
                // above.
                foreach (var item in stpPrint.Children)
                {
                    (item as System.Windows.Controls.Button).Click += Printing;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// رویداد کلیک دکمه برای نمایش فرم چاپ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A click on the main part of the split button prints with the first report in the
                // drop-down. Nothing happens if there are none.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var printButton = (splbtnPrint.DropDownContent as StackPanel).Children[0] as System.Windows.Controls.Button;
                    Printing(printButton, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// تابع چاپ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Printing(object sender, RoutedEventArgs e)
        {
            try
            {
                // The sender's Tag holds the report file path that was set when the buttons were
                // built.
                string reportFilePath = (sender as System.Windows.Controls.Button).Tag.ToString();
                string reportHeader = "";
                // The control's ToolTip text, if any, becomes the report header.
                if (ToolTip != null) reportHeader = this.ToolTip?.ToString();

                csSearchHeader searchHeader = new csSearchHeader();
                // Each filter the user did not set goes to the report as null, so only the
                // criteria actually applied are printed.
                searchHeader.ProductParenet = (cmbParentProduct.SelectedIndex > 0) ? ucProduct.SelectedProduct?.Product_Name.ToString() : null;
                searchHeader.ProductGroup = (cmbGroupProduct.SelectedIndex > 0) ? (cmbGroupProduct.SelectedItem as ComboBoxItem)?.Content.ToString() : null;
                searchHeader.FeeSale_Buy = (cmbListPriceProduct.SelectedIndex > 0) ? (cmbListPriceProduct.SelectedItem as ComboBoxItem)?.Content.ToString() : null;
                searchHeader.Title1 = TitleFeeSale.TitleFeeSale1;
                searchHeader.Title2 = TitleFeeSale.TitleFeeSale2;
                searchHeader.Title3 = TitleFeeSale.TitleFeeSale3;
                searchHeader.Title4 = TitleFeeSale.TitleFeeSale4;
                searchHeader.Title5 = TitleFeeSale.TitleFeeSale5;
                searchHeader.Title6 = TitleFeeSale.TitleFeeSale6;
                searchHeader.Title7 = TitleFeeSale.TitleFeeSale7;
                searchHeader.Title8 = TitleFeeSale.TitleFeeSale8;
                searchHeader.Title9 = TitleFeeSale.TitleFeeSale9;
                searchHeader.Title10 = TitleFeeSale.TitleFeeSale10;
                // The print uses the grid's filtered and sorted rows, so the report matches what
                // is on screen rather than the whole lstAllProduct.
                var lstAccH = GridManager<csProduct>.GetFilteredSortData(grdProduct);
                new csPrintPrepare().SetPriceListPrint(reportFilePath, SharedClassStatic.USID, null, null, reportHeader, lstAccH, TitleFeeSale,searchHeader);
                // The same 871 is also passed to PrintDev and ExcelExport below.
                new ClassSettings().SaveLog(871, 0, null, null, null,null,null);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The table print is delegated, with the grid, its view and 871, to the shared
                // operation.
                new csGeneralSettingControlOperation().PrintDev(grdProduct,viewdev, 871);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Exports the grid to Excel with a fixed Persian sheet title and 871.
                new csGeneralSettingControlOperation().ExcelExport(grdProduct, "تعیین قیمت فروش",871);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtPercent_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Left and Enter move focus forward, and Right moves it back. The key is marked
            // handled so the text box does not also process it.
            if (e.Key == Key.Left || e.Key == Key.Return)
            {
                GoNext();
                e.Handled = true;
            }
            // Right moves focus backward.
            if (e.Key == Key.Right)
            {
                GoPrevious();
                e.Handled = true;
            }
        }
        #region For NextPreviousTextBox (Behavior)
        private void GoNext()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                // Focus moves from whichever element holds keyboard focus; nothing happens if that
                // is not a UIElement.
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }        
        }
        private void GoPrevious()
        {
            try
            {
                // Same traversal as GoNext, toward the previous element.
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }       
        }
        #endregion

        private void cmbParentProduct_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Any result other than index 0, including -1 after the selection is cleared on
                // opening, is forced to index 1. Search reads index > 0 as "filter by the product
                // picked in ucProduct".
                if (cmbParentProduct.SelectedIndex == 0)
                {
                    cmbParentProduct.SelectedIndex = 0;
                }
                else
                {
                    cmbParentProduct.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        private void cmbParentProduct_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // Opening clears the selection and moves focus to ucProduct's search box, so the
                // product is picked there rather than from this combo's own list.
                cmbParentProduct.SelectedItem = null;
                ucProduct.txtSearchAll.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }
        /// <summary>
        /// متدی برای مارک کردن ستون های تغییر یافته برای ثبت در بانک اطلاعاتی
        /// </summary>
        /// <param name="myproduct">کالای مورد نظر</param>
        /// <param name="column">ستونی که قیمت های آن تغیر کرده است</param>
        private void MarkModifyRow(csProduct myproduct, GridColumn column)
        {
            try
            {
                if (myproduct != null)
                {
                    // The default sale price column is recognised by this Tag string, which is
                    // separate from the chain of numeric checks below. It sets IDFeeSalePrimary to
                    // 10.
                    if (column.Tag.ToString() == "General.DefaultFeeSale")
                    {
                        myproduct.IDFeeSalePrimary = 10;
                        myproduct.modify = true;
                    }
                    // Only the tags "1" to "10" are matched, and each sets IDFeeSaleN = N and
                    // flags the row. A price list ID outside that range leaves the row's modify
                    // flag unchanged, so SaveFeeSale would not see that edit as changed.
                    if (column.Tag.ToString() == "1")
                    {
                        myproduct.IDFeeSale1 = 1;
                        myproduct.modify = true;
                    }
                    else
                        if (column.Tag.ToString() == "2")
                    {
                        myproduct.IDFeeSale2 = 2;
                        myproduct.modify = true;
                    }
                    else
                            if (column.Tag.ToString() == "3")
                    {
                        myproduct.IDFeeSale3 = 3;
                        myproduct.modify = true;
                    }
                    else
                                if (column.Tag.ToString() == "4")
                    {
                        myproduct.IDFeeSale4 = 4;
                        myproduct.modify = true;
                    }
                    else
                                    if (column.Tag.ToString() == "5")
                    {
                        myproduct.IDFeeSale5 = 5;
                        myproduct.modify = true;
                    }
                    else
                                        if (column.Tag.ToString() == "6")
                    {
                        myproduct.IDFeeSale6 = 6;
                        myproduct.modify = true;
                    }
                    else
                                            if (column.Tag.ToString() == "7")
                    {
                        myproduct.IDFeeSale7 = 7;
                        myproduct.modify = true;
                    }
                    else
                                                if (column.Tag.ToString() == "8")
                    {
                        myproduct.IDFeeSale8 = 8;
                        myproduct.modify = true;
                    }
                    else
                                                    if (column.Tag.ToString() == "9")
                    {
                        myproduct.IDFeeSale9 = 9;
                        myproduct.modify = true;
                    }
                    else
                                                        if (column.Tag.ToString() == "10")
                    {
                        myproduct.IDFeeSale10 = 10;
                        myproduct.modify = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }

        }

        private void grdProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves to the next cell, or with chFillingData checked to the same column
                // on the next row, so one price column can be typed down row by row.
                if (e.Key == Key.Return && chFillingData.IsChecked == false)
                {
                    viewdev.MoveNextCell();
                }
                else
                if (e.Key == Key.Return && chFillingData.IsChecked == true)
                {
                    viewdev.MoveNextRow();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }

        }

        private void viewdev_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Hand edits flag the selected product using the column that holds focus. The flag is
            // skipped when no row is selected or the new value is null.
            if (grdProduct.SelectedItem != null && grdProduct.CurrentCellValue != null)
                MarkModifyRow(grdProduct.SelectedItem as csProduct, (((grdProduct.View as TableView).DataControl.CurrentColumn as GridColumn)));
        }
        /// <summary>
        /// برای نمایش عنوان بر روی دکمه
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTitle_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // Copies the chosen calculation basis text into txttitleCheckbox. A null selection
                // throws, and the exception is logged.
                txttitleCheckbox.Text = (cmbTitle.SelectedItem as ComboBoxItem).Content.ToString();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception,"");
            }

        }

        private void UserControl_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // F2 runs Search from anywhere inside the control, and the key is marked handled.
            if (e.Key == Key.F2)
            {
                Search();
                e.Handled = true ;
            }
        }
    }
}
