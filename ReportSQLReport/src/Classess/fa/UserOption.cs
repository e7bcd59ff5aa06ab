namespace fa.Options
{
    /// <summary>
    /// Option ids the invoice search reads; the pro-forma search beside it reads the same
    /// settings by number: 452 shows the time pickers, user option 22 off removes the price
    /// columns, user option 21 off removes the balance column.
    /// </summary>
    public enum UserOption
    {
        Langauge_RTF_LTF_Search = 452,
        Delete_Visibility_PriceOperation_Search = 22,
        Balance_Column_Visibility_In_SimpleSearch = 21
    }
}
