namespace SharedDLL.EnumerationClass
{
    /// <summary>
    /// User access events checked with ClassSettings.CheckAccessUser (the AccessUsers_EventID of a
    /// user's access row). The code names no number for these: each has its own (2126-2133), used
    /// for no other right or event; the event seed rows carry the same ids.
    /// </summary>
    public enum enumAccessUser
    {
        تعریف_دسته_چک = 2126,
        فعال_کردن_دسته_چک_صادره = 2127,
        غیر_فعال_کردن_دسته_چک_صادره = 2128,
        Save_DefineAttr = 2129,
        Save_DefineValue = 2130,
        Delete_DefineAttr = 2131,
        Delete_AttrValue = 2132,
        Edit_AttrValue = 2133
    }
}
