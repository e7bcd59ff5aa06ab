/*
 * Maintains accounting documents and the running remainder on codings, and reads codings,
 * customers, code settings and the next document IDCode. SaveCodingRemain is the only writer. It
 * soft-deletes a document and its linked documents by setting their Recycle fields, reverses the
 * document's detail amounts on the matching codings, and commits everything in one SubmitChanges.
 * The coding and customer readers skip recycled rows. Every method passes exceptions to
 * ClassExceptions.exeption, and a reader that fails before assigning its result returns the value
 * it started with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using DatabaseContext = SharedDLL.DatabaseContext;

namespace DataBase.GetFromDatabase
{
    public class GetPayRollCodingBillSave
    {
        public void SaveCodingRemain(int? _AccountingDocument_ID, int? billdelID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // The main document must have ReferID 54 and not be recycled. A null or
                    // unmatched ID leaves item null, so only the linked documents below get
                    // recycled.
                    var item = (from w in dc.AccountingDocuments where w.AccountingDocument_ID == _AccountingDocument_ID && w.AccountingDocument_ReferID == 54 && (w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null) select w).FirstOrDefault();
                    // Linked documents are those whose AccountingDocument_Number equals billdelID
                    // with ReferID 57, and every non-recycled match is recycled.
                    var lstitemdel = (from w in dc.AccountingDocuments where w.AccountingDocument_Number == billdelID && w.AccountingDocument_ReferID == 57 && (w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null) select w).ToList();
                    foreach (var AccDoc in lstitemdel)
                    {
                        AccDoc.AccountingDocument_Recycle = true;
                        AccDoc.AccountingDocument_RecycleDateSet = DateTime.Now;
                        AccDoc.AccountingDocument_RecycleUSID = ClassDataBaseAsan7.USID;
                    }
                    if (item != null)
                    {
                        item.AccountingDocument_Recycle = true;
                        item.AccountingDocument_RecycleDateSet = DateTime.Now;
                        item.AccountingDocument_RecycleUSID = ClassDataBaseAsan7.USID;
                    }

                    if (item != null)
                    {
                        // Detail lines are fetched by the same ID parameter, which equals item's
                        // own ID because item matched on it.
                        var lstDocDetail = (from w in dc.AccountingDocDetails where w.AccountingDocDetail_AccDocumentID == _AccountingDocument_ID select w).ToList();
                        foreach (var item1 in lstDocDetail.Where(w => w.AccountingDocDetail_CreditorAmount > 0))
                        {
                            // Each lookup uses the same context, whose identity tracking returns
                            // the Coding object it has already loaded. So several lines on one
                            // coding accumulate on a single in-memory remainder.
                            var itemc = (from c in dc.Codings where c.Coding_Coding == item1.AccountingDocDetail_Coding && (c.Coding_Recycle == false || c.Coding_Recycle == null) select c).FirstOrDefault();
                            if (itemc != null)
                            {
                                // Undoing a credit adds it back: a remainder of 1000 with a
                                // creditor amount of 200 becomes 1200, and a null remainder starts
                                // at 200.
                                itemc.Coding_Remained = ((itemc.Coding_Remained == null) ? item1.AccountingDocDetail_CreditorAmount : itemc.Coding_Remained + item1.AccountingDocDetail_CreditorAmount);

                            }
                        }
                        foreach (var item1 in lstDocDetail.Where(w => w.AccountingDocDetail_DebtorAmount > 0))
                        {
                            var itemc = (from c in dc.Codings where c.Coding_Coding == item1.AccountingDocDetail_Coding && (c.Coding_Recycle == false || c.Coding_Recycle == null) select c).FirstOrDefault();
                            if (itemc != null)
                            {
                                // Undoing a debit subtracts it: a remainder of 1200 with a debtor
                                // amount of 50 becomes 1150, and a null remainder becomes -50. A
                                // line with both amounts positive is applied in both loops.
                                itemc.Coding_Remained = ((itemc.Coding_Remained == null) ? -item1.AccountingDocDetail_DebtorAmount : itemc.Coding_Remained - item1.AccountingDocDetail_DebtorAmount);

                            }
                        }

                    }
                    // This runs even when item is null, so the recycles of linked documents are
                    // still saved. An exception before this line saves nothing.
                    dc.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        public AccountingDataContext.Coding GetCodingRemain(long? _Coding)
        {
            // The new Coding is returned only if the query throws. Otherwise FirstOrDefault
            // replaces it, giving null when no non-recycled coding has that code.
            AccountingDataContext.Coding _Coding1 = new AccountingDataContext.Coding();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    _Coding1 = (from c in dc.Codings where c.Coding_Coding == _Coding && (c.Coding_Recycle == false || c.Coding_Recycle == null) select c).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return _Coding1;
        }
        public AccountingDataContext.Customer GetCustomer(int? _CUstomerID)
        {
            // As with codings, the blank Customer is returned only after an exception; a missing
            // or recycled customer gives null.
            AccountingDataContext.Customer _Customer = new AccountingDataContext.Customer();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = new DatabaseContext.GetContaxt().GetContaxta(1)  as AccountingDataContext.AccountingDataContextDataContext)
                {
                    _Customer = (from c in dc.Customers where c.Customer_ID == _CUstomerID && (c.Customer_Recycle == false || c.Customer_Recycle == null) select c).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return _Customer;
        }
        public List<AccountingDataContext.CodeConfig> GetGodeConfig()
        {
            var List = new List<AccountingDataContext.CodeConfig>();

            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = new DatabaseContext.GetContaxt().GetContaxta(1)  as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Only settings whose CodeConfig_ProjectRefer equals 1 are returned. On
                    // failure the empty list created above comes back.
                    List = dc.CodeConfigs.Where(w => w.CodeConfig_ProjectRefer == 1).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

            return List;
        }
        public List<AccountingDataContext.Coding> GetlstCoding()
        {
            List<AccountingDataContext.Coding> _lst = new List<AccountingDataContext.Coding>();

            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = new DatabaseContext.GetContaxt().GetContaxta(1)  as AccountingDataContext.AccountingDataContextDataContext)
                {

                    // Recycled codings are excluded, and a failure returns the empty list rather
                    // than null.
                    _lst = (from c in dc.Codings where c.Coding_Recycle == false || c.Coding_Recycle == null select c).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return _lst;

        }
        public decimal GetIDCode()
        {
            decimal Idcode = 0;
           
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1)  as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // IDCodes are read through the shared ClassDataBaseAsan7.asan_dbAsan7 context,
                    // and every document's value is loaded into memory before the maximum is
                    // taken.
                    var lst = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Select(s => s.AccountingDocument_IDCode).ToList();

                    if (lst.Count > 0)
                    {
                        // Null IDCode values are ignored when the highest value is taken.
                        Idcode = lst.Max() ?? 0;

                        // The next code is one above the highest: codes 5, null and 9 give 10, and
                        // codes that are all null give 0 + 1 = 1.
                        Idcode += 1;


                    }
                    else
                        Idcode = 1;
                
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            // A failure while reading returns 0, a value no successful path produces.
            return Idcode;
        }
    }
}
