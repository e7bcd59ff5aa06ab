namespace SharedDLL.fld_ControlClass.classes
{
    /// <summary>
    /// Codes of the user options the search controls read through ClassUserOptions.
    /// </summary>
    public static class ClassTools
    {
        /// <summary>
        /// No value of these option codes is written down anywhere, so the members are declared
        /// in order of first use and take the C# default numbering.
        /// </summary>
        public enum CalculationMethod
        {
            SearchSort_WillCustomerSearch,
            SearchBy_subscriptionCode,
            SearchCustomerWithTreeViewer,
            SelectIsEndAccountOnly
        }
    }
}
