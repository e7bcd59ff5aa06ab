namespace Design
{
    /// <summary>
    /// Event ids of the report screens the main window opens, written to the program log through
    /// ClassSettings.SaveLog.
    /// </summary>
    public static class ClassSaveLog
    {
        /// <summary>
        /// The code names no number for these: each has its own (2188-2214), used for no other
        /// right or event; the event seed rows carry the same ids.
        /// </summary>
        public enum OperationNames
        {
            ReportAttachmentFileAttach = 2188,
            ReportListsCashRemained = 2189,
            ReportRadMenuItemTarazKol = 2190,
            ReportProductBenfitAVG = 2191,
            ReportBenefitCustomersAVG = 2192,
            ReportBenefitCustomerProducts = 2193,
            ReportBenefitProductCustomers = 2194,
            ReportBenefitVisitors = 2195,
            ReportBenefitProductVisitors = 2196,
            ReportBalanceProduct = 2197,
            ReportChartChecks = 2198,
            ReportChartSaleBuy = 2199,
            ReportChartPayRecive = 2200,
            ReportChartProductStatistic = 2201,
            ReportChartProductProfit = 2202,
            ReportChartVisitors = 2203,
            ReportChartCost = 2204,
            RadMenuItemProductSerialSearch = 2205,
            ReportSerialProduct = 2206,
            RadMenuItemAverageProfitLoss = 2207,
            StorageProductSettle = 2208,
            ReportEditsSaleBuyFactor = 2209,
            ReportEditsDaftar = 2210,
            ReportEditRecivePay = 2211,
            StorageReportEdits = 2212,
            InstallmentInstalmentNewInstalment = 2213,
            EditOPCheckIntoAccount = 2214
        }
    }
}
