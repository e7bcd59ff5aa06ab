/*
 * Shows a currency-order report in a grid, filtered only by product and part number. The
 * constructor restores the saved column layout, runs Search once and groups the rows by
 * colShomareSabtSefaresh; the view button reruns Search. The product combo and the ucProduct
 * picker work as a pair: the combo's selected index decides whether ucProduct's product is used.
 * Collapsing the expander saves the column layout under the same key it was loaded with.
 */
using System;
using System.Windows;
using System.Windows.Controls;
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
    /// Interaction logic for ucRepSummeryStatusInCurrrencyOrd.xaml
    /// </summary>
    public partial class ucRepSummeryStatusInCurrrencyOrd : UserControl
    {
        public ucRepSummeryStatusInCurrrencyOrd()
        {
            InitializeComponent();

            // Key 197 is also passed to SaveGridSetting in Expander_Collapsed, so both must change
            // together or saved layouts will not be restored.
            new csSettDevGrid().LoadGridSetting(this.grdAccount.Columns.ToList(), 197);
            Search();
            grdAccount.GroupBy(colShomareSabtSefaresh, groupByColumn: true);
        }

       public void Search()
        {
            // Only an index above zero reads ucProduct's product. Index 0 or -1 gives null, which
            // means no product filter. An empty part number is likewise sent as null.
            int? ProductId = cmbProduct.SelectedIndex > 0 ? ucProduct.SelectedProduct.Product_ID : (int?)null;
            string  PartNumber= this.txtPartNumber.Text == ""?null : this.txtPartNumber.Text;

            // Only the part number and product are passed. The storage, bar number, commerce and
            // type positions of the shared query stay null.
            var LstSearchSummeryStatus = new ClassFillMyForm().lstReportContainerInCurrencyOrder(null , PartNumber , null, null , ProductId, null);

            grdAccount.ItemsSource = null;
            grdAccount.ItemsSource = LstSearchSummeryStatus;
        }

        #region Event
        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {
            Search();
        }
        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            new csGeneralSettingControlOperation().PrintDev(grdAccount, this.tbView);
        }
        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            new csSettDevGrid().SaveGridSetting(this.grdAccount.Columns.ToList(), 197);
        }

       
       private void cmbProduct_DropDownClosed(object sender, EventArgs e)
       {
           // This snaps the combo to index 0 or 1. Opening the drop-down clears the selection to
           // -1, so closing without picking the first entry lands on 1, which Search reads as "use
           // ucProduct".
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
           // Clearing the selection and focusing ucProduct's search box lets the user look up a
           // product while the drop-down is open.
           cmbProduct.SelectedItem = null;
           ucProduct.txtSearchAll.Focus();
       }
        #endregion


    }

    
}
