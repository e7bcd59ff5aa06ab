/*
 * Shows a customer's trade terms (guarantee document, credit with and without document, currency)
 * and bank list, and opens an edit view for that customer in a modal window. LoadTradeCustomer
 * must run first: it stores the resolved customer id and the passed host object. Button_Click
 * later uses both to find and invoke the host's loadEditCustomer method by reflection.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Customer;
using SharedDLL.DatabaseContext;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using SharedDLL.DocumentEngine.OperationLoad;
using System.Linq;
using System.Reflection;

namespace Report.SQLReport.Controls.Customer
{
    public partial class UcTradeCustomer : UserControl
    {
        public bool IsSave = false;
        GetMonitorCustomer LoadOperation = new GetMonitorCustomer();
        /// <summary>
        /// Id from the last LoadTradeCustomer call, after any coding lookup. It stays 0 until a
        /// load runs with IsSave true.
        /// </summary>
        int customeridEdit;
        public object frmPass;

        public UcTradeCustomer()
        {
            InitializeComponent();
        }

        public void LoadTradeCustomer(int customerid, Int64 CustomerCoding, object _frmPass)
        {
            try
            {
                if (IsSave)
                {
                    if (CustomerCoding > 0)
                    {
                        using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                        {
                            // Same lookup as the staff view: it finds the non-recycled customer by
                            // coding, or gives 0 when none matches, and replaces the passed id.
                            customerid = db.Customers.Where(w => w.Customer_Coding == CustomerCoding && (w.Customer_Recycle == false || w.Customer_Recycle == null)).Select(w => w.Customer_ID).FirstOrDefault();
                        }
                    }
                    customeridEdit = customerid;
                    frmPass = _frmPass;
                    List<csCustomerBank> listCustomerBanks = new List<csCustomerBank>();

                    csCustomer objCustomerTrade = LoadOperation.getTradeBank(customerid, out listCustomerBanks);

                    txbWarrantyDocument.Text = objCustomerTrade.GuruntyDocument;
                    // The '#,##' format groups thousands, so 1500000 becomes "1,500,000" under a
                    // comma-grouping culture, but a value of 0 yields an empty string.
                    txbReputationByDoc.Text = objCustomerTrade.CreditDocument.ToString("#,##");
                    txbReputationNotDoc.Text = objCustomerTrade.CreditNoDocument.ToString("#,##");
                    txbCurrency.Text = objCustomerTrade.Currency;

                    if (listCustomerBanks != null)
                    {
                        lsvBank.ItemsSource = null;
                        lsvBank.ItemsSource = listCustomerBanks;
                    }

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Window frm = frmPass as Window;
                if (frmPass != null)
                {
                    // GetMethod finds a public method by name on the host's runtime type. A
                    // missing method returns null and the click does nothing, while several
                    // overloads of that name throw, which the catch reports.
                    MethodInfo LLoadEditCa = frmPass.GetType().GetMethod("loadEditCustomer");
                    if (LLoadEditCa != null)
                    {
                        object frmEditCusttmer = LLoadEditCa.Invoke(frmPass, new object[] { customeridEdit });
                        // The returned object becomes the content of a new centered window that
                        // takes this control's font. ShowDialog blocks until that window closes.
                        Window frnWindowEdit = new Window()
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = FontSize,
                            FontFamily = FontFamily,
                            Content = frmEditCusttmer
                        };

                        frnWindowEdit.ShowDialog();
                    }
                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
