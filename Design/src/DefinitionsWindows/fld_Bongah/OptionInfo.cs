namespace Design.DefinitionsWindows.fld_Bongah
{
    /// <summary>
    /// User option ids. FastNewCustomer is 405, the option the bongah slip screen's own
    /// CheckOptionFastNewCustomer reads for the same choice (quick person definition).
    /// </summary>
    public enum OptionInfo
    {
        FastNewCustomer = 405
    }
}
