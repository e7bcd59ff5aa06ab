namespace DataBase.fld_Report
{
    /// <summary>
    /// Codes the ledger description builder switches on.
    /// </summary>
    public static class ClassEnum
    {
        /// <summary>
        /// Refer of the document or line a ledger line comes from, the numbers the writers store and
        /// the cardex hands in: 0 a manual document, invoices 1, 2, 31, 32 and the instalment sale
        /// 40, receipt 3 and payment 4, the receipt/payment lines (6 cash in, 7 discount received,
        /// 9 cash out, 10 discount paid, 5 cash to the bank, 8 paid from the bank, 11 the bank
        /// draft, 20 a received cheque, 21 a customer cheque handed on, 22 an own cheque, 26/27
        /// returned cheques), the miscellaneous bank lines 13/14, 500 the bank line of the bank
        /// cardex (CreateCardex.BankOpCardex), instalment 45, currency cost 52, currency purchase 51, payroll
        /// slip 54 and personnel loan 57. The currency order and the three settlement documents
        /// have no number in the code: each has its own, used for no other refer (69, 549-551).
        /// </summary>
        public enum AccountingRefType
        {
            AccountingDocument = 0,
            buy = 1,
            sales = 2,
            ReturnionSales = 31,
            ReturnsonPurchases = 32,
            Installment = 40,
            Receive = 3,
            Payment = 4,
            DiscountsReceiv = 7,
            DepositFund = 6,
            PaymentFund = 9,
            PaymentDiscounts = 10,
            DepositBank = 5,
            PaymentBank = 8,
            ReceiveCheck = 20,
            PaymentCheck = 21,
            PaymentReturned = 22,
            ReceiveCheckPayment = 27,
            ReceiveCheckReturned = 26,
            InitialtoBank = 500,
            TransferToBank = 11,
            OtherDebt = 13,
            OtherCreditors = 14,
            Installments = 45,
            ExchangeOrderIssue = 69,
            CostofOrderExchange = 52,
            BuyCurrencyIssue = 51,
            PersonnelPayroll = 54,
            personnelLoan = 57,
            personnelSettlementTenures = 549,
            personnelLeaveSettlement = 550,
            personnelBonusSettlement = 551
        }
    }
}
