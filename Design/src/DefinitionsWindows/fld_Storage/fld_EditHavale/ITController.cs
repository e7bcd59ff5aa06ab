namespace Design.DefinitionsWindows.fld_Storage.fld_EditHavale
{
    /// <summary>
    /// Window-size setting ids (csSettDevGrid.SaveGridSettingWindow). The product search window
    /// is 89, the id every receipt screen saves its product search window under.
    /// </summary>
    public enum ITController
    {
        fld_SearchProduct = 89
    }
}
