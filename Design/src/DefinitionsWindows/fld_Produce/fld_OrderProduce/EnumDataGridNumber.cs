namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Grid-layout ids (ClassSettings.SaveSettingsDataGrid). The production order grid is 152, the
    /// id the production order register saves and loads its grid under.
    /// </summary>
    public enum EnumDataGridNumber
    {
        uc_OrderProduce = 152
    }
}
