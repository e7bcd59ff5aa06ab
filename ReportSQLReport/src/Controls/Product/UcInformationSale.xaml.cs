/*
 * Lists a product's sale rows in lsvSaleMonitor. Load calls GetInfoBuySale with the fixed argument
 * 2 and the caller's price-option flag, and errors go to ClassExceptions.exeption.
 */
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Product
{
    /// <summary>
    /// Interaction logic for UcInformationSale.xaml
    /// </summary>
    public partial class UcInformationSale : UserControl
    {
        public bool IsSave = false;
        
        private csAttributeProduct LaodAttribute = new csAttributeProduct();

        public UcInformationSale()
        {
            InitializeComponent();
        }

        
        public void Load(int _ProductID,bool _IsPriceOption=false)
        {
            try
            {
                    var ListSale = LaodAttribute.GetInfoBuySale(_ProductID,2,_IsPriceOption);
                    // Resetting the source to null first makes the list rebind even if the same
                    // collection comes back.
                    lsvSaleMonitor.ItemsSource = null;
                    lsvSaleMonitor.ItemsSource = ListSale;
               
            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
