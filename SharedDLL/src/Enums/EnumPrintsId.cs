namespace SharedDLL
{
    /// <summary>
    /// Access/print event ids of grid prints (csForSetting.CheckAccessUser, PrintDev). The code
    /// names no number for these: each has its own (2015), used for no other right or event; the
    /// event seed rows carry the same ids.
    /// </summary>
    public enum EnumPrintsId
    {
        VisitorPercentPerProduct = 2015
    }
}
