namespace SharedDLL.fld_ControlClass.fld_Statics
{
    /// <summary>
    /// Data context ids for GetContaxt().GetContaxta: 1 is the accounting database.
    /// </summary>
    public enum stc_Database
    {
        Enm_Accounting = 1
    }
}
