/*
 * Builds report lists by calling stored procedures on the shared static data context
 * SharedClassStatic.asan_dbAsan7_Shared and projecting each result row into a report object,
 * mostly replacing null numbers with zero. Each public method wraps its work in try/catch, sends
 * any exception to ClassExceptions.exeption and returns null instead of a list, so callers must
 * tell null (failure) apart from an empty list (no rows). The private static helper instead
 * composes LINQ queries on a caller-supplied accounting context and sums debtor minus creditor for
 * each customer whose coding has a given digit count. GetAllProject reads document types through
 * RepositoryService.
 */
#region

using SharedDLL;
using SharedDLL.fld_ControlClass;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using SharedDLL.fld_ControlClass.fld_GiftCards;
using SharedDLL.fld_ControlClass.fld_Installment;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using System.Data.Linq;
using SharedDLL.fld_ControlClass.fld_Packing;
using SharedDLL.fld_ControlClass.fld_Project;

#endregion

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// مشتریان دارای مانده که اقلام آنان هنوز به انبار باز پس داده نشده است
        /// </summary>
        /// <param name="_userId"></param>
        /// <param name="_startDate"></param>
        /// <param name="_EndDate"></param>
        /// <returns></returns>
        public List<csCustomer> RemainCustomerWithSubGroup(int? _userId, DateTime? _startDate, DateTime? _EndDate)
        {
            // Starts as an empty list, so a procedure that returns no rows yields an empty list
            // rather than null.
            List<csCustomer> csc = new List<csCustomer>();
            try
            {
                // ToList runs the procedure and materializes its rows, so the projection below
                // runs in memory.
                List<usp_CustomerList_with_SubGroupRemainResult> lst = SharedClassStatic.asan_dbAsan7_Shared.usp_CustomerList_with_SubGroupRemain(_userId, _startDate, _EndDate).ToList();
                // Name and family are joined with two spaces, and null Customer_ID,
                // Customer_Coding, remainKol_subGroup and Coding_Remained become 0, while the
                // parent number is copied unchanged.
                csc = lst.Select(a => new csCustomer
                {
                    Customer_ID = a.Customer_ID ?? 0,
                    Customer_Coding = a.Customer_Coding ?? 0,
                    NameFamily = a.Customer_Name + "  " + a.Customer_family,
                    Code = a.Customer_CustomerCode,
                    RemainKol_SubGroup = a.remainKol_subGroup ?? 0,
                    CodingRemained = a.Coding_Remained ?? 0,
                    Customer_CodingParent = a.Customer_ParentNum
                }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // Null here signals failure; the error has already been passed to
                // ClassExceptions.exeption.
                return null;
            }
            return csc;
        }

        /// <summary>
        /// محاسبهٌٌ ماند حساب تفضیلی در سرفصل انتخاب شده در قسمت سندحسابداری
        /// </summary>
        /// <param name="_startDate"></param>
        /// <param name="_EndDate"></param>
        /// <param name="length"></param>
        /// <param name="dbCon"></param>
        private static List<csCustomer> CalcRemain_inGroup(DateTime? _startDate, DateTime? _EndDate, int length,
           AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            Table<AccountingDataContext.AccountingDocument> ac = dbCon.AccountingDocuments;
            Table<AccountingDataContext.AccountingDocDetail> details = dbCon.AccountingDocDetails;

            // query3 is deferred and is not run here; it is composed into the per-customer sum
            // below and keeps only document lines whose document is not recycled (false or null)
            // and whose date lies in the inclusive range from _startDate to _EndDate.
            var query3 = from a in ac
                         join ad in details on a.AccountingDocument_ID equals ad.AccountingDocDetail_AccDocumentID
                         where (a.AccountingDocument_Recycle == false || a.AccountingDocument_Recycle == null)
                         && a.AccountingDocument_DateDoc >= _startDate && a.AccountingDocument_DateDoc <= _EndDate
                         select new
                         {
                             // Null amounts become 0 so that debtor minus creditor never yields
                             // null for a single line.
                             debtor = ad.AccountingDocDetail_DebtorAmount ?? 0,
                             creditor = ad.AccountingDocDetail_CreditorAmount ?? 0,
                             coding = ad.AccountingDocDetail_Coding,
                             length = ad.AccountingDocDetail_Coding.ToString().Length
                         };

            // Keeps customers whose coding has exactly length digits, so with length 6 a coding of
            // 100234 is kept and 1002 is not; ToList runs this query at once and loads the matches
            // into memory.
            var TafsilGroup = dbCon.Customers
                .Where(p => p.Customer_Coding.ToString().Length == length &&
                            (p.Customer_Recycle == false || p.Customer_Recycle == null)).ToList();

            // Collects one csCustomer per customer whose sum succeeds.
            List<csCustomer> lstRemain = new List<csCustomer>();
            // Each pass sends its own sum query to the database, so the number of round trips
            // grows with the number of customers in the group.
            foreach (var item in TafsilGroup)
            {
                // The try is inside the loop, so a customer whose query fails is logged and left
                // out while the rest are still processed.
                try
                {
                    // Each customer's balance is returned in its csCustomer.
                    csCustomer csc = new csCustomer()
                    {
                        Customer_ID = item.Customer_ID,
                        Customer_Coding = item.Customer_Coding,
                        NameFamily = item.Customer_Name + "  " + item.Customer_family,
                        Code = item.Customer_CustomerCode,
                        CodingRemained = item.Customer_Remained ?? 0,
                        Customer_CodingParent = item.Customer_ParentNum
                    };

                    //ماند تسویهٌ تفضیلی های انتخاب شده
                    Table<AccountingDataContext.Coding> codings = dbCon.Codings;

                    // Sums debtor minus creditor over lines whose coding is the customer's own
                    // coding or a non-recycled coding whose parent is that coding, one level deep;
                    // for example, debits of 500 and 300 and a credit of 200 give 600.
                    csc.RemainKol_SubGroup = (from d in query3
                                              join co in codings on d.coding equals co.Coding_Coding
                                              where (co.Coding_Recycle == null || co.Coding_Recycle == false)
                                              && (co.Coding_Parent == item.Customer_Coding || co.Coding_Coding == item.Customer_Coding)

                                              select (d.debtor - (d.creditor))).Sum();
                    // Reached only after the sum succeeds, so a failed customer never appears with
                    // a partial balance.
                    lstRemain.Add(csc);
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }
            // May hold fewer entries than TafsilGroup when some customers failed.
            return lstRemain;
        }

        /// <summary>
        /// /گزارش کارت های هدیه
        /// </summary>
        /// <param name="_type">دارای موجودی -  موجودی صفر - همه کارت ها </param>
        /// <returns></returns>
        public List<cs_ReportGiftCard> ReportGiftCard(int? _type)
        {
            List<cs_ReportGiftCard> lst = new List<cs_ReportGiftCard>();
            try
            {
                // _type is passed straight to the procedure, which does the filtering by balance.
                System.Data.Linq.ISingleResult<usp_GiftCardReportResult> tmp = SharedClassStatic.asan_dbAsan7_Shared.usp_GiftCardReport(_type);
                // A null ExpireDate is replaced with DateTime.Now, so such a card shows the moment
                // the report ran as its expiry, and a null remaining-days value shows as 0;
                // RemainCredit is copied without a default.
                lst = tmp.Select(a => new cs_ReportGiftCard
                {
                    Row = a.radif ?? 0,
                    GiftCard_Id = a.GiftCardID,
                    GiftCard_Amount = a.giftCardAmount ?? 0,
                    GiftCard_AmountUse = a.amount_estefadeShode ?? 0,
                    GiftCard_CustomerID = a.CustomerID ?? 0,
                    GiftCard_CustomerName = a.customerName,
                    GiftCard_ExpireDate = a.ExpireDate ?? DateTime.Now,
                    GiftCard_RemainCredit = a.remainCredit,
                    GiftCard_RemainDate = a.remainCreditDays ?? 0,
                    GiftCard_Serial = a.Serial,
                    GiftCard_Type = a.creditType,
                    GiftCard_recievePaymentId = a.RecivePayment_ID ?? 0,
                    GiftCard_recievePaymentFishNum = a.RecivePayment_FishID ?? 0
                }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // Null tells the caller the report failed, as distinct from a report with no
                // cards.
                return null;
            }
            return lst;
        }

        /// <summary>
        /// محاسبهٌ ماند حسابحامیان طرح اقساط
        /// </summary>
        /// <param name="date">تاریخ در نظر گرفتن اطلاعات</param>
        /// <returns></returns>
        public List<csSponsorRemain> RemainSponsor(DateTime? date)
        {
            List<csSponsorRemain> lst = new List<csSponsorRemain>();
            try
            {
                // The date is passed unchanged and the procedure decides which installments count.
                var q = SharedClassStatic.asan_dbAsan7_Shared.usp_SponsorRemain(date);

                // A null sponsor id becomes 0, while the amount fields are copied as returned.
                lst = q.Select(a => new csSponsorRemain
                {
                    CustomerID = a.Installment_CustomerSpansorId1 ?? 0,
                    Customer_Code = a.Customer_CustomerCode,
                    Customer_FullName = a.FullName,
                    Customer_Remained = a.Customer_Remained,
                    TotalAmount = a.TotalAmount,
                    RecieveAmount = a.ReceiveAmount,
                    RemainAmount = a.Remain
                }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
                return null;
            }
            return lst;
        }

        /// <summary>
        /// فاکتورهای فاقد شماره سریال فنی
        /// </summary>
        public List<ClassFactor> FactorsHaveNotTechnicalSerial(int Refer)
        {
            List<ClassFactor> lst = new List<ClassFactor>();
            try
            {
                // Refer is passed unchanged to the procedure, which selects the factors.
                var q = SharedClassStatic.asan_dbAsan7_Shared.usp_FactorHaveNotTechnicalSerial(Refer);

                // Every field is copied as returned, with no null defaults.
                lst = q.Select(a => new ClassFactor
                {
                    CustomerName = a.CustomerName,
                    Description = a.Factor_Description,
                    Factor_FactorDate = a.Factor_FactorDate,
                    Factor_FactorNum = a.Factor_FactorNum,
                    Factor_ID = a.Factor_ID,
                    Factor_TotalAmount = a.Factor_TotalAmount,
                    Factor_DateSet = a.Factor_DateSet
                }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
                return null;
            }
            return lst;
        }

        /// <summary>
        /// گزارش حسابحامی
        /// </summary>
        /// <param name="_customerID">کد شخص</param>
        /// <returns></returns>
        public List<csSponsorDetail> SponsorDetail(int _customerID)
        {
            List<csSponsorDetail> lst = new List<csSponsorDetail>();
            try
            {
                // The procedure returns the installment rows for the given customer.
                var q = SharedClassStatic.asan_dbAsan7_Shared.usp_SponsorDetail(_customerID);

                // Maps the procedure's columns onto detail fields; no value gets a null default
                // here.
                lst = q.Select(a => new csSponsorDetail
                {
                    FinishDate = a.etmamVam,
                    FullName = a.FullName,
                    InstallmentCountRemain = a.RemainCount,
                    ProfitPercent = a.Installment_ProfitPercent,
                    RemainPrice = a.RemainAmount,
                    WholePrice = a.Installment_TotalAmount
                }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
                return null;
            }
            return lst;
        }

        /// <summary>
        /// محاسبه مانده
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public List<csPacking> GetReportProductPacking(int? productId, int? storeId)
        {
            List<csPacking> res = new List<csPacking>();
            try
            {
                // The procedure takes storeId first and productId second, the reverse of this
                // method's parameter order.
                var tmp = SharedClassStatic.asan_dbAsan7_Shared.usp_GetPackinList_Amar(storeId, productId);
                // radif and metrazh are cast explicitly to int and float, and Count becomes 0 when
                // tedad is null; an exception during the projection makes the whole report return
                // null.
                res = tmp.Select(a => new csPacking
                {
                    Row = (int)a.radif,
                    Count = a.tedad ?? 0,
                    Metrazh = (float)a.metrazh,
                    ProductID = a.PackingDetail_ProductID,
                    ProductName = a.Product_Name,
                    ProductShortName = a.Product_ShortName,
                    StorageName = a.Storage_Name,
                    StoreId = a.storeid
                }).ToList();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
            return res;
        }

        /// <summary>
        /// Lists document types as project definitions, mapping ID, title and description one to
        /// one, and returns null if reading or mapping them throws.
        /// </summary>
        public List<csDefinitProject> GetAllProject()
        {
            List<csDefinitProject> res = new List<csDefinitProject>();
            try
            {
                // A new RepositoryService is created on each call, and its document types are the
                // only source of projects.
                List<AccountingDataContext.DocumentType> doc = new RepositoryService().GetTitleDocumentType();
                res = doc.Select(a => new csDefinitProject()
                {
                    ProjectId = a.DocumentType_ID,
                    ProjectTitle = a.DocumentType_Title,
                    ProjectDes = a.DocumentType_Description,
                }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
            return res;
        }


    }




}
