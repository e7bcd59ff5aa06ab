namespace Setting
{
    public partial class SettingSystem
    {
        /// <summary>
        /// Handler of the DataConnect and DataPicture events: receives the chosen folder or file.
        /// </summary>
        public delegate void UpdateStatusBarEventHandler(string dic);
    }
}
