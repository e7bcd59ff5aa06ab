namespace DataBase.SaveToDatabase
{
    /// <summary>
    /// Event-log ids (EventLog_EventID, passed to ClassSettings.SaveLog) of the installment saves.
    /// Installment_Save is 371, the id the installment register screen logs a new installment
    /// under; Installment_Edit is 377, the id of the installment edit screen. Nothing fixes the
    /// other three: delete and details edit take the next free ids after 377 (no code logs 378 or
    /// 379); completely paid its own, 2247 (380 is the return-entry slip's view right).
    /// </summary>
    internal static class Log
    {
        public const int Installment_Save = 371;
        public const int Installment_Edit = 377;
        public const int Installment_Delete = 378;
        public const int Installment_Details_Edit = 379;
        public const int Installment_Completely_paid = 2247;
    }

    /// <summary>
    /// The fixed values the installment saves pass to the receive and document engines.
    /// </summary>
    internal static class GlobalParameters
    {
        /// <summary>
        /// Passed where the engines take the currency id; the base currency and the default
        /// document type are both 1.
        /// </summary>
        public enum DocumentType
        {
            Temp = 1
        }

        /// <summary>
        /// Refer ids: 3 is the receive refer (RecivePayment_ReferID of a receipt), 45 the refer of
        /// installment documents (the installment documents are read back with ReferID 45).
        /// </summary>
        public enum ReferDoc
        {
            ReceiveCustomer = 3,
            LoanInstallment = 45
        }

        /// <summary>
        /// Installment_ClearingType: 0 monthly, 1 weekly (seven days).
        /// </summary>
        public enum ClearingType
        {
            Seven = 1
        }

        /// <summary>
        /// Document type id of an ordinary save (the engines' default, 1).
        /// </summary>
        public enum EditInsert
        {
            Normal = 1
        }
    }
}
