/*
 * Fills two list views with a customer's staff and sponsor records. The customer is taken by its
 * id or, when a positive coding is given, by an id looked up from that coding. Loading runs only
 * after a caller sets IsSave to true, and any exception goes to ClassExceptions.exeption instead
 * of propagating.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Customer;
using SharedDLL.DatabaseContext;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using SharedDLL.DocumentEngine.OperationLoad;
using System.Linq;

namespace Report.SQLReport.Controls.Customer
{
    public partial class UcStaffCustomer : UserControl
    {
        /// <summary>
        /// Gate for LoadStaffSponsorReagent: while false, the method returns without touching
        /// either list.
        /// </summary>
        public bool IsSave = false;
        GetMonitorCustomer LoadOperation = new GetMonitorCustomer();

        public UcStaffCustomer()
        {
            InitializeComponent();
        }

        public void LoadStaffSponsorReagent(int customerid, Int64 CustomerCoding)
        {
            try
            {
                if (IsSave)
                {
                    using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                    {
                        if (CustomerCoding > 0)
                        {
                            // Takes the first customer whose coding matches and whose recycle flag
                            // is false or null. With no match, FirstOrDefault yields 0, and that 0
                            // is what the loader then receives.
                            customerid = db.Customers.Where(w => w.Customer_Coding == CustomerCoding && (w.Customer_Recycle == false || w.Customer_Recycle == null)).Select(w => w.Customer_ID).FirstOrDefault();
                        }
                    }

                    List<csCustomerStaff> listCustomerStaff = new List<csCustomerStaff>();
                    List<csCustomerSponser> listCustomerSponser = new List<csCustomerSponser>();
                    // The empty lists created above are always replaced here, since out arguments
                    // must be assigned by the callee. The null checks below keep the previous
                    // items if a returned list is null.
                    LoadOperation.getStaffSponser(customerid, out listCustomerStaff, out listCustomerSponser);

                    if (listCustomerStaff != null)
                    {
                        lsvStaff.ItemsSource = null;
                        lsvStaff.ItemsSource = listCustomerStaff;
                    }
                    if (listCustomerSponser != null)
                    {
                        lsvSReagentSponsor.ItemsSource = null;
                        lsvSReagentSponsor.ItemsSource = listCustomerSponser;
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
