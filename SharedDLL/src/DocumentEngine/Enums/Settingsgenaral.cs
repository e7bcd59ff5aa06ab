namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Codes of general settings (SettingsGeneral_Code). No value is written down anywhere for the
    /// invoice-summary setting; it takes the C# default numbering.
    /// </summary>
    public enum Settingsgenaral
    {
        خلاصه_فاکتس
    }
}
