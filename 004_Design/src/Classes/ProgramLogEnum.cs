namespace Design
{
    /// <summary>
    /// Event ids the main window writes to the program log through ClassSettings.SaveLog.
    /// No file gives the numeric values: the members are declared in order of first use, without values.
    /// </summary>
    public enum ProgramLogEnum
    {
        DistributionNoteViewVisitors,
        GeneralNoteCurrencyOrders,
        ReportCashNoteRiali,
        ReportCashNoteArzi,
        ReportSaleAggregation2,
        GeneralNoteCurrencyOrdersGrouped2,
        DocumentsReportDetailDocument,
        GeneralDefinitionListSetOrderPiont,
        GeneralEditSMSGroup,
        DefinitionChequeState,
        ReadingAccountList,
        ChequesDelivery,
        DefinitionCommercialCard,
        DefinitionSize,
        KardexProdutProperty
    }
}
