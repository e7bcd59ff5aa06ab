namespace Design
{
    /// <summary>
    /// Event ids of the report screens the main window opens, written to the program log through
    /// ClassSettings.SaveLog.
    /// </summary>
    public static class ClassSaveLog
    {
        /// <summary>
        /// No file gives the numeric values: the members are declared in order of first use, without values.
        /// </summary>
        public enum OperationNames
        {
            ReportAttachmentFileAttach,
            ReportListsCashRemained,
            ReportRadMenuItemTarazKol,
            ReportProductBenfitAVG,
            ReportBenefitCustomersAVG,
            ReportBenefitCustomerProducts,
            ReportBenefitProductCustomers,
            ReportBenefitVisitors,
            ReportBenefitProductVisitors,
            ReportBalanceProduct,
            ReportChartChecks,
            ReportChartSaleBuy,
            ReportChartPayRecive,
            ReportChartProductStatistic,
            ReportChartProductProfit,
            ReportChartVisitors,
            ReportChartCost,
            RadMenuItemProductSerialSearch,
            ReportSerialProduct,
            RadMenuItemAverageProfitLoss,
            StorageProductSettle,
            ReportEditsSaleBuyFactor,
            ReportEditsDaftar,
            ReportEditRecivePay,
            StorageReportEdits,
            InstallmentInstalmentNewInstalment,
            EditOPCheckIntoAccount
        }
    }
}
