/*
 * Lists how much of one product each storage holds and binds the result to
 * grdStoreProductAnbardari. GetStores reads the product's StoreProductAnbardari rows, the matching
 * product rows and every storage into memory. It joins them with LINQ to Objects and numbers the
 * output rows from 1. It rebinds the grid on every call, so each call replaces what was shown
 * before.
 */
using AccountingDataContext;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Report.SQLReport.Classess;
using System.Data.Linq.SqlClient;
using System.Data.Linq;
using SharedDLL.AsanMessageBox;

namespace Report.SQLReport.Controls.Product
{
    using Storage = AccountingDataContext.Storage;
    /// <summary>
    /// Interaction logic for UcStoreProductAnbardari.xaml
    /// </summary>
    public partial class UcStoreProductAnbardari : UserControl
    {
        public UcStoreProductAnbardari()
        {
            InitializeComponent();
        }
        public void GetStores(int _ProductID)
        {
            #region ViewMain
            using (AccountingDataContextDataContext cntx = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                // ToList runs each query at once, so the joins below happen in memory rather than
                // as one SQL statement.
                List<StoreProductAnbardari> _cStoreProductAnbardari = cntx.StoreProductAnbardaris.Where(m => m.StoreProduct_ProductID == _ProductID).ToList();
                List<AccountingDataContext.Product> _Product = cntx.Products.Where(m => m.Product_ID == _ProductID).ToList();
                // Every storage is loaded. A stock row whose StorageID matches no storage simply
                // drops out of the join.
                List<Storage> _Storage = cntx.Storages.ToList();
                // The lambda below captures this counter and increments it once per joined result
                // while ToList enumerates. Rows are therefore numbered 1, 2, 3 in join output
                // order.
                int row = 1;

                // These are inner joins, so a stock row with no matching product or storage is
                // omitted. A duplicated key repeats the row. For example, product 7 held in
                // storages 2 and 5 yields two rows, numbered 1 and 2.
                var qrystoreProductAnbardari = _cStoreProductAnbardari.Join(_Product,
                                                                             m => m.StoreProduct_ProductID,
                                                                             p => p.Product_ID,
                                                                             (m, p) => new { m, p })
                                                                         .Join(_Storage,
                                                                               a => a.m.StoreProduct_StorageID,
                                                                               s => s.Storage_ID,
                                                                               (a, s) => new csStoreProductAnbardari
                                                                               {
                                                                                   row = row++,
                                                                                   Count = a.m.StoreProduct_Count,
                                                                                   ProductName = a.p.Product_Name,
                                                                                   StorageName = s.Storage_Name
                                                                               }).ToList();

                // Clearing the source first makes the grid drop its old binding before the new
                // list is assigned.
                grdStoreProductAnbardari.ItemsSource = null;
                grdStoreProductAnbardari.ItemsSource = qrystoreProductAnbardari;
            }
            #endregion
        }
    }
}
