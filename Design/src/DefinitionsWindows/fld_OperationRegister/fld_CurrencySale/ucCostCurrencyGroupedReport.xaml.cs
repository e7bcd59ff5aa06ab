/*
 * Shows one order's currency costs as a two-level tree, grouped either by customer or by
 * description. The user can tick rows, save and reload those ticks, and see totals for the ticked
 * parent and detail rows. The constructor fills grdCost, picks the mark group from the grouping
 * mode, then calls LoadMark to apply saved ticks. LoadMark, the cell-change handler, the save menu
 * and Calculate all cast the same grdCost.ItemsSource to a List of csGroupCostCurrency, so the
 * grid must keep being fed such a list for them to work.
 */
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// Interaction logic for ucCostCurrencyGroupedReport.xaml
    /// </summary>
    public partial class ucCostCurrencyGroupedReport : UserControl
    {
        /// <summary>
        /// Kept only so btnOrder_Click can open the same order.
        /// </summary>
        int orderID = 0;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Mark group passed to both SaveMarks and LoadMarks: 41 when grouped by customer, 39
        /// otherwise, so each grouping keeps its own ticks.
        /// </summary>
        int IDMark = 0;
        /// <summary>
        /// Set by LoadMark to the saved mark count plus one, or 1 when LoadMarks returns null.
        /// </summary>
        int IsSelect = 0;
        GetReportLoad LoadOperationSelect = new GetReportLoad();
        public ucCostCurrencyGroupedReport(int _orderID, string _CustomerName, string _CurrencyName , bool GroupByCustomer)
        {
            InitializeComponent();
            orderID = _orderID;

            txbName.Text = _CustomerName;
            txbUnit.Text = _CurrencyName;
            // Rows must be in the grid before LoadMark runs, because LoadMark returns early when
            // ItemsSource is null.
            LoadOrderCosts(_orderID, GroupByCustomer);
            if (GroupByCustomer)
            {
                colDate1.Visible = false;
                colDate2.Visible = true;
                IDMark = 41;
            }
            else
            {
                colDate1.Visible = true;
                colDate2.Visible = false;
                IDMark = 39;

            }
            // Runs after IDMark is set, so saved ticks are read from the group that matches the
            // chosen grouping.
            LoadMark();
           
        }

        /// <summary>
        /// Builds tree rows by giving each row a keyField and a parentField: rows with radif above
        /// zero are roots with parentField 0, and the other rows become their children. Both
        /// branches then copy the rows into csGroupCostCurrency objects for the grid.
        /// </summary>
        private void LoadOrderCosts(int orderID , bool GroupByCustomer = false)
        {
            try
            {
                if (GroupByCustomer)
                {
                    var list = SharedClassStatic.asan_dbAsan7_Shared.usp_CostCurrencyGrouped_By_Customer(orderID , SharedClassStatic.USID).ToList();
                    // Counts down from -1, so each child gets its own negative key that cannot
                    // clash with the positive keys of root rows.
                    int tmpKeyField = -1;
                    foreach (var item in list)
                    {
                        // By customer, a root is keyed by its customer ID and children point to
                        // that ID. Example: radif 1 for customer 7 gets key 7; the next two
                        // radif-0 rows for customer 7 get keys -1 and -2, both with parent 7.
                        item.keyField = (item.radif > 0) ? item.CostCurrency_CustomerID : tmpKeyField--; ;
                        item.parentField = (item.radif > 0) ? 0 : item.CostCurrency_CustomerID;
                    }

                    var res = list.Select(g => new csGroupCostCurrency
                    {
                        MarkID = g.markid,
                        CostCurrency_CurrencyID = g.CostCurrency_CurrencyID,
                        CostCurrency_CurrencyPrice = g.CostCurrency_CurrencyPrice,
                        CostCurrency_CustomerID = g.CostCurrency_CustomerID,
                        CostCurrency_Date = g.CostCurrency_Date,
                        CostCurrency_Description = g.CostCurrency_Description,
                        customerName = g.customerName,
                        keyField = g.keyField,
                        parentField = g.parentField,
                        radif = g.radif,
                        sumArzi = g.sumArzi,
                        sumRial = g.sumRial,
                        CostCurrency_DateString = g.dateString
                    }).ToList();
                    grdCost.ItemsSource = res;
                }
                else
                {
                    var list = SharedClassStatic.asan_dbAsan7_Shared.usp_CostCurrencyGroupedWithDetails(orderID, SharedClassStatic.USID).ToList();
                    int tmpKeyField = -1;
                    foreach (var item in list)
                    {
                        item.CostCurrency_Date = item.CostCurrency_Date.Value;
                        // In detail mode a root is keyed by its radif instead of its customer ID.
                        item.keyField = (item.radif > 0) ? item.radif : tmpKeyField-- ; ;
                        // A child's parent is the first row with a positive key and the same
                        // description. Keys are assigned as the loop goes, so the matching root
                        // must come before its details in the result list.
                        item.parentField = (item.radif > 0) ? 0 :
                            list.Where(p => p.keyField > 0 && p.CostCurrency_Description == item.CostCurrency_Description).FirstOrDefault().keyField;
                    }

                    var res = list.Select(g => new csGroupCostCurrency
                    {
                        MarkID = g.markid,
                        CostCurrency_CurrencyID = g.CostCurrency_CurrencyID,
                        CostCurrency_CurrencyPrice = g.CostCurrency_CurrencyPrice,
                        CostCurrency_CustomerID = g.CostCurrency_CustomerID,
                        CostCurrency_Date = g.CostCurrency_Date,
                        CostCurrency_Description = g.CostCurrency_Description,
                        customerName = g.customerName,
                        keyField = g.keyField,
                        parentField = g.parentField,
                        radif = g.radif,
                        sumArzi = g.sumArzi,
                        sumRial = g.sumRial,
                        CostCurrency_DateString = ""
                    }).ToList();
                    grdCost.ItemsSource = res;
                }

            }

            catch (Exception ex)
            {

                // Any failure is reported through ClassExceptions, and the grid keeps whatever it
                // showed before.
                ClassExceptions.exeption(ex, "");
            }


        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the order in the invoice editor for viewing only: edit, delete, print and visitor
        /// controls are hidden, and the customer, total and description inputs are disabled.
        /// </summary>
        private void btnOrder_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var CS = new fld_Edits.fld_SellBuy.ucEditFactor(51, orderID);
                CS.btnDelete.Visibility = Visibility.Hidden;
                CS.btnEdit.Visibility = Visibility.Hidden;
                CS.splbtnEditPrint.Visibility = Visibility.Hidden;
                CS.txtVisitorAmount.Visibility = Visibility.Hidden;
                CS.txtVisitorPer.Visibility = Visibility.Hidden;
                CS.cmbfloatVisitor.Visibility = Visibility.Hidden;
                CS.grdFactorSale.IsReadOnly = true;

                CS.cmbSearchPeopel.IsEnabled = false;
                CS.btnSearchCustomer.IsEnabled = false;
                CS.txttotallAmount.IsEnabled = false;
                CS.txtFactorDescription.IsEnabled = false;


                // The editor is hosted in a new window that takes this control's font. ShowDialog
                // blocks until the user closes it.
                var owner = new Window();
                owner.Content = CS;
                owner.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                owner.FontFamily = this.FontFamily;
                owner.FontSize = this.FontSize;
                owner.ShowDialog();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // IDs of ticked rows are sent together with every row's ID, so SaveMarks receives
                // both the chosen set and the full set shown in the grid.
                List<long> radifRow = (grdCost.ItemsSource as List<csGroupCostCurrency>).Where(w => w.mark == true)
                    .Select(w => Convert.ToInt64(w.MarkID)).ToList();
                List<long> AllItem = (grdCost.ItemsSource as List<csGroupCostCurrency>)
                    .Select(w => Convert.ToInt64(w.MarkID)).ToList();
                var res = LoadOperationSelect.SaveMarks(radifRow, 0, IDMark, SharedClassStatic.USID, AllItem, null, null);
                if (res)
                {
                    // The success message appears only when SaveMarks returns true; a false result
                    // closes the menu action silently.
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuSelectMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                LoadMark();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void LoadMark()
        {
            // Works on a copy of the grid's list, which is put back into the grid below.
            var items = (grdCost.ItemsSource as List<csGroupCostCurrency>)?.ToList();
            if (items == null)
                return;
            var res = LoadOperationSelect.LoadMarks(0, IDMark, SharedClassStatic.USID);
            foreach (var item in items)
            {
                // Only sets ticks to true; a row that is already ticked but has no saved mark
                // keeps its tick.
                if(res.Any(w => w.MarkDetail_DocumentCodeID == item.MarkID))
                item.mark = true;
            }

            // Clearing ItemsSource before assigning the list again makes the grid rebind and show
            // the changed mark values.
            grdCost.ItemsSource = null;
            grdCost.ItemsSource = items;

            IsSelect = ((res != null) ? (res.Count + 1) : 1);
            if (grdCost.ItemsSource != null)
            {
                // The totals row is shown only while at least one row is ticked, and its sums are
                // recalculated each time it is shown.
                if (!(grdCost.ItemsSource as List<csGroupCostCurrency>).Any(a => a.mark == true))
                {
                    grdSumRow1.Visibility = Visibility.Hidden;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    Calculate();
                }
            }

        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
        }

        private void TreeListView_CellValueChanging(object sender, DevExpress.Xpf.Grid.TreeList.TreeListCellValueChangedEventArgs e)
        {
            try
            {
                // Flips the selected row's tick on any cell change, before the column is checked.
                // The grid's own value for the cell is not used.
                if (!(grdCost.SelectedItem as SharedDLL.fld_ControlClass.fld_CurrencyOrder.csGroupCostCurrency).mark)
                    (grdCost.SelectedItem as SharedDLL.fld_ControlClass.fld_CurrencyOrder.csGroupCostCurrency).mark = true;
                else
                    (grdCost.SelectedItem as SharedDLL.fld_ControlClass.fld_CurrencyOrder.csGroupCostCurrency).mark = false;
                // Totals and the visibility of the totals row are refreshed only when the change
                // is in the select column.
                if (e.Column == colSelect && grdCost.ItemsSource != null)
                {
                    if (!(grdCost.ItemsSource as List<SharedDLL.fld_ControlClass.fld_CurrencyOrder.csGroupCostCurrency>).Any(a => a.mark == true))
                    {
                        grdSumRow1.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        grdSumRow1.Visibility = Visibility.Visible;
                        Calculate();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        public void Calculate()
        {
            try
            {
                // Header totals sum only ticked root rows (parentField 0). The "#,##" format
                // groups thousands, so 1234567 shows as 1,234,567, and a total of zero shows as an
                // empty string.
                txbTotalHeaderRiali.Text = (grdCost.ItemsSource as List<csGroupCostCurrency>).Where(w => w.mark == true && w.parentField == 0).Sum(w => w.sumRial)?.ToString("#,##");
                txbTotalHeaderArzi.Text = (grdCost.ItemsSource as List<csGroupCostCurrency>).Where(w => w.mark == true && w.parentField == 0).Sum(w => w.sumArzi)?.ToString("#,##");

                // Detail totals take ticked rows whose parentField is not zero, including rows
                // where it is null, so no ticked row is counted in both the header and detail
                // totals.
                txbTotalDetailRiali.Text = (grdCost.ItemsSource as List<csGroupCostCurrency>).Where(w => w.mark == true && (w.parentField != 0 || w.parentField == null)).Sum(w => w.sumRial)?.ToString("#,##");
                txbTotalDetailArzi.Text = (grdCost.ItemsSource as List<csGroupCostCurrency>).Where(w => w.mark == true && (w.parentField != 0 || w.parentField == null)).Sum(w => w.sumArzi)?.ToString("#,##");


            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }


    }
}
