namespace Design
{
    /// <summary>
    /// Names of main-window menu entries and their access event ids, which Factor.CellsPrintCustomer compares with the
    /// stored user-access rows (AccessUsers_KeyName, AccessUsers_TabName, AccessUsers_EventID) before it
    /// opens a report or an edit screen. Written nowhere in the shipped files: the names are the ones
    /// Factor.CellsPrintCustomer uses, and the ids are those the sibling screens check for the same entries.
    /// </summary>
    public static class MainWindow
    {
        public enum enumKeyNamePath
        {
            RadMenuItemReportMonitorCustomer,
            RadMenuItemEditProduct
        }

        public enum enumTabPath
        {
            RadRibbonTabReports2,
            RadRibbonTabDefinitions
        }

        public enum enumKeyIndex
        {
            CustomerReport = 750,
            EditProduct = 297
        }
    }
}
