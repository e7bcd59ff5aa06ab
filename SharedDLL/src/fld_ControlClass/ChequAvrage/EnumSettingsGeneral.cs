namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    /// <summary>
    /// Codes of the general settings (SettingsGeneral_Code) the cheque checks read. The receive
    /// check refuses a cheque whose number and back number (Check_RowID) are taken when setting
    /// 1441 is on, the one the general settings screen titles "a cheque with a duplicate back
    /// number may not be received or paid". The payment setting is read but named by no screen or
    /// seed: its own code (1600), used for no other setting.
    /// </summary>
    public enum EnumSettingsGeneral
    {
        gen_ValidationCheck_CustomerReceiveCheque = 1441,
        gen_NotValidationPardakhtInDoc = 1600
    }
}
