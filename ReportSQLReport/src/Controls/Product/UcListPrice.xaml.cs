/*
 * Shows a product's price list, built by GetMonitorCustomer.pricelist as csFeeSale items, in
 * lsvTitlePrice. Load does nothing when _IsPriceOption is true, and errors are reported through
 * ClassExceptions.exeption rather than thrown.
 */
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.Product;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Product
{
    /// <summary>
    /// Interaction logic for UcListPrice.xaml
    /// </summary>
    public partial class UcListPrice : UserControl
    {
        public bool IsSave = false;
        

        private GetMonitorCustomer LadOperation = new GetMonitorCustomer();

        public UcListPrice()
        {
            InitializeComponent();
        }
        public void Load(int _ProductID,bool _IsPriceOption=false)
        {
            try
            {
                if (_IsPriceOption == false)
                {
                                       
                    List<csFeeSale> denominations = LadOperation.pricelist(_ProductID);
                    
                    // Clearing the source before assigning forces a fresh binding, so a reload
                    // that returns the same list instance still refreshes the view.
                    lsvTitlePrice.ItemsSource = null;
                    lsvTitlePrice.ItemsSource = denominations;

                }
                
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
