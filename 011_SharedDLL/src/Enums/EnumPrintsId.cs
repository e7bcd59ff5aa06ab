namespace SharedDLL
{
    /// <summary>
    /// Access/print event ids of grid prints (csForSetting.CheckAccessUser, PrintDev). No value is
    /// written down anywhere: members in order of first use, C# default numbering.
    /// </summary>
    public enum EnumPrintsId
    {
        VisitorPercentPerProduct
    }
}
