namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Mark-list ids (the FormID of SaveMarks/LoadMarks and of the dashboard tab count) of the
    /// invoice search screen. No value is written down anywhere, so the members are declared in
    /// order of first use with the C# default numbering.
    /// </summary>
    public enum EnumMark
    {
        F_ListOfPurchaseDocument,
        F_ListOfSaleDocument,
        F_ListOfReturnFromPurchaseDocument,
        F_ListOfReturnFromSaleDocument,
        F_ListOfRequestDocument,
        F_ListOfDashBoardFactor
    }
}
