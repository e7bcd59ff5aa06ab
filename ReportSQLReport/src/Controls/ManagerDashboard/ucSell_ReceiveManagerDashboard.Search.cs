// Search() was never shipped (btnLoad_Click calls it). Written from that call, the figures the
// view names (txtSale, txtReturnSale, txtDiscount*, txtBank, txtReceiveCash...), the two
// balance helpers of the class and the accounts the program configures in CodeConfig (seeded in
// CreateDataBase: 3 sale, 7 notes receivable, 13 purchase return, 14 sale return, 19 discount on
// receipt), sale invoices as csProfitCustomer reads them (Factor_ReferID 2, 32, 40).
using AccountingDataContext;
using System;
using System.Linq;

namespace Report.SQLReport.Controls.ManagerDashboard
{
    public partial class ucSell_ReceiveManagerDashboard
    {
        /// <summary>
        /// Fills the figures for StartDate..EndDate (an open end when null).
        /// </summary>
        void Search()
        {
            try
            {
                ResetForm();
                using (var dbCon = new AccountingDataContextDataContext(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    // Looks up the coding configured for a CodeConfig id, one query per call; an
                    // id with no row gives null.
                    Func<int, long?> config = id => dbCon.CodeConfigs.Where(w => w.CodeConfig_ID == id).Select(s => s.CodeConfig_Coding).FirstOrDefault();

                    // Sale is a credit account: its debtor-minus-creditor balance is negated.
                    decimal sale = -CalcFunc(config(3), dbCon, StartDate, EndDate);
                    // A sale-return coding that is not configured counts as 0 rather than being
                    // queried.
                    long? returnSaleCoding = config(14);
                    decimal returnSale = returnSaleCoding == null ? 0 : CalcRemain_subCoding(returnSaleCoding.Value, dbCon, StartDate, EndDate);
                    long? returnBuyCoding = config(13);
                    // The purchase-return balance is negated, as sale is, so its creditor-side
                    // total shows as a positive figure.
                    decimal returnBuy = returnBuyCoding == null ? 0 : -CalcRemain_subCoding(returnBuyCoding.Value, dbCon, StartDate, EndDate);
                    long? discountReceiveCoding = config(19);
                    // The discount on receipts keeps its debtor-minus-creditor sign.
                    decimal discountReceive = discountReceiveCoding == null ? 0 : CalcRemain_subCoding(discountReceiveCoding.Value, dbCon, StartDate, EndDate);
                    // The notes-receivable balance is not negated; its debtor side counts as money
                    // received.
                    decimal cheque = CalcFunc(config(7), dbCon, StartDate, EndDate);

                    // saleFactors stays a query and is not loaded into memory; the two discount
                    // sums below each run it again as a separate query, with the same invoice
                    // types, recycle test and whole-day date range.
                    var saleFactors = dbCon.Factors.Where(f => (f.Factor_ReferID == 2 || f.Factor_ReferID == 32 || f.Factor_ReferID == 40)
                                                              && (f.Factor_Recycle == null || f.Factor_Recycle == false)
                                                              && (StartDate == null || f.Factor_FactorDate.Value.Date >= StartDate)
                                                              && (EndDate == null || f.Factor_FactorDate.Value.Date <= EndDate));
                    // The line discount is DiscountAmount1 plus DiscountAmount12, each null read
                    // as 0 (e.g. 1,000 and null give 1,000); the cast to decimal? makes a sum over
                    // no lines return null, which becomes 0.
                    decimal discountColumn = (from f in saleFactors
                                              join fd in dbCon.FactorDetails on f.Factor_ID equals fd.FactorDetail_FactorID
                                              select (fd.FactorDetail_DiscountAmount1 ?? 0) + (fd.FactorDetail_DiscountAmount12 ?? 0)).Sum(s => (decimal?)s) ?? 0;
                    // The invoice-level discounts (Factor_TotalDiscount) are summed as a nullable
                    // value, which is 0 when no invoice matches.
                    decimal discountZir = saleFactors.Sum(s => s.Factor_TotalDiscount) ?? 0;

                    // details is a deferred query over the non-recycled document lines in the
                    // range; the bank, cash and expense sums each run it separately.
                    var details = from a in dbCon.AccountingDocuments
                                  join ad in dbCon.AccountingDocDetails on a.AccountingDocument_ID equals ad.AccountingDocDetail_AccDocumentID
                                  where (a.AccountingDocument_Recycle == false || a.AccountingDocument_Recycle == null)
                                        && (StartDate == null || a.AccountingDocument_DateDoc.Value.Date >= StartDate)
                                        && (EndDate == null || a.AccountingDocument_DateDoc.Value.Date <= EndDate)
                                  select ad;
                    // Money into banks is the debtor side of the lines whose coding equals a
                    // bank's Bank_Coding.
                    decimal bank = (from ad in details
                                    join b in dbCon.Banks on ad.AccountingDocDetail_Coding equals b.Bank_Coding
                                    select ad.AccountingDocDetail_DebtorAmount).Sum() ?? 0;
                    // Cash received is the debtor side of the lines on cash codings, and cash paid
                    // (next) is the creditor side of the same lines.
                    decimal receiveCash = (from ad in details
                                           join c in dbCon.Cashes on ad.AccountingDocDetail_Coding equals c.Cash_Coding
                                           select ad.AccountingDocDetail_DebtorAmount).Sum() ?? 0;
                    decimal payCash = (from ad in details
                                       join c in dbCon.Cashes on ad.AccountingDocDetail_Coding equals c.Cash_Coding
                                       select ad.AccountingDocDetail_CreditorAmount).Sum() ?? 0;
                    // Expense accounts are the codings of group 8 (as every expense coding
                    // CreateDataBase seeds).
                    decimal cost = details.Where(w => w.AccountingDocDetail_Coding.ToString().StartsWith("8"))
                                          .Sum(s => (decimal?)((s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0))) ?? 0;

                    // For example, line discounts of 100, invoice discounts of 50 and receipt
                    // discounts of 20 give a total discount of 170.
                    decimal totalDiscount = discountColumn + discountZir + discountReceive;
                    // "N0" writes the figure rounded to a whole number with group separators in
                    // the current culture, e.g. 1234567.6 becomes 1,234,568 where the separator is
                    // a comma.
                    txtSale.Text = sale.ToString("N0");
                    txtReturnSale.Text = returnSale.ToString("N0");
                    txtReturnBuy.Text = returnBuy.ToString("N0");
                    txtDiscountColumn.Text = discountColumn.ToString("N0");
                    txtDiscountZir.Text = discountZir.ToString("N0");
                    txtDiscountReceive.Text = discountReceive.ToString("N0");
                    txtTotalDiscount.Text = totalDiscount.ToString("N0");
                    txtBank.Text = bank.ToString("N0");
                    txtReceiveCash.Text = receiveCash.ToString("N0");
                    txtPayCash.Text = payCash.ToString("N0");
                    txtCost.Text = cost.ToString("N0");
                    txtCheque.Text = cheque.ToString("N0");
                    // Net sale is sale minus sale returns, line discounts and invoice discounts,
                    // e.g. 10,000 - 500 - 300 - 200 = 9,000; the discount on receipts is not
                    // subtracted.
                    txtSumSale.Text = (sale - returnSale - discountColumn - discountZir).ToString("N0");
                    // Total receipts add bank, cash received and notes receivable; cash paid and
                    // expenses are not subtracted.
                    txtSumReceive.Text = (bank + receiveCash + cheque).ToString("N0");
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported here; text boxes filled before the failure keep their
                // new values.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
