/*
 * Read-only database lookups on a partial repository class. Each method opens its own data
 * context, except the cheque lookup, which can reuse one passed in. Each runs one LINQ query and
 * returns the first match (or null), a list or a count. Most queries skip rows whose Recycle flag
 * is true and treat a null flag like false. Accounting queries get their context from
 * GetContaxt().GetContaxta(1), while the Bongah queries create a BongahDataContext directly. No
 * state is shared between calls, so they can run in any order.
 */
using AccountingDataContext;
using SharedDLL.Model.Bongah;
using SharedDLL.DatabaseContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_Repository
{
    public sealed partial class RepositoryService
    {

        /// <summary>
        /// Returns the document type of the accounting document linked to the cheque's latest live
        /// performance record, or 1 when there is none or the query throws.
        /// </summary>
        public int GetDocumentTypeIdForCheque(int chequeId, AccountingDataContextDataContext dbCon = null)
        {


            int documentType = 1;

            try
            {
                // A supplied context is used as is and not disposed here, so the caller keeps
                // ownership. Otherwise a new context is created and disposed by the using block.
                if (dbCon != null)
                {

                   // The join keeps only performances tied to a document, and the three Recycle
                   // checks drop rows whose document, cheque or performance is recycled. Ordering
                   // by performance ID descending makes FirstOrDefault pick the latest: with
                   // performances 7 and 12 on the same cheque, the type from 12's document is
                   // returned.
                   var performance = (from c in dbCon.CheckPerformances
                                       join a in dbCon.AccountingDocuments on c.CheckPerformance_AccountingDocID equals a.AccountingDocument_ID
                                       where
                                       c.CheckPerformance_CheckID == chequeId
                                       && (a.AccountingDocument_Recycle == false || a.AccountingDocument_Recycle == null)
                                      && (c.Check.Check_Recycle == false || c.Check.Check_Recycle == null)
                                      && (c.CheckPerformance_Recycle == false || c.CheckPerformance_Recycle == null)
                                       orderby c.CheckPerformance_ID descending
                                       select a.AccountingDocument_DocumentType).FirstOrDefault();

                    // The selected column is nullable, so both "no matching row" and "row with a
                    // null type" collapse to the fallback 1.
                    documentType = performance.HasValue ? performance.GetValueOrDefault() : 1;
                }
                else
                {
                    using (dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        var performance = (from c in dbCon.CheckPerformances
                                           join a in dbCon.AccountingDocuments on c.CheckPerformance_AccountingDocID equals a.AccountingDocument_ID
                                           where
                                           c.CheckPerformance_CheckID == chequeId
                                           && (a.AccountingDocument_Recycle == false || a.AccountingDocument_Recycle == null)
                                          && (c.Check.Check_Recycle == false || c.Check.Check_Recycle == null)
                                          && (c.CheckPerformance_Recycle == false || c.CheckPerformance_Recycle == null)
                                           orderby c.CheckPerformance_ID descending
                                           select a.AccountingDocument_DocumentType).FirstOrDefault();

                        documentType = performance.HasValue ? performance.GetValueOrDefault() : 1;

                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported through ClassExceptions.exeption and then swallowed,
                // so a failed query still returns 1 instead of propagating.
                ClassExceptions.exeption(ex, "");
            }


            return documentType;

        }

        /// <summary>
        /// Returns null when no OtherCustomer row references this receive/payment ID. Unlike most
        /// lookups here, there is no Recycle filter.
        /// </summary>
        public AccountingDataContext.OtherCustomer GetOtherCustomerDataForRecievePayment(int recieveId)
        {
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                return db.OtherCustomers.FirstOrDefault(p => p.OtherCustomer_RecievePaymentId == recieveId);
            }
        }

        /// <summary>
        /// Same lookup keyed by the PishFactor ID. It returns null when nothing matches and applies
        /// no Recycle filter.
        /// </summary>
        public AccountingDataContext.OtherCustomer GetOtherCustomerDataForPishFactor(int PishFactorId)
        {
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                return db.OtherCustomers.FirstOrDefault(p => p.OtherCustomer_PishFactorID == PishFactorId);
            }
        }

        /// <summary>
        /// Same lookup keyed by the Factor ID. It returns null when nothing matches and applies no
        /// Recycle filter.
        /// </summary>
        public AccountingDataContext.OtherCustomer GetOtherCustomerDataForFactor(int FactorId)
        {
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                return db.OtherCustomers.FirstOrDefault(p => p.OtherCustomer_FactorID == FactorId);
            }
        }

        public AccountingDataContext.Factor GetFactorWithId(int FactorId)
        {
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                // Returns null when the ID is not found. Recycled factors are returned too.
                return db.Factors.Where(p => p.Factor_ID == FactorId).FirstOrDefault();
            }
        }

        public List<AccountingDataContext.Factor> GetFactor()
        {
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                // ToList runs the query while the context is still open, and the result includes
                // recycled factors.
                return db.Factors.ToList();
            }
        }

        public List<AccountingDataContext.Commerce> GetCommerce(int _TypeCommerce)
        {
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                // Materialising inside the using block matters, because a deferred query returned
                // from here would run against an already disposed context.
                return db.Commerces.Where(a => a.Commerce_Type == _TypeCommerce).ToList();
            }
        }

        /// <summary>
        /// Counts joined header–detail pairs, not distinct headers. A header that passes the
        /// filters with two matching detail rows adds 2. A header counts as active when it is not
        /// recycled and its isActive flag is null or true.
        /// </summary>
        public int CountActiveProduceFormual(int? productID)
        {
            int activeProduceFormalCount = 0;

            // A null product ID skips the database and yields 0.
            if (productID != null)
            {

                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Only detail rows of type 3 with a positive Debtor amount that reference the
                    // product take part in the count.
                    var activeInFaals = from p in db.ProduceHeaders
                                        join pd in db.ProduceDetails
                                        on p.ID equals pd.ProduceDetail_HeaderID
                                        where (p.ProduceHeader_Recycle == false || p.ProduceHeader_Recycle == null) &&
                                        (p.ProduceHeader_isActive == null || p.ProduceHeader_isActive == true) &&
                            pd.ProduceDetail_ProductOrCustomerID == productID &&
                            pd.ProduceDetail_Type == 3 &&
                            pd.ProduceDetail_Debtor > 0
                                        select p.ID;

                    activeProduceFormalCount = activeInFaals.Count();
                }
            }

            return activeProduceFormalCount;
        }

        public Bongah GetAllHavaleBongah(int _customerId)
        {
            // The new instance is always overwritten by the query result, so the method returns
            // null when the customer has no live Bongah.
            Bongah _Bongah = new Bongah();
            using (BongahDataContext db = new BongahDataContext())
            {
                _Bongah = db.Bongah.Where(a => (a.Bonghah_Recycle == false || a.Bonghah_Recycle == null) && a.Bonghah_CustomerID == _customerId).FirstOrDefault();
            }
            return _Bongah;
        }

        public SharedDLL.Model.Bongah.BonghahDetail GetAllHavaleBongah_DeleteProduct(int _ProductId)
        {
            SharedDLL.Model.Bongah.BonghahDetail _BonghahDetail = new SharedDLL.Model.Bongah.BonghahDetail();
            using (BongahDataContext db = new BongahDataContext())
            {
                // Filters on the parent Bonghah's Recycle flag, not the detail's own. A product's
                // detail row is still found if only the detail is recycled.
                _BonghahDetail = db.BongahDetail.Where(a => (a.Bonghah.Bonghah_Recycle == false || a.Bonghah.Bonghah_Recycle == null) && a.BonghahDetail_ProductID == _ProductId).FirstOrDefault();
            }
            return _BonghahDetail;
        }

        public SharedDLL.Model.Bongah.CarDriver GetCarDrivers(int _DriverId)
        {
            // As above, the placeholder is replaced, so an unknown driver ID returns null. No
            // Recycle filter applies.
            SharedDLL.Model.Bongah.CarDriver _CarDriver = new SharedDLL.Model.Bongah.CarDriver();
            using (BongahDataContext db = new BongahDataContext())
            {
                _CarDriver = db.CarDriver.Where(a => a.CarDriverID == _DriverId).FirstOrDefault();
            }
            return _CarDriver;
        }

        public List<AccountingDataContext.CurrencyOrderDetail> getOrderDetail(int ShomareBarge)
        {
            List<AccountingDataContext.CurrencyOrderDetail> _getOrderDetails = new List<AccountingDataContext.CurrencyOrderDetail>();
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                // Matches detail rows through their parent CurrencyOrder's FishID and the parent's
                // Recycle flag only. The details' own state is not checked, and no match yields an
                // empty list.
                _getOrderDetails = db.CurrencyOrderDetails.Where(a => a.CurrencyOrder.CurrencyOrder_FishID == ShomareBarge && (a.CurrencyOrder.CurrencyOrder_Recycle == false || a.CurrencyOrder.CurrencyOrder_Recycle == null)).ToList();
            }
            return _getOrderDetails;
        }
    }
}
