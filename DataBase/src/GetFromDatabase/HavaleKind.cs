namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// Havale_ReferID of the two transfer kinds the transfer balance (cmbDelivery_bedehkar_Transfer)
    /// counts, the numbers its mirror (Load_Bedehkar_Havale_Detail_Transfer) uses: it adds the
    /// count on 35 (sarresid) and takes the count on 34 (Azad_Send), so one customer and product
    /// show the same count from either.
    /// </summary>
    public enum HavaleKind
    {
        sarresid = 35,
        Azad_Send = 34
    }
}
