namespace Design.Classes
{
    /// <summary>
    /// Log event ids the function-key shortcuts write through ClassSettings.SaveLog.
    /// No file gives the numeric values: the members are declared in order of first use, without values.
    /// </summary>
    public enum ListLogString
    {
        مشاهده_اسناد,
        مشاهده_گزارش_دفتر_تلفن
    }
}
