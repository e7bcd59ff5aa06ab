namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Codes of the cheque into-account, pass and collection screen. The three modes are the refer
    /// codes the main window opens the screen with (23 into account, 24 pass, 25 collection). The
    /// log codes of the actions and the print have no value written anywhere: they are declared
    /// first, in order of first use, with the C# default numbering.
    /// </summary>
    public class csPublic
    {
        public enum enuPublic
        {
            frmChequeInfoTakinToInAccount,
            frmChequeReceipt,
            frmChequePass,
            WIT,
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
    /// Access codes of the cheque actions. No value is written anywhere: declared in order of first
    /// use with the C# default numbering.
    /// </summary>
    public enum enuFormAccess
    {
        frmChequeInfoTakinToInAccount,
        frmChequeReceipt,
        frmChequePass
    }

    /// <summary>
    /// Access code of the cheque list print. No value is written anywhere: C# default.
    /// </summary>
    public enum enuFormPrint
    {
        WIT
    }
}
