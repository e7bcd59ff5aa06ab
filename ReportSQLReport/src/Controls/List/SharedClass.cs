namespace Report.SQLReport.Controls.List
{
    /// <summary>
    /// Codes shared by the product list reports (UcReportAmareProduct, ucMinMaxOrderStoreGroup).
    /// </summary>
    public class SharedClass
    {
        /// <summary>
        /// Keys under which a report grid's column layout is saved and loaded (csSettDevGrid).
        /// No value of these keys is written down anywhere, so the members are declared in order
        /// of first use and take the C# default numbering.
        /// </summary>
        public enum OpreationTableNameSettGrid
        {
            AmarProduct,
            POrderbyStore
        }
    }
}
