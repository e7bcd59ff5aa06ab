/*
 * Copies product serial numbers from the older Asan 6 data into the Asan 7 database as
 * ProductSerial rows. The serials in lstSerialProduct are matched to Asan 7 factor details through
 * two discount columns that hold the Asan 6 factor number and product code. Serials are then split
 * among details that share those keys, bulk-inserted, and both columns are zeroed on every factor
 * detail. The progress bar is updated between steps, and any exception goes to
 * ClassExceptions.exeption instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using System.Data;
using System.Diagnostics;
using System.Linq.Expressions;
using SharedDLL;
using BTR.Core.Linq;
using DevExpress.Xpf.Grid;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using StandardPayroll;
using DevExpress.Xpf.LayoutControl;
using telegram;
using Asan;
using System.Data.Linq.SqlClient;
namespace Design.ConvertAsan6ToAsan7
{
    /// <summary>
    /// Interaction logic for UcSyncAsanOldToNew.xaml
    /// </summary>
    public partial class UcSyncAsanOldToNew : UserControl, IUcSyncAsanOldToNew
    {
        /// <summary>
        /// Expects lstSerialProduct to be filled and FactorDetail_DiscountAmount12 and
        /// FactorDetail_DiscountPercent12 to still carry the Asan 6 keys, because the last step
        /// resets them.
        /// </summary>
        private void SerialConvertorAsan6(SharedDLL.fld_Control.UcProgressbar pb)
        {
            try
            {
                #region
               

                pb.SetProgress(1, "دریافت سریال کالا ها از آسان 6 ", false, 1);
                List<ProductSerial> ProductSerial = new List<ProductSerial>();

                // Details whose factor has refer ID 1 or 32 are later matched against buy serials.
                // Both detail lists are loaded fully into memory, so the joins below run in
                // memory.
                var listDetailsF1 = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.Where(p => p.Factor.Factor_ReferID == 1 || p.Factor.Factor_ReferID == 32).ToList();

                var listDetailsF2 = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.Where(p => p.Factor.Factor_ReferID == 2 || p.Factor.Factor_ReferID == 31).ToList();
                // Serials with neither factor number are dropped, and so are serials with empty
                // text on the next line. A serial carrying both numbers ends up in both the sale
                // and buy lists.
                var serialproductlst = lstSerialProduct.Where(w => w.BuyFactorNumber != 0 || w.SaleFactorNumber != 0).ToList();
                var serialproductlstnotNull = serialproductlst.Where(w => w.Serial != "").ToList();
                var serialproductlstsale = serialproductlstnotNull.Where(w => w.SaleFactorNumber != 0).ToList();
                var serialproductlstbuy = serialproductlstnotNull.Where(w => w.BuyFactorNumber != 0).ToList();

                // Joins on the pair (DiscountAmount12 as ulong, DiscountPercent12 as ulong) =
                // (SaleFactorNumber, kalaCode). setall holds every serial matching that detail,
                // and details with no match get an empty setall and are removed on the next line.
                var listdetailan7sale = listDetailsF2.GroupJoin(serialproductlstsale, pdt => new { fidAsan6 = (ulong)pdt.FactorDetail_DiscountAmount12, kalaID = (ulong)pdt.FactorDetail_DiscountPercent12 }, sr => new { fidAsan6 = sr.SaleFactorNumber, kalaID = sr.kalaCode }, (pdt, setall) => new { DiscountAmount12 = pdt.FactorDetail_DiscountAmount12, FactorDetail_ID = pdt.FactorDetail_ID, ProductID = pdt.FactorDetail_ProductID, CountofSerial = pdt.FactorDetail_Count, setall }).ToList();
                var listdetailan7salenotEmpty = listdetailan7sale.Where(w => w.setall.Count()> 0).ToList();
                var listdetailan7buy = listDetailsF1.GroupJoin(serialproductlstbuy, pdt => new { fidAsan6 = (ulong)pdt.FactorDetail_DiscountAmount12, kalaID = (ulong)pdt.FactorDetail_DiscountPercent12 }, sr => new { fidAsan6 = sr.BuyFactorNumber, kalaID = sr.kalaCode }, (pdt, setall) => new { DiscountAmount12 = pdt.FactorDetail_DiscountAmount12, FactorDetail_ID = pdt.FactorDetail_ID, ProductID = pdt.FactorDetail_ProductID, CountofSerial = pdt.FactorDetail_Count, setall }).ToList();
                var listdetailan7buynotEmpty = listdetailan7buy.Where(w => w.setall.Count() > 0).ToList();

                // Groups details by old factor number and product, so several lines of the same
                // Asan 6 factor and product fall together and draw from one pool of serials.
                var groupsale = (from f in listdetailan7salenotEmpty
                                 group f by new
                                 {
                                     f.DiscountAmount12,
                                     f.ProductID,
                                 }
                                       into grp
                                 select new
                                 {
                                     grp.Key,
                                     count = grp.Count(),
                                     setall = grp
                                 }
                               ).ToList();
                var Duplicatedsale = groupsale.Where(w => w.count > 1).ToList();

                var groupbuy = (from f in listdetailan7buynotEmpty
                                group f by new
                                {
                                    f.DiscountAmount12,
                                    f.ProductID,
                                }
                                       into grp
                                select new
                                {
                                    grp.Key,
                                    count = grp.Count(),
                                    setall = grp
                                }
                         ).ToList();
                pb.SetProgress(1, "ساخت سریال های فروش  ", false, 1);

                foreach (var p in groupsale)
                {
                    // With more than one detail in a group, the first detail's matched serials are
                    // numbered and used as the shared pool, so each serial is handed out once in
                    // order.
                    if (p.setall.Count() > 1)
                    {
                        int k = 0; int col = 0; int sum = 0;
                        List<Tuple<string, int>> lstnsale = new List<Tuple<string, int>>();
                        foreach (var s in p.setall.FirstOrDefault().setall)
                        {
                            k = k + 1;
                            lstnsale.Add(Tuple.Create(s.Serial, k));
                        }
                        foreach (var s in p.setall)
                        {
                            // col counts serials already handed out and sum freezes its start for
                            // this detail. With a pool of 5 and detail Counts 2 and 3, the first
                            // detail takes indexes 0 and 1, and the second takes 2 to 4. Leftover
                            // serials get no row, and a short pool leaves the last details with
                            // fewer.
                            sum = col;
                            for (int i = 0; i < lstnsale.Count; i++)
                            {
                                if (i >= col && i < sum + s.CountofSerial)
                                {
                                    col++;
                                    ProductSerial product = new ProductSerial();
                                    product.ProductSerial_FactorDetailID = s.FactorDetail_ID;
                                    product.ProductSerial_ReferID = (int)SharedDLL.ClassExeptions.Refer.ProductSerial_ReferID.Sale;
                                    product.ProductSerial_Serial = lstnsale[i].Item1;
                                    ProductSerial.Add(product);

                                }
                            }
                        }

                    }
                    else
                    {
                        // A detail that is alone in its group receives every matched serial,
                        // whatever its Count.
                        foreach (var s in p.setall)
                        {
                            foreach (var ss in s.setall)
                            {
                                ProductSerial product = new ProductSerial();
                                product.ProductSerial_FactorDetailID = s.FactorDetail_ID;
                                product.ProductSerial_ReferID = (int)SharedDLL.ClassExeptions.Refer.ProductSerial_ReferID.Sale;
                                product.ProductSerial_Serial = ss.Serial;
                                ProductSerial.Add(product);
                            }
                        }
                    }
                }

                pb.SetProgress(1, "ساخت سریال های خرید  ", false, 1);

                // Repeats the sale distribution for the buy groups, using the same pooling and
                // ordering rules.
                foreach (var p in groupbuy)
                {
                    if (p.setall.Count() > 1)
                    {
                        int x = 0; int col = 0; int y = 0;
                        List<Tuple<string, int>> lsn = new List<Tuple<string, int>>();
                        foreach (var s in p.setall.FirstOrDefault().setall)
                        {
                            x = x + 1;
                            lsn.Add(Tuple.Create(s.Serial, x));
                        }
                        foreach (var s in p.setall)
                        {
                            y = col;
                            for (int i = 0; i < lsn.Count; i++)
                            {
                                if (i >= col && i < y + s.CountofSerial)
                                {
                                    col++;
                                    ProductSerial product = new ProductSerial();
                                    product.ProductSerial_FactorDetailID = s.FactorDetail_ID;
                                    product.ProductSerial_ReferID =(int)SharedDLL.ClassExeptions.Refer.ProductSerial_ReferID.Sale;
                                    product.ProductSerial_Serial = lsn[i].Item1;
                                    ProductSerial.Add(product);

                                }
                            }
                        }

                    }
                    else
                    {
                        foreach (var s in p.setall)
                        {
                            foreach (var ss in s.setall)
                            {
                                ProductSerial product = new ProductSerial();
                                product.ProductSerial_FactorDetailID = s.FactorDetail_ID;
                                product.ProductSerial_ReferID = (int)SharedDLL.ClassExeptions.Refer.ProductSerial_ReferID.Sale;
                                product.ProductSerial_Serial = ss.Serial;
                                ProductSerial.Add(product);
                            }
                        }
                    }
                }
                // The connection is created with only the Asan 7 connection string set and is
                // passed, with all collected rows, to the bulk-copy helper.
                SqlConnection sqlcon;
                sqlcon = new SqlConnection();
                sqlcon.ConnectionString = ClassDataBaseAsan7.ConnectionString;
                InsertDataUsingSqlBulkCopySerialProduct(ProductSerial, sqlcon);
                // The stopwatch times only the two batch updates, and the elapsed time is shown in
                // a message box.
                Stopwatch s1 = new Stopwatch();
                s1.Start();
                pb.SetProgress(1, "ذخیره سریال کالا در آسان 7  ", false, 1);
                // Clears the temporary keys on every FactorDetail, not only the matched ones, so
                // it must stay after the joins that read them. Afterwards a repeat run matches
                // nothing, because the serial lists exclude factor number zero.
                var delete = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.UpdateBatch(ClassDataBaseAsan7.asan_dbAsan7.FactorDetails, x => new FactorDetail { FactorDetail_DiscountAmount12 = 0 });
                var deletepersent = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.UpdateBatch(ClassDataBaseAsan7.asan_dbAsan7.FactorDetails, x => new FactorDetail { FactorDetail_DiscountPercent12 = 0 });
                s1.Stop();
                MessageBox.Show(s1.Elapsed.ToString());
                #endregion
            }
            catch (Exception ex)
            {

                // The error is reported with an empty message. Nothing here wraps the insert and
                // the updates in one transaction, so rows inserted before a failure remain.
                ClassExceptions.exeption(ex, "");
            }

        }

    }
}
