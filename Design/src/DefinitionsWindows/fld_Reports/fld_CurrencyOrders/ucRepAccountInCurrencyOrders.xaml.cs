/*
 * Fills a grid with currency-order import rows, filtered by an optional product, customer, part
 * number and the dtpPardakht date. The constructor restores the column layout under key 194, loads
 * the rows, then groups them by colShomareSabtSefaresh. Collapsing the expander saves the layout
 * under the same key. The combo handlers leave each filter combo at index 0 or 1, and Search reads
 * those as filter off or on.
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
    public partial class ucRepAccountInCurrencyOrders : UserControl
    {
        public ucRepAccountInCurrencyOrders()
        {
            InitializeComponent();
            // The layout is restored before the first Search, so the grid fills with its saved
            // columns.
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdAccount.Columns.ToList(), 194);
            Search();
            grdAccount.GroupBy(colShomareSabtSefaresh);

        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdAccount.Columns.ToList(), 194);
        }

        public void Search()
        {
            // AnbarID stays null here. It is passed as the first query argument and also serves as
            // the null fallback for PID and CusID.
            int? AnbarID = null;

            // Index 0, or -1 after DropDownOpened cleared the selection, means no product filter;
            // only a positive index reads the embedded product picker.
            int? PID = cmbProduct.SelectedIndex > 0
                ? ucProduct.SelectedProduct.Product_ID
                : AnbarID;
            int? CusID = cmbCustomer.SelectedIndex > 0
             ? ucCustomer.CustomerCode.Customer_ID
             : AnbarID;
            // An empty box becomes null, so the query gets no part-number filter instead of an
            // empty one.
            string PartNumberID = txtPartNumber.Text == "" ? null : txtPartNumber.Text;

            List<SharedDLL.fld_ControlClass.fld_CurrencyOrder.csImportProductModel> list = new ClassFillMyForm().lstReportContainerInCurrencyOrder(AnbarID, PartNumberID, null, null, PID, null, CusID, null, dtpPardakht.SelectedDateTime);

            // Clearing ItemsSource first makes the grid rebind even when the new list is the same
            // instance.
            grdAccount.ItemsSource = null;
            grdAccount.ItemsSource = list;
        }

        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdAccount, tbView);
        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection gives SelectedIndex -1 while the embedded customer search
            // takes focus.
            cmbCustomer.SelectedItem = null;
            ucCustomer.txtSearchCuName.Focus();
        }
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {

            // Index 0 is kept. Otherwise the combo becomes index 1 only when the picker holds a
            // customer with ID above 0; if not, it stays at -1 and Search applies no customer
            // filter.
            if (cmbCustomer.SelectedIndex == 0)
            { cmbCustomer.SelectedIndex = 0; }
            else
                if (ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.ID > 0)
            { cmbCustomer.SelectedIndex = 1; }


        }

        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            cmbProduct.SelectedItem = null;
            ucProduct.txtSearchAll.Focus();
        }

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {


            // Any index other than 0, including -1, becomes 1. Search then reads
            // ucProduct.SelectedProduct.
            if (cmbProduct.SelectedIndex == 0)
            { cmbProduct.SelectedIndex = 0; }
            else
            { cmbProduct.SelectedIndex = 1; }
        }

        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {
            Search();
        }
    }
}
