/*
 * Represents one product line of a cost entry. Save and BaseEdit copy CostPrice, ProductID and
 * Description into stored rows, while the lookup fills the product name and code from Products.
 */
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_Product
{
    public class csProductCostRialiDetail
    {
        public decimal CostPrice { get; set; }


        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public long? ProductCode { get; set; }
        public System.Windows.Visibility visible { get; set; }
        public string SerialPrimery { get; set; }

        public string Description { get; set; }

    }

}
