namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// Factor_ReferID of the invoice kinds the invoice numbering works with. Known: 1 purchase,
    /// 2 sale and 32 sales return (the return that numbers alongside sales; enumReferID
    /// فاکتور_مرجوع_از_فروش). No code, comment or seed data gives the codes of the waiting buy
    /// and waiting buy return invoices, so they take the next free values after every refer code
    /// the program stores or compares an invoice with (up to 54).
    /// </summary>
    public enum ReferenceFactor
    {
        Factor_Buy = 1,
        Factor_Sell = 2,
        Factor_Return = 32,
        Factor_WaitingBuy = 55,
        Factor_WaitingBuyReturn = 56
    }
}
