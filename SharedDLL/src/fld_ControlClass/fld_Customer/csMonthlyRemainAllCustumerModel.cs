namespace SharedDLL.fld_ControlClass.fld_Customer
{
    /// <summary>
    /// One row of the monthly balance report of all customers: the customer and its balance at
    /// the end of one Persian month (the per-customer row is csMonthlyRemianCustomerModel).
    /// </summary>
    public class csMonthlyRemainAllCustumerModel
    {
        public int row { get; set; }
        public long? Coding { get; set; }
        public string CustomerName { get; set; }
        public string YearMonthPersian { get; set; }
        public int Month { get; set; }
        public int Year { get; set; }
        public decimal remain { get; set; }
    }
}
