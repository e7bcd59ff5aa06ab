namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Codes of the cheque into-account, pass and collection screen. The three modes are the refer
    /// codes the main window opens the screen with (23 into account, 24 pass, 25 collection). An
    /// action is logged under the code of the right that allowed it, so the log codes of the
    /// actions and the print are those of enuFormAccess and enuFormPrint.
    /// </summary>
    public class csPublic
    {
        /// <summary>
        /// The code names no number for these: each has its own (2114-2117), used for no other
        /// right or event; the event seed rows carry the same ids.
        /// </summary>
        public enum enuPublic
        {
            frmChequeInfoTakinToInAccount = 2114,
            frmChequeReceipt = 2115,
            frmChequePass = 2116,
            WIT = 2117,
            latterInAccount = 23,
            latterPass = 24,
            latterReceive = 25
        }
    }

    /// <summary>
    /// Option codes the cheque screen reads. UseProjectInOperation is option 1431, which the cheque
    /// operation save reads for the same project choice; ckequeRowIdTheSame has no code written
    /// anywhere and is declared first with the C# default value.
    /// </summary>
    public class csUserOption
    {
        public enum guidUserOption
        {
            ckequeRowIdTheSame,
            UseProjectInOperation = 1431
        }
    }

    /// <summary>
    /// Access codes of the cheque actions. The code names no number for these: each has its own
    /// (2114-2116), used for no other right or event; the event seed rows carry the same ids.
    /// </summary>
    public enum enuFormAccess
    {
        frmChequeInfoTakinToInAccount = 2114,
        frmChequeReceipt = 2115,
        frmChequePass = 2116
    }

    /// <summary>
    /// Access code of the cheque list print. The code names no number for these: each has its own
    /// (2117), used for no other right or event; the event seed rows carry the same ids.
    /// </summary>
    public enum enuFormPrint
    {
        WIT = 2117
    }
}
