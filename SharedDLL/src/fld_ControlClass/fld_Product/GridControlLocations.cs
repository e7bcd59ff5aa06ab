namespace SharedDLL.fld_ControlClass.fld_Product
{
    /// <summary>
    /// Saved-layout ids (GridSettings_ReferID) of the product windows, as csSettDevGrid stores
    /// them: the product search window is 89 (csSettDevGrid.GridSettingNumber.gsSearchProduct,
    /// the id Design's product search window loads too).
    /// </summary>
    public static class GridControlLocations
    {
        public const int WindowSearchProduct = (int)SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid.GridSettingNumber.gsSearchProduct;
    }
}
