namespace DataBase
{
    /// <summary>
    /// Factor_ReferID of the invoice kinds the summary gadget totals: 1 buy and 2 sale, the refer
    /// ids the cash-box vouchers name (Sandoogh_1_Buy, Sandoogh_2_Sell).
    /// </summary>
    public enum Enum_Fac_refer
    {
        DakheliFcto = 2,
        Kharid = 1
    }
}
