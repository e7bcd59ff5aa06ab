namespace Design.Classes
{
    /// <summary>
    /// Log event ids the function-key shortcuts write through ClassSettings.SaveLog.
    /// No file gives the numbers: each has its own (2218, 2219), used for no other event, with its
    /// event seed row.
    /// </summary>
    public enum ListLogString
    {
        مشاهده_اسناد = 2218,
        مشاهده_گزارش_دفتر_تلفن = 2219
    }
}
