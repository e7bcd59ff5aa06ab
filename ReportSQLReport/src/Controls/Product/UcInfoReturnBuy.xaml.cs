/*
 * Lists the factor detail rows for one product in lsvReturnBuyMonitor. Load passes the product ID,
 * the fixed code 31 and the optional price flag to LaodAttribute.GetInfoBuySale, then rebinds the
 * list to the result. Exceptions are reported through ClassExceptions.exeption.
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
    /// Interaction logic for UcInfoReturnBuy.xaml
    /// </summary>
    public partial class UcInfoReturnBuy : UserControl
    {
        public bool IsSave = false;
        SharedDLL.DocumentEngine.OperationLoad.csAttributeProduct LaodAttribute = new SharedDLL.DocumentEngine.OperationLoad.csAttributeProduct();
        public UcInfoReturnBuy()
        {
            InitializeComponent();
        }
        /// <summary>
        /// _IsPriceOption defaults to false and is passed unchanged; the code 31 is what sets this
        /// query apart from the 32 and 1 used by the other list controls.
        /// </summary>
        public void Load(int _ProductID, bool _IsPriceOption = false)
        {
            try
            {
                List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lst = LaodAttribute.GetInfoBuySale(_ProductID, 31, _IsPriceOption);

                lsvReturnBuyMonitor.ItemsSource = null;
                lsvReturnBuyMonitor.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
