namespace Report.fld_Report
{
    /// <summary>
    /// Kind of a product (Product_Type). A product with no type counts as 41 elsewhere in the
    /// program ("Product_Type ?? 41"); the other copy of the invoice print leaves types 42, 43 and
    /// 44 out where this one leaves out Arz, Service and Khadamat.
    /// </summary>
    public enum enuProductType
    {
        NormalProduct = 41,
        Arz = 42,
        Service = 43,
        Khadamat = 44
    }
}
