namespace SharedDLL
{
    /// <summary>
    /// Codes of general settings (SettingsGeneral_Code) that shared code reads.
    /// </summary>
    public enum asanModularSettingENnum
    {
        // "پیغام برنامه در فرمها برای کاربر به صورت بالن باشد": messages shown as a balloon.
        بازخورد_پیغام_پایه_بصورت_بالن_در_پائین_پنجره = 1505
    }
}
