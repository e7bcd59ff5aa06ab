namespace Design
{
    /// <summary>
    /// Kind of list UcAddListCustomer takes (its Type). 1 is the opening-balance list of the beginning
    /// document (UcCustomerBeginingDocument opens it with 1); 2 is "bulk creation without opening
    /// balances" (its own comment), which is what the main menu's list definition of people opens.
    /// </summary>
    public enum ExcelEnum
    {
        DefineCustomerEnum = 2
    }
}
