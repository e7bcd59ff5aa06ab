namespace Design.DefinitionsWindows.fld_Reports.fld_CardIndex
{
    /// <summary>
    /// Whose card a ucCustomerCardex shows; the print access/log code is chosen by it (Factor
    /// 253, Customer 254, Seller 255, Operator 256).
    /// No numeric value for these members is written anywhere in the program, so they are
    /// declared without one, in order of first use, and take the C# default numbering.
    /// </summary>
    public enum CardexType
    {
        Factor,
        Customer,
        Seller,
        Operator
    }
}
