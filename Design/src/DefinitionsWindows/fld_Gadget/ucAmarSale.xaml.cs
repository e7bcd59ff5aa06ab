/*
 * Shows sales totals and invoice counts for four periods in a list and, for small tiles, in the
 * tile itself. The constructor runs one refresh at once and then one every five minutes. Each
 * refresh starts a low-priority thread that queries the database, rebuilds SalesInfo and hands it
 * to the UI thread, which binds it according to the tile's current size. SalesInfo is written on
 * the worker thread and read inside the dispatcher callback.
 */
using DevExpress.Xpf.LayoutControl;
using SharedDLL.DatabaseContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Design.DefinitionsWindows.fld_Gadget
{
    public partial class ucAmarSale : UserControl
    {
        /// <summary>
        /// Tile hosting this control; its Size decides which rows show, and small tiles also get
        /// the rows as ContentSource.
        /// </summary>
        private Tile myTile;
        /// <summary>
        /// Replaced with a new four-row list on every refresh, in this order: today, yesterday,
        /// last seven days, last thirty days.
        /// </summary>
        public List<SaleInfo> SalesInfo { get; set; }

        public ucAmarSale(Tile t)
        {
            InitializeComponent();
            myTile = t;
            // Fills the control now instead of waiting five minutes for the first tick.
            Dt_Tick(null, null);
            DispatcherTimer dt = new DispatcherTimer(DispatcherPriority.Background);
            dt.Interval = new TimeSpan(0,5, 0);
            dt.Tick += Dt_Tick;
            dt.Start();
        }

        private object mylock = new object();
        void Dt_Tick(object sender, EventArgs e)
        {
            lock (mylock)
            {
                // A fresh thread per tick keeps the database queries off the UI thread.
                var th = new System.Threading.Thread(Calc);
                th.Priority = ThreadPriority.Lowest;
                th.Start();
            }
        }

        void Calc()
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext Accountingdb = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    SalesInfo = new List<SaleInfo>();
                    // Sum over a nullable amount yields null when nothing matches, so ?? 0 turns a
                    // day with no invoices into 0; a null recycle flag counts as not recycled.
                    var TodayFactors = Accountingdb.Factors.Where(w => w.Factor_ReferID == 2 && (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_FactorDate.Value.Date == DateTime.Now.Date).Sum(c => c.Factor_TotalAmount) ?? 0;
                    var CountTodayFactor = Accountingdb.Factors.Where(w => w.Factor_ReferID == 2 && (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_FactorDate.Value.Date == DateTime.Now.Date).Count();
                    SalesInfo.Add(new SaleInfo { Title = " فروش امروز", Value = TodayFactors, Count = CountTodayFactor });

                    // Midnight at the start of yesterday, matched against the date part of each
                    // factor date so any time that day counts.
                    var dtp = DateTime.Now.Date.AddDays(-1);
                    var YesterdayFactors = Accountingdb.Factors.Where(w => w.Factor_ReferID == 2 && (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_FactorDate.Value.Date == dtp).Sum(c => c.Factor_TotalAmount) ?? 0;
                    var CountYesterdayFactor = Accountingdb.Factors.Where(w => w.Factor_ReferID == 2 && (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_FactorDate.Value.Date == dtp).Count();
                    SalesInfo.Add(new SaleInfo { Title = " فروش روز گذشته", Value = YesterdayFactors, Count = CountYesterdayFactor });

                    // An inclusive lower bound and a strict upper bound give seven full days before
                    // today, excluding today; on the 10th this covers the 3rd through the 9th.
                    var dtpLastWeek = DateTime.Now.Date.AddDays(-7);
                    var LastWeekFactors = Accountingdb.Factors.Where(w => w.Factor_ReferID == 2 && (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_FactorDate.Value.Date < DateTime.Now.Date && w.Factor_FactorDate.Value.Date >= dtpLastWeek).Sum(c => c.Factor_TotalAmount) ?? 0;
                    var CountLastWeekFactor = Accountingdb.Factors.Where(w => w.Factor_ReferID == 2 && (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_FactorDate.Value.Date < DateTime.Now.Date && w.Factor_FactorDate.Value.Date >= dtpLastWeek).Count();
                    SalesInfo.Add(new SaleInfo { Title = " فروش هفت روز گذشته", Value = LastWeekFactors, Count = CountLastWeekFactor });

                    // Same bounds give 30 days before today, excluding today.
                    var dtpLastMounth = DateTime.Now.Date.AddDays(-30);
                    var LastMounthFactors = Accountingdb.Factors.Where(w => w.Factor_ReferID == 2 && (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_FactorDate.Value.Date < DateTime.Now.Date && w.Factor_FactorDate.Value.Date >= dtpLastMounth).Sum(c => c.Factor_TotalAmount) ?? 0;
                    var CountLastMounthFactor = Accountingdb.Factors.Where(w => w.Factor_ReferID == 2 && (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_FactorDate.Value.Date < DateTime.Now.Date && w.Factor_FactorDate.Value.Date >= dtpLastMounth).Count();
                    SalesInfo.Add(new SaleInfo { Title = " فروش سی روز گذشته", Value = LastMounthFactors, Count = CountLastMounthFactor });

                // Invoke blocks this worker until the UI thread has rebound the list, since
                // controls can only be changed on their own thread; it runs before the context is
                // disposed.
                lbSales.Dispatcher.Invoke(new Action(() =>
                {
                    // Clearing both targets first keeps rows from an earlier tile size from
                    // remaining after the size changes.
                    myTile.ContentSource = null;
                    lbSales.ItemsSource = null;
                    // Extra-large tiles show all four rows, zeros included; other sizes drop rows
                    // whose total is 0.
                    if (myTile.Size == TileSize.ExtraLarge)
                        lbSales.ItemsSource = SalesInfo;
                    else if (myTile.Size == TileSize.Small)
                    {
                        myTile.ContentSource = SalesInfo.Where(p =>  p.Value != 0).ToList();
                        lbSales.ItemsSource = SalesInfo.Where(p => p.Value != 0).ToList();
                    }
                    else
                        lbSales.ItemsSource = SalesInfo.Where(p => p.Value != 0).ToList();

                }));
                }
            }
            catch (Exception ex)
            {
                // The catch runs on the worker, so the error is reported through the UI thread.
                lbSales.Dispatcher.Invoke(new Action(() =>
                {
                    SharedDLL.ClassExceptions.exeption(ex, "");
                }));
            }
        }

        public class SaleInfo
        {
            public string Title { get; set; }
            public decimal Value { get; set; }
            /// <summary>
            /// Holds an invoice count, widened from the query's integer count.
            /// </summary>
            public decimal Count { get; set; }
        }

    }
}
