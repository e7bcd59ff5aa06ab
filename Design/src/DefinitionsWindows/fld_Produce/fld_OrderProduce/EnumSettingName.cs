namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Log codes of the production order edit screen (ClassSettings.SaveLog). The code names no
    /// number for these: each has its own (2018-2019), used for no other right or event; the event
    /// seed rows carry the same ids.
    /// </summary>
    public enum EnumSettingName
    {
        PishProduceEdit = 2018,
        PishProduceEditPrint = 2019
    }
}
