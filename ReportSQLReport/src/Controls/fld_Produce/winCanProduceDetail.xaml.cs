/*
 * Shows a list of csCanProduceDetail rows in a DevExpress grid and lets the user work on it. The
 * user can jump to the row with the smallest Count_CanProduce or Count_CanProduce_Anbardari,
 * replace rows with formula detail rows from ClassCanProduce.calc, print through report templates,
 * or open a per-product summed copy in a new window. Every change acts on the List given to the
 * constructor, which stays the grid's ItemsSource. The handlers cast ItemsSource back to
 * List<csCanProduceDetail>, edit it in place and then call RefreshData. Column layout is loaded in
 * the constructor and saved when the expander collapses, both under 187.
 */
using AsanControls;
using DevExpress.Xpf.Grid;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using SharedDLL.AsanMessageBox;

namespace Report.SQLReport.Controls.fld_Produce
{
    /// <summary>
    /// Interaction logic for winCanProduceDetail.xaml
    /// </summary>
    public partial class winCanProduceDetail : Window
    {
        #region Constants

        #region FiscalYear

        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        #endregion FiscalYear

        /// <summary>
        /// Passed as the first argument of GetPrintFile when the print drop-down is filled in
        /// splbtnPrint_Loaded_1.
        /// </summary>
        private int atf = 163;

        #endregion Constants

        #region Constructors

        public winCanProduceDetail(List<csCanProduceDetail> details)
        {
            InitializeComponent();
            this.FontFamily = SharedClassStatic.fontfamily;
            this.FontSize = SharedClassStatic.fontsize;
            grdDetail.ItemsSource = details;
            // Uses the same number, 187, as SaveGridSetting in Expander_Collapsed_1, so the layout
            // saved there is the one read here; change both together.
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdDetail.Columns.ToList(), 187);
        }

        #endregion Constructors

        private void BtnFindMinRow_Click(object sender, RoutedEventArgs e)
        {
            // Only the rows the grid's current filter lets through are searched, so hidden rows
            // are never selected.
            var cp = GridManager<csCanProduceDetail>.GetFilteredData(grdDetail);
            // Ties go to the first row in filtered order: counts 5, 2, 2 select the second row. On
            // an empty filtered list FirstOrDefault never calls the predicate, so Min is not
            // evaluated and the selection becomes null.
            grdDetail.SelectedItem = cp.FirstOrDefault(q => q.Count_CanProduce == cp.Min(p => p.Count_CanProduce));
        }

        private void BtnFindMinRowAnabardari_Click(object sender, RoutedEventArgs e)
        {
            var cp = GridManager<csCanProduceDetail>.GetFilteredData(grdDetail);

            // Same search as BtnFindMinRow_Click, but over Count_CanProduce_Anbardari; bound to F5
            // in Window_PreviewKeyDown.
            grdDetail.SelectedItem = cp.FirstOrDefault(q => q.Count_CanProduce_Anbardari == cp.Min(p => p.Count_CanProduce_Anbardari));
        }

