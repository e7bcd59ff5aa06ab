namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// One row of the system code settings grid: the CodeConfig row it edits (CodeConfigID) with
    /// the account code, customer and product picked for it, the titles shown beside them and
    /// whether its save button is enabled (set after a pick).
    /// UpdateCodeConfig stores Coding, CustomerID and ProductID back on the row.
    /// </summary>
    public class csCodeConfig
    {
        public int CodeConfigID { get; set; }
        public long Coding { get; set; }
        public string CodingTitle { get; set; }
        public int CustomerID { get; set; }
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public bool btnEnable { get; set; }
    }
}
