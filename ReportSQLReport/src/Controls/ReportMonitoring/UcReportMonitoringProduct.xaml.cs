// Never shipped: the main window opens it (MainWindowsDev.ProduceDistributionDocuments.xaml.cs, "ReportMonitoringProduct",
// "گزارش پایش - پایش کالا"). Built from that caller and its siblings: the product counterpart
// of UcReportMonitoringCustomer (a search tab; each chosen item opens a closeable tab) showing
// Product.UcMonitoringProduct, the product follow-up the storage screens open for one product.
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using System;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.ReportMonitoring
{
    public partial class UcReportMonitoringProduct : System.Windows.Controls.UserControl
    {
        public UcReportMonitoringProduct()
        {
            InitializeComponent();
            try
            {
                // The search control hands the chosen product back through Opentab.
                SearchProduct.frmPass = this;
                SearchProduct.ShowTextbox = true;
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        /// <summary>
        /// Called by the product search with the chosen product: opens its follow-up tab (or
        /// focuses the one already open). Returns false, as UcReportMonitoringCustomer does.
        /// </summary>
        public bool Opentab(int _idPu, long? ProductCode)
        {
            try
            {
                foreach (var item in tbcMain.Items)
                {
                    if (item is CloseableTabItem && (item as CloseableTabItem).Tag.ToString() == _idPu.ToString())
                    {
                        (item as CloseableTabItem).Focus();
                        return false;
                    }
                }
                Product.UcMonitoringProduct ucMonitoring = new Product.UcMonitoringProduct(_idPu);
                CloseableTabItem TI = new CloseableTabItem { Content = ucMonitoring, Tag = _idPu.ToString(), Title = SearchProduct.SelectedProduct?.Product_Name ?? "" };
                tbcMain.Items.Add(TI);
                this.Dispatcher.BeginInvoke(new System.Action(() => { TI.Focus(); }));
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return false;
        }
    }
}
