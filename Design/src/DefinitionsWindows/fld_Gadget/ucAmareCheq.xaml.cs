/*
 * Shows a tile gadget that totals the live cheques for each of six refer ids and lists the totals
 * in a list box. The constructor refreshes once at once, then a background-priority
 * DispatcherTimer refreshes every five minutes. Each refresh starts a lowest-priority thread that
 * runs Calc. Calc queries the accounting context, rebuilds ChequesInfo, and then binds the rows on
 * the UI thread in a way that depends on the tile's size. Errors are reported through
 * ClassExceptions on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.Xpf.LayoutControl;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace Design.DefinitionsWindows.fld_Gadget
{
    public partial class ucAmareCheq
    {
		/// <summary>
		/// The tile's Size decides which rows are bound, and for small tiles its ContentSource also
		/// gets the rows.
		/// </summary>
		private Tile myTile;
        public ucAmareCheq(Tile t)
        {
            InitializeComponent();
	        myTile = t;
            // Runs the first load right away instead of waiting five minutes; the handler ignores
            // sender and e.
            Dt_Tick(null, null);
            var dt = new DispatcherTimer(DispatcherPriority.Background) {Interval = new TimeSpan(0, 5, 0)};
            dt.Tick += Dt_Tick;
            dt.Start();
        }

		/// <summary>
		/// The lock is held only while a thread is created and started; Calc itself runs on that
		/// thread after the lock is released.
		/// </summary>
		private object mylock = new object();
        private void Dt_Tick(object sender, EventArgs e)
        {
			lock (mylock)
			{
			    var th = new Thread(Calc) {Priority = ThreadPriority.Lowest};
				th.Start();
			}
        }

	  
        /// <summary>
        /// Each Calc run replaces this with a new list holding six entries in a fixed order.
        /// </summary>
        public List<CheqInfo> ChequesInfo { get; set; }
		private void Calc()
        {
            try
            {
                // The "as" cast gives null if the context is another type, and the first query
                // then throws, which the catch below reports.
                using (var Accountingdb = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
	                ChequesInfo = new List<CheqInfo>();

	                // Rows whose Recycle flag is false or null count. The amount is scaled by
	                // CurrencyPrice, and a null price counts as 1, so 100 with no price plus 50 at
	                // price 2 totals 200. An empty set sums to null, which the trailing ?? turns
	                // into 0.
	                var chq1 = Accountingdb.Checks.Where(ch => ch.Check_ReferID == 20 && (ch.Check_Recycle == false || ch.Check_Recycle == null)).Sum(c => c.Check_Amount * (c.Check_CurrencyPrice ?? 1)) ?? 0;
	                // A separate query with the same filter, so the count matches the rows summed
	                // above.
	                var cntchq1 = Accountingdb.Checks.Count(ch => ch.Check_ReferID == 20 && (ch.Check_Recycle == false || ch.Check_Recycle == null));
	                this.ChequesInfo.Add(new CheqInfo { Title = " دریافتنی", Value = chq1, Count = cntchq1 });

	                var chq2 = Accountingdb.Checks.Where(ch => ch.Check_ReferID == 22 && (ch.Check_Recycle == false || ch.Check_Recycle == null)).Sum(c => c.Check_Amount * (c.Check_CurrencyPrice ?? 1)) ?? 0;
	                var cntchq2 = Accountingdb.Checks.Count(ch => ch.Check_ReferID == 22 && (ch.Check_Recycle == false || ch.Check_Recycle == null));
	                this.ChequesInfo.Add(new CheqInfo { Title = "پرداختنی ", Value = chq2, Count = cntchq2 });

	                var chq3 = Accountingdb.Checks.Where(ch => ch.Check_ReferID == 23 && (ch.Check_Recycle == false || ch.Check_Recycle == null)).Sum(c => c.Check_Amount * (c.Check_CurrencyPrice ?? 1)) ?? 0;
	                var cntchq3 = Accountingdb.Checks.Count(ch => ch.Check_ReferID == 23 && (ch.Check_Recycle == false || ch.Check_Recycle == null));
	                this.ChequesInfo.Add(new CheqInfo { Title = "درجریان وصول", Value = chq3, Count = cntchq3 });

	                var chq4 = Accountingdb.Checks.Where(ch => ch.Check_ReferID == 27 && (ch.Check_Recycle == false || ch.Check_Recycle == null)).Sum(c => c.Check_Amount * (c.Check_CurrencyPrice ?? 1)) ?? 0;
	                var cntchq4 = Accountingdb.Checks.Count(ch => ch.Check_ReferID == 27 && (ch.Check_Recycle == false || ch.Check_Recycle == null));
	                this.ChequesInfo.Add(new CheqInfo { Title = "برگشتی خودمان", Value = chq4, Count = cntchq4 });

	                var chq5 = Accountingdb.Checks.Where(ch => ch.Check_ReferID == 26 && (ch.Check_Recycle == false || ch.Check_Recycle == null)).Sum(c => c.Check_Amount * (c.Check_CurrencyPrice ?? 1)) ?? 0;
	                var cntchq5 = Accountingdb.Checks.Count(ch => ch.Check_ReferID == 26 && (ch.Check_Recycle == false || ch.Check_Recycle == null));
	                this.ChequesInfo.Add(new CheqInfo { Title = "برگشتی مشتری", Value = chq5, Count = cntchq5 });

	                var chq6 = Accountingdb.Checks.Where(ch => ch.Check_ReferID == 21 && (ch.Check_Recycle == false || ch.Check_Recycle == null)).Sum(c => c.Check_Amount * (c.Check_CurrencyPrice ?? 1)) ?? 0;
	                var cntchq6 = Accountingdb.Checks.Count(ch => ch.Check_ReferID == 21 && (ch.Check_Recycle == false || ch.Check_Recycle == null));
	                this.ChequesInfo.Add(new CheqInfo { Title = "واگذار شده", Value = chq6, Count = cntchq6 });


					// Calc runs on a worker thread, so the controls are only touched inside a
					// synchronous Invoke on their dispatcher.
					this.lbCheques.Dispatcher?.Invoke((Action) (() =>
					                                            {
						                                            // Both targets are cleared first, so content from an
						                                            // earlier size is not left behind when the tile
						                                            // changes size.
						                                            myTile.ContentSource = null;
						                                            lbCheques.ItemsSource = null;
						                                            if (myTile.Size == TileSize.ExtraLarge)
						                                            {
							                                            // Extra-large tiles list all six rows, including
							                                            // those with a zero value.
							                                            lbCheques.ItemsSource = this.ChequesInfo;
						                                            }
						                                            else if (myTile.Size == TileSize.Small)
						                                            {
							                                            // Small tiles drop the zero-valued rows and give the
							                                            // tile and the list box separate filtered lists.
							                                            myTile.ContentSource = this.ChequesInfo.Where(p => p.Value != 0).ToList();
							                                            lbCheques.ItemsSource = this.ChequesInfo.Where(p => p.Value != 0).ToList();
						                                            }
						                                            else
						                                            {
							                                            lbCheques.ItemsSource = this.ChequesInfo.Where(p => p.Value != 0).ToList();
						                                            }
					                                            }));
                }
            }
            catch (Exception ex)
            {
				// The error is shown on the UI thread.
				this.lbCheques.Dispatcher.Invoke((Action) (() => { ClassExceptions.exeption(ex); }));
            }
        }
        /// <summary>
        /// One list row: a label, the currency-scaled total, and the number of cheques, held as a
        /// decimal.
        /// </summary>
        public class CheqInfo
        {
            public string Title { get; set; }
            public decimal Value { get; set; }
            public decimal Count { get; set; }
        }
    }
}
