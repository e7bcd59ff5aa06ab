using System.Linq;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fla_CardIndex;

namespace DataBase.fld_Report
{
    public partial class CreateCardex
    {
        // The detailed cardex (CreateDetailCardex) breaks one ledger line of the customer (item)
        // into the lines of its source: invoice lines, receive/payment lines or bank operation
        // lines. Each such line is a part of that ledger line, so it stands on the same side: on
        // the debit side when the ledger line is a debit, else on the credit side.

        /// <summary>
        /// One cardex line for an invoice line: the product, count, fee, discount and line total.
        /// </summary>
        private csCardex SelectLoopCardex(FactorDetail detail, AccountingDocDetail item)
        {
            csCardex row = SideOf(item, detail.FactorDetail_TotalAmount ?? 0);
            row.Description = detail.Product != null ? detail.Product.Product_Name : "";
            row.Count = detail.FactorDetail_Count;
            row.fee = detail.FactorDetail_FeeAmount;
            row.TotalAmount = detail.FactorDetail_TotalAmount;
            row.DiscountPer = detail.FactorDetail_DiscountPercent1 + detail.FactorDetail_DiscountPercent12;
            row.DiscountAmount = detail.FactorDetail_DiscountAmount1 + detail.FactorDetail_DiscountAmount12;
            row.Number = detail.Factor != null ? detail.Factor.Factor_FactorNum : null;
            return row;
        }

        /// <summary>
        /// One cardex line for a receive/payment line (cash, bank or cheque), described by its
        /// document kind and number.
        /// </summary>
        private csCardex SelectLoopCardex(RecivePaymentDetail detail, AccountingDocDetail item)
        {
            csCardex row = SideOf(item, detail.RecivePaymentDetail_Amount ?? 0);
            decimal fish = detail.RecivePayment != null ? detail.RecivePayment.RecivePayment_FishID ?? 0 : 0;
            row.Description = CreateDescriptionCardexDetail(item.AccountingDocument.AccountingDocument_ReferID ?? 0, fish,
                detail.RecivePaymentDetail_CheckID ?? 0, detail.RecivePaymentDetail_BankID ?? 0, detail.RecivePaymentDetail_CheckID ?? 0, detail.RecivePaymentDetail_CashID ?? 0)
                + (string.IsNullOrEmpty(detail.RecivePaymentDetail_Description) ? "" : " " + detail.RecivePaymentDetail_Description);
            row.Number = fish;
            return row;
        }

        /// <summary>
        /// One cardex line for a bank operation line, described by its bank, transaction number
        /// and own description.
        /// </summary>
        private csCardex SelectLoopCardex(BankOperationDetail detail, AccountingDocDetail item)
        {
            csCardex row = SideOf(item, detail.BankOperationDetail_Amount ?? 0);
            string bank = BankMem.Where(w => w.Bank_ID == detail.BankOperationDetail_BankID).Select(s => s.Bank_Name).FirstOrDefault();
            row.Description = (bank ?? "") + " " + detail.BankOperationDetail_TransactionNumber + " " + detail.BankOperationDetail_Description;
            row.Number = item.AccountingDocument.AccountingDocument_IDCode;
            return row;
        }

        private static csCardex SideOf(AccountingDocDetail item, decimal amount)
        {
            bool debit = (item.AccountingDocDetail_DebtorAmount ?? 0) != 0;
            return new csCardex
            {
                Bedehkar = debit ? amount : 0,
                Bestankar = debit ? 0 : amount,
                Date = item.AccountingDocument.AccountingDocument_DateDoc
            };
        }
    }
}
