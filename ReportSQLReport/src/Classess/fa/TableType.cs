namespace fa.Language
{
    /// <summary>
    /// Grid-layout ids (csSettDevGrid Load/SaveGridSetting) of the search lists. The lists beside
    /// the invoice list use 114 (clearing dates), 115 (accounting documents), 116 (pro-formas) and
    /// 117 (receipts and payments); 113 is the one id of that run no screen uses.
    /// </summary>
    public enum TableType
    {
        ListOfFactors = 113
    }
}
