namespace SharedDLL.Enums
{
    /// <summary>
    /// User option codes read with ClassUserOptions.CheckOption_BooleanValue. No value is written
    /// down anywhere: members in order of first use, C# default numbering.
    /// </summary>
    public enum enumOptions
    {
        DefaultPeopleShow
    }
}
