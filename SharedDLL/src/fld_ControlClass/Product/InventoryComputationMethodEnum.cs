namespace SharedDLL.fld_ControlClass.Product
{
    /// <summary>
    /// How the stock value is computed: moving average or first-in first-out. No value is
    /// written down anywhere, so the members are declared in order of first use and take the C#
    /// default numbering.
    /// </summary>
    public enum InventoryComputationMethodEnum
    {
        Circulationaverage,
        FIFO
    }
}
