/*
 * Reads production and consumption report data through stored procedures on the shared static data
 * context and maps each result row into csProduceDetail items for display. Each method wraps the
 * call and mapping in a try block and passes any exception to ClassExceptions.exeption. It then
 * returns the empty list created before the call, because that list is replaced only after mapping
 * completes. Row numbers come from the procedure in the paged method and from a local counter in
 * the others.
 */
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public class csProduceOperationReport
    {
        /// <summary>
        /// Returns one page of detailed movement rows; startRow and PageSize go to the procedure,
        /// which fills TotalRowCount for paging.
        /// </summary>
        public List<csProduceDetail> GetListProduceAndConsume(int? _USID, int? _User, DateTime? _FromDate, DateTime? _ToDate, int? _StoreID, int? _ProduceID, int? _TypeBedBes, int startRow, int PageSize, out int? TotalRowCount, DateTime? _dateSetStart, DateTime? _DateSetEnd)
        {
            // The out parameter must be assigned before the try, so it stays 0 if the procedure
            // throws before setting it.
            TotalRowCount = 0;
            List<csProduceDetail> lstProudce = new List<csProduceDetail>();
            try
            {
                // The procedure takes the date-set range before startRow and PageSize, an order
                // that differs from this method's signature.
                var Produce = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_ProduceAndConsumeProduct(_USID, _User, _FromDate, _ToDate, _StoreID, _ProduceID, _TypeBedBes, _dateSetStart, _DateSetEnd, startRow, PageSize, ref TotalRowCount);
                // row is taken from the procedure's RowNum rather than counted here; null code,
                // quantity, fee and amount become 0.
                lstProudce = Produce.Select(p => new csProduceDetail
                {
                    row = (int)p.RowNum,
                    ProduceDetail_ProductAndCustomerCode = p.Product_Code ?? 0,
                    ProduceDetail_Count = p.ProduceDocDetail_QTY ?? 0,
                    ProduceDetail_ProductAndCustomerName = p.Product_Name,
                    ProduceDetail_StoreName = p.Storage_Name,
                    DateOperation = p.ProduceDocHeader_Date,
                    IdDoc = p.ProduceDocHeader_CodeDocManually,
                    ProduceDetail_DateSet = p.ProduceDocDetail_DateSet,
                    ProduceDetail_UserName = p.Users_UserName,
                    ProduceDetail_Fee = p.FeeAmount ?? 0,
                    ProduceDetail_TotalAmount = p.ProduceDocDetail_Amount ?? 0,
                    ProduceDetail_ProduceID = p.ProduceDocHeader_ID
                }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lstProudce;
        }

        public List<csProduceDetail> GetListProduceAndConsumeTajmie(int? _USID, int? _User, DateTime? _FromDate, DateTime? _ToDate, int? _StoreID, int? _ProduceID, int? _TypeBedBes, int startRow, int PageSize, out int? TotalRowCount)
        {
            TotalRowCount = 0;
            List<csProduceDetail> lstProudce = new List<csProduceDetail>();
            try
            {
                // Row is captured by the lambda and incremented once per item as ToList runs,
                // numbering results 1, 2, 3 in returned order.
                int Row = 1;
                var Produce = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_ProduceAndConsumeProductTajmiee(_USID, _User, _FromDate, _ToDate, _StoreID, _ProduceID, _TypeBedBes, ref TotalRowCount);
                // Only code, summed quantity and name are set; other csProduceDetail fields keep
                // their defaults.
                lstProudce = Produce.Select(p => new csProduceDetail
                {
                    row = Row++,
                    ProduceDetail_ProductAndCustomerCode = p.Product_Code ?? 0,
                    ProduceDetail_Count = p.SumTajmieQty ?? 0,
                    ProduceDetail_ProductAndCustomerName = p.Product_Name,
                }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lstProudce;
        }

        public List<csProduceDetail> GetListCanProduce(int? _USID, DateTime? _FromDate)
        {
            List<csProduceDetail> lstProudce = new List<csProduceDetail>();
            try
            {
                // ToList runs the procedure once, so the Count check and Select below work on the
                // same buffered rows.
                var Produce = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_ProduceCanProduce(_USID, _FromDate).ToList();
                int Row = 1;
                // With no rows, the initial empty list is returned unchanged.
                if (Produce.Count() > 0)
                {
                    // CanProduce becomes a decimal with null as 0, and the production header title
                    // is carried in the Description field.
                    lstProudce = Produce.Select(p => new csProduceDetail
                    {
                        row = Row++,
                        ProduceDetail_ProductAndCustomerID = p.ProduceDetail_ProductOrCustomerID ?? 0,
                        ProduceDetail_ProductAndCustomerCode = p.Product_Code ?? 0,
                        ProduceDetail_Description = p.ProduceHeader_Title,
                        ProduceDetail_Count = Convert.ToDecimal(p.CanProduce ?? 0),
                        ProduceDetail_ProductAndCustomerName = p.Product_Name
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lstProudce;
        }
    }
}
