namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Option ids of the discount journal. IsHaveTimeForSearch shows the time pickers, which the
    /// other search lists do with option 452.
    /// </summary>
    public enum enUserOption
    {
        IsHaveTimeForSearch = 452
    }
}