        private void GrdDetail_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // With no row selected, every key passes through untouched.
            if ((grdDetail.SelectedItem as csCanProduceDetail) == null) return;
            // The event is not marked handled, so after moving to the next row Enter still reaches
            // the grid's own handling.
            if (e.Key == Key.Return)
            {
                (grdDetail.View as TableView).MoveNextRow();
            }
        }

        private async void BtnProduceFormula_Click(object sender, RoutedEventArgs e)
        {
            txbPrg.Text = "لطفا منتظر بمانید";
            prg1.IsIndeterminate = true;

            var AllList = grdDetail.ItemsSource as List<csCanProduceDetail>;
            // Only products whose Count_CanProduce_Anbardari is zero or negative are sent to calc,
            // as ClassFactorDetail items carrying just the product id and name.
            var lst = (from p in (grdDetail.ItemsSource as List<csCanProduceDetail>)
                       .Where(p => p.Count_CanProduce_Anbardari <= 0)
                       select new ClassFactorDetail()
                       {
                           FactorDetail_ProductID = p.ProductID,
                           FactorDetail_ProductName = p.ProductName
                       }).ToList();

            var canProduce = new ClassCanProduce();
            // The calculation runs on a worker thread so the window stays responsive; formula id
            // 0, an empty title and null are passed, unlike MnuConvert_Click, which passes the
            // selected row's formula.
            var result = await Task.Run(() => canProduce.calc(lst, 0, "", null));
            string msg = "";
            foreach (var item in result)
            {
                if (item.ProductID > 0)
                {
                    // Every existing row of that product is removed before its detail rows are
                    // appended, so a product is replaced by its components rather than listed
                    // twice.
                    AllList.RemoveAll(p => p.ProductID == item.ProductID);
                    foreach (var i in item.Detail)
                    {
                        // Marks the added rows as coming from a formula expansion.
                        i.InnerFormula = true;
                    }
                    AllList.AddRange(item.Detail);
                }
                else
                {
                    // Results with no positive ProductID are not added to the grid; their title
                    // and description are collected into one message, one line per result.
                    msg += item.Formula_Title + " " + item.Description + Environment.NewLine;
                }
            }
            // The list was changed in place, so the grid only shows the new rows after
            // RefreshData.
            grdDetail.RefreshData();

            var cnt = result.Count(p => p.ProductID > 0);
            // The status counts results with a positive ProductID: three results of which two are
            // positive give 2.
            if (cnt == 0) txbPrg.Text = string.Format(" کالایی به لیست اضافه نشد", cnt); else txbPrg.Text = string.Format("تعداد {0} قلم کالا به لیست اضافه شد", cnt);
            prg1.IsIndeterminate = false;
            // The collected message box is shown only when at least one result was not added.
            if (msg != "") csAsanMessageBox.Show(msg, "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F4)
            {
                // Null sender and arguments are acceptable here because neither handler reads
                // them.
                BtnFindMinRow_Click(null, null);
            }
            else if (e.Key == Key.F5)
            {
                BtnFindMinRowAnabardari_Click(null, null);
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {

            new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdDetail, viewDev, 1055);
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the split button itself prints with the first template button in its
            // drop-down; with an empty drop-down nothing happens.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var b = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                UcReportAmareProductPrint_Click(b, null);
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first so each Loaded rebuilds the drop-down instead of appending another
                // copy of the buttons.
                stpPrint.Children.Clear();
                var rprts = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var rpr in rprts)
                {
                    stpPrint.Children.Add(rpr.pButton);
                }

                // Each template button is wired to UcReportAmareProductPrint_Click, which reads
                // the template name from the button's Tag.
                foreach (var d in stpPrint.Children)
                {
                    (d as Button).Click += UcReportAmareProductPrint_Click;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints with the template of the clicked layout button (its Tag holds the template file
        /// name) the rows the grid shows, filtered and in the grid's order.
        /// </summary>
        private void UcReportAmareProductPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A button with no Tag throws here; the exception is caught below and passed to
                // ClassExceptions.
                string fileName = (sender as Button).Tag.ToString();
                new Report.fld_Report.csPrintPrepare().DetailProductCanProduce(fileName, SharedClassStatic.USID, GridManager<csCanProduceDetail>.GetFilteredSortData(grdDetail));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void BtnTajmi_Click(object sender, RoutedEventArgs e)
        {
            var lst = grdDetail.ItemsSource as List<csCanProduceDetail>;

            // Groups the whole list, not only the filtered rows, by id, code and name, and sums
            // Increase_Stock; every other field is left at its default.
            var result = lst.GroupBy(p => new { p.ProductID, p.ProductCode, p.ProductName })
                .Select(gj =>
                new csCanProduceDetail()
                {
                    ProductID = gj.Key.ProductID,
                    ProductName = gj.Key.ProductName,
                    ProductCode = gj.Key.ProductCode,
                    Increase_Stock = gj.Sum(q => q.Increase_Stock)
                }
                ).ToList();

            // Groups whose sum is zero are dropped: rows A +3, A −3, B 2 leave only B with 2,
            // shown in a new modal instance of this same window.
            var winr = new winCanProduceDetail(result.Where(p => p.Increase_Stock != 0).ToList());
            winr.ShowDialog();
        }

        private async void MnuConvert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                txbPrg.Text = "لطفا منتظر بمانید";
                prg1.IsIndeterminate = true;
                var AllList = grdDetail.ItemsSource as List<csCanProduceDetail>;
                var tmplst = new List<csCanProduceDetail>();
                // With no row selected the list holds null, and the projection below throws; the
                // catch reports it.
                tmplst.Add(grdDetail.SelectedItem as csCanProduceDetail);
                var lst = (from p in tmplst
                           select new ClassFactorDetail()
                           {
                               FactorDetail_ProductID = p.ProductID,
                               FactorDetail_ProductName = p.ProductName
                           }).ToList();

                var canProduce = new ClassCanProduce();
                var FormulCount = 0;
                // Returns the products the selected item's formula uses; FormulCount receives a
                // formula count that is used for the message when no products come back.
                var productss = canProduce.GetOnlyUsedOfFomula((grdDetail.SelectedItem as csCanProduceDetail).ProductID, out FormulCount);
                if (productss.Any())
                {
                    var winF = new winFormulDetail(productss);
                    winF.ShowDialog();
                    // The calculation runs only if the user confirmed in winFormulDetail; closing
                    // that window any other way leaves ISOK false.
                    if (winF.ISOK)
                    {
                        var selected = grdDetail.SelectedItem as csCanProduceDetail;
                        // Unlike BtnProduceFormula_Click, the selected row's FormulaID and
                        // FormulaTitle are passed, so the expansion uses that row's formula.
                        var result = await Task.Run(() => canProduce.calc(lst, selected.FormulaID, selected.FormulaTitle, null));

                        txbPrg.Text = "";
                        prg1.IsIndeterminate = false;
                        var msg = "";
                        foreach (var item in result)
                        {
                            if (item.ProductID > 0)
                            {
                                AllList.RemoveAll(p => p.ProductID == item.ProductID);
                                foreach (var i in item.Detail)
                                {
                                    i.InnerFormula = true;
                                }
                                AllList.AddRange(item.Detail);
                                grdDetail.RefreshData();
                            }
                            else
                            {
                                msg += item.Formula_Title + " " + item.Description + Environment.NewLine;
                            }
                        }
                    }
                }
                else
                {
                    // No products: the text depends on whether FormulCount is zero or gives how
                    // many formulas exist.
                    if (FormulCount == 0) SharedDLL.AsanMessageBox.csAsanMessageBox.Show("فرمولی برای این کالا وجود ندارد", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    else SharedDLL.AsanMessageBox.csAsanMessageBox.Show(String.Format("تعداد {0} فرمول برای این کالا یافت شد", FormulCount), "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception exx)
            {
                SharedDLL.ClassExceptions.exeption(exx, "");
            }
            // Runs after the try and catch, so the progress display is reset on every path,
            // including after an exception.
            txbPrg.Text = "";
            prg1.IsIndeterminate = false;
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves under the same 187 that the constructor loads with.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdDetail.Columns.ToList(), 187);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
