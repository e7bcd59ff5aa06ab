/*
 * Fills a grid with currency-order import rows filtered only by an optional product and part
 * number. The query's customer and date arguments are passed as null. The column layout is loaded
 * under key 195 in the constructor and saved under the same key when the expander collapses. After
 * loading, the rows are grouped by colShomareSabtSefaresh.
 */
using Report.SQLReport.Classess;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders
{
    public partial class ucRepBankHavaleInCurrencyOrd : UserControl
    {
        public ucRepBankHavaleInCurrencyOrd()
        {
            InitializeComponent();
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdAccount.Columns.ToList(), 195);
            Search();
            grdAccount.GroupBy(colShomareSabtSefaresh);

        }

        public void Search()
        {


            // A positive combo index turns on the product filter. Index 0 or -1 passes null.
            int? PID = cmbProduct.SelectedIndex > 0
                ? ucProduct.SelectedProduct.Product_ID
                : (int?)null;
            // Empty text becomes null, so the part number is not filtered.
            string PartNumberID = txtPartNumber.Text == "" ? null : txtPartNumber.Text;

            List<SharedDLL.fld_ControlClass.fld_CurrencyOrder.csImportProductModel> list = new ClassFillMyForm().lstReportContainerInCurrencyOrder(null, PartNumberID, null, null, PID, null, null, null, null);

            // Resetting to null first forces the grid to rebind the new list.
            grdAccount.ItemsSource = null;
            grdAccount.ItemsSource = list;
        }

        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdAccount, tbView);
        }

        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdAccount.Columns.ToList(), 195);
        }

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {

            // Index 0 stays. Any other value, including -1 left by DropDownOpened, becomes 1, so
            // Search reads the picker's product.
            if (cmbProduct.SelectedIndex == 0)
            { cmbProduct.SelectedIndex = 0; }
            else
            { cmbProduct.SelectedIndex = 1; }
        }

        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection sets the index to -1 while the product search box takes
            // focus.
            cmbProduct.SelectedItem = null;
            ucProduct.txtSearchAll.Focus();
        }
    }
}
