namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Refers of stock slips and relocations: an entry slip is 34 (it is the one linked to a
    /// production with kind 4) and a relocation 38. For ReturnSale no value is written down anywhere;
    /// it is declared first and takes the C# default numbering.
    /// </summary>
    public enum enmReferences
    {
        ReturnSale,
        LoadFactor = 34,
        Relocation = 38
    }
}
