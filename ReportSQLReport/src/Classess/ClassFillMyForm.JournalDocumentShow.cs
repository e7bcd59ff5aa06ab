/*
 * Turns stored-procedure results from a shared static data context into report row objects for
 * journals, accounting documents, PishFactor cardex rows, store in/out details, bank balances and
 * customer cheques. The paged methods call a page procedure that takes a start row and page size.
 * They then call a matching row-count procedure with the same filters but no paging, project the
 * page into view objects, and copy the count into an out parameter. The journal method also copies
 * debtor and creditor sums. Out values are set to zero before any query, so callers get zero
 * totals when something fails. Each method catches exceptions, passes them to
 * ClassExceptions.exeption and returns what it had built so far, except GetPayRecieveTarmim, which
 * returns null.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.SQLReport.Classess
{

    public partial class ClassFillMyForm
    {
        #region ReportClassess
        /// <summary>
        /// Maps a numeric refer code to a display label; each case passes a resource key and a
        /// Persian default text to Lang.ChangLanguage. The case order is irrelevant because each
        /// code is distinct. Any code not listed, including 0 or a negative value, falls to the
        /// error-display key rather than throwing.
        /// </summary>
        string CreateDescription(int Refer)
        {
            string tmp = "";
            try
            {
                switch (Refer)
                {
                    case 1:
                        tmp = Lang.ChangLanguage("General.BuyFactor","فاکتور خرید");
                        break;
                    case 2:
                        tmp = Lang.ChangLanguage("General.SellFactor","فاکتور فروش");
                        break;
                    case 31:
                        tmp = Lang.ChangLanguage("General.BuysReturns", "برگشت از خرید");
                        break;
                    case 32:
                        tmp = Lang.ChangLanguage("General.SellsReturn", "برگشت از فروش");
                        break;
                    case 34:
                        tmp = Lang.ChangLanguage("General.EnterPr", "ورود کالا");
                        break;
                    case 35:
                        tmp = Lang.ChangLanguage("General.ExitPr", "خروج کالا");
                        break;
                    case 36:
                        tmp = Lang.ChangLanguage("General.ReturnEnter", "برگشت از ورود");
                        break;
                    case 37:
                        tmp = Lang.ChangLanguage("General.ReturnExit", "برگشت از خروج");
                        break;
                    case 38:
                        tmp = Lang.ChangLanguage("General.Relocation", "جابجایی");
                        break;
                    case 3:
                        tmp = Lang.ChangLanguage("General.Reception", "دریافت");
                        break;
                    case 4:
                        tmp = Lang.ChangLanguage("General.Pay", "پرداخت");
                        break;
                    default:
                        tmp = Lang.ChangLanguage("Message.ErrorDisplay","خطا در نمايش");
                        break;

                }
            }
            catch (Exception Exec) { ClassExceptions.exeption(Exec, ""); }
            // If the translation call throws, the exception is logged and tmp keeps its initial
            // empty value, so callers get an empty label rather than an exception.
            return tmp;
        }
        /// <summary>
        /// Builds one csBankOperation per bank, taking its balance from the non-recycled coding row
        /// whose Coding_Coding equals the bank's Bank_Coding. Only TypeBank 3 filters the banks;
        /// any other value, including the default 1, keeps them all.
        /// </summary>
        public List<csBankOperation> GetlstbankWithRemain(int TypeBank = 1)
        {
            List<csBankOperation> _lstBank = new List<csBankOperation>();
            try
            {
                var ob = new RepositoryService();
                var lstbank = ob.GetBank();
                if (TypeBank == 3)
                    lstbank = lstbank.Where(w => w.Bank_CurrencyID > 1).ToList();
                var lstcoding = ob.GetCoding();
                // Numbering starts at 1 and is applied after filtering, so row numbers have no
                // gaps even when banks were removed.
                int ctrRow = 1;
                foreach (var item in lstbank)
                {
                    // If no coding row matches, FirstOrDefault gives null and the next line stores
                    // 0. If several match, the first in the order returned by GetCoding wins.
                    decimal? RemainedBank = lstcoding.Where(w => w.Coding_Coding == item.Bank_Coding && w.Coding_Recycle == false).Select(s => s.Coding_Remained).FirstOrDefault();
                    // A null currency ID is stored as 1, so such a bank reports the same currency
                    // as one with ID 1. A null balance becomes 0.
                    _lstBank.Add(new csBankOperation(ctrRow++, item.Bank_Name, item.Bank_Branch, item.Bank_ID, RemainedBank.HasValue ? RemainedBank.Value : 0, 0, 0, (item.Bank_CurrencyID.HasValue ? item.Bank_CurrencyID.Value : 1), 0));
                }
            }
            catch (Exception Exec) { ClassExceptions.exeption(Exec, ""); }
            return _lstBank;
        }
        #endregion

        #region Journal

        /// <summary>
        /// Returns one page of journal lines and, through the out parameters, the total row count
        /// and the debtor and creditor sums reported by the count procedure.
        /// </summary>
        public List<journal1> FillJournalDocumentShow(int USID,
                                                        int? _OrderType,
                                                        DateTime? DateFrom, DateTime? DateTo, decimal? _DocumentNumber, TimeSpan? fromTime, TimeSpan? ToTime, long? _Coding,
                                                        int? _StartPage, // شماره سطر شروع 
                                                        int? _PageCount, // تعداد سطر موجود در صفحه
                                                        out int RowCountAll, //تعداد کل
                                                        out decimal SumDebtorAmountAll, //جمع کل بدهکار
                                                        out decimal SumCreditorAmountAll //جمع کل بستانکار
            )
        {
            List<journal1> myobjJournal = new List<journal1>();
            // C# requires every out parameter to be assigned on every path, including the catch
            // block. Setting them before the try also means a failure leaves them at 0.
            RowCountAll = 0;
            SumDebtorAmountAll = 0;
            SumCreditorAmountAll = 0;
            try
            {
                // The page procedure takes _Coding last, after _PageCount, while the count
                // procedure takes it right after ToTime. Keep these positions in step: an int?
                // argument converts implicitly to long?, so a swap could still compile.
                var lstAccounting = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_JournalDocumentShow(USID,
                                                                                                _OrderType,
                                                                                                DateFrom, DateTo, _DocumentNumber, fromTime, ToTime, _StartPage,
                                                                                                _PageCount, _Coding).ToList();
                // Same filters without start row or page size. Its single row supplies RowCountAll
                // and both sums, which are separate from the rows on this page.
                var RowCountAllobj = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_JournalDocumentShowRowCount(USID,
                                                                                                        _OrderType,
                                                                                                        DateFrom, DateTo, _DocumentNumber, fromTime, ToTime, _Coding).FirstOrDefault();
                myobjJournal = (from p in lstAccounting
                                select new journal1
                                {
                                    // Debtor and Creditor stay nullable as they come from the
                                    // procedure; only the description and number fields are
                                    // adjusted below.
                                    Creditor = p.JournalDocDetail_CreditorAmount,
                                    Date = p.Journal_DateDoc,
                                    Debtor = p.JournalDocDetail_DebtorAmount,
                                    Description = (p.JournalDocDetail_CreditorAmount != null) ? "\t\t\t\t" + p.Coding_Title : p.Coding_Title,
                                    Number = p.Journal_IDCode != null ? p.Journal_IDCode : 0,
                                    CodingTitle = p.Coding_Title,
                                    DateEx = p.Journal_DateDoc,
                                    NumberEx = p.Journal_IDCode != null ? p.Journal_IDCode.Value : decimal.Zero,
                                    DescriptionEx = p.Journal_Description,
                                    DisplayNumber = false,
                                }).ToList();

                // If the count procedure returns no row, all three totals stay 0. Otherwise each
                // null field becomes 0 on its own, so a null sum does not hide a valid count.
                if (RowCountAllobj != null)
                {
                    RowCountAll = RowCountAllobj.AllRowCount != null ? RowCountAllobj.AllRowCount.Value : 0;
                    SumDebtorAmountAll = RowCountAllobj.SumDebtoreAmount != null ? RowCountAllobj.SumDebtoreAmount.Value : 0;
                    SumCreditorAmountAll = RowCountAllobj.SumCreaditorAmount != null ? RowCountAllobj.SumCreaditorAmount.Value : 0;
                }
            }
            catch (Exception Exec) { ClassExceptions.exeption(Exec, ""); }
            return myobjJournal;
        }

        /// <summary>
        /// Returns one page of permanent journal documents, filtered additionally by description
        /// text, with only the total row count as output.
        /// </summary>
        public List<journal1> FillPermanentDocumentShow(int USID,
                                                        int? _OrderType,
                                                        string _description,
                                                        DateTime? DateFrom, DateTime? DateTo, decimal? _DocumentNumber, TimeSpan? fromTime, TimeSpan? ToTime,
                                                        int? _StartPage, // شماره سطر شروع 
                                                        int? _PageCount, // تعداد سطر موجود در صفحه
                                                        out int RowCountAll //تعداد کل
            )
        {
            List<journal1> myobjJournal = new List<journal1>();
            RowCountAll = 0;
            try
            {
                var lstAccounting = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_ShowPermanentDocument(USID,
                                                                                                _OrderType,
                                                                                                _description,
                                                                                                DateFrom, DateTo, _DocumentNumber, fromTime, ToTime, _StartPage,
                                                                                                _PageCount).ToList();
                // Takes the same filters as the page call minus _StartPage and _PageCount; only
                // its AllRowCount is read.
                var RowCountAllobj = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_ShowPermanentDocumentRowCount(USID,
                                                                                                        _OrderType,
                                                                                                        _description,
                                                                                                        DateFrom, DateTo, _DocumentNumber, fromTime, ToTime).FirstOrDefault();
                myobjJournal = (from p in lstAccounting
                                select new journal1
                                {
                                    // Row is taken from the procedure's RowNum instead of being
                                    // counted here, unlike FillStoreInOutDetailProducte.
                                    Row = p.RowNum,
                                    Date = p.Journal_DateDoc,
                                    DateSet = p.Journal_DateSet,


                                    Number = p.Journal_IDCode != null ? p.Journal_IDCode : 0,
                                    Description = p.Journal_Description,
                                    Accountid = p.Journal_ID,

                                }).ToList();

                if (RowCountAllobj != null)
                {
                    RowCountAll = RowCountAllobj.AllRowCount != null ? RowCountAllobj.AllRowCount.Value : 0;
                }
            }
            catch (Exception Exec) { ClassExceptions.exeption(Exec, ""); }
            return myobjJournal;
        }

        /// <summary>
        /// Returns one page of accounting documents filtered by user, customer, customer coding,
        /// date, document number range, time and document type, plus the total row count.
        /// </summary>
        public List<csDocument> FillDocumentTypeShow(int USID,
                                                        int? _UsersID,
                                                        int? _Customer_ID,
                                                        long? _CustomerCoding,
                                                        DateTime? DateFrom, DateTime? DateTo, decimal? _FromDocumentNumber, decimal? _ToDocumentNumber, TimeSpan? fromTime, TimeSpan? ToTime,
                                                        int? _DocumentType, //نوع سند دستی به طور مثال در مورد فروش یا خرید
                                                        int? _StartPage, // شماره سطر شروع 
                                                        int? _PageCount, // تعداد سطر موجود در صفحه
                                                        out int RowCountAll //تعداد کل
            )
        {
            List<csDocument> myobjJournal = new List<csDocument>();
            RowCountAll = 0;
            try
            {
                var AccountingDocument = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_AccountingDocumentType(USID,
                                                                                        _UsersID,
                                                                                        _Customer_ID,
                                                                                        _CustomerCoding,
                                                                                        DateFrom,
                                                                                        DateTo,
                                                                                        _FromDocumentNumber,
                                                                                        _ToDocumentNumber,
                                                                                        fromTime,
                                                                                        ToTime,
                                                                                        _DocumentType,
                                                                                        _StartPage,
                                                                                        _PageCount
                                                                                        ).ToList();
                // The count call repeats every filter in the same order minus the two paging
                // arguments. Changing one call's filters without the other makes RowCountAll
                // disagree with the pages.
                var RowCountAllobj = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_AccountingDocumentTypeRowCount(USID,
                                                                                        _UsersID,
                                                                                        _Customer_ID,
                                                                                        _CustomerCoding, DateFrom, DateTo, _FromDocumentNumber, _ToDocumentNumber, fromTime, ToTime, _DocumentType).FirstOrDefault();
                myobjJournal = (from p in AccountingDocument
                                select new csDocument
                                {
                                    DateSabt = p.AccountingDocument_DateSet,

                                    DocumentCode = p.AccountingDocument_IDCode,

                                    DocumentDate = p.AccountingDocument_DateDoc,

                                    DocumentDesc = p.AccountingDocument_Description,

                                    DocumentID = p.AccountingDocument_ID,

                                    Row = p.RowNum,

                                    Status = p.DocumentType_Title,

                                    DocumentType = (p.AccountingDocument_ReferID != null && p.AccountingDocument_ReferID != 0) ? p.Refer_Name : "سند دستی"

                                }).ToList();


                if (RowCountAllobj != null)
                {
                    RowCountAll = RowCountAllobj.AllRowCount != null ? RowCountAllobj.AllRowCount.Value : 0;
                }
            }
            catch (Exception Exec) { ClassExceptions.exeption(Exec, ""); }
            return myobjJournal;
        }

        /// <summary>
        /// Lists every accounting document for one journal, without paging or a count, using the
        /// same projection as FillDocumentTypeShow so both produce identically shaped csDocument
        /// rows.
        /// </summary>
        public List<csDocument> FillPermenantJournalDocument(int USID, int? _JournalID)
        {
            List<csDocument> myobjDocument = new List<csDocument>();
            try
            {
                // _JournalID is passed through unchanged, null included.
                var lstDocument = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_PermenantJournalDocument(USID, _JournalID).ToList();
                myobjDocument = (from p in lstDocument
                                 select new csDocument
                                 {
                                     DateSabt = p.AccountingDocument_DateSet,

                                     DocumentCode = p.AccountingDocument_IDCode,

                                     DocumentDate = p.AccountingDocument_DateDoc,

                                     DocumentDesc = p.AccountingDocument_Description,

                                     DocumentID = p.AccountingDocument_ID,

                                     Row = p.RowNum,

                                     Status = p.DocumentType_Title,

                                     DocumentType = (p.AccountingDocument_ReferID != null && p.AccountingDocument_ReferID != 0) ? p.Refer_Name : "سند دستی"

                                 }).ToList();
            }
            catch (Exception Exec) { ClassExceptions.exeption(Exec, ""); }
            // On an exception the list is still the empty one created at the top.
            return myobjDocument;
        }
        #endregion

        #region Product
        /// <summary>
        /// Returns one page of PishFactor cardex rows filtered by customer, date and number range,
        /// time, visitor, refer, product, parent product code and PishFactor type, plus the total
        /// row count.
        /// </summary>
        public List<csProductCardex> FillCardexPishFactor(
                                                        int USID,
                                                        int? _UCustomerID,
                                                        DateTime? DateFrom, DateTime? DateTo, int? _FromNumber, int? _ToNumber, TimeSpan? fromTime, TimeSpan? ToTime,
                                            int? _VisitorID, int? _ReferID, int? _ProductID,
                                            string _ProductParentCode, int? _PishFactorTypeID, //نوع کالا
                                            int? _StartPage, // شماره سطر شروع 
                                            int? _PageCount, // تعداد سطر موجود در صفحه
                                            out int RowCountAll //تعداد کل
            )
        {
            List<csProductCardex> myobjProduct = new List<csProductCardex>();
            RowCountAll = 0;
            try
            {
                var PishFactor = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_ProductPishFactorCardex(USID,
                                                                                        _UCustomerID,
                                                                                        DateFrom,
                                                                                        DateTo,
                                                                                        _FromNumber,
                                                                                        _ToNumber,
                                                                                        fromTime,
                                                                                        ToTime,
                                                                                        _VisitorID,
                                                                                        _ReferID,
                                                                                        _ProductID,
                                                                                        _ProductParentCode,
                                                                                        _PishFactorTypeID,
                                                                                        _StartPage,
                                                                                        _PageCount).ToList();
                // This count procedure's result exposes TotalRowCount instead of the AllRowCount
                // read elsewhere in this file.
                var RowCountAllobj = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_ProductPishFactorCardexRowCount(USID,
                                                                                        _UCustomerID,
                                                                                        DateFrom,
                                                                                        DateTo,
                                                                                        _FromNumber,
                                                                                        _ToNumber,
                                                                                        fromTime,
                                                                                        ToTime,
                                                                                        _VisitorID,
                                                                                        _ReferID,
                                                                                        _ProductID,
                                                                                        _ProductParentCode,
                                                                                        _PishFactorTypeID).FirstOrDefault();
                myobjProduct = (from p in PishFactor
                                select new csProductCardex
                                {
                                    Customer_Coding = p.Customer_Coding,
                                    Customer_Code = p.Customer_CustomerCode,
                                    CustomerNameFamily = p.Customer_Name + " " + p.Customer_family,
                                    EnterNumber = p.InProduct,
                                    ExitNumber = p.OutProduct,
                                    TotalAmount = p.PishFactorDetail_TotalAmount,
                                    Product_Code = p.Product_Code,
                                    Product_ID = p.Product_ID,
                                    Product_Name = p.Product_Name,
                                    row = p.RowNum,
                                    storage = p.Storage_Name,
                                    Date = p.PishFactor_FactorDate,
                                    AttributeProductDynamic = p.AttributeVlue_StringValue
                                }).ToList();
                if (RowCountAllobj != null)
                {
                    // If no count row comes back, or its count is null, RowCountAll stays 0 even
                    // when rows were returned.
                    RowCountAll = RowCountAllobj.TotalRowCount != null ? RowCountAllobj.TotalRowCount.Value : 0;
                }
            }
            catch (Exception Exec) { ClassExceptions.exeption(Exec, ""); }
            return myobjProduct;
        }

        /// <summary>
        /// Collects the non-null BankOperation_RecivePaymentID values from sp_ALLRecivePayTarmim in
        /// the procedure's order, keeping duplicates.
        /// </summary>
        public List<int> GetPayRecieveTarmim()
        {
            List<csProductCardex> _myClass = new List<csProductCardex>();
            try
            {
                var _result = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_ALLRecivePayTarmim().ToList();
                List<int> lstIds = new List<int>();

                foreach (var item in _result)
                {
                    if (item.BankOperation_RecivePaymentID != null)
                        lstIds.Add(int.Parse(item.BankOperation_RecivePaymentID.ToString()));
                }
                return lstIds;
            }
            catch (Exception Exec) { ClassExceptions.exeption(Exec, ""); }
            // Only an exception reaches this line, so callers must handle null here, not the empty
            // list the other methods return.
            return null;
        }
        #endregion

        #region Check
        /// <summary>
        /// Reads one customer's cheque status rows into two parallel lists. Both are created before
        /// the try so they are never null, even on failure.
        /// </summary>
        public void FillPayReciveCheck(int _CustomerID, out List<int?> _ReferID, out List<decimal?> _TotalAmount)
        {
            _ReferID = new List<int?>();
            _TotalAmount = new List<decimal?>();
            try
            {
                // The procedure signature needs a ref amount. Its value after the call is not used
                // here.
                decimal? outAmount = 0;
                var lstCheck = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_CustomerCheckStatus(_CustomerID, ref outAmount).ToList();
                // Entry i of _ReferID and entry i of _TotalAmount come from the same row. Nulls
                // are added as they are, which keeps the two lists aligned.
                foreach (var item in lstCheck)
                {
                    _ReferID.Add(item.Check_ReferID);
                    _TotalAmount.Add(item.Totalamount);
                }
            }
            catch (Exception Exec) { ClassExceptions.exeption(Exec, ""); }
        }
        #endregion

        #region Store
        /// <summary>
        /// Returns one page of store in/out detail rows filtered by customer, product, number
        /// range, date and three ID-list strings, plus the total row count.
        /// </summary>
        public List<csHavaleDetail> FillStoreInOutDetailProducte(int USID,
                                                            int? _UsersID,
                                                            int? _CustomerID,
                                                            int? _ProductID,
                                                            decimal? _FromNumber,
                                                            decimal? _ToNumber,
                                                            DateTime? DateFrom, DateTime? DateTo,
                                                            string _StorFilterIDList,
                                                            string _UnitProductFilterIDList,
                                                            string _ReferIDFilterList,
                                                            int? _StartPage, // شماره سطر شروع 
                                                            int? _PageCount, // تعداد سطر موجود در صفحه
                                                            out int RowCountAll
            )
        {
            List<csHavaleDetail> _myClass = new List<csHavaleDetail>();
            RowCountAll = 0;
            try
            {
                // The projection below captures this counter, and ToList runs it once in order, so
                // Row runs 1 to n within this page only. Example: a second page of 20 rows is
                // numbered 1 to 20 again.
                int rownum = 0;
                #region خواندن دیتای بانک
                var lstHavaleDetail = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_StoreInOutDetailProduct(USID,
                                                                                                        _CustomerID,
                                                                                                        _ProductID,
                                                                                                        _FromNumber,
                                                                                                        _ToNumber,
                                                                                                        DateFrom, DateTo,
                                                                                                        _StorFilterIDList,
                                                                                                        _UnitProductFilterIDList,
                                                                                                        _ReferIDFilterList,
                                                                                                        _StartPage, // شماره سطر شروع 
                                                                                                        _PageCount).ToList();
                // Receives the same filters as the page call minus the paging pair; only
                // AllRowCount is read.
                var RowCountAllobj = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_StoreInOutDetailProductRowCount(USID,
                                                                                                            _CustomerID,
                                                                                                            _ProductID,
                                                                                                            _FromNumber,
                                                                                                            _ToNumber,
                                                                                                            DateFrom, DateTo,
                                                                                                            _StorFilterIDList,
                                                                                                            _UnitProductFilterIDList,
                                                                                                            _ReferIDFilterList).FirstOrDefault();

                #endregion
                #region ر سیم گزارش
                _myClass = (from h in lstHavaleDetail
                            select new csHavaleDetail
                            {
                                Row = ++rownum,
                                Count = h.FactorDetail_Count != null ? h.FactorDetail_Count.Value : decimal.Zero,
                                CustomerName = h.NameFamily,
                                Desc = h.FactorDetail_Description,
                                TypeName = "جابجایی کالا",
                                TypeNameStore = (h.FactorDetail_StoreID == h.Storage_ID) ? "خروج از انبار" : "ورود به انبار",
                                HavaleDate = h.Factor_FactorDate != null ? h.Factor_FactorDate.Value : new DateTime(),
                                HavaleNum = h.Factor_FactorNum != null ? h.Factor_FactorNum.Value : decimal.Zero,
                                ProductCode = h.Product_Code != null ? h.Product_Code.Value : 0,
                                ProductName = h.Product_Name,
                                ProductID = h.FactorDetail_ProductID != null ? h.FactorDetail_ProductID.Value : 0,
                                Store = h.Storage_Name,
                                Unit = h.Unit_Unit,
                            }).ToList();
                // RowCountAll stays 0 when the count procedure returns nothing or a null count.
                if (RowCountAllobj != null)
                {
                    RowCountAll = RowCountAllobj.AllRowCount != null ? RowCountAllobj.AllRowCount.Value : 0;
                }

                #endregion
            }
            catch (Exception Exec) { ClassExceptions.exeption(Exec, ""); }
            // On an exception before the projection finishes, the empty list from the top is
            // returned.
            return _myClass;
        }
        #endregion

    }
}
