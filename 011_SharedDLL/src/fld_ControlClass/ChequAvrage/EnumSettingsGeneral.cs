namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    /// <summary>
    /// Codes of the general settings (SettingsGeneral_Code) the cheque checks read. No value of
    /// these codes is written down anywhere (the seed list in CreateDataBase holds neither), so the
    /// members are declared in order of first use and take the C# default numbering.
    /// </summary>
    public enum EnumSettingsGeneral
    {
        gen_ValidationCheck_CustomerReceiveCheque,
        gen_NotValidationPardakhtInDoc
    }
}
