/*
 * Shows each sponsor's installment totals, received amounts and remaining amounts as of the date
 * in dtpDate, in a grid. The grid is filled once by the constructor and again by the search
 * button, which skips the reload when no date is selected. Each result row is copied into a new
 * csSponsorRemain with a 1-based row number. A double-click on a row opens a closable tab in
 * tbcMain that shows ucSponsorDetail for that row's CustomerID. Exceptions are passed to
 * ClassExceptions.exeption rather than rethrown.
 */
using AccountingDataContext;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Installment;
using SharedDLL.DatabaseContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Installment
{
    /// <summary>
    /// Interaction logic for ucSearchInstallmentSponsor.xaml
    /// </summary>
    public partial class ucSearchInstallmentSponsor : UserControl
    {
        public ucSearchInstallmentSponsor()
        {
            InitializeComponent();
            LoadSponsor();
        }

        public void LoadSponsor()
        {
            try
            {
                TabItem tab = new TabItem();
                ucClosableTab uc = new ucClosableTab(tbcMain, tab);
                tab.Header = uc;
                // The context from GetContaxta(1) is disposed when the using block ends.
                using (AccountingDataContextDataContext _Acc = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                 // The date picked in dtpDate decides which balances RemainSponsor returns.
                 List<csSponsorRemain> SponsorAccount = new ClassFillMyForm().RemainSponsor(dtpDate.SelectedDateTime);

                    grdSearchInstallmentSponsor.ItemsSource = null; ;
                    // The index overload numbers rows from one, so the third sponsor gets row 3,
                    // and every other field is copied unchanged. The projection is deferred, but
                    // it reads only the in-memory list, so it still works after the context is
                    // disposed.
                    grdSearchInstallmentSponsor.ItemsSource = SponsorAccount.AsEnumerable().Select((x, index) => new csSponsorRemain()
                    {
                        row = index + 1,
                        CustomerID = x.CustomerID,
                        Customer_Code = x.Customer_Code,
                        Customer_FullName = x.Customer_FullName,
                        Customer_Remained = x.Customer_Remained,
                        TotalAmount = x.TotalAmount,
                        RecieveAmount = x.RecieveAmount,
                        RemainAmount = x.RemainAmount


                    });
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }

        public void LoadSponsorRemained()
        {
         try
            {
                
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void grdSearchInstallmentSponsor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TabItem tab = new TabItem();
                ucClosableTab uc = new ucClosableTab(tbcMain, tab);
                // With no selected row the cast gives null, the member access throws, and the
                // catch below reports it.
                var sponsorId = (grdSearchInstallmentSponsor.SelectedItem as csSponsorRemain).CustomerID;
                ucSponsorDetail UC = new ucSponsorDetail(sponsorId);
                uc.lblName.Content = (grdSearchInstallmentSponsor.SelectedItem as csSponsorRemain).Customer_FullName;
                tab.Header = uc;
                tab.Content = UC;
                tab.IsSelected = true;
                tbcMain.Items.Add(tab);
                tab.IsSelected = true;
                // Marks the double-click as handled so that it does not travel further up the
                // visual tree.
                e.Handled = true;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try{
                // With no date chosen, the grid keeps its current rows.
                if(dtpDate.SelectedDateTime==null)
                {
                    return ; 
                }
                LoadSponsor();
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            
            }
        }
    }
}
