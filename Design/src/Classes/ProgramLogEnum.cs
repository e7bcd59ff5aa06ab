namespace Design
{
    /// <summary>
    /// Event ids the main window writes to the program log through ClassSettings.SaveLog. The code
    /// names no number for these: each has its own (2032-2046), used for no other right or event;
    /// the event seed rows carry the same ids.
    /// </summary>
    public enum ProgramLogEnum
    {
        DistributionNoteViewVisitors = 2032,
        GeneralNoteCurrencyOrders = 2033,
        ReportCashNoteRiali = 2034,
        ReportCashNoteArzi = 2035,
        ReportSaleAggregation2 = 2036,
        GeneralNoteCurrencyOrdersGrouped2 = 2037,
        DocumentsReportDetailDocument = 2038,
        GeneralDefinitionListSetOrderPiont = 2039,
        GeneralEditSMSGroup = 2040,
        DefinitionChequeState = 2041,
        ReadingAccountList = 2042,
        ChequesDelivery = 2043,
        DefinitionCommercialCard = 2044,
        DefinitionSize = 2045,
        KardexProdutProperty = 2046
    }
}
