namespace DataBase.Control
{
    /// <summary>
    /// Refer ids of the invoice and store-slip kinds a customer's product balance counts, the
    /// numbers its mirror (Load_Bedehkar_Havale_Detail_Transfer) uses: goods going out on a sale
    /// (2) or a purchase return (31) against goods coming in on a purchase (1) or a sale return
    /// (32), and the exit slip (35, Havale, as the production's exit slip) against the entry slip
    /// (34, Havaleh).
    /// </summary>
    public enum AllReferIDDialog
    {
        FactorFroosh = 2,
        FactorForoosh = 31,
        FactorFrooshFaramadan = 1,
        FactorForooshFaramadan = 32,
        Havale = 35,
        Havaleh = 34
    }
}
