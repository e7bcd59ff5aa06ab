namespace Design
{
    public partial class MainWindowsDev : System.Windows.Window
    {
        /// <summary>
        /// Enumerations main.xaml.cs names through "Enums.". Nested in the window so that the name does
        /// not hide the other "Enums" namespaces the screens under Design import.
        /// </summary>
        public static class Enums
        {
            /// <summary>
            /// Event ids written to the program log through ClassSettings.SaveLog.
            /// No file gives the numeric values: the members are declared in order of first use, without values.
            /// </summary>
            public enum ProgramLog
            {
                OfficesNoteGroupedDocumentRozname,
                ReportBankoperation,
                Live
            }
        }

        /// <summary>
        /// Event ids MainWindows2 passes straight to ClassSettings.SaveLog(int) when a storage, edit
        /// or user screen is opened. Nested in the window so that the name does not hide the
        /// SharedDLL Operation enum the screens use. No file gives the numbers: they follow the
        /// order of first use, as an enum without values would.
        /// </summary>
        public static class Operation
        {
            public const int StorageEnterExitEnterProduct = 0;
            public const int StorageEnterExitExitProduct = 1;
            public const int StorageEnterExitReturnEnterProduct = 2;
            public const int StorageEnterExitReturnExitProduct = 3;
            public const int EditReceive = 4;
            public const int EditPayment = 5;
            public const int storageEnterExiteHavaleVorud = 6;
            public const int storageEnterExitExitHavale = 7;
            public const int storageEnterExitEditHavale = 8;
            public const int storageEnterExitExitHavaleEdit = 9;
            public const int TransferRelocationProduct = 10;
            public const int StorageEditEnterProduct = 11;
            public const int StorageEditExitProduct = 12;
            public const int StorageEditReturnEnterProduct = 13;
            public const int StorageEditReturnExitProduct = 14;
            public const int StorageEditRelocationTransferProduct = 15;
            public const int UsersOperationUserDef = 16;
            public const int UsersOperationUserEdit = 17;
            public const int UsersOperationUserDelete = 18;
            public const int UsersOperationDetailOperation = 19;
            public const int UsersOperationAllOperation = 20;
            public const int UsersUsersLimitationToCode = 21;
        }
    }
}
