/*
 * Keeps the main window's translation keys as string constants, one nested static class per key
 * group. Callers write Names.Main.Visitors instead of the literal. Only the string value reaches
 * Lang.ChangLanguage, so renaming a member changes no lookup, while editing a value changes which
 * entry is looked up.
 */
namespace Design
{
    /// <summary>
    /// Translation keys passed to Lang.ChangLanguage by the main window. A key is the group name, a dot
    /// and the entry name ("Main.Visitors"), the form every other caller writes as a literal.
    /// </summary>
    public static class Names
    {
        // A key without a group, as MainWindowsDev.NoteReports passes it as a literal.
        public const string OfficesAndOtherLedgerReports = "OfficesAndOtherLedgerReports";

        /// <summary>
        /// Keys of the Main group: each member name matches the entry part after "Main.", and a new
        /// key must keep that prefix.
        /// </summary>
        public static class Main
        {
            public const string Visitors = "Main.Visitors";
            public const string ConfirmOrder = "Main.ConfirmOrder";
            public const string DefinationListCustomer = "Main.DefinationListCustomer";
            /// <summary>
            /// These names also appear in ProgramLogEnum, but those are int log event ids, and
            /// these are translation strings.
            /// </summary>
            public const string ReportCashNoteRiali = "Main.ReportCashNoteRiali";
            public const string ReportCashNoteArzi = "Main.ReportCashNoteArzi";
            public const string BankStateBank = "Main.BankStateBank";
            public const string ReportSaleAggregation = "Main.ReportSaleAggregation";
            public const string ReportDetailDocument = "Main.ReportDetailDocument";
            public const string DefinationListSetOrderPiont = "Main.DefinationListSetOrderPiont";
            public const string minMaxOrderPointStoreGroup = "Main.minMaxOrderPointStoreGroup";
            public const string ViewInvoicesOfficeOperations = "Main.ViewInvoicesOfficeOperations";
            public const string ReportListsTheIndividualAccount = "Main.ReportListsTheIndividualAccount";
            public const string DefinitionChequeState = "Main.DefinitionChequeState";
            public const string ReadingAccountList = "Main.ReadingAccountList";
            public const string ChequesDelivery = "Main.ChequesDelivery";
            public const string DefinitionCommercialCard = "Main.DefinitionCommercialCard";
            public const string DefinitionSize = "Main.DefinitionSize";
            public const string KardexProdutProperty = "Main.KardexProdutProperty";
        }

        /// <summary>
        /// Keys of the General group, each value prefixed "General.".
        /// </summary>
        public static class General
        {
            public const string AllCurrencyOrders = "General.AllCurrencyOrders";
            public const string PageLock = "General.PageLock";
            /// <summary>
            /// A key of its own: the trailing 2 is part of the entry name, not a variant of
            /// AllCurrencyOrders.
            /// </summary>
            public const string AllCurrencyOrders2 = "General.AllCurrencyOrders2";
            public const string ProducedProductSerials = "General.ProducedProductSerials";
            public const string EditSMSGroup = "General.EditSMSGroup";
        }

        /// <summary>
        /// The Message group holds a single key.
        /// </summary>
        public static class Message
        {
            public const string Branch = "Message.Branch";
        }
    }
}
