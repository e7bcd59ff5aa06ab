namespace Design
{
    public partial class MainWindowsDev : System.Windows.Window
    {
        /// <summary>
        /// Enumerations MainWindowsDev.DistributionAndCurrency.xaml.cs names through "Enums.". Nested in the window so that the name does
        /// not hide the other "Enums" namespaces the screens under Design import.
        /// </summary>
        public static class Enums
        {
            /// <summary>
            /// Event ids written to the program log through ClassSettings.SaveLog. No file gives the
            /// numbers: each has its own (2215-2217), used for no other event, with its event seed row.
            /// </summary>
            public enum ProgramLog
            {
                OfficesNoteGroupedDocumentRozname = 2215,
                ReportBankoperation = 2216,
                Live = 2217
            }
        }

        /// <summary>
        /// Event ids MainWindowsDev.ConfirmScreens passes straight to ClassSettings.SaveLog(int) when a storage, edit
        /// or user screen is opened. Nested in the window so that the name does not hide the
        /// SharedDLL Operation enum the screens use. No file gives the numbers: each has its own
        /// (2221-2242), used for no other event, with its event seed row.
        /// </summary>
        public static class Operation
        {
            public const int StorageEnterExitEnterProduct = 2221;
            public const int StorageEnterExitExitProduct = 2222;
            public const int StorageEnterExitReturnEnterProduct = 2223;
            public const int StorageEnterExitReturnExitProduct = 2224;
            public const int EditReceive = 2225;
            public const int EditPayment = 2226;
            public const int storageEnterExiteHavaleVorud = 2227;
            public const int storageEnterExitExitHavale = 2228;
            public const int storageEnterExitEditHavale = 2229;
            public const int storageEnterExitExitHavaleEdit = 2230;
            public const int TransferRelocationProduct = 2231;
            public const int StorageEditEnterProduct = 2232;
            public const int StorageEditExitProduct = 2233;
            public const int StorageEditReturnEnterProduct = 2234;
            public const int StorageEditReturnExitProduct = 2235;
            public const int StorageEditRelocationTransferProduct = 2236;
            public const int UsersOperationUserDef = 2237;
            public const int UsersOperationUserEdit = 2238;
            public const int UsersOperationUserDelete = 2239;
            public const int UsersOperationDetailOperation = 2240;
            public const int UsersOperationAllOperation = 2241;
            public const int UsersUsersLimitationToCode = 2242;
        }
    }
}
