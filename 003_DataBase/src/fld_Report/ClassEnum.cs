namespace DataBase.fld_Report
{
    /// <summary>
    /// Codes the ledger description builder switches on.
    /// </summary>
    public static class ClassEnum
    {
        /// <summary>
        /// Refer of the document a ledger line comes from. No code, comment or seed data ties these
        /// names to numbers, so the members are declared in order of first use with the default
        /// values (distinct, as the switch in CreateCardex needs).
        /// </summary>
        public enum AccountingRefType
        {
            AccountingDocument,
            buy,
            sales,
            ReturnionSales,
            ReturnsonPurchases,
            Installment,
            Receive,
            Payment,
            DiscountsReceiv,
            DepositFund,
            PaymentFund,
            PaymentDiscounts,
            DepositBank,
            PaymentBank,
            ReceiveCheck,
            PaymentCheck,
            PaymentReturned,
            ReceiveCheckPayment,
            ReceiveCheckReturned,
            InitialtoBank,
            TransferToBank,
            OtherDebt,
            OtherCreditors,
            Installments,
            ExchangeOrderIssue,
            CostofOrderExchange,
            BuyCurrencyIssue,
            PersonnelPayroll,
            personnelLoan,
            personnelSettlementTenures,
            personnelLeaveSettlement,
            personnelBonusSettlement
        }
    }
}
