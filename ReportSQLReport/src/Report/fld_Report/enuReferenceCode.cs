namespace Report.fld_Report
{
    /// <summary>
    /// Kind of an invoice (Factor_ReferID / Havale_ReferID) as the invoice print reads it. The
    /// values are those the other copy of the invoice print (Design fld_Print/fld_Factor) tests at
    /// the same places: service invoices 38; invoice lines for 1, 2, 31, 32, 34, 35, 36, 37, 38;
    /// pro-forma lines for 33 and 46; currency orders for 46 and 51. That list has one value fewer
    /// than the names here, so FactoreForooshAhdeForooshKalaAmani has no value of its own and takes
    /// the next one by the C# default (38).
    /// </summary>
    public enum enuReferenceCode
    {
        FactoreForooshMahsolat = 1,
        FactoreForooshMostaghim = 2,
        FactoreForooshVizitori = 31,
        FactoreForooshMostaghimAnbar = 32,
        FactoreForooshMostaghim2 = 34,
        FactoreForooshVizitoriAnbar = 35,
        FactoreForooshAhdeForooshKala = 36,
        FactoreForooshAhdeForooshKalaAnbar = 37,
        FactoreForooshAhdeForooshKalaAmani,
        FactoreForooshKhadamat = 38,
        PishFactoreForooshMostaghim = 33,
        PishFactoreForooshMostaghimAnbar = 46,
        CurrencyOrderFactorAmani = 46,
        CurrencyOrderFactorArz = 51
    }
}
