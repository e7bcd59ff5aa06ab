namespace Design
{
    public partial class MainWindowsDev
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
    }
}
