/*
 * Turns a saved production formula into editable production-document lines. One database context
 * reads the formula's lines and the production coding once, then looks up each line's person or
 * product. Each line that survives that lookup becomes a csProduceDetail, numbered in the order it
 * was kept. Exceptions go to ClassExceptions, and the method then returns whatever list it holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.fld_ControlClass.fld_Produce;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class csGetProduceOperation
    {
        /// <summary>
        /// The lines of a production formula (ProduceDetails of the formula header), in their saved
        /// order, as production-document lines: the formula quantity is both the count and the
        /// original count (CountOld) the screens scale by the batch size. A person line (kind 2) takes
        /// the person's coding and name, a product line the production account (CodeConfig 28) and
        /// the product's name; recycled lines, products and persons are left out. Returns an empty
        /// list on error.
        /// </summary>
        public List<csProduceDetail> GetlistProduceDetailFromFormul(int _IdProduceHeader)
        {
            // Created before the try so the catch path still returns a list; lines added before an
            // exception stay in it.
            var lstProduceDetail = new List<csProduceDetail>();
            try
            {
                // If the returned context is not an AccountingDataContextDataContext, db is null
                // and the first query throws, which the catch logs.
                using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // ToList runs the query once, so the per-line lookups below are separate
                    // queries on the same context. ThenBy on ID fixes the order of ties, so two
                    // lines with Order 1 come out by ascending ID.
                    var lines = db.ProduceDetails.Where(w => w.ProduceDetail_HeaderID == _IdProduceHeader
                        && (w.ProduceDetail_Recycle == false || w.ProduceDetail_Recycle == null))
                        .OrderBy(w => w.ProduceDetail_Order).ThenBy(w => w.ProduceDetail_ID).ToList();
                    // Read once and shared by every product line; it is null when no config row
                    // matches, leaving product lines without a coding.
                    long? produceCoding = db.CodeConfigs.Where(w => w.CodeConfig_ID == (int)FormsName.Form_ProduceDoc).Select(w => w.CodeConfig_Coding).FirstOrDefault();
                    // Counts only kept lines, so numbering has no gaps: if the second of three
                    // lines is skipped, the rows are 1 and 2.
                    int row = 0;
                    foreach (var line in lines)
                    {
                        var detail = new csProduceDetail();
                        detail.ProduceDetail_HeaderID = line.ProduceDetail_HeaderID;
                        detail.ProduceDetail_ProductAndCustomerID = line.ProduceDetail_ProductOrCustomerID;
                        detail.ProduceDetail_ProductAndCustomerType = line.ProduceDetail_Type;
                        // A missing quantity becomes 0, and CountOld then copies that 0 too.
                        detail.ProduceDetail_Count = (decimal)(line.ProduceDetail_QTY ?? 0);
                        detail.ProduceDetail_CountOld = detail.ProduceDetail_Count;
                        detail.ProduceDetail_Fee = line.ProduceDetail_fee ?? 0;
                        // Debit and credit totals are copied as saved, not recomputed from count
                        // times fee.
                        detail.ProduceDetail_TotalAmountBed = line.ProduceDetail_Debtor ?? 0;
                        detail.ProduceDetail_TotalAmountBes = line.ProduceDetail_Creditor ?? 0;
                        detail.ProduceDetail_StoreID = line.ProduceDetail_StoreID;
                        detail.ProduceDetail_ProductUnit = line.ProduceDetail_ProductUnit;
                        detail.ProduceDetail_Desc = line.ProduceDetail_Description;
                        // The saved description fills both Desc and Description.
                        detail.ProduceDetail_Description = line.ProduceDetail_Description;
                        detail.ProduceDetail_Order = line.ProduceDetail_Order;
                        if (line.ProduceDetail_Type == (int)ProductAndCustomerType.customer)
                        {
                            // A missing or recycled person drops the line through continue, before
                            // row is incremented.
                            var cus = db.Customers.FirstOrDefault(w => w.Customer_ID == line.ProduceDetail_ProductOrCustomerID && (w.Customer_Recycle == false || w.Customer_Recycle == null));
                            if (cus == null)
                                continue;
                            detail.ProduceDetail_Coding = cus.Customer_Coding;
                            detail.ProduceDetail_ProductAndCustomerName = cus.Customer_Name + " " + cus.Customer_family;
                        }
                        else
                        {
                            var prod = db.Products.FirstOrDefault(w => w.Product_ID == line.ProduceDetail_ProductOrCustomerID && (w.Product_Recycle == false || w.Product_Recycle == null));
                            if (prod == null)
                                continue;
                            detail.ProduceDetail_Coding = produceCoding;
                            detail.ProduceDetail_ProductAndCustomerName = prod.Product_Name;
                            // Unit ratios fall back to 0 when the product has none.
                            detail.RatioSecondTofirst = (double)(prod.Product_RatioSecondTofirst ?? 0);
                            detail.RatioThirdToSecond = (double)(prod.Product_RatioThirdToSecond ?? 0);
                        }
                        detail.row = ++row;
                        lstProduceDetail.Add(detail);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return lstProduceDetail;
        }
    }
}
