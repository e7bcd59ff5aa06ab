/*
 * Shows a customer grid with the customers already stored as exceptions pre-ticked, and saves the
 * ticked set back. The constructor builds the UI and then calls Search, which reads the stored
 * exceptions from the repository and sets Select on the matching rows of the grid's item list.
 * Save passes the grid's selected customers to SaveAndEdit, writes a log entry on success and
 * shows a result message. Errors in either path go to the shared exception handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using AccountingDataContext;
using DataBase.SaveToDatabase;
using DevExpress.Xpf.Grid;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass;

namespace Design.DefinitionsWindows.fld_Users.fld_Definitions
{
    /// <summary>
    /// Interaction logic for ucExceptionPeople.xaml
    /// </summary>
    public partial class ucExceptionPeople : UserControl
    {
        List<csCustomer> listCustomers = new List<csCustomer>();

        public ucExceptionPeople()
        {
            InitializeComponent();
            // Search reads grdCustomer's items, so it has to run after InitializeComponent.
            Search();
        }

        private void Search()
        {
            try
            {
                List<CustomerException> lst = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetExceptionCustomer();
                List<csCustomer> lstCustomer = (grdCustomer.treeDevSearchCustomer as GridControl).ItemsSource as List<csCustomer>;
                foreach (var item in lst)
                {

                    // Matching is by Customer_ID, and stored exceptions with no row in the grid
                    // are skipped. Select is set on the bound objects themselves, so RefreshData
                    // is needed to redraw the ticks.
                    var lstUnit = lstCustomer.FirstOrDefault(p => p.Customer_ID == item.CustomerException_CustomerID);
                    if (lstUnit != null)
                        lstUnit.Select = true;

                }

                (grdCustomer.treeDevSearchCustomer as GridControl).RefreshData();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            Save();
        }
        private void Save()
        {
            try
            {
                // Every save replaces listCustomers with the grid's current selection.
                listCustomers = grdCustomer.lstSelectedCustomers;
                var result = new csInsertEditCustomerException().SaveAndEdit(listCustomers);
                if (result)
                {
                    // The log is written only when SaveAndEdit reports success.
                    new DataBase.ClassSettings().SaveLog(971, 0);
                    csAsanMessageBox.Show("ذخیره با موفقیت انجام شد", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else
                    csAsanMessageBox.Show("ذخیره انجام نشد", "", MessageBoxButton.OK, MessageBoxImage.Hand);

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            finally
            {

            }
        }
    }
}
