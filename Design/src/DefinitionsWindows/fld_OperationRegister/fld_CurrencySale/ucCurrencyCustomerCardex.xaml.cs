/*
 * Shows one customer's currency cardex for a date range and optional float ID in a grid, and
 * offers printing. The constructor stores the filter values and then loads the rows once. When the
 * print split button loads, its dropdown is filled with report-file buttons that all share one
 * click handler. Clicking the button's main part forwards to the first of those buttons. A
 * separate menu item opens a print preview of the grid itself.
 */
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// Interaction logic for ucCurrencyCustomerCardex.xaml
    /// </summary>
    public partial class ucCurrencyCustomerCardex : UserControl
    {
        /// <summary>
        /// Nullable bounds are passed to the cardex query as they are.
        /// </summary>
        DateTime? startdate, EndDate;
        /// <summary>
        /// Sent as the first argument to GetPrintFile when the print list is built.
        /// </summary>
        private int atf = 0;
        csCustomer customer = new csCustomer();
        csLanguageManage Lang = new csLanguageManage();
        int? Float_ID;
        /// <summary>
        /// The filters are stored before FillList runs because FillList reads them. FillList also
        /// runs after InitializeComponent, because grdCardex exists only once that call has
        /// finished.
        /// </summary>
        public ucCurrencyCustomerCardex(csCustomer _customer, DateTime? _startdate, DateTime? _EndDate, int? _Float_ID)
        {
            startdate = _startdate;
            EndDate = _EndDate;
            customer = _customer;
            this.Float_ID = _Float_ID;
            InitializeComponent();
            FillList();
        }
      
        private void FillList()
        {
            try
            {
                List<csCardex> list;
                // The rows are scoped to the current user ID held in SharedClassStatic.USID.
                list = new ClassFillMyForm().GetCurrencyCustomerCardex(SharedClassStatic.USID, customer.Customer_ID,startdate,EndDate,Float_ID);
                // Clearing the source first makes the grid drop its old binding before the new
                // list is bound.
                grdCardex.ItemsSource = null;
                grdCardex.ItemsSource = list;
            }
            catch (Exception ex)
            {
                // On failure the error goes to the shared handler, and the grid keeps whatever it
                // showed before.
                ClassExceptions.exeption(ex, "");
            }
        } 

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire more than once, so the panel is cleared to stop duplicate
                // buttons from piling up.
                stpPrint.Children.Clear();
                List<csReportFilePrint> ListPrintFile = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint rf in ListPrintFile)
                {
                    stpPrint.Children.Add(rf.pButton);
                }
                foreach (System.Windows.Controls.Button Button in stpPrint.Children)
                {
                    Button.Click += new RoutedEventHandler(UcReportAmareProductPrint_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void UcReportAmareProductPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // With an empty dropdown, a click on the main button does nothing.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                System.Windows.Controls.Button button = (((splbtnPrint.DropDownContent as StackPanel).Children[0])) as System.Windows.Controls.Button;
                UcReportAmareProductPrint_Click(button, null);
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid exactly as it is shown, independent of the report files listed
                // in the dropdown.
                viewdev.ShowPrintPreview(grdCardex);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnShowDocument_Click(object sender, RoutedEventArgs e)
        {
           
        }

        private void btnShowAction_Click(object sender, RoutedEventArgs e)
        { 
        }
    }
}
