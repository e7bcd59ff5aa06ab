using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Produce;

namespace Design.DefinitionsWindows.fld_Produce.fld_Repair
{
    public partial class ucRepairProduceDocument
    {
        /// <summary>
        /// Reprices one production document (تعمیر مبلغ سند تولید). Each consumed product row
        /// (credit side, type 1) takes the product's average fee at the document date
        /// (usp_GetAll_AvgFee_Products); the produced rows (debit side, not a producer person)
        /// then share the document's credit total in proportion to their previous amounts (by
        /// count when those are all zero), so the document stays balanced. With selectedProduct
        /// set, only documents holding that product are repriced. A changed document is saved
        /// again the way the production screen edits one (EditProduceDocument with document type
        /// 1), which replaces its stock rows and voucher; an unchanged one is left alone. Returns
        /// whether the document was changed and saved.
        /// </summary>
        private bool Repair(AccountingDataContext.AccountingDataContextDataContext Context, AccountingDataContext.ProduceDocHeader header)
        {
            List<csProduceDetail> rows = new csGetProduceOperation().GetlistProduceDetail(header.ProduceDocHeader_ID);
            if (rows == null || rows.Count == 0)
                return false;
            if (selectedProduct != null && !rows.Any(r => r.ProduceDetail_ProductAndCustomerID == selectedProduct.Product_ID))
                return false;

            AllAvgProducts = SharedClassStatic.asan_dbAsan7_Shared.usp_GetAll_AvgFee_Products(header.ProduceDocHeader_Date).ToList();
            bool changed = false;
            foreach (csProduceDetail row in rows.Where(r => r.ProduceDetail_TotalAmountBes > 0 && r.ProduceDetail_ProductAndCustomerType == 1))
            {
                usp_GetAll_AvgFee_ProductsResult avg = AllAvgProducts.FirstOrDefault(p => p.ProductID == row.ProduceDetail_ProductAndCustomerID);
                if (avg == null || avg.AvgFee == null || avg.AvgFee <= 0)
                    continue;
                decimal amount = Math.Round(row.ProduceDetail_Count * avg.AvgFee.Value, 2);
                if (amount != Math.Round(row.ProduceDetail_TotalAmountBes, 2))
                {
                    row.ProduceDetail_Fee = avg.AvgFee.Value;
                    row.ProduceDetail_TotalAmountBes = amount;
                    changed = true;
                }
            }

            List<csProduceDetail> produced = rows.Where(r => r.ProduceDetail_TotalAmountBed > 0 && r.ProduceDetail_ProductAndCustomerType != 2).ToList();
            if (produced.Count == 0)
                return false;
            decimal credit = rows.Sum(r => r.ProduceDetail_TotalAmountBes)
                             - rows.Where(r => r.ProduceDetail_TotalAmountBed > 0 && r.ProduceDetail_ProductAndCustomerType == 2).Sum(r => r.ProduceDetail_TotalAmountBed);
            decimal oldProduced = produced.Sum(r => r.ProduceDetail_TotalAmountBed);
            bool byAmount = oldProduced > 0;
            decimal weightSum = byAmount ? oldProduced : produced.Sum(r => r.ProduceDetail_Count);
            if (weightSum == 0)
                return false;
            decimal given = 0;
            for (int i = 0; i < produced.Count; i++)
            {
                decimal weight = byAmount ? produced[i].ProduceDetail_TotalAmountBed : produced[i].ProduceDetail_Count;
                // The last row takes what is left, so rounding never unbalances the document.
                decimal amount = i == produced.Count - 1 ? credit - given : Math.Round(credit * weight / weightSum, 2);
                given += amount;
                if (amount != Math.Round(produced[i].ProduceDetail_TotalAmountBed, 2))
                {
                    produced[i].ProduceDetail_TotalAmountBed = amount;
                    produced[i].ProduceDetail_Fee = produced[i].ProduceDetail_Count != 0 ? Math.Round(amount / produced[i].ProduceDetail_Count, 2) : amount;
                    changed = true;
                }
            }
            if (!changed)
                return false;

            AccountingDataContext.ProduceDocHeader newHeader = new AccountingDataContext.ProduceDocHeader()
            {
                ProduceDocHeader_Date = header.ProduceDocHeader_Date,
                ProduceDocHeader_DateSet = DateTime.Now,
                ProduceDocHeader_Recycle = false,
                ProduceDocHeader_AccountingDocId = 0,
                ProduceDocHeader_TotalAmount = produced.Sum(r => r.ProduceDetail_TotalAmountBed),
                ProduceDocHeader_Description = header.ProduceDocHeader_Description,
                ProduceDocHeader_USID = header.ProduceDocHeader_USID ?? SharedClassStatic.USID,
                ProduceDocHeader_HavaleID = header.ProduceDocHeader_HavaleID
            };
            Tuple<decimal, decimal, int> result = new InsertEditDeleteProduce().EditProduceDocument(newHeader, rows, header.ProduceDocHeader_CodeDocManually ?? 0,
                new List<csConsumeProduceCount>(), header.ProduceDocHeader_ID, 1);
            return result != null && result.Item1 > 0 && result.Item2 > 0;
        }
    }
}
