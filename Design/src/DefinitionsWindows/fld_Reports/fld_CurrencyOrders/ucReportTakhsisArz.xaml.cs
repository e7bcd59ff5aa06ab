/*
 * Shows a currency-order report in a grid, filtered by product and part number. The constructor
 * restores the column layout saved under key 199, runs Search once and groups the rows by
 * colShomareSabtSefaresh. Collapsing the expander saves the layout again under the same key. The
 * product combo and the ucProduct picker work as in the sibling reports, and releasing F2 anywhere
 * in the control reruns Search.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Repository;
using DevExpress.Xpf.Grid;
using System.Linq;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using AccountingDataContext;

namespace Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders
{
    /// <summary>
    /// Interaction logic for ucReportTakhsisArz.xaml
    /// </summary>
    public partial class ucReportTakhsisArz : UserControl
    {
        public ucReportTakhsisArz()
        {
            InitializeComponent();

            new csSettDevGrid().LoadGridSetting(this.grdCurrency.Columns.ToList(), 199);
             Search();
             // Grouping is applied after the saved layout is loaded and the first data is bound.
             grdCurrency.GroupBy(colShomareSabtSefaresh, groupByColumn: true);
        }

        #region Event
        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            new csSettDevGrid().SaveGridSetting(this.grdCurrency.Columns.ToList(), 199);
        }
        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            new csGeneralSettingControlOperation().PrintDev(grdCurrency, this.tbView);
        }
        #endregion

       public void Search()
        {
            int? ProductId = cmbProduct.SelectedIndex > 0 ? ucProduct.SelectedProduct.Product_ID : (int?)null;
            string  PartNumber= this.txtPartNumber.Text == ""?null : this.txtPartNumber.Text;
          

            // Only the part number and product are passed. The storage, bar number, commerce and
            // type positions stay null.
            var LstSearchTakhsisArz = new ClassFillMyForm().lstReportContainerInCurrencyOrder(null , PartNumber,null , null ,ProductId, null);

            grdCurrency.ItemsSource = null;
            grdCurrency.ItemsSource = LstSearchTakhsisArz;
        }
       
       private void cmbProduct_DropDownClosed(object sender, EventArgs e)
       {
           // This snaps the selection to 0 or 1. Opening the drop-down sets it to -1, so closing
           // without picking the first entry gives 1, and Search then uses ucProduct's product.
           if (cmbProduct.SelectedIndex == 0)
           {
               cmbProduct.SelectedIndex = 0;
           }
           else
           {
               cmbProduct.SelectedIndex = 1;
           }

       }

       private void cmbProduct_DropDownOpened(object sender, EventArgs e)
       {
           cmbProduct.SelectedItem = null;
           ucProduct.txtSearchAll.Focus();
       }

       private void UserControl_PreviewKeyUp(object sender, KeyEventArgs e)
       {
           // This handler runs on key-up in the tunnelling preview phase, so it fires even when a
           // child control holds focus.
           if (e.Key == Key.F2)
           {
               Search();
           }
       }
    }

    
}
