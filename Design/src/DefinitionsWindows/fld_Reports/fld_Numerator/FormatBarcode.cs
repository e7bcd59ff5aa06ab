namespace Design.DefinitionsWindows.fld_Reports.fld_Numerator
{
    /// <summary>
    /// Label layout passed to csLablePrint.GetlabalePrintCount as its print-label status.
    /// No numeric value for this code is written anywhere in the program, so the member is
    /// declared without one and takes the C# default numbering.
    /// </summary>
    public enum FormatBarcode
    {
        EanBarcodeLabel
    }
}
