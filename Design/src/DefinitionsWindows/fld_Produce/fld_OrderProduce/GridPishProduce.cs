namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Display indexes of the production order edit grid's columns: product code is column 2 and
    /// the count column 5 (add, row, code, name, requested count, count).
    /// </summary>
    public enum GridPishProduce
    {
        Product_Code = 2,
        Count = 5
    }
}
