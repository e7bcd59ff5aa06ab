namespace SharedDLL.EnumerationClass
{
    /// <summary>
    /// User access events checked with ClassSettings.CheckAccessUser (the AccessUsers_EventID of a
    /// user's access row). The numeric event ids of these members are written down nowhere, so the
    /// members stand in order of first use with the default values.
    /// </summary>
    public enum enumAccessUser
    {
        تعریف_دسته_چک,
        فعال_کردن_دسته_چک_صادره,
        غیر_فعال_کردن_دسته_چک_صادره,
        Save_DefineAttr,
        Save_DefineValue,
        Delete_DefineAttr,
        Delete_AttrValue,
        Edit_AttrValue
    }
}
