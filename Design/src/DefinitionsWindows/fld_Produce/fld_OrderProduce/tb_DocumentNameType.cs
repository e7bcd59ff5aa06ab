namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Print-file types (csReportFilePrint.GetPrintFile). A production order prints with 148, the
    /// type the production order register (ucOrderProduce) lists its layouts with.
    /// </summary>
    public enum tb_DocumentNameType
    {
        PishProduce = 148
    }
}
