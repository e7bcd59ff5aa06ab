/*
 * Shows a list of product rows handed in with a formula, under the formula's title, and lets the
 * user reorder, mark and print them. The constructor stores the list and the formula and binds the
 * list to dtgProducedlist. Later sorting rebinds the grid to new sorted copies without touching
 * that list. Print buttons come from print-file entries when the split button loads, and each
 * button's Tag picks the report type. Rows marked with isSelect, which the select column header
 * toggles, limit a print when chbSelectedRow is checked, and the grid itself can also be printed
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Design.Classes;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Produce;

// ReSharper disable once CheckNamespace
namespace Design.DefinitionsWindows.fld_Produce.fld_ReportProduce
{
    /// <summary>
    /// فرمول کالا
    /// </summary>
    public partial class ucReportCanProduceFormual
    {

        #region Constructor

        /// <summary>
        /// Fields are set before InitializeComponent, and _Formule must not be null because its
        /// Title fills the header. Index 0 of the sort combo is the default, and
        /// cmbSortGrid_DropDownClosed leaves the order unchanged for it.
        /// </summary>
        public ucReportCanProduceFormual(List<csConsumeProduceProduct> _lstProduct, csProduceList _Formule)
        {
            Formule = _Formule;
            lstProduct = _lstProduct;
            InitializeComponent();
            txbTitleformile.Text = _Formule.Title;
            cmbSortGrid.SelectedIndex = 0;
            fill();
        }
        #endregion

        #region Declaration
        List<SharedDLL.fld_ControlClass.fld_Produce.csConsumeProduceProduct> lstProduct = new List<SharedDLL.fld_ControlClass.fld_Produce.csConsumeProduceProduct>();
        SharedDLL.fld_ControlClass.fld_Produce.csProduceList Formule = new SharedDLL.fld_ControlClass.fld_Produce.csProduceList();
        /// <summary>
        /// Key passed to GetPrintFile to choose which print files become buttons in stpPrint.
        /// </summary>
        int atf = 97;

        #endregion

        #region Function

        private void fill()
        {
            try
            {
                // Clearing first makes the grid rebind even when the same list instance is
                // assigned again.
                dtgProducedlist.ItemsSource = null;
                dtgProducedlist.ItemsSource = lstProduct;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Event
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first because Loaded can fire more than once; without it, buttons and
                // Click handlers would be duplicated.
                stpPrint.Children.Clear();
                var lstPrintvar = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf);

                foreach (Report.fld_Report.csReportFilePrint item in lstPrintvar)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(PrintProducedProducts);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The split button's main part prints with the first dropdown button and does
                // nothing when there is none.
                if (((splbtnPrint.DropDownContent) as StackPanel).Children.Count > 0)
                {
                    Button btn = (((splbtnPrint.DropDownContent) as StackPanel).Children[0] as Button);
                    PrintProducedProducts(btn, null);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void PrintProducedProducts(object sender, RoutedEventArgs e)
        {
            try
            {
                string rType = (sender as Button).Tag.ToString();

                var lstcanproduce = SharedDLL.fld_ControlClass.classes.GridManager<SharedDLL.fld_ControlClass.fld_Produce.csConsumeProduceProduct>.GetFilteredSortData(dtgProducedlist);
                // IsChecked is nullable, so an unset box counts as unchecked and every filtered
                // row is printed. When it is checked, only filtered rows with isSelect set are
                // sent: for example, 5 visible rows with 2 marked print 2, and marked rows hidden
                // by a filter are left out.
                if (chbSelectedRow.IsChecked == true)
                    new Report.fld_Report.csPrintPrepare().EstimateProduceProductPrint(rType,
                        Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text.ToString(), txbTitleformile.Text, SharedClassStatic.USID,
                        lstcanproduce.Where(a => a.isSelect == true).ToList());
                else
                    new Report.fld_Report.csPrintPrepare().EstimateProduceProductPrint(rType,
                    Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text.ToString(), txbTitleformile.Text,SharedClassStatic.USID,
                    lstcanproduce);

                // Logged only after the report call returns; an exception skips it.
                new DataBase.ClassSettings().SaveLog(951);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Each branch copies the current ItemsSource, orders it and rebinds through null so the
        /// grid refreshes: 1 is code ascending, 2 code descending, 3 name ascending and 4 name
        /// descending. Index 0 has no branch, so choosing it keeps the last order rather than
        /// restoring the original one.
        /// </summary>
        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbSortGrid.SelectedIndex == 1)
                {
                    var lst1 = (dtgProducedlist.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Produce.csConsumeProduceProduct>).ToList();
                    dtgProducedlist.ItemsSource = null;
                    dtgProducedlist.ItemsSource = lst1.OrderBy(s => s.Product_Code).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 2)
                {
                    var lst1 = (dtgProducedlist.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Produce.csConsumeProduceProduct>).ToList();
                    dtgProducedlist.ItemsSource = null;
                    dtgProducedlist.ItemsSource = lst1.OrderByDescending(s => s.Product_Code).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 3)
                {
                    var lst1 = (dtgProducedlist.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Produce.csConsumeProduceProduct>).ToList();
                    dtgProducedlist.ItemsSource = null;
                    dtgProducedlist.ItemsSource = lst1.OrderBy(s => s.Product_Name).ToList();
                }
                if (cmbSortGrid.SelectedIndex == 4)
                {
                    var lst1 = (dtgProducedlist.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Produce.csConsumeProduceProduct>).ToList();
                    dtgProducedlist.ItemsSource = null;
                    dtgProducedlist.ItemsSource = lst1.OrderByDescending(s => s.Product_Name).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Clicking the select column's header inverts isSelect on every row that passes the grid
        /// filter, rather than selecting all; rows marked true, false, false become false, true,
        /// true. RefreshData makes the grid redraw the changed values.
        /// </summary>
        private void viewdev_ColumnHeaderClick(object sender, DevExpress.Xpf.Grid.ColumnHeaderClickEventArgs e)
        {

            if (e.Column == colSelect)
            {
                var lstformual = SharedDLL.fld_ControlClass.classes.GridManager<csConsumeProduceProduct>.GetFilteredData(dtgProducedlist);
                
                foreach (var item in lstformual)
                    item.isSelect = !item.isSelect;
                 
                dtgProducedlist.RefreshData();
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid itself through its view instead of a report file, then logs with
                // the same code as the report print.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(dtgProducedlist, viewdev, 951);
                new DataBase.ClassSettings().SaveLog(951);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
