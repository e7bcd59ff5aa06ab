namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Owner passed as the customer id of SaveMarks/LoadMarks by the discount journal. No value is
    /// written down anywhere: declared with the C# default numbering (0, the value the other
    /// mark lists pass).
    /// </summary>
    public enum esPorM
    {
        Pending
    }
}
