/*
 * Computes, for the products handed in by the caller, what each production formula can yield, and
 * shows the results in a grid of csCanProduce rows, each of which carries a Detail list of
 * csCanProduceDetail items. Search fills the grid through ClassCanProduce.calc, filtered by the
 * storage group chosen in the combo. The other handlers gather the Detail items of every row and
 * group them by ProductID to pick shared, partly shared, unshared or selected items, show them in
 * a modal winCanProduceDetail, and then call Calc_min_Mothtarakat_and_Other on the whole list and
 * refresh the grid. Masraf recalculation runs on a worker thread and reads the combo and grid
 * through their Dispatchers. Column layout is loaded when the control is built and saved when the
 * expander collapses, and print buttons are built when the print split button loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using Microsoft.Windows.Controls;
using System.Windows.Threading;
using SharedDLL.fld_ControlClass.fld_ListClass;

namespace Report.SQLReport.Controls.fld_Produce
{
    /// <summary>
    /// Interaction logic for ucCanProduceFormula.xaml
    /// </summary>
    public partial class ucCanProduceFormula: UserControl
    {
        /// <summary>
        /// Every search passes this same list, set once in the constructor, to calc.
        /// </summary>
        private readonly List<ClassFactorDetail> ProductList;
        /// <summary>
        /// One instance serves the search, the masraf recalculation and the recalculation of
        /// minimums after each detail window closes.
        /// </summary>
        private ClassCanProduce cCanProduce = new ClassCanProduce();
        /// <summary>
        /// Passed to GetPrintFile to choose which print files are offered as buttons.
        /// </summary>
        int atf = 164;
        /// <summary>
        /// Restores the saved grid column layout under key 186, the same key Expander_Collapsed_1
        /// saves with, and then fills the store-group combo. Selecting the first item is left to
        /// the Loaded handler.
        /// </summary>
        public ucCanProduceFormula(List<ClassFactorDetail> _products)
        {
            InitializeComponent();
            ProductList = _products;
            csSettDevGrid SettDevGrid = new csSettDevGrid();
            SettDevGrid.LoadGridSetting(grdCanProduce.Columns.ToList(), 186);
           
           
            LoadStoreGroup();

            
        }

        private void LoadStoreGroup()
        {
            try
            {
                List<ComboBoxItem> cmbStorageGroup = new LoadComboBoxes().LoadStorageGroupCombo();
                // The placeholder has a null Tag, so choosing it leaves storeGroup null in Search
                // and Calc_Masraf. Every other item's Tag must parse as an int, because those
                // methods call int.Parse on it.
                cmbStorageGroup.Insert(0, new ComboBoxItem() { Content = "انتخاب کنید" , Tag = null});

                cmbStoreGroup.ItemsSource = null;
                cmbStoreGroup.ItemsSource = cmbStorageGroup;
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Index 0 is the placeholder, so a search run before any choice has no group filter.
            cmbStoreGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// Disables the search button and shows an indeterminate progress bar while calc runs on
        /// the thread pool, then binds the result to the grid. Other handlers read ItemsSource back
        /// with "as List&lt;csCanProduce&gt;", so it has to stay that type.
        /// </summary>
        private async Task Search()
        {
            try
            {
                btnSearch.IsEnabled = false;
                txbPrg.Text = "لطفا منتظر بمانید";
                prg1.IsIndeterminate = true;
                int? storeGroup = null;
                // Search starts on the UI thread, so this Invoke runs at once. The same block in
                // Calc_Masraf needs Invoke because that method runs on a worker thread.
                cmbStoreGroup.Dispatcher.Invoke(new Action(() =>
                {
                    if ((cmbStoreGroup.SelectedItem as ComboBoxItem)?.Tag != null)
                        storeGroup = int.Parse((cmbStoreGroup.SelectedItem as ComboBoxItem)?.Tag?.ToString());
                }));
                // The 0 and empty-string arguments are fixed here; only the product list and the
                // group vary.
                List<csCanProduce> _result = await Task.Run(() => cCanProduce.calc(ProductList, 0, "", storeGroup));
                prg1.IsIndeterminate = false;
                txbPrg.Text = "";
                grdCanProduce.ItemsSource = _result;
                btnSearch.IsEnabled = true;
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }

        }

        /// <summary>
        /// Opens a modal detail window for the double-clicked row. Afterwards RefreshData redraws
        /// the grid, so edits made in the window to the row's Detail objects show up.
        /// </summary>
        private void GrdCanProduce_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                csCanProduce SelectedItem = grdCanProduce.SelectedItem as csCanProduce;
                if (SelectedItem != null)
                {
                    // Rows that have no Detail list do not open a window.
                    if (SelectedItem.Detail == null) return;
                    winCanProduceDetail winCanProduceDetail = new winCanProduceDetail(SelectedItem.Detail);
                    winCanProduceDetail.ShowDialog();
                    grdCanProduce.RefreshData();
                }
                    
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Collects, from every row, the Detail items whose Increase_Stock is not zero. They are
        /// shown in a detail window with its control panel hidden and btnTajmi shown. Nothing
        /// happens before a search has filled the grid.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<csCanProduce> _datas = grdCanProduce.ItemsSource as List<csCanProduce>;
                List<csCanProduceDetail> _detail = new List<csCanProduceDetail>();

                
                if (_datas != null)
                {
                    foreach (csCanProduce item in _datas)
                    {
                        _detail.AddRange(item.Detail.Where(p => p.Increase_Stock != 0));
                    }

                    winCanProduceDetail winCanProduceDetail = new winCanProduceDetail(_detail);
                    winCanProduceDetail.stpControls.Visibility = Visibility.Collapsed;
                    winCanProduceDetail.btnTajmi.Visibility = Visibility.Visible;
                    winCanProduceDetail.ShowDialog();
                } 
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Calc_Masraf runs on a worker thread and changes the grid rows in place, so the grid is
        /// refreshed only after the await returns.
        /// </summary>
        private async void BtnCalcMasraf_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                txbPrg.Text = "لطفا منتظر بمانید";
                prg1.IsIndeterminate = true;
                List<csCanProduce> list = grdCanProduce.ItemsSource as List<csCanProduce>;
                await Task.Run(() => Calc_Masraf(list));
                prg1.IsIndeterminate = false;
                txbPrg.Text = "اتمام عملیات";
                grdCanProduce.RefreshData();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// First asks the user for a calculation type in a modal dialog on the UI thread, then
        /// reads the store group. Type 3 takes its minimums from GetMinZarib_Other, type 1 from
        /// GetMinZarib_Selected, and any other type passes 0 and 0 to cacl_Masraf_Again. For
        /// example, type 2 calls cacl_Masraf_Again(0, 0, row, 2, products) for each row.
        /// </summary>
        private void Calc_Masraf(List<csCanProduce> list)
        {
            int SelectedType = 0;
            grdCanProduce.Dispatcher.Invoke(new Action(() =>
            {
                winSelectTypeCalcMasraf winSelectType = new winSelectTypeCalcMasraf();
                winSelectType.ShowDialog();
                SelectedType = winSelectType.SelectedType;
            }));

            int? storeGroup = null;
            cmbStoreGroup.Dispatcher.Invoke(new Action(() =>
            {
                if ((cmbStoreGroup.SelectedItem as ComboBoxItem)?.Tag != null)
                    storeGroup = int.Parse((cmbStoreGroup.SelectedItem as ComboBoxItem)?.Tag?.ToString());
            }));
            int? c;
            // Product figures are loaded once, before the loop, so every row is recalculated
            // against the same snapshot. The out count c is not read afterwards.
            List<ClassAmarProduct> products = new ClassFillMyForm().AmarProduct2(null, null,null,null,null,null,null,2,null,null,false,out c, true, true,false, storeGroup);
            foreach (csCanProduce Itemsource in list)
            {
                decimal minzarbAnbardari = 0;
                decimal minzarb = 0;
                if (SelectedType == 3)
                    minzarb = GetMinZarib_Other(Itemsource.Formula_ID, out minzarbAnbardari);
                else if(SelectedType == 1)
                    minzarb = GetMinZarib_Selected(Itemsource.Formula_ID, out minzarbAnbardari);

                cCanProduce.cacl_Masraf_Again(minzarb, minzarbAnbardari, Itemsource , SelectedType, products);
            }
            
     
        }
        /// <summary>
        /// Looks across the Detail items of every row for those with Select set and the given
        /// FormulaID. It returns the smallest Count_CanProduce and sets the smallest
        /// Count_CanProduce_Anbardari through the out parameter, each raised to 0 if negative. No
        /// match gives 0 for both. Example: selected values 5, -2 and 8 give a minimum of -2, which
        /// is returned as 0.
        /// </summary>
        private decimal GetMinZarib_Selected(int _formula_ID, out decimal minzarbAnbardari)
        {
            List<csCanProduce> list = new List<csCanProduce>();
            // Called from Calc_Masraf's worker thread, so ItemsSource is read on the grid's own
            // thread.
            grdCanProduce.Dispatcher.Invoke(new Action(() => { list = grdCanProduce.ItemsSource as List<csCanProduce>; }));
            
            List<csCanProduceDetail> ListDetail = new List<csCanProduceDetail>();

            foreach (csCanProduce item in list)
            {
                ListDetail.AddRange(item.Detail.Where(p => p.Select && p.FormulaID == _formula_ID));
            }

            
            minzarbAnbardari = ListDetail.Any() ? ListDetail.Min(p => p.Count_CanProduce_Anbardari) : 0;
            minzarbAnbardari = minzarbAnbardari < 0 ? 0 : minzarbAnbardari;

            decimal minzarb = ListDetail.Any() ? ListDetail.Min(p => p.Count_CanProduce) : 0;
            decimal _result = minzarb < 0 ? 0 : minzarb;
            return _result;
        }
        /// <summary>
        /// Keeps only the Detail items whose ProductID occurs exactly once among all rows' details,
        /// then filters them to the given formula. Example: product A in formulas 1 and 2 and
        /// product B only in formula 1 means only B counts for formula 1. Minimums and clamping
        /// work as in GetMinZarib_Selected.
        /// </summary>
        private decimal GetMinZarib_Other(int _formulaID, out decimal minzarbAnbardari)
        {
            List<csCanProduce> _datas = new List<csCanProduce>();
            grdCanProduce.Dispatcher.Invoke(new Action(() => { _datas = grdCanProduce.ItemsSource as List<csCanProduce>; }));

            List<csCanProduceDetail> ListDetailOri = new List<csCanProduceDetail>();

            foreach (var csCanProduce in _datas)
            {
                ListDetailOri.AddRange(csCanProduce.Detail);
            }

            // Count counts Detail items, not distinct formulas, so a product listed twice within
            // one formula is also left out.
            var _UnSelectProduct = (from p in ListDetailOri
                                    group p by p.ProductID
                into q
                                    select new { ProductID = q.Key, Count = q.Count() })
                .Where(p => p.Count == 1);

            IEnumerable<csCanProduceDetail> ListDetail =
                (from d in ListDetailOri
                    join es in _UnSelectProduct on d.ProductID equals es.ProductID
                    select new { d, es })
                .Where(a => a.d.FormulaID == _formulaID)
                .Select(a => a.d);

            minzarbAnbardari = ListDetail.Any() ? ListDetail.Min(p => p.Count_CanProduce_Anbardari) : 0;
            minzarbAnbardari = minzarbAnbardari < 0 ? 0 : minzarbAnbardari;
            
            decimal minzarb = ListDetail.Any() ? ListDetail.Min(p => p.Count_CanProduce) : 0;
            decimal _result = minzarb < 0 ? 0 : minzarb;
            return _result;

        }

        /// <summary>
        /// Shows the products whose number of Detail items equals the number of grid rows and is
        /// above one. Example: with 3 formulas, a product with 3 detail items is shown. With a
        /// single formula nothing is shown, because a count of 1 fails the "&gt; 1" test.
        /// </summary>
        private void BtnEshterakAll_Click(object sender, RoutedEventArgs e)
        {
            List<csCanProduce> list = grdCanProduce.ItemsSource as List<csCanProduce>;
            List<csCanProduceDetail> ListDetail = new List<csCanProduceDetail>();
            if (list == null) return;
            
            foreach (csCanProduce _UnSelectP in list)
            {
                ListDetail.AddRange(_UnSelectP.Detail);
            }

            var _UnSelectProduct =
                (from p in ListDetail
                        group p by p.ProductID
                        into q
                        select new { ProductID = q.Key, Count = q.Count() })
                .Where(p => p.Count == list.Count && p.Count > 1);

            var _datas = from d in ListDetail
                join es in _UnSelectProduct on d.ProductID equals es.ProductID
                select d;
            // The convert menu is hidden here. After the window closes, the minimums of all rows
            // are recalculated and the grid is redrawn, the same sequence BtnOther_Click,
            // BtnEshterakSome_Click and BtnSelect_Click follow.
            winCanProduceDetail winCanProduceDetail = new winCanProduceDetail(_datas.ToList())
            {
                mnuConvert = { Visibility = Visibility.Collapsed }, Title = "مشترکات"
            };
            winCanProduceDetail.ShowDialog();
            cCanProduce.Calc_min_Mothtarakat_and_Other(grdCanProduce.ItemsSource as List<csCanProduce>);
            grdCanProduce.RefreshData();
        }

        /// <summary>
        /// Shows the products that appear in exactly one Detail item across all rows, the same set
        /// GetMinZarib_Other draws on.
        /// </summary>
        private void BtnOther_Click(object sender, RoutedEventArgs e)
        {
            List<csCanProduce> list = grdCanProduce.ItemsSource as List<csCanProduce>;
            List<csCanProduceDetail> ListDetailOri = new List<csCanProduceDetail>();
            if (list == null) return;
            
            foreach (csCanProduce _UnSelectP in list)
            {
                ListDetailOri.AddRange(_UnSelectP.Detail);
            }

            var _UnSelectProduct =
                (from p in ListDetailOri
                    group p by p.ProductID
                    into q
                    select new { ProductID = q.Key, Count = q.Count() })
                .Where(p => p.Count == 1);

            var _datas = from d in ListDetailOri
                join es in _UnSelectProduct on d.ProductID equals es.ProductID
                select d;
            winCanProduceDetail winCanProduceDetail = new winCanProduceDetail(_datas.ToList())
            {
                mnuConvert = { Visibility = Visibility.Collapsed }, Title = "غیر مشترکات"
            };
            winCanProduceDetail.ShowDialog();
            cCanProduce.Calc_min_Mothtarakat_and_Other(grdCanProduce.ItemsSource as List<csCanProduce>);
            grdCanProduce.RefreshData();
        }

        /// <summary>
        /// Shows the products whose detail count is above one but below the number of rows.
        /// Example: with 4 formulas, counts of 2 or 3 qualify, while 1 and 4 do not.
        /// </summary>
        private void BtnEshterakSome_Click(object sender, RoutedEventArgs e)
        {
            List<csCanProduce> list = grdCanProduce.ItemsSource as List<csCanProduce>;
            List<csCanProduceDetail> ListDetail = new List<csCanProduceDetail>();
            if (list == null) return;
            
            foreach (csCanProduce _UnSelectP in list)
            {
                ListDetail.AddRange(_UnSelectP.Detail);
            }

            var _UnSelectProduct =
                (from p in ListDetail
                        group p by p.ProductID
                        into q
                        select new { ProductID = q.Key, Count = q.Count() })
                .Where(p => p.Count < list.Count && p.Count > 1);

            var _datas = from d in ListDetail
                join es in _UnSelectProduct on d.ProductID equals es.ProductID
                select d;
            winCanProduceDetail winCanProduceDetail = new winCanProduceDetail(_datas.ToList())
            {
                mnuConvert = { Visibility = Visibility.Collapsed },
                Title = "نیمه مشترکات"
            };
            winCanProduceDetail.ShowDialog();
            cCanProduce.Calc_min_Mothtarakat_and_Other(grdCanProduce.ItemsSource as List<csCanProduce>);
            grdCanProduce.RefreshData();
        }

        /// <summary>
        /// Saves the current column layout under the same key the constructor loads from.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csSettDevGrid SettDevGrid = new csSettDevGrid();
                SettDevGrid.SaveGridSetting(grdCanProduce.Columns.ToList(), 186);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clears the panel before rebuilding it, so firing Loaded again does not duplicate print
        /// buttons. Every button is wired to ucSearchFactor_Click.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> listrefile = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in listrefile)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucSearchFactor_Click;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        /// <summary>
        /// The main part of the split button prints with the first dropdown entry, and does nothing
        /// if there are none.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // پرینت با دکمه اصلی

            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchFactor_Click(btn, null);
            }
        }

        /// <summary>
        /// The clicked button's Tag names the report file. The rows printed are the grid's filtered
        /// and sorted ones, then a log entry is saved. splbtnPrint_Click_1 calls this with a null
        /// e, so e must not be used here.
        /// </summary>
        private void ucSearchFactor_Click(object sender, RoutedEventArgs e)
        {
            string tagFile = (sender as Button).Tag.ToString();
            List<csCanProduce> _TableSource = SharedDLL.fld_ControlClass.classes.GridManager<csCanProduce>.GetFilteredSortData(grdCanProduce);
            new csPrintPrepare().ReportProductsCanProduce(tagFile, SharedClassStatic.USID, _TableSource);
            new SharedDLL.csSaveLog().SaveLog(1075, 0);
           
        }

        /// <summary>
        /// Shows every Detail item with Select set, across all formulas, which is the same pool
        /// GetMinZarib_Selected takes its minimums from.
        /// </summary>
        private void BtnSelect_Click(object sender, RoutedEventArgs e)
        {
            List<csCanProduce> list = grdCanProduce.ItemsSource as List<csCanProduce>;
            List<csCanProduceDetail> ListDetail = new List<csCanProduceDetail>();
            if (list == null) return;

            foreach (csCanProduce _UnSelectP in list)
            {
                ListDetail.AddRange(_UnSelectP.Detail);
            }
        
            IEnumerable<csCanProduceDetail> _datas = ListDetail.Where(p => p.Select);
            winCanProduceDetail winCanProduceDetail = new winCanProduceDetail(_datas.ToList())
            {
                mnuConvert = { Visibility = Visibility.Collapsed },
                Title = "انتخاب شده ها"
            };
            winCanProduceDetail.ShowDialog();
            cCanProduce.Calc_min_Mothtarakat_and_Other(grdCanProduce.ItemsSource as List<csCanProduce>); 
            grdCanProduce.RefreshData();
        }

        /// <summary>
        /// Search catches its own exceptions, so none escape this async void handler.
        /// </summary>
        private async void BtnSearch_Click(object sender, RoutedEventArgs e)
        {
            await Search();
        }
    }

}
