/*
 * Reads production lines, production document headers, units and automatic production formulas
 * from the accounting database for the produce screens. Each method opens its own data context
 * through GetContaxt().GetContaxta(1, "") and skips rows whose recycle flag is true, treating a
 * null flag as active. Each method turns the rows into a list, a single entity or a plain value.
 * Exceptions go to ClassExceptions.exeption and the method returns its fallback value. The formula
 * list comes from a stored procedure on SharedClassStatic.asan_dbAsan7_Shared, and no state is
 * shared between the methods, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using SharedDLL.fld_ControlClass.fld_Produce;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class csGetProduceOperation
    {

        public List<csProduceList> GetFillList()//fill grid ليست تولید ها
        {
            // Starts as an empty list, so the caller gets an empty list when there are no active
            // lines or the query throws.
            var litsInst = new List<csProduceList>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var litsBaseInst = db.LineProduces.Where(w => w.LineProduce_Recycle == false || w.LineProduce_Recycle == null).ToList();
                    // All active use rows are loaded into memory once, so the Status count for
                    // each line runs against this list instead of sending one query per line.
                    var produceUseList = db.LineProduceUses.Where(w => w.LineProduceUse_Recycle == false || w.LineProduceUse_Recycle == null).ToList();
                    if (litsBaseInst.Count >0)
                    {

                        // Level falls back to 0 when LevelCount is null. Status is 1 only when the
                        // count of the line's use rows with status 1 equals LevelCount. For
                        // example, LevelCount 3 with three such rows gives 1, but two rows gives
                        // 0. A null LevelCount never compares equal, so it gives 0.
                        litsInst = litsBaseInst.Select(l => new csProduceList()
                        {
                            id = l.LineProduce_ID,
                            Level = l.LineProduce_LevelCount != null ? l.LineProduce_LevelCount ?? default : 0,
                            DateCreate = l.LineProduce_DateSet.Value.Date,
                            Title = l.LineProduce_Title,
                            Status = produceUseList.Where(w => w.LineProduceUse_LineProduceID == l.LineProduce_ID && w.LineProduceUse_Status == 1).Count() == l.LineProduce_LevelCount ? 1 : 0
                        }).ToList();
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return litsInst;
        }

        public AccountingDataContext.LineProduce GetListLineProduce(int _claslistmul)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Returns the active line with this ID, or null when none matches or the query
                    // fails.
                    return db.LineProduces.Where(w => w.LineProduce_ID == _claslistmul && (w.LineProduce_Recycle == false || w.LineProduce_Recycle == null)).FirstOrDefault();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return null;
        }

        /// <summary>
        /// Returns true when any active document header already has this manual code, and false
        /// when none does or the lookup fails.
        /// </summary>
        public bool GetRepeatCode(decimal _CodeManually)
        {
            bool status = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var datains = db.ProduceDocHeaders.Where(w => w.ProduceDocHeader_CodeDocManually == _CodeManually && (w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null)).FirstOrDefault();
                    if (datains != null)
                    {
                        status = true;
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, "");return status; }
            return status;

        }

        public string GetDefaultUnit(int? _UnitID)
        {
            // This default text is returned only when the query throws.
            string Output = "عدد";

            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // If no unit matches the ID, FirstOrDefault returns null rather than the
                    // default text.
                    return db.Units.Where(w => w.Unit_ID == _UnitID).Select(w=> w.Unit_Unit).FirstOrDefault();
                }
             }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); return Output; }


        }

        public decimal GetProduceNumber()
        {
            decimal returnNum = 1;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Max over the nullable manual code returns null when no active headers exist,
                    // and the next line turns that into 0.
                    var datains = db.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle == false ||
                    w.ProduceDocHeader_Recycle == null).Max(s=>s.ProduceDocHeader_CodeDocManually);
                    decimal maxID = datains != null ? datains ?? default : 0;
                    // The next manual code is the highest active code plus one. For example, a
                    // maximum of 41 gives 42, an empty table gives 1, and a failed query keeps the
                    // initial 1.
                    returnNum = maxID + 1;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return returnNum;
        }


        //----------------------------------------------فرمول های اتوماتیک
        public List<csAutomaticProduce> GetLisAutomaticFormul(int? _USID)
        {
            List<csAutomaticProduce> lits = new List<csAutomaticProduce>();
            try
            {
                // Runs the automatic formula stored procedure for the given user ID and maps each
                // row into a csAutomaticProduce.
                var asan_dbAsan7_Sharedss = SharedClassStatic.asan_dbAsan7_Shared.sp_AutomaticFormul(_USID);//US id
                lits = asan_dbAsan7_Sharedss.Select(p => new csAutomaticProduce
                {
                    Row = p.row,
                    ProduceHeader_Date = p.ProduceHeader_Date.Value.Date,
                    ProduceHeader_Title = p.ProduceHeader_Title,
                    ProduceID = p.formoul_ID,


                    CanProduce_Count =Convert.ToDecimal(p.tedad_ghabel_tolid),
                    ProduceDetail_ProductID = p.ProduceDetail_ProductOrCustomerID,
                    ProduceDetail_QTY = Decimal.Parse((p.ProduceDetail_QTY == null ? "0" : p.ProduceDetail_QTY.Value.ToString("0.##"))),
                    ProduceDetail_StoreID =p.ProduceDetail_StoreID,

                    ProductName =p.Product_Name,
                    StoreProduct_Count =Decimal.Parse((p.StoreProduct_Count == null ? "0" : p.StoreProduct_Count.Value.ToString("0.##"))),
                    ProductCode =p.Product_Code,
                    Select =false,

                }).ToList();

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            // Returns an empty list when the procedure or the mapping throws, since the assignment
            // to lits never completes.
            return lits;
        }
    }
}
