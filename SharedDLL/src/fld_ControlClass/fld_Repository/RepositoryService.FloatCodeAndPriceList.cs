/*
 * Reads lookup and detail rows from the accounting database: float codes linked to a customer's
 * coding, ConfigMosharekati rows, price lists, document types, Hamel rows, exception customers,
 * reminders, grid settings, gift cards, payments, borrowed cheques and accounting documents. Each
 * method that queries directly, apart from GetAllAccountingDocument, opens its own context through
 * GetContaxt().GetContaxta(1, "") inside a using block. Results are therefore materialized with
 * ToList or FirstOrDefault before that context is disposed. Several queries treat rows whose
 * recycle flag is true as deleted and keep those where it is false or null. Methods with a try
 * block log failures through ClassExceptions.exeption and return null, false, an empty list or a
 * freshly constructed object; the others let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.DatabaseContext;
using System.Data.SqlClient;
using System.Data;

namespace SharedDLL.fld_ControlClass.fld_Repository
{
    public sealed partial class RepositoryService
    {
        /// <summary>
        /// Follows customer, then its Customer_Coding, then the CodingfloatRefers rows for that
        /// coding, then the floatCodes those rows point to. The result is an empty list when the
        /// customer is missing or recycled, has no coding, or when an error is logged.
        /// </summary>
        public List<AccountingDataContext.floatCode> GetFloatCodeCustomer(long customerid)
        {
            List<AccountingDataContext.floatCode> GetFloatCodeCustomer = new List<AccountingDataContext.floatCode>();

            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // A customer counts as live when Customer_Recycle is false or null, so a row
                    // flagged true is treated as missing here.
                    var getcodeoff = AccountingDB.Customers.Where(p => (p.Customer_Recycle == false || p.Customer_Recycle == null) && p.Customer_ID == customerid).FirstOrDefault();
                    // The null-conditional covers both a missing customer and a customer without a
                    // coding. Either way the empty list from above is returned.
                    if (getcodeoff?.Customer_Coding != null)
                    {
                        var codeoffID = getcodeoff.Customer_Coding;
                        // This query is not run on its own. It is composed into the next query, so
                        // only the ToList there reaches the database.
                        var qrcodingref = AccountingDB.CodingfloatRefers.Where(p => p.CodingfloatRefer_Coding == codeoffID);
                        // Keeps every floatCode whose ID appears among the refer rows'
                        // CodingfloatRefer_floatCodeID values. If coding 5 has refer rows pointing
                        // to float codes 2 and 7, those two floatCode rows are returned.
                        GetFloatCodeCustomer = AccountingDB.floatCodes.Where(p => qrcodingref.Select(q => q.CodingfloatRefer_floatCodeID).Contains(p.ID)).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }


            return GetFloatCodeCustomer;
        }


        /// <summary>
        /// Builds a csCodingfloatRefer from the single refer row that joins the customer's coding
        /// to the given float code. If anything fails, the caller gets the constructed but unfilled
        /// object.
        /// </summary>
        public SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer GetCodingFloatRefer(int customerid, int Floatid)
        {
            SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer qrCodingfloatRefer = new SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Stays null when the customer is missing, recycled or has no coding.
                    long? _CodingCustomer = AccountingDB.Customers.Where(p => (p.Customer_Recycle == false || p.Customer_Recycle == null) && p.Customer_ID == customerid).FirstOrDefault()?.Customer_Coding;

                    // When no refer row matches, qrCoding is null and the ID read below throws.
                    // The catch logs it and the unfilled object is returned.
                    var qrCoding = AccountingDB.CodingfloatRefers.Where(p => p.CodingfloatRefer_Coding == _CodingCustomer && p.CodingfloatRefer_floatCodeID == Floatid).FirstOrDefault();

                    qrCodingfloatRefer.CodingfloatReferID = qrCoding.ID;
                    // Null coding and float code IDs on the row are stored as 0, because the
                    // target fields take no null.
                    qrCodingfloatRefer.CodingfloatRefer_Coding = qrCoding.CodingfloatRefer_Coding ?? 0;
                    qrCodingfloatRefer.CodingfloatRefer_CodingTitle = qrCoding.CodingfloatRefer_Description;
                    qrCodingfloatRefer.CodingfloatRefer_floatCodeID = qrCoding.CodingfloatRefer_floatCodeID ?? 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }


            return qrCodingfloatRefer;
        }

        /// <summary>
        /// Returns true only when the ConfigMosharekatis table has at least one row. An empty table
        /// and a logged error both give false.
        /// </summary>
        public bool GetAnyMosharekati()
        {
            bool retCheck = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    if (AccountingDB.ConfigMosharekatis.Any())
                    {
                        retCheck = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }


            return retCheck;
        }

        /// <summary>
        /// Returns the first ConfigMosharekati row. If the table is empty or an error is logged, it
        /// returns a new, empty instance, so callers can tell these cases apart only through
        /// GetAnyMosharekati.
        /// </summary>
        public AccountingDataContext.ConfigMosharekati GetMosharekati()
        {
            AccountingDataContext.ConfigMosharekati _ConfigMosharekati = new AccountingDataContext.ConfigMosharekati();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Any and FirstOrDefault run as two separate queries on the same context.
                    if (AccountingDB.ConfigMosharekatis.Any())
                    {
                        // No ordering is given, so with several rows the one returned is whichever
                        // the database yields first.
                        var aaa = AccountingDB.ConfigMosharekatis.FirstOrDefault();
                        _ConfigMosharekati = aaa;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }


            return _ConfigMosharekati;
        }

        /// <summary>
        /// Has no try block, so database errors reach the caller.
        /// </summary>
        public List<AccountingDataContext.TitlePriceList> GetTitlePriceList()
        {
            using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                // Comparing to true leaves out rows whose flag is false or null.
                return AccountingDB.TitlePriceLists.Where(a => a.TitlePriceList_IsActiv == true).ToList();
            }
        }


        /// <summary>
        /// Unlike GetTitlePriceList, this also returns inactive rows.
        /// </summary>
        public List<AccountingDataContext.TitlePriceList> GetAllTitlePriceList()
        {
            using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                return AccountingDB.TitlePriceLists.ToList();
            }
        }

        /// <summary>
        /// Returns the SubSaleFiProduct rows of the price list assigned to the customer. No recycle
        /// filter is applied to the customer here.
        /// </summary>
        public List<AccountingDataContext.SubSaleFiProduct> GetPriceListOFCustomer(int CustomerID)
        {
            using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                // A missing customer and a null Customer_PriceListID both collapse to 0.
                int titleID = AccountingDB.Customers.FirstOrDefault(p => p.Customer_ID == CustomerID)?.Customer_PriceListID ?? 0;
                // With 0, the product query is skipped and an empty list is returned. A customer
                // whose price list ID is 3 instead gets every SubSaleFiProduct whose TitleID is 3.
                if (titleID == 0)
                {
                    return new List<AccountingDataContext.SubSaleFiProduct>();
                }
                else
                    return AccountingDB.SubSaleFiProducts.Where(p => p.SubSaleFiProduct_TitleID == titleID).ToList();
            }
        }

        public List<AccountingDataContext.DocumentType> GetTitleDocumentType()
        {
            using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                return AccountingDB.DocumentTypes.ToList();
            }
        }

        public List<AccountingDataContext.floatCode> GetAllFolatCode()
        {
            using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                return AccountingDB.floatCodes.ToList();
            }
        }

        public List<AccountingDataContext.Hamel> GetTitleHamel()
        {
            using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                return AccountingDB.Hamels.ToList();
            }
        }

        /// <summary>
        /// Both lists are loaded in full and joined in memory, and the join returns only the
        /// Customer side. A customer with two non-recycled exception rows appears twice.
        /// </summary>
        public List<AccountingDataContext.Customer> GetExceptionCustomerWithCustomerType()
        {
            // GetExceptionCustomer returns null after a logged error. Join then throws
            // ArgumentNullException, which this method does not catch.
            List<AccountingDataContext.Customer> lstAll = GetExceptionCustomer().Join(GetAllCustomer(), ex => ex.CustomerException_CustomerID, cu => cu.Customer_ID, (ex, cu) => cu).ToList();
            return lstAll;

        }
        /// <summary>
        /// Returns the non-recycled CustomerException rows, or null after a logged error rather
        /// than an empty list.
        /// </summary>
        public List<AccountingDataContext.CustomerException> GetExceptionCustomer()
        {
            try
            {
                List<AccountingDataContext.CustomerException> lstAll = new List<AccountingDataContext.CustomerException>();
                using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    lstAll = AccountingDB.CustomerExceptions.Where(a => a.CustomerException_Recycle == null || a.CustomerException_Recycle == false).ToList();

                }
                return lstAll;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns reminder headers whose Recycled flag is false or null, or null after a logged
        /// error.
        /// </summary>
        public List<AccountingDataContext.ReminderHeader> getReminderHeader()
        {
            List<AccountingDataContext.ReminderHeader> lstReminder = new List<AccountingDataContext.ReminderHeader>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    lstReminder = AccountingDB.ReminderHeaders.Where(r => r.Recycled == false || r.Recycled == null).ToList();
                    // Returning inside the using is fine because ToList has already loaded the
                    // rows before the context is disposed.
                    return lstReminder;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }

        /// <summary>
        /// Filters on both the refer ID and the user ID, so rows must match both. If none match,
        /// the list is empty; after a logged error the method returns null.
        /// </summary>
        public List<AccountingDataContext.GridSetting> GetListGridSetting(int referId, int usid)
        {
            List<AccountingDataContext.GridSetting> lstGridSetting = new List<AccountingDataContext.GridSetting>();
            try
            {
                lstGridSetting = new List<AccountingDataContext.GridSetting>();
                using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    lstGridSetting = AccountingDB.GridSettings.Where(a => a.GridSettings_ReferID == referId && a.GridSettings_USID == usid).ToList();
                    return lstGridSetting;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns every history row for the gift card, with no recycle filter, or null after a
        /// logged error.
        /// </summary>
        public List<AccountingDataContext.GiftCardHistory> GetGiftCardHistory(int? _giftCardId)
        {
            List<AccountingDataContext.GiftCardHistory> lstGiftCardHistory = new List<AccountingDataContext.GiftCardHistory>();
            try
            {
                lstGiftCardHistory = new List<AccountingDataContext.GiftCardHistory>();
                using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    lstGiftCardHistory = AccountingDB.GiftCardHistories.Where(a => a.GiftCardID == _giftCardId).ToList();
                    return lstGiftCardHistory;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }

        /// <summary>
        /// FirstOrDefault replaces the pre-built instance, so the caller receives null both when no
        /// live card has that ID and when an error is logged.
        /// </summary>
        public AccountingDataContext.GiftCard GetGiftCard(int _giftCardId)
        {
            AccountingDataContext.GiftCard _giftCard = new AccountingDataContext.GiftCard();
            try
            {
                _giftCard = new AccountingDataContext.GiftCard();
                using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // A card counts as live when Recycle is false or null.
                    _giftCard = AccountingDB.GiftCards.Where(a => a.GiftCardID == _giftCardId &&
                    (a.Recycle == false || a.Recycle == null)).FirstOrDefault();
                    return _giftCard;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }
        
        /// <summary>
        /// The result is null when the payment is missing, when its RecivePayment_Recycle flag is
        /// true, or after a logged error.
        /// </summary>
        public AccountingDataContext.RecivePayment GetRecivePayment(int _recivePaymentID)
        {
            AccountingDataContext.RecivePayment _recivePayment = new AccountingDataContext.RecivePayment();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    _recivePayment = AccountingDB.RecivePayments.Where(a => a.RecivePayment_ID == _recivePaymentID &&
                    (a.RecivePayment_Recycle == false || a.RecivePayment_Recycle == null)).FirstOrDefault();
                }
                return _recivePayment;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }
        
        /// <summary>
        /// The parameter is matched against RecivePaymentDetail_ID, and no recycle filter is
        /// applied. The result is null when nothing matches or after a logged error.
        /// </summary>
        public AccountingDataContext.RecivePaymentDetail GetRecivePaymentDetail(int _recivePaymentID)
        {
            AccountingDataContext.RecivePaymentDetail _recivePaymentDetail = new AccountingDataContext.RecivePaymentDetail();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    _recivePaymentDetail = AccountingDB.RecivePaymentDetails.Where(a => a.RecivePaymentDetail_ID == _recivePaymentID).FirstOrDefault();
                }
                return _recivePaymentDetail;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }

        /// <summary>
        /// Has no try block, so errors propagate. Only cheques whose BorrowCheque_Recycle is false
        /// or null are returned.
        /// </summary>
        public List<AccountingDataContext.BorrowCheque> GetAllBorrowedCheque()
        {
            List<AccountingDataContext.BorrowCheque> lstCheque = new List<AccountingDataContext.BorrowCheque>();
            using (AccountingDataContext.AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                lstCheque = AccountingDB.BorrowCheques.Where(a => a.BorrowCheque_Recycle == false || a.BorrowCheque_Recycle == null).ToList();
            }
            return lstCheque;
        }

        /// <summary>
        /// Runs on the context the caller passes in and does not dispose it, so the caller owns
        /// that context's lifetime. This lets the query share the caller's context, and errors
        /// propagate to the caller.
        /// </summary>
        public List<AccountingDataContext.AccountingDocument> GetAllAccountingDocument(int docummentType, AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            List<AccountingDataContext.AccountingDocument> lstAccountingDocument = new List<AccountingDataContext.AccountingDocument>();

            // Keeps documents of the requested type whose recycle flag is false or null.
            lstAccountingDocument = dbCon.AccountingDocuments.Where(a => a.AccountingDocument_DocumentType == docummentType &&
                    (a.AccountingDocument_Recycle == false || a.AccountingDocument_Recycle == null)).ToList();
            return lstAccountingDocument;
        }


    }
}
