namespace Design.Class.Enums
{
    /// <summary>
    /// Product kinds (Product_Type) that are not counted as goods in a visitor's sold-count.
    /// No numeric value for these members is written anywhere in the program, so they are
    /// declared without one, in order of first use, and take the C# default numbering.
    /// </summary>
    public enum csEProduct
    {
        Soft,
        Article,
        Pack
    }
}
