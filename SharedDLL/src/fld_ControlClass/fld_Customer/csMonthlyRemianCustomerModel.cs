/*
 * Holds one month of a customer's balance; unlike the daily model, year, month and key are plain
 * settable values, not derived from a date.
 */
namespace SharedDLL.fld_ControlClass.fld_Customer
{
    public class csMonthlyRemianCustomerModel
    {
        public int row { get; set; }
        public decimal? price { get; set; }
        public decimal remain { get; set; }
        public string YearMonthPersian { get; set; }
        public int Month { get; set; }
        public int Year { get; set; }
        public string description { get; set; }
        public int CostCenter { get; set; }

    }
}
