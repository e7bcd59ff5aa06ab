/*
 * Lists the factor detail rows for one product in lsvReturnSaleMonitor. Load calls
 * LaodAttribute.GetInfoBuySale with the product ID, the fixed code 32 and the optional price flag,
 * and binds whatever list comes back. A failure is reported through ClassExceptions.exeption and
 * leaves the list as it was.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Data.SqlClient;
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace Report.SQLReport.Controls.Product
{
    /// <summary>
    /// Interaction logic for UcInfoReturnSale.xaml
    /// </summary>
    public partial class UcInfoReturnSale : UserControl
    {
        public bool IsSave = false;
        SharedDLL.DocumentEngine.OperationLoad.csAttributeProduct LaodAttribute = new SharedDLL.DocumentEngine.OperationLoad.csAttributeProduct();
        public UcInfoReturnSale()
        {
            InitializeComponent();
        }
        public void Load(int _ProductID, bool _IsPriceOption = false)
        {
            try
            {
                List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lst = LaodAttribute.GetInfoBuySale(_ProductID, 32, _IsPriceOption);

                // Setting null first forces the list to rebind even if the same list instance is
                // returned.
                lsvReturnSaleMonitor.ItemsSource = null;
                lsvReturnSaleMonitor.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
