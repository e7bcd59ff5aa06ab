namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Refer codes of the receive lines the edit screen shows. The values are the ones
    /// GetTableFromDataBase reads for the same lines: 5 cash paid into a bank, 6 cash into a cash
    /// box, 7 discount, 11 a line saved through a bank operation (its document and IDCode come
    /// from the bank operation).
    /// </summary>
    public enum ReceiveRefer
    {
        Customer = 5,
        Cash = 6,
        Discount = 7,
        MultiCheck = 11
    }
}
