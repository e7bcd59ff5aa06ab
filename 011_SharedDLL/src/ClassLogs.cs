namespace SharedDLL
{
    /// <summary>
    /// Event codes the report menus write to the log (SaveLog).
    /// </summary>
    public static class ClassLogs
    {
        /// <summary>
        /// No value of these codes is written down anywhere, so the members are declared in order
        /// of first use and take the C# default numbering.
        /// </summary>
        public enum LogActionLog
        {
            reportOpNoteShowReturnBuyFactor,
            reportOpNoteShowReturnSaleFactor,
            reportOpNoteShowBuyFactor,
            reportOpNoteShowSaleFactor,
            reportListsPersonAccount,
            reportListsAccountRemained,
            reportListsAmareKalaProduct,
            ReportAllTarazGroup,
            ReportAllTarazKol,
            ReportAllTarazMoin,
            ReportAllTarazTafziliAval,
            ReportAllTarazTafzili2,
            ReportAllTarazTafzili3,
            rmiTarazGroup4ColAVG,
            RadMenuItemKol4colAVG,
            RadMenuItemMoein4ColAVG,
            RadMenuItemTafzili14ColAVG,
            RadMenuItemTafzili24ColAVG,
            RadMenuItemTafzili34ColAVG,
            reportBuyNote1,
            reportCardindexProduct,
            StorageproductKardex,
            productKarkard,
            reportListsAmareKalaProductAtribute,
            reportBuyNote2
        }
    }
}
