/*
 * Shows, in lsvBuyMonitor, the invoice rows returned for one product and one customer. Load is the
 * only entry point, and any failure goes to ClassExceptions.exeption instead of propagating.
 */
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using System;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Product
{
    /// <summary>
    /// Interaction logic for UcInformationMixedByCustomer.xaml
    /// </summary>
    public partial class UcInformationMixedByCustomer : UserControl
    {
        public bool IsSave = false;
       
        private csAttributeProduct LaodAttribute = new csAttributeProduct();

        public UcInformationMixedByCustomer()
        {
            InitializeComponent();
        }

        public void Load(int _ProductID,int _customerID,bool _IsPriceOption=false)
        {
            try
            {
                var ListSale = LaodAttribute.GetInfoAllFactorOfProductByOneCustomer(_ProductID,_customerID,_IsPriceOption);
                // Clearing the source first makes the list rebind even when the new result is the
                // same collection instance.
                lsvBuyMonitor.ItemsSource = null;
                lsvBuyMonitor.ItemsSource = ListSale;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
