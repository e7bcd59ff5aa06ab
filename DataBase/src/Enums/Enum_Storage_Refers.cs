namespace DataBase
{
    /// <summary>
    /// Factor_ReferID of the invoices a store voucher is made from: 1 the purchase invoice and 2
    /// the sales invoice (titled "فاکتور خرید" and "فاکتور فروش" by winShowFactor; the refer ids the
    /// cash-box vouchers name Sandoogh_1_Buy and Sandoogh_2_Sell).
    /// </summary>
    public enum Enum_Storage_Refers
    {
        Invoice = 1,
        SellFactor = 2
    }
}
