namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Codes the accounting-document search reads.
    /// </summary>
    public static class SharedStructures
    {
        /// <summary>
        /// Data context ids of GetContaxt().GetContaxta: 1 is the accounting database.
        /// </summary>
        public enum ContexTybe
        {
            Acc = 1
        }

        /// <summary>
        /// Origin of an accounting document (its AccountingDocument_ReferID), which decides the form
        /// that opens the source document. The values are the refers the writers store and the
        /// customer cardex (UcReportCustomerCardex) opens the same forms by: a receipt's or a
        /// payment's bank line 11 and 8 (their document number is the bank operation, whose
        /// receipt/payment the search opens), invoices 1, 2, 31, 32, the bank operations 12-15, 18,
        /// 19, 24, 25, 30 with the edit/delete events the cardex gives each (8: 220/228, 11:
        /// 221/229, 25: 222/230, 24: 223/231, 12: 225/233, 13/14: 226/234, 18: 227/235), cheque
        /// operations 23 and the own returned cheque 27, agency slips 34/35 and 38, the production
        /// 48, the currency cost 52 and the monthly payroll slip 54. For the other payroll documents
        /// and the two settlements no writer or reader names a number: each has its own, used for no
        /// other document (541-548, 67, 68).
        /// </summary>
        public enum Dar_Status
        {
            Receves = 11,
            Sell_Factor = 2,
            Buy_Factor = 1,
            Free = 31,
            OrderNumber = 32,
            PayCheck = 8,
            PayReceivedCheck = 15,
            BackReceivedCheck = 25,
            CostumeCheck = 12,
            BuyCheck = 19,
            BackPayCheck = 24,
            ReceiveBankCost = 13,
            PayBankCost = 14,
            BankFacility = 30,
            Transport = 18,
            CheckPayment = 27,
            CheckReceiving = 23,
            Bongah = 34,
            OtherParties = 35,
            PayNPay = 38,
            FormulationOption = 48,
            Factore_HazineArz = 52,
            TasviyeBank = 67,
            TasviyeCheque = 68,
            PayrollDocument_AdjustmentAdd = 541,
            PayrollDocument_Official_Import = 542,
            PayrollDocument_Official_Dedauction = 543,
            PayrollDocument_Official_HardWork = 544,
            PayrollDocument_ChildAllownce = 545,
            PayrollDocument_ShopAllow = 546,
            PayrollDocument_Official_Mission = 547,
            PayrollDocument_Official_SalaryPayment = 54,
            PayrollDocument_Dorms = 548
        }
    }
}
