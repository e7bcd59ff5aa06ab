namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Basic operation codes of the report classes.
    /// </summary>
    public class Class_BasicOperation
    {
        /// <summary>
        /// Refer types of accounting documents and bank operation rows (AccountingDocument_ReferID,
        /// BankOperationDetail_ReferID). The numbers are the stored codes of the bank documents
        /// (fld_Reference.RefrenceName), matched by what each kind shows on the bank edit screen:
        /// cash into bank 15 (payFromBank), bank to cashbox 19 (payToBank), draft 11, cost 12,
        /// miscellaneous 13 and its settlement 14, collected cheque 25 (PassCheck, "وصول شده"),
        /// passed cheque 24 (PassSandogh, "پاس شده"), bank to bank 18 (Transfer) and cheque
        /// transfer from a bank 30 (Transfer_ByCheck). For Accounting_Document,
        /// OperationbankMultiCheck and OperationbankMultiBank no file gives a value; they are
        /// declared first, in order of first use, and take the C# default numbering.
        /// </summary>
        public enum enAccountingReferType
        {
            Accounting_Document,
            OperationbankMultiCheck,
            OperationbankMultiBank,
            OperationbankDraft = 11,
            OperationbankCosts = 12,
            OperationbankMiscellaneous = 13,
            OperationbankMiscellaneousExchanges = 14,
            OperationbankReceiptCash = 15,
            OperationbankReceivedAndPayments = 18,
            OperationbankHarvesting = 19,
            OperationbankPassBy = 24,
            OperationbankReceiptCheck = 25,
            OperationbankTransfer = 30
        }
    }
}
