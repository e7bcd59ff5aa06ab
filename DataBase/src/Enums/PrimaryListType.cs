namespace DataBase
{
    /// <summary>
    /// CodeConfig row that holds a default coding. Check_Nagd_Kon is row 5, the row the bank
    /// operation screen has winCheckNaghdKon(5) fill with the cheque-cashing coding.
    /// </summary>
    public enum PrimaryListType
    {
        Check_Nagd_Kon = 5
    }
}
