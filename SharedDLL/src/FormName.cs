namespace SharedDLL
{
    /// <summary>
    /// Forms the dashboard opens (passed to the invoice window as its kind). No value is written
    /// down anywhere, so the members are declared in order of first use and take the C# default
    /// numbering.
    /// </summary>
    public enum FormName
    {
        PishFactor,
        Orders
    }
}
