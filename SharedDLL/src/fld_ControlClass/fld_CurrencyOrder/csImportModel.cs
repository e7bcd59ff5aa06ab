/*
 * Carries a single string property, CustomerSellerNume, and no behaviour.
 */
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csImportModel
    {
        public string CustomerSellerNume { get; set; }
    }
}
