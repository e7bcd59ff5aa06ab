/*
 * Builds a production forecast for one store group from a set of forecast orders and shows it in a
 * new tab. For each order it reads the order's product lines and matches each product to the first
 * non-recycled, active production header that lists it as a type 3 detail. Each match is recorded
 * with the ordered count, and the order is flagged as printed in the database. The matched headers
 * and counts go to a consumption calculator, whose rows are merged per product code into totals
 * and stock differences. A window method found by reflection turns those rows into the tab's
 * content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Data.Linq.SqlClient;
using System.Data.Linq;


using DevExpress.Xpf.Grid;
using System.Reflection;
using SharedDLL;
using System.Data.Linq.Mapping;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_Control.fld_OnDemandControl;
using Report.SQLReport.Classess;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using System.Data;
using AsanControls;
using System.Data.Entity;
namespace Report.SQLReport.Controls.ShowOperation
{
    /// <summary>
    /// Interaction logic for UcReportSearchPishProduce.xaml
    /// </summary>
    public partial class UcReportSearchPishProduce : UserControl
    {
        /// <summary>
        /// Returns one entry per matched product line, so an order with three matched lines appears
        /// three times; an order with a null Factor_ID is recorded as 0.
        /// </summary>
        private List<int> PishBiniTolid_Mojodi_storeGroup(List<ClassFactor> Factors,int StoreGroupID,bool isAnbardariCountCalc)
        {
            List<int> lstPishBini = new List<int>();
            csProduceList res = new csProduceList();
            List<csProduceList> lst_ProduceList = new List<csProduceList>();
            List<csConsumeProduceProduct> lst = new List<csConsumeProduceProduct>();
            bool check = false;
            try
            {
                // One data context serves the reads, the printed-flag updates and their
                // submission.
                using (AccountingDataContextDataContext _db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Changes are submitted once per order, after all of that order's product
                    // lines have been handled.
                    foreach (var item in Factors)
                    {
                        //قراردادن این سفارشات در پیش بینی تولید
                        foreach (var item2 in _db.PishProduceDetails.Where(w => w.PishProduceDetail_PishProduceID == item.Factor_ID && (w.PishProduce.PishProduce_Recycle == false || w.PishProduce.PishProduce_Recycle == null)).Select(w=>new {PishProduceDetail_ProductID = w.PishProduceDetail_ProductID,PishProduceDetail_Count = w.PishProduceDetail_Count }).ToList())
                        {
                            //دریافت مشخصات سفارش تولید
                            res = _db.ProduceDetails.Where(w => w.ProduceDetail_ProductOrCustomerID == item2.PishProduceDetail_ProductID && w.ProduceDetail_Type == 3)
                                .Join(_db.ProduceHeaders.Where(w => (w.ProduceHeader_Recycle == false || w.ProduceHeader_Recycle == null) && (w.ProduceHeader_isActive == true || w.ProduceHeader_isActive == null)), pd => pd.ProduceDetail_HeaderID, p => p.ID,
                                    (pd, p) => new csProduceList()
                                    {
                                        DateCreate = p.ProduceHeader_DateSet.Value.Date,
                                        Title = p.ProduceHeader_Title,
                                        id = p.ID,
                                        Amount = 0,
                                        Count = (double)item2.PishProduceDetail_Count
                                    }).FirstOrDefault();
                            // Product lines whose product appears in no active type 3 production
                            // detail are skipped, and their order is not flagged.
                            if (res != null)
                            {
                                lst_ProduceList.Add(res);
                                // The printed flag is set on the order itself, so it is repeated
                                // for every matched line of the same order before SubmitChanges.
                                var pishBini = _db.PishProduces.Where(p => p.PishProduce_ID == item.Factor_ID).FirstOrDefault();
                                pishBini.PishProduce_isPrintPishBiniTolid = true;
                                lstPishBini.Add(item.Factor_ID ?? 0);
                            }
                            
                        }
                        _db.SubmitChanges();
                    }
                    // A null count becomes 0. Each matched header becomes a formula request with
                    // the forecast count as its multiplier.
                    var forCastFormula = lst_ProduceList.Select(p => new csProduceFormula { ID = (int)p.id, Formula_count = p.Count??0 }).ToList();
                    lst = new ClassFillMyForm().GetFormualConsumeProduceCount_forStoreGroupMojodi(SharedClassStatic.USID, forCastFormula, StoreGroupID, isAnbardariCountCalc);
                    // Rows for the same product code are merged. Only groups with at least one
                    // Type 1 row are kept.
                    var lstLagghRow = lst.GroupBy(p => p.Product_Code).ToList();
                    int row = 1;
                    // Type 1 quantities count against stock and Type 2 quantities offset them.
                    // With remain 100, Type 1 sum 30, Type 2 sum 10 and min order point 15,
                    // QTYDiffrence is 100 - 20 = 80 and QTYMinOrderPointDiffrence is 100 - (15 +
                    // 20) = 65. The pre-increment numbers the first kept row 2.
                    var lst2 = lstLagghRow.Where(w => w.Any(p => p.Type == 1)).ToList().Select(p => new csConsumeProduceProduct
                    {
                        row = ++row,
                        BaseQTY = p.Sum(w => w.BaseQTY??0),
                        Product_Code = p.FirstOrDefault().Product_Code,
                        Product_Name = p.FirstOrDefault().Product_Name,
                        Product_ID = p.FirstOrDefault().Product_ID,
                        QTY = p.Sum(w => w.QTY??0),
                        QTYDiffrence = (p.FirstOrDefault().QTYRemain ?? 0) - (p.Where(w => w.Type == 1).Sum(w => w.QTY??0) - p.Where(w => w.Type == 2).Sum(w => w.QTY??0)),
                        QTYRemain = p.FirstOrDefault().QTYRemain ?? 0,
                        QTYMinOrderPoint = p.FirstOrDefault().QTYMinOrderPoint ?? 0,
                        QTYMinOrderPointDiffrence = (p.FirstOrDefault().QTYRemain ?? 0) - ((p.FirstOrDefault().QTYMinOrderPoint ?? 0) + (p.Where(w => w.Type == 1).Sum(w => w.QTY??0) - p.Where(w => w.Type == 2).Sum(w => w.QTY??0)))
                    }).ToList();

                    Window frmWindow = frmPass as Window;
                    // Nothing is shown unless a grid row is selected and a host form is present,
                    // but the orders were already flagged and saved above.
                    if (grdFactor.SelectedItem != null && frmPass != null)
                    {
                        // The host form is reached by method name, so a form without a public
                        // loadForeCastProduce silently produces no tab.
                        MethodInfo METHOD = frmPass.GetType().GetMethod("loadForeCastProduce");
                        if (METHOD != null)
                        {
                            // Passes the merged rows and the first matched header, which is null
                            // when nothing matched.
                            var result = METHOD.Invoke(frmPass, new object[] { lst2, lst_ProduceList.FirstOrDefault()});

                            CloseableTabItem TI = new CloseableTabItem();
                            TI.Content = result;
                            // The tag and the single-order title both come from the first order in
                            // the list.
                            TI.Tag = Factors.FirstOrDefault().Factor_ID;
                            if (Factors.Count == 1)
                                TI.Title = string.Format("سفارش تولید {0} به نام آقای {1}", (Factors.FirstOrDefault().Factor_FactorNum??0).ToString("F0"), Factors.FirstOrDefault().CustomerName);
                            else
                                TI.Title = "پیش بینی تولید براساس سفارش تولید ";
                            tbcMain.Items.Add(TI);
                            // Focus is queued on the dispatcher so it runs after the newly added
                            // tab has been processed by the tab control.
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                TI.Focus();
                            }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including in the database or reflection steps, is handed to the
                // shared exception handler instead of propagating.
                ClassExceptions.exeption(ex);
            }
            // After an exception the list holds only the orders recorded before the failure.
            return lstPishBini;
        }
    }
}
