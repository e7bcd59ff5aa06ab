/*
 * Holds one discount row for a report, with the amount and description taken from the constructor
 * arguments.
 */
using AccountingDataContext;

namespace Report.fld_Report
{
   public class ListeTakhfif
    {
        public decimal Mablagh { get; set; }
        public string Tozihat { get; set; }
        public ListeTakhfif(decimal Amount, string Description, AccountingDataContextDataContext dbcon)
        {
            Mablagh = Amount;
            Tozihat = Description;
        }
    }
}
