/*
 * Shows the per-store stock rows for one product in the lsvMojodiShow list. Load asks the
 * csAttributeProduct helper held in LaodAttribute for the rows of the given product ID and binds
 * them to the list. Any exception is handed to ClassExceptions.exeption instead of reaching the
 * caller.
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
    /// Interaction logic for UcAllMojodiMonitoring.xaml
    /// </summary>
    public partial class UcAllMojodiMonitoring : UserControl
    {
        public bool IsSave = false;
        SharedDLL.DocumentEngine.OperationLoad.csAttributeProduct LaodAttribute = new SharedDLL.DocumentEngine.OperationLoad.csAttributeProduct();
        public UcAllMojodiMonitoring()
        {
            InitializeComponent();
        }


        public void Load(int _productID)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct> lst = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct>();
                    lst = LaodAttribute.SetUserOptionStor(_productID);

                    // Setting ItemsSource to null first makes the list rebind even when the helper
                    // returns the same list instance, so each Load call refreshes the rows shown.
                    lsvMojodiShow.ItemsSource = null;
                    lsvMojodiShow.ItemsSource = lst;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
