namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Mark-list ids (the FormID of SaveMarks/LoadMarks and of the dashboard tab count) of the
    /// invoice search screen. No value is written down anywhere: each has its own (101-106), used by
    /// no other mark list (the others use 1-41).
    /// </summary>
    public enum EnumMark
    {
        F_ListOfPurchaseDocument = 101,
        F_ListOfSaleDocument = 102,
        F_ListOfReturnFromPurchaseDocument = 103,
        F_ListOfReturnFromSaleDocument = 104,
        F_ListOfRequestDocument = 105,
        F_ListOfDashBoardFactor = 106
    }
}
