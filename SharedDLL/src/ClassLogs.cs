namespace SharedDLL
{
    /// <summary>
    /// Event codes the report menus write to the log (SaveLog).
    /// </summary>
    public static class ClassLogs
    {
        /// <summary>
        /// The code names no number for these: each has its own (2056-2080), used for no other
        /// right or event; the event seed rows carry the same ids.
        /// </summary>
        public enum LogActionLog
        {
            reportOpNoteShowReturnBuyFactor = 2056,
            reportOpNoteShowReturnSaleFactor = 2057,
            reportOpNoteShowBuyFactor = 2058,
            reportOpNoteShowSaleFactor = 2059,
            reportListsPersonAccount = 2060,
            reportListsAccountRemained = 2061,
            reportListsAmareKalaProduct = 2062,
            ReportAllTarazGroup = 2063,
            ReportAllTarazKol = 2064,
            ReportAllTarazMoin = 2065,
            ReportAllTarazTafziliAval = 2066,
            ReportAllTarazTafzili2 = 2067,
            ReportAllTarazTafzili3 = 2068,
            rmiTarazGroup4ColAVG = 2069,
            RadMenuItemKol4colAVG = 2070,
            RadMenuItemMoein4ColAVG = 2071,
            RadMenuItemTafzili14ColAVG = 2072,
            RadMenuItemTafzili24ColAVG = 2073,
            RadMenuItemTafzili34ColAVG = 2074,
            reportBuyNote1 = 2075,
            reportCardindexProduct = 2076,
            StorageproductKardex = 2077,
            productKarkard = 2078,
            reportListsAmareKalaProductAtribute = 2079,
            reportBuyNote2 = 2080
        }
    }
}
