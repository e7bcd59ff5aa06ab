/*
 * Fetches report rows through stored procedures on the shared static data context and copies each
 * row into a list of display objects: visitor amounts per customer, havale lists, havale detail
 * lines with a running remain, sale/buy totals per date, cheque lists and visitors. Each paged
 * method calls two procedures with the same filters: one returns the page and one returns the
 * total row count, which is handed back through the out parameter RowCountAll. Nulls from the
 * database are mostly replaced by 0 in the copied rows. The methods share no state of their own,
 * only SharedClassStatic's data context and its USID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.Linq;
using System.Data.SqlClient;
using SharedDLL.fld_Control;
using System.Windows;
using System.Data.OleDb;
namespace Report.SQLReport.Classess
{
   public  partial class ClassFillMyForm
    {
       /// <summary>
       /// Passes every filter unchanged to sp_VisitorPercentCustomerByCustomer and turns each
       /// result row into a csFactor. Null visitor amounts, customer ids and factor counts become
       /// 0, while FactorTotalAmount is copied as is.
       /// </summary>
       public List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> GetVisitorCustomerByCustomer(int? _User, int? _CustomerID, int? _VisitorID, int? _FromNum, int? _toNum, DateTime? _FromDate, DateTime? _toDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _referId)
        {
            List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> lstFactors = new List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor>();
            List<SharedDLL.sp_VisitorPercentCustomerByCustomerResult> _VisitorByCustomerResult = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_VisitorPercentCustomerByCustomer(_User, _CustomerID, _VisitorID, _FromNum, _toNum, _FromDate, _toDate, _fromtime, _toTime, _referId).ToList();
            // Row is captured by the Select lambda and incremented once per projected item, so the
            // single ToList pass numbers rows 1, 2, 3 in the order the procedure returned them.
            int Row = 1;
            lstFactors = _VisitorByCustomerResult.Select(d => new SharedDLL.fld_ControlClass.fld_JournalClass.csFactor
            {
                row = Row++,
                CustomerName = d.CustomerNameFamily,
                TotalAmount = d.FactorTotalAmount,
                VisitAmount = d.VisitorTotalAmount ?? 0,
                CustomerID = d.Factor_CustomerID ?? 0,
                TotalCount = d.countCustomerFactor ?? 0
            }).ToList();
            return lstFactors;
        }
       /// <summary>
       /// Returns one page of havale documents. The page rows and the total count come from two
       /// procedures that receive identical filter and paging arguments.
       /// </summary>
       public List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale> GetListHavale(int? _USID, int? _users, int? _CustomerId,int? TypeDocumentId, DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _FromNumber, int? _ToNumber, string _referId, int? _TypeSodour, bool? _havalefactor, bool? _IsReturn, int? _StartPage, int? _PageCount, out int RowCountAll)
        {
            List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale> lstAllHavales = new List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale>();

            var aa = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_SeeHavaleList(_USID, _users, _CustomerId, _FromDate, _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber, _referId, _TypeSodour, _havalefactor, _IsReturn, _StartPage, _PageCount);
            var bb = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_SeeHavaleListRowcount(_USID, _users, _CustomerId, _FromDate, _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber, _referId, _TypeSodour, _havalefactor, _IsReturn, _StartPage, _PageCount);
         
            // The total is read from the first row of the count result; a null RowCountAll there
            // yields 0.
            RowCountAll = bb.FirstOrDefault().RowCountAll ?? 0;

            // Desc is chosen from Havale_ReferID: 34 gives the General.HavaleVorud text, 35 gives
            // General.HavaleKhoroj, and any other value, null included, gives General.Relocation.
            // Sodur shows General.TransferProduct for transfers. Otherwise it shows
            // General.ByFactor followed by the factor number in "#.##" format when a factor is
            // linked, for example 1250 shows as "1250" and 12.5 as "12.5", and General.Manual when
            // none is linked. IsReturn is a fixed label when Havale_isReturn is true and an empty
            // string otherwise.
            lstAllHavales = aa.Select(h => new SharedDLL.fld_ControlClass.fld_Havale.csAllHavale
            {
                Row = h.RowNum,
                CustomerName = h.CustomerNameFamily,
                HavaleDate = h.Havale_Date,
                HavaleID = h.Havale_ID,
                HavaleNum = h.Havale_FishID,
                DateSabt = h.Havale_DateSet,
                Desc = h.Havale_ReferID == 34 ? Lang.ChangLanguage("General.HavaleVorud", "حواله ورود")
               : (h.Havale_ReferID == 35 ? Lang.ChangLanguage("General.HavaleKhoroj", "حواله خروج") : Lang.ChangLanguage("General.Relocation", "جابه جایی")),
                ReferID = h.Havale_ReferID ?? 0,
                Sodur = h.Havale_isTransfer == true ? Lang.ChangLanguage("General.TransferProduct", "انتقال کالا") : (h.Havale_FactorID != null ? Lang.ChangLanguage("General.ByFactor", "براساس فاکتور") + " " + Convert.ToDecimal(h.Factor_FactorNum).ToString("#.##") : Lang.ChangLanguage("General.Manual", "دستی")),
                isTransfer = h.Havale_isTransfer,
                Description = h.Havale_Description,
                IsReturn = h.Havale_isReturn == true ? "مرجوعی" : ""
            }).ToList();
            return lstAllHavales;
        }

       /// <summary>
       /// Returns one page of havale detail lines, with enter and exit counts, a running remain and
       /// the product's unit name. The total row count is returned through RowCountAll.
       /// </summary>
       public List<SharedDLL.fld_ControlClass.fld_Havale.csHavaleDetail> GetListHavaleDetail(DateTime? _FromDate, DateTime? _ToDate, int? _CustomerId, int? _ProductID, long? _ParentProductCode, int? _FromNumber, int? _ToNumber, string _referId, int? _OnlyFishID, int? _StoreID, decimal? _ArchiveNum, int? _StartPage, int? _PageCount, out int RowCountAll)
        {
            // An archive number of 0 is turned into null, so 0 and null reach both procedures the
            // same way.
            if (_ArchiveNum == 0 || _ArchiveNum == null) _ArchiveNum = null; else _ArchiveNum = _ArchiveNum;
            List<SharedDLL.fld_ControlClass.fld_Havale.csHavaleDetail> lstHavaleDetail = new List<SharedDLL.fld_ControlClass.fld_Havale.csHavaleDetail>();
            // The unit list is loaded once per call and then searched in memory for every detail
            // row when the Unit name is resolved.
            var lstUnit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetUnit();

            // This call takes the paging arguments, so it returns just the requested page of rows.
            List<SharedDLL.usp_Anbardari_RoznameResult> _HavaleDetail =SharedClassStatic.gartevel_dbGartevel7_Shared.usp_Anbardari_Rozname(_FromDate,_ToDate, _CustomerId, _ProductID, _ParentProductCode, _FromNumber, _ToNumber,_referId, _OnlyFishID, _StoreID, _ArchiveNum, _StartPage, _PageCount).ToList();

            // The count procedure gets the same filters as the list but no paging arguments, so
            // its count covers all matching rows.
            var _HavaleDetailRowCount = SharedClassStatic.gartevel_dbGartevel7_Shared.usp_Anbardari_RoznameRowCount(_FromDate, _ToDate, _CustomerId, _ProductID, _ParentProductCode,_FromNumber,_ToNumber, _referId, _OnlyFishID, _StoreID, _ArchiveNum).ToList();
            // The first row of the count result supplies the total; a null AllRowCount gives 0.
            RowCountAll = _HavaleDetailRowCount.FirstOrDefault().AllRowCount ?? 0;


                // HavaleDetail_Count takes EnterCount when it is positive and otherwise ExitCount.
                // For example, enter 5 and exit null gives 5, and enter 0 and exit 3 gives 3. A
                // null Havale_Date is replaced by the time of projection. The unit is the third
                // unit id if it is above 0, else the second if above 0, else the first. For
                // example, third 0 and second 4 yields the name of unit 4. A null id fails the ">
                // 0" test and falls through, and an id missing from the unit list gives null.
                lstHavaleDetail = _HavaleDetail.Select(h => new SharedDLL.fld_ControlClass.fld_Havale.csHavaleDetail
                {
                    Row = h.row1,
                    CustomerCode = h.Customer_CustomerCode ?? 0,
                    CustomerName = h.customerName,
                    CustomerID = h.Customer_ID ?? 0,
                    HavaleDate = h.Havale_Date ?? DateTime.Now,
                    HavaleDescription = h.Havale_Description,
                    HavaleNum = h.Havale_FishID ?? 0,
                    ReferID = h.Havale_ReferID,
                    Desc = h.description,
                    IsTransfer = h.Havale_isTransfer,
                    StorageName = h.Storage_Name,
                    ProductID = h.Product_ID,
                    ProductCode = h.Product_Code ?? 0,
                    FactorNum = h.Factor_FactorNum ?? 0,

                    HavaleDetail_Count =  (h.EnterCount ?? 0) > 0 ? h.EnterCount : h.ExitCount,
                    EnterCount = h.EnterCount ?? 0,
                    ExitCount = h.ExitCount ?? 0,
                    remain = h.RunningTotalSELECT ?? 0,

                    HavaleDetail_Description = h.HavaleDetail_Description,
                    HavaleDetail_FinalStoreID = h.HavaleDetail_FinalStoreID,
                    HavaleDetail_StoreID = h.HavaleDetail_StoreID,
                    HavaleFactorProduce_FactorID = h.HavaleFactorProduce_FactorID,
                    HavaleFactorProduce_ProduceID = h.HavaleFactorProduce_ProduceID,
                    ProduceDocHeader_CodeDocManually = h.ProduceDocHeader_CodeDocManually,
                    ProductName = h.Product_Name,
                    ArchiveNumber = h.ArchiveNumber ?? 0,
                    Unit = h.Product_UnitThird > 0 ? lstUnit.Where(w => w.Unit_ID == h.Product_UnitThird).Select(w => w.Unit_Unit).FirstOrDefault() : (h.Product_UnitSecond > 0 ? lstUnit.Where(w => w.Unit_ID == h.Product_UnitSecond).Select(w => w.Unit_Unit).FirstOrDefault() : lstUnit.Where(w => w.Unit_ID == h.Product_UnitFirst_ID).Select(w => w.Unit_Unit).FirstOrDefault())

                }).ToList();
            // Each returned row carries the procedure's own row1 number, not a number assigned
            // here.
            return lstHavaleDetail;
        }

       /// <summary>
       /// Builds per-date sale totals from sp_SaleBuyAggregate. The user scope comes from
       /// SharedClassStatic.USID, not from a parameter, and the rows are numbered from 1 in result
       /// order.
       /// </summary>
       public List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactorAggregate> GetFactorsAggregation(int? _User, DateTime? _FromDate, DateTime? _toDate, int? _referId)
        {
            List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactorAggregate> lstFactorAggregates = new List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactorAggregate>();
            List<SharedDLL.sp_SaleBuyAggregateResult> _SaleBuyAggregate = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_SaleBuyAggregate(SharedClassStatic.USID, _User, _FromDate, _toDate, _referId).ToList();
            int Row = 1;
            lstFactorAggregates = _SaleBuyAggregate.Select(d => new SharedDLL.fld_ControlClass.fld_JournalClass.csFactorAggregate
            {
                row = Row++,
                Factor_FactorDate = d.OperationDate,
                Factor_TotalAmount = d.sum_sale,
                Factor_NetTotalAmount = d.net_price,
                Factor_ReturnTotalAmount = d.sum__return_sale
            }).ToList();
            return lstFactorAggregates;
        }

       /// <summary>
       /// Returns cheques matching many optional filters, one page at a time, with the total count
       /// returned through RowCountAll. TimeNowDate is the reference time for TransferDay.
       /// PassChequejustforOneBank narrows the bank filter to a single bank.
       /// </summary>
       public List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount> GetDocumentCheck(int? _USID, int? _users, string _SerialId, int? _CheckOwnerId, int? _CheckReceiveId, int? _CheckBankId, int? _FromNumber, int? _ToNumber, decimal? _FromAmount, decimal? _ToAmount, string _ReferId, string _ReferIdInSearch, DateTime? _FromCalenderDate, DateTime? _ToCalenderDate, DateTime? _FromRecoveryDate, DateTime? _ToRecoveryDate, DateTime? _FromTransferDate, DateTime? _ToTransferDate, DateTime? _FromDeliveryDate, DateTime? _ToDeliveryDate, DateTime? _FromReturnsDate, DateTime? _toReturnsDate, string _branch, string _jari, string _rowID, int? _OwnBank, int? _AllBank, int? _CurrencyID, bool? _DeletedDocument, int? _StartPage, int? _PageCount, out int RowCountAll, DateTime? TimeNowDate = null, bool PassChequejustforOneBank = false)
        {
            // Only _AllBank is sent to the procedures as the bank filter, so this copies the
            // chosen bank id there. Without it, _CheckBankId has no effect on the query.
            if (PassChequejustforOneBank)
            {
                _AllBank = _CheckBankId;
            }
            List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount> lstChecks = new List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount>();
            // TransferDay is measured against this moment, so a caller can fix it to get
            // repeatable day counts.
            if (TimeNowDate == null) TimeNowDate = DateTime.Now;
            // The count query runs before the list because its total decides the page size when
            // _PageCount is 0. An empty _rowID is sent as null.
            List<SharedDLL.sp_CheckListRowCountResult> _CheckRowCount = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_CheckListRowCount(_USID, _users, _SerialId, _rowID != "" ? _rowID : null, _CheckOwnerId, _CheckReceiveId, _AllBank, _FromNumber, _ToNumber, _FromAmount, _ToAmount, _ReferId, _ReferIdInSearch, _FromCalenderDate, _ToCalenderDate, _FromRecoveryDate, _ToRecoveryDate, _FromTransferDate, _ToTransferDate, _FromDeliveryDate, _ToDeliveryDate, _FromReturnsDate, _toReturnsDate, _StartPage, _PageCount).ToList();
            int? _PageSize = 0;
            // A _PageCount of 0 asks for everything, so the page size becomes the total count; 240
            // matching cheques give a page of 240. A null _PageCount fails this test and is passed
            // on as null.
            if (_PageCount == 0)
                _PageSize = _CheckRowCount.FirstOrDefault().AllRowCount ?? 0;
            else
                _PageSize = _PageCount;
            List<SharedDLL.sp_CheckListResult> _CheckList = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_CheckList(_USID, _users, _SerialId, _rowID != "" ? _rowID : null, _CheckOwnerId, _CheckReceiveId, _AllBank, _FromNumber, _ToNumber, _FromAmount, _ToAmount, _ReferId, _ReferIdInSearch, _FromCalenderDate, _ToCalenderDate, _FromRecoveryDate, _ToRecoveryDate, _FromTransferDate, _ToTransferDate, _FromDeliveryDate, _ToDeliveryDate, _FromReturnsDate, _toReturnsDate, _StartPage, _PageSize).ToList();
            RowCountAll = _CheckRowCount.FirstOrDefault().AllRowCount ?? 0;
            // opRefer turns each cheque's refer id into the StatusCheck text during the projection
            // below. TransferDay is the number of whole days from Check_DeliveryDate to
            // TimeNowDate: a cheque delivered 10 days earlier gives 10, a later delivery date
            // gives a negative count, and no delivery date gives 0.
            SharedDLL.fld_Control.fld_OnDemandControl.ClassReferChangeDocumentCheck opRefer = new SharedDLL.fld_Control.fld_OnDemandControl.ClassReferChangeDocumentCheck();
            // StatusCheck and ReferID both fall back to refer id 0 when a cheque row has a null
            // refer id. CurrencyPrice is floored at 1 so
            // amounts in the base currency, stored as 0 or 1, multiply unchanged.
            lstChecks = _CheckList.Select(ch => new SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount
            {
                RowID = ch.RowNum,
                Check_State = ch.CheckState_Title,
                Amount = ch.Check_Amount ?? 0,
                BankName = ch.bankName,
                Branch = ch.Check_BranchName,
                BankNameBranch = ch.bankName + " " + ch.Check_BranchName,
                CalendarDate = ch.Check_CalendarDate,
                CheckID = ch.Check_ID,
                checking = ch.Check_checking,
                DeliveryDate = ch.Check_DeliveryDate,
                Description = ch.Check_Description,
                RecoveryDate = ch.Check_RecoveryDate,
                ReferID = ch.Check_ReferID ?? 0,
                ReturnsDate = ch.Check_ReturnsDate,
                RowIDCheck = ch.Check_RowID,
                SerialID = ch.Check_SerialID,
                TransferDate = ch.Check_TransferDate,
                BankID = ch.Check_AllBankID ?? 0,
                OwnerName = ch.OwnerName,
                TransferDay = ch.Check_DeliveryDate != null ? TimeNowDate.Value.Subtract(ch.Check_DeliveryDate.Value).Days : 0,
                ReceiverName = ch.RecipientName,
                StatusCheck = opRefer.ReferChangeDocumentCheck(ch.Check_ReferID ?? 0),
                CurrencyPrice = ch.Check_CurrencyPrice > 1 ? ch.Check_CurrencyPrice.Value : 1,
                CurrencyID = ch.Check_CurrencyID ?? 0,
                CurrencyName = ch.CurrencyUnit_Title
            }).ToList();
            return lstChecks;
        }

       /// <summary>
       /// Copies every visitor from the repository into csVisitor objects one field at a time. The
       /// result is the repository's full list, unaffected by either argument.
       /// </summary>
       public List<SharedDLL.fld_Control.fld_OnDemandControl.csVisitor> GetVisitor(int? _USID, int? _VistiotId)
        {
            List<SharedDLL.fld_Control.fld_OnDemandControl.csVisitor> lstVisitors = new List<SharedDLL.fld_Control.fld_OnDemandControl.csVisitor>();
            var _Visitors = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetVisitor();
            lstVisitors = _Visitors.Select(c => new SharedDLL.fld_Control.fld_OnDemandControl.csVisitor
            {
                Visitor_Address = c.Visitor_Address,
                Visitor_CustomerID = c.Visitor_CustomerID,
                Visitor_Family = c.Visitor_Family,
                Visitor_Group_ID = c.Visitor_Group_ID,
                Visitor_Id = c.Visitor_Id,
                Visitor_Mobile = c.Visitor_Mobile,
                Visitor_Name = c.Visitor_Name,
                Visitor_ReagentName = c.Visitor_ReagentName,
                Visitor_ReagentTell = c.Visitor_ReagentTell,
                Visitor_Sales_Percent = c.Visitor_Sales_Percent,
                Visitor_SponsorName = c.Visitor_SponsorName,
                Visitor_SponsorTell = c.Visitor_SponsorTell,
                Visitor_Tell = c.Visitor_Tell
            }).ToList();
            return lstVisitors;
        }
    }
}
