namespace DataBase.Control
{
    /// <summary>
    /// Refer ids of the invoice and delivery-order kinds a customer's product balance counts
    /// (sales and their returns, delivery orders and their returns). No code, comment or seed data
    /// ties these names to numbers, so the members are declared in order of first use with the
    /// default values.
    /// </summary>
    public enum AllReferIDDialog
    {
        FactorFroosh,
        FactorForoosh,
        FactorFrooshFaramadan,
        FactorForooshFaramadan,
        Havale,
        Havaleh
    }
}
