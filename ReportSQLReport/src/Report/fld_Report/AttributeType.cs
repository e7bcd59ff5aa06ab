namespace Report.fld_Report
{
    /// <summary>
    /// Kind of an attribute (Attribute_Type). The invoice loaders read product attribute values
    /// for invoice lines with Attribute_Type == 0.
    /// </summary>
    public enum AttributeType : byte
    {
        Product = 0
    }
}
