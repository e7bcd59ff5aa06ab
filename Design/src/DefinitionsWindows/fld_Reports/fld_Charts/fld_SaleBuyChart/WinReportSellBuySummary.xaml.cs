/*
 * Shows a report grid in one of two modes, chosen by which constructor is called. The sell-buy
 * constructor binds summary rows as they are, with product code, names, amount, count and a row
 * number. The cost constructor first hides the product name and count columns and rebinds and
 * renames the other columns to the cost rows' fields. It then binds coding, balance and title with
 * a row number. Errors in either path go to ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_SaleBuyChart
{
    /// <summary>
    /// Interaction logic for WinReportSellBuySummary.xaml
    /// </summary>
    public partial class WinReportSellBuySummary : Window
    {
        List<SharedDLL.usp_ChartSaleBuy_summaryResult> LsvSellBuy;
        private List<SharedDLL.usp_Remain_coding_groupedResult> LsvCost;

        public WinReportSellBuySummary(List<SharedDLL.usp_ChartSaleBuy_summaryResult> _lsvreportsellbuy)
        {
            InitializeComponent();
            LsvSellBuy = _lsvreportsellbuy;

            // Runs after InitializeComponent so the grid and its columns exist before rows are
            // bound.
            LoadedWinReportSellBuy(LsvSellBuy);

        }
        public WinReportSellBuySummary(List<SharedDLL.usp_Remain_coding_groupedResult> _lsvCost)
        {
            InitializeComponent();
            LsvCost = _lsvCost;

            LoadedWinReportCost(LsvCost);
        }

        private void LoadedWinReportCost(List<SharedDLL.usp_Remain_coding_groupedResult> lsvCost)
        {
            try
            {
                // Must run before binding, because the column FieldName values set there have to
                // match the property names of the anonymous rows built below.
                ColapsinggrdReportSellBuyColomn();
                // Select's index is zero-based, so the first row shows 1 and the third shows 3.
                var lscItem = lsvCost.AsEnumerable().Select((x, index) => new
                              {
                                  x.coding,
                                  x.remain,
                                  x.Coding_Title,
                                  index = index + 1
                              });


                // Clearing first makes the grid drop the previous source before it takes the new
                // sequence. That sequence is deferred and is enumerated only when the grid reads
                // it.
                grdReportSellBuy.ItemsSource = null;
                grdReportSellBuy.ItemsSource = lscItem;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void ColapsinggrdReportSellBuyColomn()
        {
            try
            {

                ProductName.Visible = false;
                Count.Visible = false;

                title.FieldName = "Coding_Title";
                title.Header = "شرح";

                Code.FieldName = "coding";
                Code.Header = "کدینگ";

                Amount.FieldName = "remain";
                Amount.Header = "مانده حساب";

                this.Title = "گزارشات هزینه";

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void LoadedWinReportSellBuy(List<SharedDLL.usp_ChartSaleBuy_summaryResult> ReportSellBuy)
        {
            try
            {
                var lscItem = ReportSellBuy.AsEnumerable().Select((x, index) => new
                              {
                                  productCode = x.productCode,
                                  productName = x.Product_Name,
                                  productShortName = x.Product_ShortName,

                                  Amount = x.sumAmount,
                                  Count = x.sumCount,
                                  index = index + 1

                              });


                grdReportSellBuy.ItemsSource = null;
                grdReportSellBuy.ItemsSource = lscItem;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
