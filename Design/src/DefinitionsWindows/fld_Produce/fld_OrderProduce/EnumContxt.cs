namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Data context ids passed to GetContaxt.GetContaxta(int, string). The accounting database is
    /// 1, the id every caller opens it with.
    /// </summary>
    public static class EnumContxt
    {
        public const int AccessDb = 1;
    }
}
