namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
    /// <summary>
    /// The serial-entry refer codes of a produce row, passed to winInsertSerials as its int Refer:
    /// 48 enters serials (a produced row, added to stock) and 49 takes them out (a consumed row),
    /// the values winInsertSerials and GetFactorForLoad.GetSerialState read as produce enter/exit.
    /// </summary>
    public static class SellBuyOpration
    {
        public const int اضافه_کردن = 48;
        public const int کسر_سند = 49;
    }
}
