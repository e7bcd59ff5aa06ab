/*
 * Carries one sale fee entry for a product, together with its title fields, as settable properties
 * only. Fee_SaleFi and Fee_OrderNumber are nullable, so missing values stay null.
 */
namespace SharedDLL.fld_ControlClass.Product
{
    public class csFeeSale
    {
        public int row { get; set; }
        public int Title_ID { get; set; }
        public string Title_Name { get; set; }
        public int Title_Code { get; set; }
        public int Fee_ProductID { get; set; }
        public decimal? Fee_SaleFi { get; set; }
        public decimal? Fee_OrderNumber { get; set; }
        public int Fee_ID { get; set; }
        public string Fee_Description { get; set; }
        public bool Title_Active { get; set; }
        /// <summary>
        /// Title_ShowActive is a string kept beside the bool Title_Active, and the class does not
        /// derive one from the other.
        /// </summary>
        public string Title_ShowActive { get; set; }
    }

}
