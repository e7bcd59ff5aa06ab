using AccountingDataContext;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    public partial class ucControlAccount
    {
        /// <summary>
        /// One currency of the opening transfer and the customer that carries its fund:
        /// BastanHesab_Arzi.Transfer looks the customer up by currency id.
        /// </summary>
        public class TempClassCurrency
        {
            public int currencyid { get; set; }
            public Customer customer { get; set; }
        }
    }
}
