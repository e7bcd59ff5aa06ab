/*
 * Searches products in memory and hands the chosen one to an owner object. The first searchProduct
 * call loads every product into lstAllProduct once, and later calls only filter that cache by the
 * typed words and the option flags and bind the matches to lsbProduct under popProduct. Arrow keys
 * and selection only change SelectedProduct and txbProductName, while Return or a double click
 * goes through ChooseProduct, which calls frmPass's Opentab or SelectItem by reflection. The
 * search button empties the cache so the next search reads the database again.
 */
using AccountingDataContext;
using SharedDLL.fld_ControlClass;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SharedDLL.fld_Control.fld_SearchControl
{
    /// <summary>
    /// Interaction logic for ucSearchProduct.xaml
    /// Product search: the typed text filters the products by name, latin name or code and the
    /// matches drop down under the box. The chosen row is kept in SelectedProduct and passed to
    /// frmPass through its Opentab method (or SelectItem when it has no Opentab).
    /// </summary>
    public partial class ucSearchProduct : UserControl
    {
        /// <summary>
        /// Never left null: ShowSelected puts an empty csProduct here when nothing is selected.
        /// </summary>
        public csProduct SelectedProduct { get; set; } = new csProduct();
        public object frmPass { get; set; }
        public bool IsReport { get; set; }
        /// <summary>
        /// While false, the first selection makes txbProductName visible.
        /// </summary>
        public bool ShowTextbox = false;
        /// <summary>
        /// Turns on the summing of stock counts and sets lsbProduct.Tag to Visible, or to Collapsed
        /// when off.
        /// </summary>
        public bool isMojodiShow { get; set; }
        public bool isGaranty { get; set; }
        public List<int> VisibleProductIDs { get; set; } = new List<int>();
        /// <summary>
        /// VisibleProductIDs is applied only while this is set; if it is set and the list is null,
        /// every product is hidden.
        /// </summary>
        public bool OnlyVisibleProductID { get; set; }
        /// <summary>
        /// An empty list counts as not loaded, so searchProduct and SelectProduct read the database
        /// again whenever it is empty.
        /// </summary>
        public List<csProduct> lstAllProduct = new List<csProduct>();
        public List<csProduct> lstVisibleSortedProducs = new List<csProduct>();
        /// <summary>
        /// Lets isMojodiShow be set after the products are loaded: the next search then sums the
        /// counts without reloading the products.
        /// </summary>
        bool isStoreCountLoaded = false;

        public ucSearchProduct()
        {
            try
            {
                InitializeComponent();
                // Stops the designer from opening a database connection.
                if (DesignerProperties.GetIsInDesignMode(this)) return;
                // Loaded here, as ucSearchCustomer does: callers read lstAllProduct on instances
                // never shown.
                searchProduct();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// IsReport is set only after this() has already loaded and filtered the products.
        /// </summary>
        public ucSearchProduct(bool _IsReport) : this()
        {
            IsReport = _IsReport;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Runs the search again so options that callers set after construction take
                // effect.
                if (DesignerProperties.GetIsInDesignMode(this)) return;
                // Applies the options callers set after construction (stock counts, visible ids).
                searchProduct();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reads every product from the database into lstAllProduct. Stock counts are summed
        /// from StoreProducts only when isMojodiShow asks for them.
        /// </summary>
        void LoadProducts()
        {
            using (var cnn = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                // The projection runs in the database, and every product row is kept, including
                // those with Product_Recycle set.
                lstAllProduct = cnn.Products.Select(p => new csProduct
                {
                    Product_ID = p.Product_ID,
                    Product_Code = p.Product_Code,
                    Product_Name = p.Product_Name,
                    Product_LatinName = p.Product_LatinName,
                    Product_ShortName = p.Product_ShortName,
                    Product_Description = p.Product_Description,
                    Product_PrimerySerial = p.Product_PrimerySerial,
                    Product_Type = p.Product_Type,
                    Product_UnitFirst_ID = p.Product_UnitFirst_ID,
                    Product_UnitSecond = p.Product_UnitSecond,
                    Product_UnitThird = p.Product_UnitThird,
                    Product_RatioSecondTofirst = p.Product_RatioSecondTofirst,
                    Product_RatioThirdToSecond = p.Product_RatioThirdToSecond,
                    Product_GuaranteeDuration = p.Product_GuaranteeDuration,
                    Product_ParentCode = p.Product_ParentCode,
                    Product_GroupID = p.Product_GroupID,
                    Product_Recycle = p.Product_Recycle,
                }).ToList();
                // Reset before the optional count load, so a reload without isMojodiShow leaves
                // the counts marked as missing.
                isStoreCountLoaded = false;

                if (isMojodiShow)
                    LoadStoreCount(cnn);
            }
        }

        void LoadStoreCount(AccountingDataContextDataContext cnn)
        {
            // Sums the stock of each product over all stores, for example rows (5, 3) and (5, 2)
            // give 5 → 5. A null product id becomes key 0.
            var counts = cnn.StoreProducts
                .GroupBy(g => g.StoreProduct_ProductID)
                .Select(g => new { ProductID = g.Key, Count = g.Sum(s => s.StoreProduct_Count) })
                .ToDictionary(d => d.ProductID ?? 0, d => d.Count);
            foreach (csProduct item in lstAllProduct)
            {
                decimal? count;
                // A product with no store rows gets 0.
                item.StoreCount = counts.TryGetValue(item.Product_ID, out count) ? count : 0;
            }
            isStoreCountLoaded = true;
        }

        /// <summary>
        /// Filters the loaded products by the words in txtSearchAll (each word must appear in the
        /// name, latin name or code), by VisibleProductIDs when OnlyVisibleProductID is set and
        /// to products with a guarantee when isGaranty is set, and shows the matches.
        /// </summary>
        public void searchProduct()
        {
            try
            {
                // Loads on first use. If products are already cached, it only adds the counts when
                // they were asked for after loading.
                if (!lstAllProduct.Any())
                    LoadProducts();
                else if (isMojodiShow && !isStoreCountLoaded)
                    using (var cnn = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        LoadStoreCount(cnn);

                // The Where steps are deferred and run only at the ToList below.
                IEnumerable<csProduct> result = lstAllProduct;
                if (OnlyVisibleProductID)
                    result = result.Where(w => VisibleProductIDs != null && VisibleProductIDs.Contains(w.Product_ID));
                if (isGaranty)
                    result = result.Where(w => (w.Product_GuaranteeDuration ?? 0) > 0);

                // Arabic yeh and kaf are changed to their Persian forms, both here and in the
                // product name, so text typed on either keyboard matches.
                string[] words = (txtSearchAll.Text ?? "").Replace('ي', 'ی').Replace('ك', 'ک')
                    .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Each word adds one more Where, so every word must match, each in any of the
                // three fields. The latin name is compared case-insensitively, while name and code
                // use a case-sensitive Contains. For example, "ab 12" matches the name "Tab" with
                // code 1203.
                foreach (string word in words)
                {
                    string w1 = word;
                    result = result.Where(w => (w.Product_Name ?? "").Replace('ي', 'ی').Replace('ك', 'ک').Contains(w1)
                        || (w.Product_LatinName ?? "").IndexOf(w1, StringComparison.OrdinalIgnoreCase) >= 0
                        || (w.Product_Code?.ToString() ?? "").Contains(w1));
                }

                // Ordered by code with the default comparer, so products without a code come
                // first.
                lstVisibleSortedProducs = result.OrderBy(o => o.Product_Code).ToList();
                lsbProduct.Tag = isMojodiShow ? Visibility.Visible : Visibility.Collapsed;
                lsbProduct.ItemsSource = lstVisibleSortedProducs;
                // The popup opens only when words are typed, the box has focus and something
                // matches. Calls from the constructor and from Loaded therefore do not open it.
                popProduct.IsOpen = words.Any() && txtSearchAll.IsKeyboardFocusWithin && lstVisibleSortedProducs.Any();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Makes the product with this id the selected one. Returns null, and leaves the selection
        /// empty, when the id is not among the loaded products.
        /// </summary>
        public csProduct SelectProduct(int _ProductID)
        {
            try
            {
                if (!lstAllProduct.Any())
                    LoadProducts();
                // FirstOrDefault gives null for an unknown id, and ShowSelected then clears the
                // selection.
                csProduct selitem = lstAllProduct.Where(w => w.Product_ID == _ProductID).FirstOrDefault();
                ShowSelected(selitem);
                return selitem;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Selects the product with this id in the list as well, like SelectProduct. An id that is
        /// not loaded (0, for example) clears the selection and returns null.
        /// </summary>
        public csProduct TreeDevSelectProduct(int _ProductID)
        {
            csProduct selitem = SelectProduct(_ProductID);
            try
            {
                // The product may be outside the current filters, so the filter is run again
                // first. If it is still excluded, the list shows no selection.
                if (selitem != null && !lstVisibleSortedProducs.Contains(selitem))
                    searchProduct();
                lsbProduct.SelectedItem = selitem;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return selitem;
        }

        void ShowSelected(csProduct _item)
        {
            // Null becomes an empty csProduct, so readers of SelectedProduct need no null check.
            SelectedProduct = _item ?? new csProduct();
            if (_item == null)
            {
                txbProductName.Text = "";
                return;
            }
            if (ShowTextbox == false)
                txbProductName.Visibility = Visibility.Visible;
            txbProductName.Text = _item.Product_Name + " " + _item.Product_Code;
        }

        /// <summary>
        /// Closes the list and hands the chosen product to frmPass: Opentab(id, code) with the
        /// code as text or as a number, as the owner's Opentab takes it, else SelectItem().
        /// </summary>
        void ChooseProduct(csProduct _item)
        {
            // Return on an empty list passes null here, and nothing happens.
            if (_item == null) return;
            ShowSelected(_item);
            popProduct.IsOpen = false;
            if (frmPass == null) return;

            // GetMethod sees only public methods. An owner with several public Opentab overloads
            // makes it throw AmbiguousMatchException, which reaches the calling handler's catch.
            MethodInfo dynMethod = frmPass.GetType().GetMethod("Opentab");
            if (dynMethod != null && dynMethod.GetParameters().Length == 2)
            {
                // The code is sent in the type of the second parameter: Opentab(int, string) gets
                // "1203", and any other type gets Product_Code unchanged.
                object code = dynMethod.GetParameters()[1].ParameterType == typeof(string)
                    ? (object)_item.Product_Code?.ToString()
                    : _item.Product_Code;
                dynMethod.Invoke(frmPass, new object[] { _item.Product_ID, code });
                return;
            }
            // Used only when no two-parameter Opentab was found.
            dynMethod = frmPass.GetType().GetMethod("SelectItem");
            if (dynMethod != null && dynMethod.GetParameters().Length == 0)
                dynMethod.Invoke(frmPass, new object[] { });
        }

        private void txtSearchAll_TextChanged(object sender, TextChangedEventArgs e)
        {
            // TextChanged can fire before the control is loaded, and the Loaded handler runs the
            // search itself.
            if (!IsLoaded) return;
            searchProduct();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Emptying the cache forces a fresh read from the database, so products added
                // elsewhere show up.
                lstAllProduct.Clear();
                searchProduct();
                // The popup opens even with no text typed, because the button asks for the full
                // list.
                popProduct.IsOpen = lstVisibleSortedProducs.Any();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSearchAll_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down && lstVisibleSortedProducs.Any())
                {
                    popProduct.IsOpen = true;
                    // UpdateLayout creates the item containers first. Without it,
                    // ContainerFromIndex can return null and focus stays in the box.
                    lsbProduct.SelectedIndex = 0;
                    lsbProduct.UpdateLayout();
                    (lsbProduct.ItemContainerGenerator.ContainerFromIndex(0) as ListBoxItem)?.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Return)
                {
                    // Takes the highlighted row or, failing that, the first match.
                    ChooseProduct((lsbProduct.SelectedItem as csProduct) ?? lstVisibleSortedProducs.FirstOrDefault());
                }
                else if (e.Key == Key.Escape && popProduct.IsOpen)
                {
                    popProduct.IsOpen = false;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsbProduct_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Browsing only updates the display. frmPass hears of a product only through
                // ChooseProduct.
                if (lsbProduct.SelectedItem is csProduct item)
                    ShowSelected(item);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsbProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    ChooseProduct(lsbProduct.SelectedItem as csProduct);
                    txtSearchAll.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Escape)
                {
                    popProduct.IsOpen = false;
                    txtSearchAll.Focus();
                    e.Handled = true;
                }
                else if (!(e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.PageUp || e.Key == Key.PageDown))
                {
                    // Any key other than navigation sends focus back to the box so typing
                    // continues the search.
                    txtSearchAll.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsbProduct_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A double click on empty space may leave no selected item, and ChooseProduct then
                // ignores the null.
                ChooseProduct(lsbProduct.SelectedItem as csProduct);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
