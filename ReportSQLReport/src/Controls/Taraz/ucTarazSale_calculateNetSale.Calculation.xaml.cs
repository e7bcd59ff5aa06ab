using System;
using System.Linq;

namespace Report.SQLReport.Controls.Taraz
{
    public partial class ucTarazSale_calculateNetSale
    {
        /// <summary>
        /// Net sale of the period from the accounts the code settings name: sales (setting 3,
        /// creditor minus debtor), less sales returns (setting 14) and sales discounts (setting
        /// 18, both debtor minus creditor), over documents that are not recycled, dated within the
        /// range and, when DocumentType is set, of that document type. The export rows and the
        /// production-use row keep the 0 set by ResetFoem, since no account feeds them here.
        /// </summary>
        private void CalcNetSale()
        {
            try
            {
                SaleAmount = -SumCoding(3);
                ReturnSaleAmount = SumCoding(14);
                DiscountSaleAmount = SumCoding(18);
                NetSale = SaleAmount - ReturnSaleAmount - DiscountSaleAmount;

                txbSale.Text = Show(SaleAmount);
                txbReturnSale.Text = Show(ReturnSaleAmount);
                txbDiscountSale.Text = Show(DiscountSaleAmount);
                txbNetSale.Text = Show(NetSale);
                txbNetSale_Final.Text = Show(NetSale);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Debtor minus creditor of the coding that code setting codeConfigId names; 0 when the
        /// setting has no coding or no line matches.
        /// </summary>
        private decimal SumCoding(int codeConfigId)
        {
            long? coding = dbCon.CodeConfigs.Where(p => p.CodeConfig_ID == codeConfigId).Select(p => p.CodeConfig_Coding).FirstOrDefault();
            if (coding == null)
                return 0;
            var rows = (from acd in dbCon.AccountingDocDetails
                        join ac in dbCon.AccountingDocuments on acd.AccountingDocDetail_AccDocumentID equals ac.AccountingDocument_ID
                        where (ac.AccountingDocument_Recycle == false || ac.AccountingDocument_Recycle == null)
                              && acd.AccountingDocDetail_Coding == coding
                              && (StartDate == null || ac.AccountingDocument_DateDoc >= StartDate)
                              && (EndDate == null || ac.AccountingDocument_DateDoc <= EndDate)
                              && (DocumentType == null || ac.AccountingDocument_DocumentType == DocumentType)
                        select new { debtor = acd.AccountingDocDetail_DebtorAmount ?? 0, creditor = acd.AccountingDocDetail_CreditorAmount ?? 0 }).ToList();
            return rows.Sum(r => r.debtor - r.creditor);
        }

        /// <summary>
        /// Negative amounts in parentheses, as the other profit-and-loss figures show them.
        /// </summary>
        private static string Show(decimal amount)
        {
            return amount < 0 ? "( " + Math.Abs(amount).ToString("#,##") + " )" : amount.ToString("#,##");
        }
    }
}
