/*
 * Builds report rows for produce journals, unpaid installments, product serial status, numerator
 * prints and returned cheques, and reads a single financial ratio. Each method calls stored
 * procedures on the shared data context SharedClassStatic.asan_dbAsan7_Shared, mostly passing
 * SharedClassStatic.USID as the first argument. The result rows are then projected into display
 * objects. Paged reports make two procedure calls: one returns the current page and one returns
 * the total row count, which comes back through the out parameter RowCountAll. Row numbers come
 * from a local counter that the projection increments, so they restart at 1 for every page.
 */
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_Installment;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Numerator;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.SQLReport.Classess
{

    public partial class ClassFillMyForm
    {

        #region produce



        /// <summary>
        /// _StartPagt and _PageCount go only to the page query, and the count query gets the same
        /// filters without them, so RowCountAll is the total over all pages.
        /// </summary>
        public List<csProduceDetail> GetProduceJournal(int? _User,
        int? _CustomerId, int? _productId, DateTime? _FromDate, DateTime? _toDate,
        int? _FromNum, int? _toNum, TimeSpan? _fromtime, TimeSpan? _toTime,
        int? _StartPagt, int? _PageCount,out int RowCountAll)
        {
            List<csProduceDetail> lst = new List<csProduceDetail>();
            RowCountAll = 0;
            int Row = 1;
            var TMPRowCountAll = SharedClassStatic.asan_dbAsan7_Shared.sp_ProduceRoznameRowCount
                     (SharedClassStatic.USID, _User, _CustomerId, _productId, _FromDate, _toDate,
                      _fromtime, _toTime, _FromNum, _toNum).ToList();

            var ProduceList = SharedClassStatic.asan_dbAsan7_Shared.sp_ProduceRozname(
                SharedClassStatic.USID, _User, _CustomerId, _productId, _FromDate, _toDate,
                _fromtime, _toTime, _FromNum, _toNum, _StartPagt, _PageCount).ToList();

            // The count procedure returns a single row carrying the total, and a null total
            // becomes 0.
            RowCountAll = TMPRowCountAll.FirstOrDefault().RowCountAll ?? 0;
            // Row++ runs as ToList enumerates the projection, so rows are numbered 1, 2, 3 in the
            // order the procedure returned them.
            lst = ProduceList.ToList().Select(d => new csProduceDetail
            {
                row = Row++,
                ProduceDetail_ProductAndCustomerCode = d.CustomerProductCode ?? 0,
                ProduceDetail_Count = d.ProduceDocDetail_QTY ?? 0,
                ProduceDetail_DateSet = d.ProduceDocHeader_DateSet,
                ProduceDetail_Desc = d.ProduceDocDetail_Description,
                ProduceDetail_Fee = d.ProduceDocDetail_QTY == 0 ? 0 : (d.ProduceDocDetail_Amount ?? 0) / (d.ProduceDocDetail_QTY ?? 1),
                ProduceDetail_ProductAndCustomerID = d.ProduceDocDetail_ProductOrCustomerID ?? 0,
                ProduceDetail_ProductAndCustomerName = d.CustomerProductNameFamily,
                ProduceDetail_StoreName = d.Storage_Name,
                ProduceDetail_TotalAmountBed = d.ProduceDocDetail_TypeBedBes == 1 ? d.ProduceDocDetail_Amount ?? 0 : 0,
                ProduceDetail_TotalAmountBes = d.ProduceDocDetail_TypeBedBes == 2 ? d.ProduceDocDetail_Amount ?? 0 : 0,
                ProduceDetail_ProduceID = d.ProduceDocDetail_ID,
                DateOperation = d.ProduceDocHeader_Date,
                ProduceDocHeader_CodeDocManually = d.ProduceDocHeader_CodeDocManually

            }).ToList();
            return lst;
        }
        #endregion

        #region Installment

        /// <summary>
        /// Not paged. Every remaining installment the procedure returns for the filters is
        /// projected, and no row count is produced.
        /// </summary>
        public List<csInstalmentDetail> GetInstallmentNoPay(int? _CustomerId, DateTime? _FromDate, DateTime? _toDate,
                                        TimeSpan? _fromtime, TimeSpan? _toTime)
        {
            List<csInstalmentDetail> lst = new List<csInstalmentDetail>();
            int row = 1;
            var InstallmentList = SharedClassStatic.
                                                asan_dbAsan7_Shared.
                                                sp_SearchRemainInstallment(SharedClassStatic.USID, _CustomerId,
                                                                    _FromDate, _toDate, _fromtime, _toTime).ToList();
            lst = InstallmentList.Select(d => new csInstalmentDetail
            {
                Amount = d.Installment_TotalAmount ?? 0,
                Date = d.InstallmentDetail_DateInstallment ?? DateTime.Now,
                LateAmount = d.InstallmentDetail_LateAmount,
                Remain = (d.InstallmentDetail_Amount ?? 0) - (d.InstallmentDetail_ReciveAmount ?? 0),
                Row = row++,
                Discount = d.InstallmentDetail_Discount,
                FishID = d.Installment_FishID,
                CustomerName = d.Customer_Name + " " + d.Customer_family,
                CountInstalment = d.Installment_Count,
                CustomerCode = d.Customer_CustomerCode.ToString(),
                IdInstalment = d.Installment_ID,
                ReciveAmount = d.InstallmentDetail_ReciveAmount,

            }).ToList();
            return lst;
        }
        #endregion
        #region Serial


        /// <summary>
        /// _TypeSerial selects the source. Values 1 and 2 use the paged sp_SerialStatus query.
        /// Values 3 and 4 use the product-code query, which is filtered in memory and not paged.
        /// Any other value leaves the list empty. On any exception the error is logged, RowCountAll
        /// stays 0 and null is returned, so callers must handle a null list.
        /// </summary>
        public List<csProductSerial> GetStatusSerial(int? _USID, int? _ProductID, long? _ProductCode,
                                                string _Serial, int? _TypeSerial, int? _StartPagt,
                                                int? _PageCount,out int RowCountAll)
        {
            List<csProductSerial> lst = new List<csProductSerial>();
            RowCountAll = 0;
            int row = 1;
            try
            {
                if (_TypeSerial == 2 || _TypeSerial == 1)
                {
                    var serialResult = SharedClassStatic.asan_dbAsan7_Shared.sp_SerialStatus(SharedClassStatic.USID, _ProductID,
                                                                _TypeSerial, _Serial, _StartPagt,
                                                                 _PageCount).ToList();
                    lst = serialResult.Select(d => new csProductSerial()
                    {
                        Row = row++,
                        ProductName = d.ProductName,
                        ProductCode = d.Product_Code,
                        Serial = d.ProductSerial_Serial,
                        SerialID = d.ProductSerial_ID,
                        TypeSerial = d.ProductSerial_ReferID == 1 ? "خرید" : d.ProductSerial_ReferID == 2 ? "فروش" :
                                     d.ProductSerial_ReferID == 32 ? "برگشت از فروش" :
                                     d.ProductSerial_ReferID == 31 ? "برگشت از خرید" : d.ProductSerial_ReferID == 34 ? "حواله ورود" :
                                     d.ProductSerial_ReferID == 35 ? "حواله خروج" : d.ProductSerial_ReferID == 48 ? "تولید" : "مصرف",
                        


                    }).ToList();
                }

                if (_TypeSerial == 3 || _TypeSerial == 4)
                {
                    // This query is keyed only by _ProductCode. The serial type and serial text
                    // are applied afterwards by the Where clauses.
                    var serial = SharedClassStatic.asan_dbAsan7_Shared.
                                                    usp_productSerial_amar_negative(_ProductCode);
                    lst = serial.ToList().
                        Where(p => p.referID == (_TypeSerial == 3 ? 1 : 2)).ToList().
                        Where(d => d.ProductSerial_Serial == _Serial || _Serial == "").
                        Select(d => new csProductSerial()
                        {
                            Row = row++,
                            ProductName = d.Product_Name,
                            ProductCode = d.Product_Code,
                            Serial = d.ProductSerial_Serial,
                            SerialID = d.ProductSerial_ID,
                            TypeSerial = d.ProductSerial_ReferID == 1 ? "خرید" : d.ProductSerial_ReferID == 2 ? "فروش" :
                                  d.ProductSerial_ReferID == 32 ? "برگشت از فروش" :
                                   d.ProductSerial_ReferID == 31 ? "برگشت از خرید" : d.ProductSerial_ReferID == 34 ? "حواله ورود" :
                                  d.ProductSerial_ReferID == 35 ? "حواله خروج" : d.ProductSerial_ReferID == 48 ? "تولید" : "مصرف",


                        }).ToList();

                }

               // The count procedure runs for every _TypeSerial, including 3 and 4, whose list
               // comes from a different query, so RowCountAll may not match the length of the list
               // built there.
               var countRow= SharedClassStatic.asan_dbAsan7_Shared.sp_SerialStatusRowCount(SharedClassStatic.USID, _ProductID,
                                                                _TypeSerial, _Serial, _StartPagt,
                                                                 _PageCount).ToList();
                RowCountAll = countRow.FirstOrDefault().RowCountAll ?? 0;
                return lst;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return null;
            }
        }




        #endregion

        #region DoNotUse
        /// <summary>
        /// Takes no filters. Every row the procedure returns is mapped, and a null product code
        /// becomes 0.
        /// </summary>
        public List<csNumerator> GetPrintNumeratorDoNotUse()
        {
            List<csNumerator> lst = new List<csNumerator>();
            int Row = 1;
            var NumeratorList = SharedClassStatic.
                                                asan_dbAsan7_Shared.
                                                sp_NumeratorPrintDoNotUse().ToList();
            lst = NumeratorList.Select(d => new csNumerator
            {
                row = Row++,
                ProductName = d.Product_Name,
                ProductCode = d.Product_Code ?? 0,
                Numerator_Numerator = d.Numerator_Numerator,
                Numerator_ProductID = d.Numerator_ProductID,
                NumeratorID = d.Numerator_ID,
                Product_PrimerySerial=d.Product_PrimerySerial,
            }).ToList();
            return lst;
        }
        #endregion

        #region NumeratorPrint
        /// <summary>
        /// The page query and the count query receive the same creator, printer, product, date and
        /// numerator filters, and only the page query gets the paging arguments.
        /// </summary>
        public List<csNumerator> GetNumeratorPrint(int? _USID, int? _UserCreate, int? _UserPrint,
                                                   int? _ProductID, DateTime? _DateCreate, DateTime? _DatePrint,
                                                   long? _Numerator, int? _StartPagt,
                                                    int? _PageCount,out int RowCountAll)
        {
            List<csNumerator> lst = new List<csNumerator>();
            RowCountAll = 0;
            int Row = 1;
            var NumeratorList = SharedClassStatic.asan_dbAsan7_Shared.sp_PrintNumerator(SharedClassStatic.USID, _UserCreate,
                                                    _UserPrint, _ProductID, _DateCreate, _DatePrint,
                                                    _Numerator,_StartPagt,_PageCount).ToList();

            var TMPRowCountAll = SharedClassStatic.asan_dbAsan7_Shared.
                                  sp_PrintNumeratorRowCount(SharedClassStatic.USID, _UserCreate,
                                                    _UserPrint, _ProductID, _DateCreate, _DatePrint,
                                                    _Numerator).ToList();
            // A null total becomes 0.
            RowCountAll = TMPRowCountAll.FirstOrDefault().RowCountAll??0;
            lst = NumeratorList.Select(d => new csNumerator
            {
                row = Row++,
                ProductName = d.ProductName,
                Numerator_ProductID = d.Numerator_ProductID,
                NumeratorID = d.Numerator_ID,
                Numerator_CeateDate = d.Numerator_CeateDate,
                Numerator_Numerator = d.Numerator_Numerator,
                Numerator_USID = d.Numerator_USID,
                UserCreate = d.usernamecreate,
                UserPrint = d.usernameprint,
                Numerator_PrintDate = d.NumeratorPrint_PrintDate,
            }).ToList();
            return lst;
        }
        #endregion

        #region ReturnChequeDocument

        /// <summary>
        /// The count call takes the same customer, serial, RowID and date filters as the page call,
        /// so the total covers every page.
        /// </summary>
        public List<csCustomerDocumnet> GetReturnChequeDocument(int? _CustomerId, string _Serial,
                                                                string _RowID, DateTime? _FromDate, DateTime? _toDate,
                                                                int? _StartPagt, int? _PageCount,out int RowCountAll)
        {
            List<csCustomerDocumnet> lst = new List<csCustomerDocumnet>();
            RowCountAll = 0;
            int row = 1;
            var TmpcountRow = SharedClassStatic.asan_dbAsan7_Shared.sp_ReturnChequeDocumentRowCount
                                     (SharedClassStatic.USID, _CustomerId, _Serial, _RowID,
                                     _FromDate, _toDate).ToList().FirstOrDefault();

            var chequeResult = SharedClassStatic.asan_dbAsan7_Shared.sp_ReturnChequeDocument
                                                (SharedClassStatic.USID, _CustomerId, _Serial, _RowID,
                                                _FromDate, _toDate,_StartPagt, _PageCount).ToList();

             // AllRowCount is converted to int for the out parameter, and a null count becomes 0.
             RowCountAll = Convert.ToInt32(TmpcountRow.AllRowCount ?? 0);

            lst = chequeResult.Select(c => new csCustomerDocumnet()
            {
                Row = row++,
                AllBankID = c.Check_AllBankID ?? 0,
                Amount = c.Check_Amount ?? 0,
                BankBranch = c.Check_BranchName,
                BankID = c.Check_AllBankID ?? 0,
                CustomerName = c.Customer_Name + " " + c.Customer_family,
                BankName = c.AllBank_Name,
                CheckID = c.Check_ID,
                CurrencyID = c.Check_CurrencyID ?? 0,
                CustomerID = c.Check_CustomerID ?? 0,
                CustomerIDPay = c.Check_Recipient ?? 0,
                DateClandar = c.Check_CalendarDate ?? DateTime.Now,
                ReferID = c.Check_ReferID ?? 20,
                ReturnDate = c.Check_ReturnsDate,
                RowID = c.Check_RowID,
                SerialID = c.Check_SerialID,
                Checking = c.Check_checking,
                Status = c.Check_ReferID == 20 ? "دریافت" : c.Check_ReferID == 21 ? "پرداخت" : c.Check_ReferID == 23 ? "در جریان وصول" : c.Check_ReferID == 25 ? "وصول شده" : "برگشتی",


            }).ToList();
            return lst;
        }
        #endregion

        #region کارت عدد مالی ارز
        /// <summary>
        /// Returns TotalAmount from the first row that sp_FinancialRatio returns for _Coding. The
        /// value can be null when that column is null.
        /// </summary>
        public decimal? GetFinancialRatio(string _Coding)
        {
            var financialRatio = SharedClassStatic.asan_dbAsan7_Shared.
                                                   sp_FinancialRatio(_Coding).FirstOrDefault().TotalAmount;
            return financialRatio;
        }

        #endregion

    }
}
