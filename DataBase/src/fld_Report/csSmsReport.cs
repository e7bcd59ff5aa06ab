/*
 * Computes today's totals from accounting detail lines: net sales on one configured coding, and
 * creditor sums for cash codings, either all of them or one. Every query keeps only lines whose
 * document's DateDoc falls on the current local date and whose document has Recycle false or null.
 * Each method starts from 0 and returns 0 when an exception is caught and passed to
 * ClassExceptions.exeption. An empty or all-null sum also reads as 0.
 */
using System;
using System.Linq;
using SharedDLL;

namespace DataBase.fld_Report
{
    public class csSmsReport
    {

        /// <summary>
        /// ایجاد گزارش مجموع فروش روزانه
        /// </summary>
        public decimal GetTodaySumSale()
        {

            decimal SumSale = 0;
            try
            {

                // Reads the coding from the CodeConfigs row whose id is 3. If no such row exists,
                // the member access on the null result throws, and the method returns 0 through
                // the catch.
                var CodingSale = ClassDataBaseAsan7.asan_dbAsan7.CodeConfigs.Where(w => w.CodeConfig_ID == 3).FirstOrDefault().CodeConfig_Coding;
                // Net sale is the creditor sum minus the debtor sum on that coding for today,
                // computed by two separate queries. Example: credits of 500 and 200 with one debit
                // of 100 give 600.
                decimal SumCodingSale = (ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == CodingSale && w.AccountingDocument.AccountingDocument_DateDoc.Value.Date == DateTime.Now.Date && (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null)).Sum(s=>s.AccountingDocDetail_CreditorAmount) ?? 0)
                - (ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == CodingSale && w.AccountingDocument.AccountingDocument_DateDoc.Value.Date == DateTime.Now.Date && (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null)).Sum(s => s.AccountingDocDetail_DebtorAmount) ?? 0);

                SumSale = SumCodingSale;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

            return SumSale;
        }



        /// <summary>
        /// ایجاد گزارش مجموع پرداختی همه صندوق ها
        /// </summary>
        public decimal GetAllCashPay()
        {

            decimal sumPass = 0;
            try
            {
                // The join to Cashes keeps only lines posted to some cash coding. A coding shared
                // by two Cashes rows counts each line twice. Only the creditor side is summed.
                var get = from ac in ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => w.AccountingDocument.AccountingDocument_DateDoc.Value.Date == DateTime.Now.Date && (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null))
                          join c in ClassDataBaseAsan7.asan_dbAsan7.Cashes on ac.AccountingDocDetail_Coding equals c.Cash_Coding
                          select ac.AccountingDocDetail_CreditorAmount;

                sumPass = get.Sum() ?? 0;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


            return sumPass;

        }

        /// <summary>
        /// ایجاد گزارش مجموع پرداختی صندوق بر حسب آیدی داده شده
        /// </summary>
        public decimal GetCashPay(int CashID)
        {

            decimal sumPass = 0;

            try
            {

                // If no cash has this id, the access on the null result throws and the method
                // returns 0.
                var CodingCash = ClassDataBaseAsan7.asan_dbAsan7.Cashes.Where(w => w.Cash_ID == CashID).FirstOrDefault().Cash_Coding;
                // Sums creditor amounts on this one cash coding only, with no join.
                sumPass = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == CodingCash && w.AccountingDocument.AccountingDocument_DateDoc.Value.Date == DateTime.Now.Date && (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null)).Sum(s => s.AccountingDocDetail_CreditorAmount) ?? 0;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return sumPass;

        }





    }
}
