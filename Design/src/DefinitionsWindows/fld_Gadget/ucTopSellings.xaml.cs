/*
 * Shows the ten best-selling products in a list box and refreshes it on a background thread: once
 * at construction, then every five and a half minutes while the control is loaded. Each refresh
 * runs Calc, which filters sale invoices by a day window and a product-code prefix, totals detail
 * lines per product, ranks them and hands the list to the UI thread. The constructor sets sort,
 * type and ProductCode, which every later refresh reads.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using AccountingDataContext;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_Gadget
{
    /// <summary>
    /// Interaction logic for ucTopSellings.xaml
    /// </summary>
    public partial class ucTopSellings : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// 1 ranks products by summed FactorDetail_TotalAmount; any other value ranks them by
        /// summed FactorDetail_Count.
        /// </summary>
        private int sort = 1;
        private object myLock = new object();
        public ucTopSellings(int _sort, int _type, long? _productCode)
        {
            InitializeComponent();
            sort = _sort;
            type = _type;
            ProductCode = _productCode;
            // Fills the list at once instead of waiting five and a half minutes for the first
            // tick.
            Dt_Tick(null, null);
            DispatcherTimer Dt = new DispatcherTimer(DispatcherPriority.Background);
            Dt.Interval = new TimeSpan(0, 0, 5, 30);
            Dt.Tick += new EventHandler(Dt_Tick);
            Dt.Start();
            // The timer runs only while the control is loaded.
            Unloaded += (s, e) => Dt.Stop();
            Loaded += (s, e) => Dt.Start();
        }

        /// <summary>
        /// Day window: -1 applies no date filter; otherwise only invoices dated from today minus
        /// this many days onward are kept, so 0 keeps only today and 7 keeps dates from seven days
        /// ago through today.
        /// </summary>
        public int type = 0;
        /// <summary>
        /// Null disables the filter; otherwise a product matches when its code, as text, starts
        /// with this value, so 12 matches 12, 120 and 1234.
        /// </summary>
        public long? ProductCode = null;

        public void Dt_Tick(object sender, EventArgs e)
        {
            // Runs the query on a new thread so the database call does not block the UI thread.
            // A failed refresh is skipped; the next tick tries again.
            Thread th = new Thread(() => { try { Calc(); } catch (Exception) { } });
            th.Start();
        }

        private void Calc()
        {
            // Serializes refreshes: if a query is still running when the next tick starts a
            // thread, that thread waits here.
            lock (myLock)
            {
                using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var forooshQ = from f in db.Factors
                                   join fd in db.FactorDetails
                                   on f.Factor_ID equals fd.FactorDetail_FactorID
                                   where
                                       ((f.Factor_Recycle == false || f.Factor_Recycle == null)) &&
                                       (f.Factor_ReferID == (int)enuReferType.ForooshBeNaghd || f.Factor_ReferID == (int)enuReferType.ForooshBeNesiye) &&
                                       (type == -1 || f.Factor_FactorDate.Value.Date >= System.DateTime.Now.AddDays(-1 * type).Date) &&
                                       (ProductCode == null || fd.Product.Product_Code.ToString().StartsWith(ProductCode.ToString()))
                                   group fd by fd.FactorDetail_ProductID into gj
                                   orderby (sort == 1 ? gj.Sum(p => p.FactorDetail_TotalAmount) : gj.Sum(p => p.FactorDetail_Count))
                                   descending
                                   select new
                                   {
                                       productID = gj.Key,
                                       sumPrice = gj.Sum(p => p.FactorDetail_TotalAmount),
                                       sumCount = gj.Sum(p => p.FactorDetail_Count)
                                   };
                    var forooshTop10 = forooshQ.Take(10);
                    var products = db.Products;
                    // Joins the top ten groups back to Products for each product's code and name;
                    // ToList runs the query before the context is disposed.
                    var list =
                        (from forosh in forooshTop10
                         join p in products
                         on forosh.productID equals p.Product_ID
                         select new
                         {
                             Code = p.Product_Code,
                             Name = p.Product_Name,
                             sumSale = forosh.sumPrice,
                             sumCount = forosh.sumCount
                         }
                        ).ToList();
                    // Invoke blocks this worker until the UI thread has set the new list, since
                    // WPF controls can only be changed from their own thread.
                    lbTopSalesList1.Dispatcher.Invoke(new Action(() =>
                    {
                        lbTopSalesList1.ItemsSource = null;
                        lbTopSalesList1.ItemsSource = list;
                    }));
                }
            }
        }
    }
}
