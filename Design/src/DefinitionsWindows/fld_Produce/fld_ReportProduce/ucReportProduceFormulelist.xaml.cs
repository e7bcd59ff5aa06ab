/*
 * Lists produce formula headers in a grid, filters them by title, and on the Open button turns the
 * rows whose Count is above zero into a stock report shown in a new closable tab. The constructor
 * fills the store and store-group combo boxes and loads the header list into the shared
 * listProduce field. The grid, the title filter and the report calculation all read that one
 * field. The report either fetches consumption per formula or makes one store-group call. It then
 * groups the results by product code and weighs the net need against the remaining stock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections.Concurrent;
using ReportPayroll;
using SettingPayroll;
using Microsoft.Win32;
using SharedDLL.fld_ControlClass.fld_Produce;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Report.SQLReport.Classess;
using Report.SQLReport;
using AccountingDataContext;

namespace Design.DefinitionsWindows.fld_Produce.fld_ReportProduce
{
    /// <summary>
    /// Interaction logic for ucReportProduceFormulelist.xaml
    /// </summary>
    public partial class ucReportProduceFormulelist : UserControl
    {
        /// <summary>
        /// Shared helpers: Lang translates captions by key with a fallback text, and OperationLoad
        /// fetches produce headers and multi-produce details.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation OperationLoad = new SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation();
        /// <summary>
        /// Filled by fillList; the title filter and UpdateProduceFormualCount both read it rather
        /// than the grid's current ItemsSource.
        /// </summary>
        List<csProduceList> listProduce = new List<csProduceList>();

        /// <summary>
        /// When true, the level-count column is shown and the report expands each selected header
        /// into its multi-produce detail headers.
        /// </summary>
        bool IsMultiPruduce = false;
        /// <summary>
        /// InitializeComponent must run before LoadStorage and fillList, because both touch named
        /// controls from the XAML.
        /// </summary>
        public ucReportProduceFormulelist(bool  _IsMultiPruduce)
        {
            IsMultiPruduce = _IsMultiPruduce;
            InitializeComponent();
            LoadStorage();
            fillList();
        }
        
        void LoadStorage()
        {
            try
            {
                var _FilltbStorage = new SharedDLL.LoadComboBoxes().LoadStorageCombo();
                // The placeholder goes in at index 0 with Tag 0, and UpdateProduceFormualCount
                // treats SelectedIndex 0 as no store filter (null), so it must stay first.
                _FilltbStorage.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                // Clearing ItemsSource before assigning the new list makes the combo box rebind
                // even if it had items before.
                cmbStore.ItemsSource = null;
                cmbStore.ItemsSource = _FilltbStorage;

                var _FilltbStorageGroup = new SharedDLL.LoadComboBoxes().LoadStorageGroupCombo();
                _FilltbStorageGroup.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbStoreGroup.ItemsSource = null;
                cmbStoreGroup.ItemsSource = _FilltbStorageGroup;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                txtTitleSearch.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void fillList()
        {
            try
            {
                // The column is only ever made visible here, so in single mode it keeps the
                // visibility set in the XAML.
                if(IsMultiPruduce == true)
                {
                    colLevelCount.Visibility = Visibility.Visible;
                }
                // The current search box text is passed to the loader together with the
                // multi-produce flag.
                listProduce = OperationLoad.GetListHeaderProducDoc(SharedDLL.SharedClassStatic.USID, null,1 , txtTitleSearch.Text,IsMultiPruduce);
                dtgAdvancedProduceReg.ItemsSource = null;
                dtgAdvancedProduceReg.ItemsSource = listProduce;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void dtgAdvancedProduceReg_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (dtgAdvancedProduceReg.SelectedIndex != -1)
                {

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds the per-product report from every loaded row with Count above zero and opens it
        /// in a new tab of tbMain. If no row qualifies, nothing is shown.
        /// </summary>
        void UpdateProduceFormualCount()
        {
            List<csConsumeProduceProduct> _ListConsumeProduceProduct = new List<csConsumeProduceProduct>();
            try
            {
                int? _store = null, _storeGroup = null;
                // Rows with a null Count fail the comparison and are left out along with zero and
                // negative counts.
                List<csProduceList> _newSelect = listProduce.Where(w => w.Count > 0).ToList();
                // Tag holds the store id; any index above the placeholder is parsed to an int,
                // otherwise the filter stays null.
                _store = cmbStore.SelectedIndex > 0 ? int.Parse((cmbStore.SelectedItem as ComboBoxItem).Tag.ToString()) : _store;
                _storeGroup = cmbStoreGroup.SelectedIndex > 0 ? int.Parse((cmbStoreGroup.SelectedItem as ComboBoxItem).Tag.ToString()) : _storeGroup;
                if (_newSelect.Count > 0)
                {
                    // Unchecked means consumption is fetched per formula with both store filters.
                    // Checked means one call covers all selected formulas for the store group
                    // only.
                    if (chkMojodiStoreGroup.IsChecked == false)
                    {

                        foreach (csProduceList item in _newSelect)
                        {
                            if (IsMultiPruduce)
                            {
                                // In multi mode each detail's ProduceHeaderID is fetched
                                // separately, and every detail uses the outer row's Count as its
                                // multiplier.
                                var _listProduceHeader = OperationLoad.GetMultiProduceHeaderDoc((int)item.id);
                                foreach (MultiProduceDetail itemHead in _listProduceHeader)
                                {
                                    ClassFillMyForm _Class = new ClassFillMyForm();
                                    List<csConsumeProduceProduct> ListConsumeProduct = _Class.GetFormualConsumeProduceCount(SharedDLL.SharedClassStatic.USID, itemHead.MultiProduceDetail_ProduceHeaderID, IsMultiPruduce, _store, _storeGroup, chkMojodiAnabardari.IsChecked == true ? true : false);
                                    foreach (csConsumeProduceProduct itemConsume in ListConsumeProduct)
                                    {
                                        csConsumeProduceProduct _sel2 = itemConsume;
                                        // Demand scales the per-formula base quantity by the
                                        // entered count, for example BaseQTY 2 and Count 5 give
                                        // QTY 10.
                                        _sel2.QTY = itemConsume.BaseQTY * (item.Count);
                                        // Type 1 rows subtract the demand from stock (remain 30
                                        // gives 30 − 10 = 20), and other types add it. The
                                        // grouping below computes QTYDiffrence again and does not
                                        // read these per-row values.
                                        if (itemConsume.Type == 1)
                                        {
                                            csConsumeProduceProduct _sel3 = itemConsume;
                                            _sel3.QTYDiffrence = itemConsume.QTYRemain - (itemConsume.BaseQTY * item.Count);
                                        }
                                        else
                                        {
                                            csConsumeProduceProduct _sel3 = itemConsume;
                                            _sel3.QTYDiffrence = itemConsume.QTYRemain + (itemConsume.BaseQTY * item.Count);
                                        }
                                    }
                                    _ListConsumeProduceProduct.AddRange(ListConsumeProduct);
                                }
                            }
                            else
                            {
                                ClassFillMyForm _Class = new ClassFillMyForm();
                                // In single mode the header's own id is the formula id.
                                List<csConsumeProduceProduct> ListConsumeProduct = _Class.GetFormualConsumeProduceCount(SharedDLL.SharedClassStatic.USID, item.id, IsMultiPruduce, _store, _storeGroup, chkMojodiAnabardari.IsChecked == true ? true : false);
                                foreach (csConsumeProduceProduct itemConsume in ListConsumeProduct)
                                {
                                    csConsumeProduceProduct _sel2 = itemConsume;
                                    _sel2.QTY = itemConsume.BaseQTY * (item.Count);
                                    if (itemConsume.Type == 1)
                                    {
                                        csConsumeProduceProduct _sel3 = itemConsume;
                                        _sel3.QTYDiffrence = itemConsume.QTYRemain - (itemConsume.BaseQTY * item.Count);
                                    }
                                    else
                                    {
                                        csConsumeProduceProduct _sel3 = itemConsume;
                                        _sel3.QTYDiffrence = itemConsume.QTYRemain + (itemConsume.BaseQTY * item.Count);
                                    }
                                }
                                _ListConsumeProduceProduct.AddRange(ListConsumeProduct);
                            }

                        }
                    } //mojodi store group
                    else
                    {
                        // The Where filter has already excluded null Counts, so the ?? 0 fallback
                        // does not change any value here.
                        List<csProduceFormula> ListFormul = _newSelect.Select(p => new csProduceFormula() { ID = (int)p.id, Formula_count = p.Count ?? 0 }).ToList();
                        ClassFillMyForm _Class = new ClassFillMyForm();
                        _ListConsumeProduceProduct = _Class.GetFormualConsumeProduceCount_forStoreGroupMojodi(SharedDLL.SharedClassStatic.USID,
                            ListFormul, _storeGroup, chkMojodiAnabardari.IsChecked == true ? true : false);
                    }

                    // Counter captured by the Select below, so the output rows are numbered 1, 2,
                    // 3 in group order.
                    int row = 0;

                    // Products that appear in several formulas, or as both Type 1 and Type 2, are
                    // merged into one line by Product_Code.
                    var _ListGroupBy = _ListConsumeProduceProduct.GroupBy(p => p.Product_Code).ToList();
                    // Groups with no Type 1 row are dropped. Net need is the Type 1 QTY total
                    // minus the Type 2 QTY total, and QTYDiffrence is the remaining stock minus
                    // that need. For example, remain 50, Type 1 QTYs 10 and 20 and a Type 2 QTY of
                    // 5 give a need of 25 and a difference of 25. With a minimum order point of
                    // 10, QTYMinOrderPointDiffrence is 50 − (10 + 25) = 15. Name, id, remain and
                    // order point come from the first row of the group, while QTY and BaseQTY sum
                    // every row of any type.
                    List<csConsumeProduceProduct> _List = _ListGroupBy.Where(w => w.Any(p=>p.Type == 1)).Select(p =>
                     new csConsumeProduceProduct()
                     {
                         row = ++row,
                         BaseQTY = p.Sum(w => w.BaseQTY ?? 0),
                         Product_Code = p.FirstOrDefault().Product_Code,
                         Product_Name = p.FirstOrDefault().Product_Name,
                         Product_ID = p.FirstOrDefault().Product_ID,
                         QTY = p.Sum(w => w.QTY ?? 0),
                         QTYDiffrence = (p.FirstOrDefault().QTYRemain ?? 0) - ( p.Where(w=>w.Type == 1).Sum(w => w.QTY ?? 0)  - p.Where(w => w.Type == 2).Sum(w => w.QTY ?? 0)),
                         QTYRemain = p.FirstOrDefault().QTYRemain ?? 0,
                         QTYMinOrderPoint = p.FirstOrDefault().QTYMinOrderPoint ?? 0,
                         QTYMinOrderPointDiffrence = (p.FirstOrDefault().QTYRemain ?? 0) - ((p.FirstOrDefault().QTYMinOrderPoint ?? 0) + (p.Where(w => w.Type == 1).Sum(w => w.QTY ?? 0) - p.Where(w => w.Type == 2).Sum(w => w.QTY ?? 0))),
                     }).ToList();

                    _ListConsumeProduceProduct = _List;

                    TabItem _item = new TabItem();
                    // The tab title and the report's header data come from the first selected row
                    // only, even when several formulas were counted.
                    csProduceList item_pro = _newSelect.FirstOrDefault();
                    // The closable header gets tbMain and its own TabItem so it can remove itself
                    // from the tab control.
                    var _TabCloseableTab = new ucClosableTab(tbMain, _item);
                    _TabCloseableTab.lblName.Content = item_pro.Title;
                    _item.Header = _TabCloseableTab;
                    ucReportCanProduceFormual perview = new ucReportCanProduceFormual(_ListConsumeProduceProduct, item_pro);
                    _item.Content = perview;
                    // Each Open click adds another tab and selects it; earlier report tabs stay
                    // until closed.
                    tbMain.Items.Add(_item);
                    _item.IsSelected = true;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void txtTitleSearch_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Whitespace-only text restores the full list, but a non-empty filter compares the
                // untrimmed text.
                if (txtTitleSearch.Text.Trim() != "")
                {
                    // Upper-casing both sides with the invariant culture makes the match
                    // case-insensitive and independent of the current culture.
                    var _records = listProduce.Where(w => w.Title.ToUpperInvariant().Contains(txtTitleSearch.Text.ToUpperInvariant())).ToList();
                    dtgAdvancedProduceReg.ItemsSource = _records;
                    // Refresh redraws the rows after ItemsSource is replaced with the filtered
                    // list.
                    dtgAdvancedProduceReg.Items.Refresh();

                }
                else
                {
                    dtgAdvancedProduceReg.ItemsSource = listProduce;
                    dtgAdvancedProduceReg.Items.Refresh();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnOpen_Click(object sender, RoutedEventArgs e)
        {
            // No try block is needed here because UpdateProduceFormualCount catches and reports
            // its own exceptions.
            UpdateProduceFormualCount();  
        }
    }
}
