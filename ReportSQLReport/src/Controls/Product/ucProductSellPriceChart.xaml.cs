/*
 * A WPF control that charts one product's average unit sale price and average unit purchase price
 * per invoice date, as two series. The constructor empties both series, and Do_Calc loads data
 * only while both are still empty. RefreshChart runs two similar queries against the accounting
 * context: it joins invoices to their lines, drops recycled invoices, groups by invoice date and
 * divides summed line totals by summed counts. The purchase series is filled only when a user
 * option does not hide it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Charts;

namespace Report.SQLReport.Controls.Product
{
    /// <summary>
    /// Interaction logic for ucProductSellPriceChart.xaml
    /// </summary>
    public partial class ucProductSellPriceChart : UserControl
    {
        public ucProductSellPriceChart()
        {
            InitializeComponent();
            // Emptying both series here lets the first Do_Calc call pass its emptiness check.
            lsBuy.Points.Clear();
            lsSale.Points.Clear();
        }

        public void Do_Calc(int ProductID)
        {
            // After a successful load, later calls do nothing, even with a different ProductID. If
            // both queries returned no points, the next call queries again.
            if (lsBuy.Points.Any() == false && lsSale.Points.Any() == false)
                RefreshChart(ProductID);
        }

        void RefreshChart(int ProductID)
        {
            bool IsIgnore = false;
            // Only non-admin users (the admin is user 1) are checked, and only option 420 decides
            // whether purchase prices are hidden; the admin never has them hidden.
            if (SharedDLL.SharedClassStatic.USID != 1)
                IsIgnore = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(420);
            // The company database is opened; the query is not limited by the current user's
            // rights, and the buy series is hidden only by IsIgnore.
            using (var Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta((int)SharedDLL.SharedClassStatic.DataContax.Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                // A day's point is the total amount divided by the total count, not a mean of line
                // prices. For example, lines of 100 for 1 unit and 200 for 2 units give 300 / 3 =
                // 100. Null totals or counts count as 0.
                lsSale.Points.AddRange((from f in Context.Factors
                                       join fd in Context.FactorDetails on f.Factor_ID equals fd.FactorDetail_FactorID
                                       where
                                       (f.Factor_Recycle == false || f.Factor_Recycle == null) &&
                                       (f.Factor_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.فاکتور_فروش) &&
                                        fd.FactorDetail_ProductID == ProductID
                                       group new { f, fd } by f.Factor_FactorDate.Value.Date into gj
                                       select new SeriesPoint()
                                       {
                                           // The date's ToString becomes the label, so its format
                                           // follows the current culture. The query sets no
                                           // ordering.
                                           Argument = gj.Key.ToString(),
                                           Value = (double)((from p in gj select (p.fd.FactorDetail_TotalAmount ?? 0)).Sum()) /
                                                   (double)(from p in gj select (p.fd.FactorDetail_Count ?? 0)).Sum(),
                                       }).AsEnumerable());

                lsSale.Animate();

                #region BuyPrice
                // When purchase prices are hidden, lsBuy keeps no points, but Animate is still
                // called.
                if (IsIgnore == false)
                {
                    // This uses the same averaging as the sale series, but only for invoices whose
                    // refer ID is 1.
                    lsBuy.Points.AddRange((from f in Context.Factors
                                           join fd in Context.FactorDetails on f.Factor_ID equals fd.FactorDetail_FactorID
                                           where
                                           (f.Factor_Recycle == false || f.Factor_Recycle == null) &&
                                           (f.Factor_ReferID == 1) && // buy invoice
                                            fd.FactorDetail_ProductID == ProductID
                                           group new { f, fd } by f.Factor_FactorDate.Value.Date into gj
                                           select new SeriesPoint()
                                           {

                                               Argument = gj.Key.ToString(),
                                               Value = (double)((from p in gj select (p.fd.FactorDetail_TotalAmount ?? 0)).Sum()) /
                                                       (double)(from p in gj select (p.fd.FactorDetail_Count ?? 0)).Sum(),
                                           }).AsEnumerable());
                }

                lsBuy.Animate();
                #endregion
            }
        }
    }
}
