namespace DataBase
{
    /// <summary>
    /// ProductDiscount_Type codes saved through InsertEditProduct.SaveDiscount. 3 is the
    /// clearance-sale (haraji) discount, the type GetCodeConfig reads the haraji rows by.
    /// </summary>
    public static class csDiscount
    {
        public const int haraji = 3;
    }
}
