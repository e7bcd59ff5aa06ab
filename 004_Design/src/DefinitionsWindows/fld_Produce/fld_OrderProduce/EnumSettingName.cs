namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Log codes of the production order edit screen (ClassSettings.SaveLog). No code, comment or
    /// seed data fixes them, so the members are declared in order of first use with the default
    /// values.
    /// </summary>
    public enum EnumSettingName
    {
        PishProduceEdit,
        PishProduceEditPrint
    }
}
