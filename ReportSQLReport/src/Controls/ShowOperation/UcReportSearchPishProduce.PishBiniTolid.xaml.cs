/*
 * Builds a production forecast for the given order factors and opens it in a new tab. For each
 * non-recycled order-detail line it looks up the first active, non-recycled production header
 * whose type 3 detail names that product. It flags each matched order as printed and saves once.
 * It then expands every matched header's formula via ClassFillMyForm and groups the consumption
 * rows by product code. The totals go to frmPass's loadForeCastProduce method, whose result is
 * shown as a closeable tab in tbcMain. The returned list holds the matched factor IDs.
 */
using AccountingDataContext;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows;

namespace Report.SQLReport.Controls.ShowOperation
{
    /// <summary>
    /// Interaction logic for UcReportSearchPishProduce.xaml
    /// </summary>
    public partial class UcReportSearchPishProduce
    {

        /// <summary>
        /// Returns one factor ID per order-detail line that found a production header, so an ID can
        /// repeat; on an exception, whatever was collected so far is returned.
        /// </summary>
        private List<int> PishBiniTolid(List<ClassFactor> Factors, int? storeID = null
            , int? StoreGroupID = null, bool isAnbardariCountCalc = false)
        {
            var Result = new List<int>();
            var pr = new csProduceList();
            var ProduceList = new List<csProduceList>();
            var csConsumeProduceProduct = new List<csConsumeProduceProduct>();
            try
            {
                using (var db = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    foreach (var factor in Factors)
                    {
                        foreach (var item in db.PishProduceDetails
                                             .Where(w => w.PishProduceDetail_PishProduceID == factor.Factor_ID
                                             && (w.PishProduce.PishProduce_Recycle == false || w.PishProduce.PishProduce_Recycle == null))
                                 .Select(w => new { ProductID = w.PishProduceDetail_ProductID, Count = w.PishProduceDetail_Count })
                                 .ToList())
                        {
                            // Only the first matching header is kept per product; its Count is the
                            // order line's count, which later scales that formula's quantities.
                            pr = (from pd in db.ProduceDetails.Where(w => w.ProduceDetail_ProductOrCustomerID == item.ProductID
                                                                         && w.ProduceDetail_Type == 3)
                                  join p in db.ProduceHeaders.Where(w => (w.ProduceHeader_Recycle == false || w.ProduceHeader_Recycle == null)
                                                                         && (w.ProduceHeader_isActive == true || w.ProduceHeader_isActive == null))
                                  on pd.ProduceDetail_HeaderID equals p.ID
                                  select new csProduceList
                                  {
                                      // Keeps only the date part of the header's set date,
                                      // dropping the time of day.
                                      DateCreate = p.ProduceHeader_DateSet.Value.Date,
                                      Title = p.ProduceHeader_Title,
                                      id = p.ID,
                                      Amount = 0,
                                      Count = (double)item.Count,
                                  }).FirstOrDefault();

                            if (pr != null)
                            {
                                ProduceList.Add(pr);


                                // The flag is only tracked here; it is written to the database by
                                // the single SubmitChanges below, after all factors are processed.
                                var pp = db.PishProduces.FirstOrDefault(p => p.PishProduce_ID == factor.Factor_ID);
                                pp.PishProduce_isPrintPishBiniTolid = true;
                                Result.Add(factor.Factor_ID ?? 0);
                            }
                        }

                    }
                    // Skips the database round trip when no order matched a formula.
                    if (Result.Any()) db.SubmitChanges();
                    if (ProduceList != null && ProduceList.Count > 0)
                    {
                        foreach (var item in ProduceList)
                        {
                            // Each header's formula is expanded separately, so a header matched by
                            // several order lines is expanded once per line.
                            var Consume = new ClassFillMyForm().GetFormualConsumeProduceCount(SharedClassStatic.USID,
                                item.id, false, storeID, StoreGroupID, isAnbardariCountCalc);
                            foreach (var fac in Consume)
                            {
                                // Scales per-unit quantity by the ordered count, e.g. BaseQTY 2
                                // and Count 5 give QTY 10; for type 1 the difference is QTYRemain
                                // − 10, otherwise QTYRemain + 10.
                                fac.QTY = fac.BaseQTY * item.Count;
                                if (fac.Type == 1)
                                    fac.QTYDiffrence = fac.QTYRemain - (fac.BaseQTY * item.Count);
                                else
                                    fac.QTYDiffrence = fac.QTYRemain + (fac.BaseQTY * item.Count);
                            }
                            csConsumeProduceProduct.AddRange(Consume);
                        }
                        int row = 0;
                        // Groups by product code and keeps only groups with at least one type 1
                        // row; row numbers run 1, 2, 3… in group order. Example: remain 10, type 1
                        // QTY 4, type 2 QTY 1, min order point 3 give QTYDiffrence 10 − 4 + 1 = 7
                        // and QTYMinOrderPointDiffrence 10 − (3 + (4 − 1)) = 4.
                        var data = csConsumeProduceProduct.GroupBy(p => p.Product_Code)
                            .ToList()
                            .Where(w => w.FirstOrDefault(p => p.Type == 1) != null).ToList().Select(p => new csConsumeProduceProduct
                            {
                                row = ++row,
                                BaseQTY = p.Sum(w => w.BaseQTY ?? 0),
                                Product_Code = p.FirstOrDefault().Product_Code,
                                Product_Name = p.FirstOrDefault().Product_Name,
                                Product_ID = p.FirstOrDefault().Product_ID,
                                QTY = p.Sum(w => w.QTY ?? 0),
                                QTYDiffrence = (p.FirstOrDefault().QTYRemain ?? 0) - p.Where(w => w.Type == 1).Sum(w => w.QTY ?? 0) + p.Where(w => w.Type == 2).Sum(w => w.QTY ?? 0),
                                QTYRemain = p.FirstOrDefault().QTYRemain ?? 0,
                                QTYMinOrderPoint = p.FirstOrDefault().QTYMinOrderPoint ?? 0,
                                QTYMinOrderPointDiffrence = (p.FirstOrDefault().QTYRemain ?? 0) - ((p.FirstOrDefault().QTYMinOrderPoint ?? 0) + (p.Where(w => w.Type == 1).Sum(w => w.QTY ?? 0) - p.Where(w => w.Type == 2).Sum(w => w.QTY ?? 0))),
                            }).ToList();
                        // Replaces the raw per-formula rows with the grouped totals passed to the
                        // forecast view.
                        csConsumeProduceProduct = data;
                    }
                    else
                    {
                        // Reached when no order line found a header, including an empty Factors
                        // list, so the tab code below never runs without a first factor.
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("برای کالاهای سفارش فرمول تولید یافت نشد", "هشدار", MessageBoxButton.OK, MessageBoxImage.Information);
                        return Result;
                    }

                }
                // The tab opens only when a grid row is selected and a host form was supplied.
                if (grdFactor.SelectedItem != null && frmPass != null)
                {
                    // GetMethod(string) finds only a public method by this name; if none exists,
                    // nothing is shown.
                    var LoadForeCastProduce = frmPass.GetType().GetMethod("loadForeCastProduce");
                    if (LoadForeCastProduce != null)
                    {
                        var pr2 = ProduceList.FirstOrDefault();
                        // Passes the grouped totals and the first matched header; the returned
                        // object becomes the tab's content.
                        object LoadForeCast = LoadForeCastProduce.Invoke(frmPass, new object[] { csConsumeProduceProduct, pr2 });
                        // The tab is tagged with the first factor's ID even when several factors
                        // are shown.
                        var TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem { Content = LoadForeCast, Tag = Factors.FirstOrDefault().Factor_ID };
                        if (Factors.Count == 1)
                        {

                            // A single order gets a title with its number formatted without
                            // decimals and its customer name; several orders get a shared title.
                            TI.Title = "سفارش تولید " + (Factors.FirstOrDefault().Factor_FactorNum ?? 0).ToString("F0") +
                                       " به نام آقای " + Factors.FirstOrDefault().CustomerName;
                        }
                        else
                        {

                            TI.Title = "پیش بینی تولید براساس سفارش تولید ";
                        }
                        tbcMain.Items.Add(TI);
                        // Focus is queued on the dispatcher so it runs after the current work,
                        // once the tab has been added.
                        Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                    }

                }
            }

            catch (Exception Ex)
            {
                // Errors are passed to the shared exception handler instead of being rethrown, and
                // any flags already submitted stay saved.
                ClassExceptions.exeption(Ex, "");
            }

            return Result;
        }

    }
}
