namespace SharedDLL.GetFromSharedDLL
{
    /// <summary>
    /// One general setting as the settings lists show it: the option's code and title, the values
    /// saved for the user (bool, string, int, decimal), and the control that edits it on the list row.
    /// </summary>
    public class ClassGeneralSetting
    {
        public int id { get; set; }
        public int? SettingCode { get; set; }
        public string HeaderName { get; set; }
        public string Description { get; set; }
        public int? UserID { get; set; }

        public bool? IsChecked { get; set; }
        public string StringValue { get; set; }
        public int intValue { get; set; }
        public decimal? DecimalValue { get; set; }

        /// <summary>
        /// Which buttons the row shows; the editing control shown inside the row.
        /// </summary>
        public int IsShowbutton { get; set; }
        public object ObjectInside { get; set; }
    }
}
