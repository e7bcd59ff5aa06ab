/*
 * Report queries for pre-production documents, their detail lines and receive/payment operations.
 * Each method calls a paged stored procedure and a matching row-count procedure on the shared
 * `asan_dbAsan7_Shared` context, using the same filter arguments for both. It then projects the
 * rows into display objects, replacing null numbers with defaults and numeric codes with fixed
 * text labels. The `RowCountAll` out parameter carries the total number of matching rows across
 * all pages, while the returned list holds only the requested page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.classes;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_RecivePay;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {

        /// <summary>
        /// Returns one page of pre-production headers as `ClassFactor` rows. The total match count
        /// comes back through `RowCountAll`, so a caller can size a pager without loading every
        /// row.
        /// </summary>
        public List<ClassFactor> GetShowPishProduce(int? _USID, int? _users, int? _CustomerId, int? _Priority, int? TypeDocumentId,
            DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _FromNumber, int? _ToNumber, int? _referId,
            bool? _Recycle, string _referStatus, int _Status, int? _StartPage, int? _PageCount, out int RowCountAll)
        {
            List<ClassFactor> result = new List<ClassFactor>();
            // Fetches only the rows of the page selected by `_StartPage` and `_PageCount`.
            // `ToList` runs the procedure here, before the count query.
            var resultPath = SharedClassStatic.asan_dbAsan7_Shared.sp_SeePishProduceList(_USID, _users, _CustomerId, _Priority, _FromDate,
                _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber, _referId,
                _Recycle, _referStatus, _Status, _StartPage, _PageCount).ToList();
            // Runs the count procedure with the same filter values as the page query, so the total
            // describes the same set of rows.
            var resultCountRow = SharedClassStatic.asan_dbAsan7_Shared.sp_SeePishProduceListRowCount(_USID, _users, _CustomerId, _Priority, _FromDate,
                _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber, _referId,
                _Recycle, _referStatus, _Status, _StartPage, _PageCount).ToList();

            // A null `RowCountAll` in the first count row becomes 0.
            RowCountAll = resultCountRow.FirstOrDefault().RowCountAll != null ? resultCountRow.FirstOrDefault().RowCountAll.GetValueOrDefault() : 0;

            // Maps each procedure row to a `ClassFactor`. A recycle flag equal to 1 puts a fixed
            // label in `Factor_Description`, and any other value leaves it empty. Null refer ids
            // become 0, and null print flags become false.
            result = resultPath.Select(c => new ClassFactor
            {
                row = c.RowNum,
                CustomerName = c.CustomerNameFamily,
                Factor_FactorDate = c.PishProduce_FactorDate,
                Factor_ID = c.PishProduce_ID,
                Factor_FactorNum = c.PishProduce_FactorNum,
                Factor_DateSet = c.PishProduce_DateSet,
                PriorityTitle = c.title,
                TotalCount = c.sumCount,
                Factor_SumRequestCount = c.sumRequestCount,
                Factor_Description = c.PishProduce_Recycle == 1 ? "حذف شده" : "",
                Factor_ReferID = c.PishProduce_ReferID != null ? c.PishProduce_ReferID.GetValueOrDefault() : 0,
                Status =
                    c.PishProduce_Status == 0 ? "تایید نشده" : c.PishProduce_Status == 1 ? "تایید اول شده" : c.PishProduce_Status == 2 ? "تایید دوم شده" : "قطعی شده",
                isPrintNumertaor = c.PishProduce_isPrintNumerator != null ? c.PishProduce_isPrintNumerator.GetValueOrDefault() : false,
                isPrintAttribute = c.PishProduce_isPrintAttribute != null ? c.PishProduce_isPrintAttribute.GetValueOrDefault() : false,
                isPrintPishBiniTolid = c.PishProduce_isPrintPishBiniTolid != null ? c.PishProduce_isPrintPishBiniTolid.GetValueOrDefault() : false
            }).ToList();

            return result;
        }
        /// <summary>
        /// Works like `GetShowPishProduce` without the document-type, refer-id and numeric status
        /// filters. Here the count procedure receives no paging arguments, so its total covers
        /// every filtered row. The projection leaves `TotalCount`, `Factor_SumRequestCount` and the
        /// print flags at their defaults.
        /// </summary>
        public List<ClassFactor> GetShowPishProduceAll(int? _USID, int? _users, int? _CustomerId, int? _Priority,
            DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _FromNumber, int? _ToNumber,
            bool? _Recycle, string _referStatus, int? _StartPage, int? _PageCount, out int RowCountAll)
        {
            List<ClassFactor> result = new List<ClassFactor>();
            var resultPath = SharedClassStatic.asan_dbAsan7_Shared.sp_SeePishProduce(_USID, _users, _CustomerId, _Priority, _FromDate,
                _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber,
                _Recycle, _referStatus, _StartPage, _PageCount).ToList();
            var resultCountRow = SharedClassStatic.asan_dbAsan7_Shared.sp_SeePishProduceRowCount(_USID, _users, _CustomerId, _Priority, _FromDate,
                _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber,
                _Recycle, _referStatus).ToList();

            // The count column here is `CountAllRow`. A null value gives 0.
            RowCountAll = resultCountRow.FirstOrDefault().CountAllRow != null ? resultCountRow.FirstOrDefault().CountAllRow.GetValueOrDefault() : 0;

            // Status mapping: 0, 1 and 2 each pick their own label, and any other value, such as
            // 3, falls to the last label. `PishProduce_Recycle` is compared with `true` here
            // rather than with 1.
            result = resultPath.Select(c => new ClassFactor
            {
                row = c.RowNum,
                CustomerName = c.CustomerNameFamily,
                Factor_FactorDate = c.PishProduce_FactorDate,
                Factor_ID = c.PishProduce_ID,
                Factor_FactorNum = c.PishProduce_FactorNum,
                Factor_DateSet = c.PishProduce_DateSet,
                PriorityTitle = c.title,
                Factor_Description = c.PishProduce_Recycle == true ? "حذف شده" : "",
                Factor_ReferID = c.PishProduce_ReferID != null ? c.PishProduce_ReferID.GetValueOrDefault() : 0,
                Status =
                    c.PishProduce_Status == 0 ? "تایید نشده" : c.PishProduce_Status == 1 ? "تایید اول شده" : c.PishProduce_Status == 2 ? "تایید دوم شده" : "قطعی شده"
            }).ToList();

            return result;
        }
        /// <summary>
        /// Returns one page of pre-production detail lines. `vaziat` and a flag read from general
        /// setting 1519 go to both the page and the count procedures.
        /// </summary>
        public List<ClassFactorDetail> GetShowPishProduceDetail(int? _USID, int? _users, int? _CustomerId, int? _Priority,
            DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _FromNumber, int? _ToNumber, int? _StartPage,
            int? _PageCount, int vaziat, out int RowCountAll)
        {
            List<ClassFactorDetail> result = new List<ClassFactorDetail>();
            ClassSettings ClsSetting = new ClassSettings();
            // Stays null unless setting 1519 is true. `Convert.ToBoolean` turns a missing setting
            // (null through `?.`) into false, so the flag is then null rather than false.
            bool? selectrowcustomer = null;
            if (Convert.ToBoolean(ClsSetting.GetGeneralSetting(1519)?.SettingsGeneral_boolValue) == true)
                selectrowcustomer = true;

            // The page query passes `selectrowcustomer` as its last argument, matching the count
            // query, so the two results stay consistent.
            var resultPath = SharedClassStatic.asan_dbAsan7_Shared
                .sp_SeePishProduceDetail(_USID, _users, _CustomerId, _Priority, _FromDate, _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber,
                    _StartPage, _PageCount, vaziat, selectrowcustomer).ToList();
            var resultCountRow = SharedClassStatic.asan_dbAsan7_Shared.sp_SeePishProduceDetailRowCount(_USID, _users, _CustomerId, _Priority, _FromDate, _ToDate,
                _fromtime, _toTime, _FromNumber, _ToNumber, vaziat, selectrowcustomer).ToList();
            RowCountAll = resultCountRow.FirstOrDefault().RowCountAll != null ? resultCountRow.FirstOrDefault().RowCountAll.GetValueOrDefault() : 0;

            // Maps each detail row. A null count becomes 1, not 0, while null ids and page numbers
            // become 0. `RealocationID` and `ProduceID` repeat the values of
            // `FactorDetail_RelocationID` and `FactorDetail_ProduceID`.
            result = resultPath.Select(c => new ClassFactorDetail
            {
                row = c.RowNum,
                CustomerName = c.CustomerNameFamily,
                FactorDate = c.PishProduce_FactorDate,
                FactorDetail_FactorID = c.PishProduceDetail_FactorID != null ? c.PishProduceDetail_FactorID.GetValueOrDefault() : 0,
                Factor_DateSet = c.PishProduce_DateSet,
                PriorityTitle = c.title,
                FactorDetail_Count = c.PishProduceDetail_Count != null ? c.PishProduceDetail_Count.GetValueOrDefault() : 1,
                FactorDetail_ProductName = c.Product_Name,
                FactorDetail_Unit = c.Unit_Unit,
                FactorDetail_ProductCode = c.Product_Code,
                FactorDetail_PishProduceDetailID = c.PishProduceDetail_ID,
                FactorDetail_ProduceID = c.PishProduceDetail_ProduceID != null ? c.PishProduceDetail_ProduceID.GetValueOrDefault() : 0,
                FactorDetail_RelocationID = c.PishProduceDetail_RelocationID != null ? c.PishProduceDetail_RelocationID.GetValueOrDefault() : 0,
                FactorDetail_PishProduceID = c.PishProduce_ID,
                FactorDetail_ProductID = c.Product_ID,

                RealocationID = c.PishProduceDetail_RelocationID != null ? c.PishProduceDetail_RelocationID.GetValueOrDefault() : 0,
                ProduceID = c.PishProduceDetail_ProduceID != null ? c.PishProduceDetail_ProduceID.GetValueOrDefault() : 0,

                selectrow3 = c.PishProduceDetail_RelocationID.GetValueOrDefault() > 0,
                selectrow2 = c.PishProduceDetail_ProduceID != null && c.PishProduceDetail_ProduceID.GetValueOrDefault() > 0 ? true : false,
                ProducePageNumber = c.ProducePageNumber != null ? c.ProducePageNumber.GetValueOrDefault() : 0,
                RealocationPageNumber = c.realocationPageNumber != null ? c.realocationPageNumber.GetValueOrDefault() : 0,
                FactorNumber = c.PishProduce_FactorNum != null ? c.PishProduce_FactorNum.GetValueOrDefault() : 0,
                PishProduce_ProduceID2 = c.PishProduceDetail_ProduceID2 != null ? c.PishProduceDetail_ProduceID2.GetValueOrDefault() : 0,
                ProducePageNumber2 = c.ProducePageNumber2 != null ? c.ProducePageNumber2.GetValueOrDefault() : 0,
            }).ToList();


            return result;
        }

        /// <summary>
        /// Returns one page of receive/payment operations. It filters by visitor, document type and
        /// a request-number range from `RequestFirstNum` to `RequestEndNum`. `RowCountAll` carries
        /// the unpaged total.
        /// </summary>
        public List<ClassRecivePay> GetShowRecivePaymentOperation(int? _USID, int? _users, int? _CustomerId, int? _VisitorId, int? TypeDocumentId,
            DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _FromNumber, int? _ToNumber, int? _referId,
            bool? _Recycle, decimal? RequestFirstNum, decimal? RequestEndNum, int? _StartPage, int? _PageCount, out int RowCountAll)

        {
            List<ClassRecivePay> result = new List<ClassRecivePay>();
            // Here `TypeDocumentId` and the request-number bounds are passed after `_Recycle`,
            // unlike their order in this method's own parameter list.
            var resultPath = SharedClassStatic.asan_dbAsan7_Shared.sp_SeeRecivePaymentOperation(_USID, _users, _CustomerId, _VisitorId,
                _FromDate, _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber, _referId,
                _Recycle, TypeDocumentId, RequestFirstNum, RequestEndNum, _StartPage, _PageCount).ToList();

            // The count procedure gets the same filters but no paging values.
            var resultCountRow = SharedClassStatic.asan_dbAsan7_Shared.sp_SeeRecivePaymentOperationRowCount(_USID, _users, _CustomerId, _VisitorId, _FromDate,
                _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber, _referId,
                _Recycle, TypeDocumentId, RequestFirstNum, RequestEndNum).ToList();

            RowCountAll = resultCountRow.FirstOrDefault().RowCountAll != null ? resultCountRow.FirstOrDefault().RowCountAll.GetValueOrDefault() : 0;

            // Maps operation rows. `Operation` uses the first label only when
            // `RecivePayment_ReferID` is exactly 3, and every other value, including null, gets
            // the second label. For example, a refer id of 5 is labeled as the second kind.
            // `Vaziyat` is filled only when the recycle flag is true. Null `ReferID` becomes 0,
            // and the other-customer fields are copied as they are.
            result = resultPath.Select(c => new ClassRecivePay
            {
                row = c.RowNum,
                CustomerName = c.CustomerNameFamily,
                RecivePayID = c.RecivePayment_ID,
                CurrencyName = c.CurrencyUnit_Title,
                Date = c.RecivePayment_Date.Value,
                DateSabt = c.RecivePayment_DateSet,
                VisitorName = c.Visitor_Name,
                TotalAmount = c.AmountRecivePay,
                Description = c.RecivePayment_Description,
                ReferID = c.RecivePayment_ReferID != null ? c.RecivePayment_ReferID.GetValueOrDefault() : 0,
                RecivePayNumber = c.RecivePayment_FishID,
                Operation = c.RecivePayment_ReferID != null && c.RecivePayment_ReferID == 3 ? "دریافت" : "پرداخت",
                Vaziyat = c.RecivePayment_Recycle != null && c.RecivePayment_Recycle == true ? "حذف شده" : "",
                Remain = c.Coding_Remained,
                Document_Type = c.DocumentType_Title,
                RequestNumber = c.RecivePayment_RequestNumber,
                AccountingDocumentIDCode = c.AccountingDocument_IDCode,
                OtherCustomerName = c.OtherCustomer_CustomerName,
                OtherCustomerTell = c.OtherCustomer_CustomerTell,
                OtherCustomerMobile = c.OtherCustomer_CustomerMobile,
                OtherCustomerAddress = c.OtherCustomer_CustomerAddress
            }).ToList();



            return result;
        }


    }
}
