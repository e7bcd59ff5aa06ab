/*
 * Holds one cash row for a report, copying the cash box name, amount and description straight from
 * the constructor arguments.
 */
using AccountingDataContext;

namespace Report.fld_Report
{
    public class ListeNaghdi
    {
        public string NameSandogh { get; set; }
        public decimal Mablagh { get; set; }
        public string Tozihat { get; set; }
        public ListeNaghdi(string CashName, decimal Amount, string Description, AccountingDataContextDataContext dbcon)
        {
            NameSandogh = CashName;
            Mablagh = Amount;
            Tozihat = Description;
        }
    }
}
