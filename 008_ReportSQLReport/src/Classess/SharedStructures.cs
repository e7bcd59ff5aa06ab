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
        /// Origin of an accounting document (its DocumentReferID), which decides the form that
        /// opens the source document. No value is written down anywhere, so the members are
        /// declared in order of first use with the C# default numbering.
        /// </summary>
        public enum Dar_Status
        {
            Receves,
            Sell_Factor,
            Buy_Factor,
            Free,
            OrderNumber,
            PayCheck,
            PayReceivedCheck,
            BackReceivedCheck,
            CostumeCheck,
            BuyCheck,
            BackPayCheck,
            ReceiveBankCost,
            PayBankCost,
            BankFacility,
            Transport,
            CheckPayment,
            CheckReceiving,
            Bongah,
            OtherParties,
            PayNPay,
            FormulationOption,
            Factore_HazineArz,
            TasviyeBank,
            TasviyeCheque,
            PayrollDocument_AdjustmentAdd,
            PayrollDocument_Official_Import,
            PayrollDocument_Official_Dedauction,
            PayrollDocument_Official_HardWork,
            PayrollDocument_ChildAllownce,
            PayrollDocument_ShopAllow,
            PayrollDocument_Official_Mission,
            PayrollDocument_Official_SalaryPayment,
            PayrollDocument_Dorms
        }
    }
}
