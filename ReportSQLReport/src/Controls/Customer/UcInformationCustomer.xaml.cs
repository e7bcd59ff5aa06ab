/*
 * Fills six list boxes on a customer information panel for one customer: addresses plus five phone
 * categories (home, mobile, office, fax and factory). A caller sets IsSave and then calls
 * LoadInformationCustomer, which can resolve the customer from a coding, fetch all six lists
 * through one call on the shared loader, and bind each list to its box. Exceptions go to a shared
 * handler instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Customer
{
    /// <summary>
    /// Interaction logic for UcInformationCustomer.xaml
    /// </summary>
    public partial class UcInformationCustomer : UserControl
    {
        /// <summary>
        /// Created once per control and reused on every load call, so every load for this panel
        /// goes through the same loader instance.
        /// </summary>
        SharedDLL.DocumentEngine.OperationLoad.GetMonitorCustomer LoadOperation = new SharedDLL.DocumentEngine.OperationLoad.GetMonitorCustomer();
        /// <summary>
        /// Defaults to false, so a newly constructed panel ignores load calls until a caller sets
        /// this flag.
        /// </summary>
        public bool IsSave = false;
        public UcInformationCustomer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Does nothing unless IsSave is set. A positive coding overrides the passed ID with that
        /// customer's active ID, which is 0 when there is no match.
        /// </summary>
        public void LoadInformationCustomer(int customerid, long CustomerCoding)
        {
            // An exception, including a failed connection or lookup, is passed to the shared
            // handler. Boxes bound before the failure keep their new data, and later boxes keep
            // the previous customer's data.
            try
            {
                if (IsSave)
                {
                    // The context serves only the coding lookup and is disposed before the loader
                    // runs; the using statement's body is the single if statement below. With a
                    // coding of 0 or less, the passed customerid is used unchanged.
                    using (AccountingDataContext.AccountingDataContextDataContext contex = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                        if (CustomerCoding > 0)
                            customerid = contex.Customers.Where(w => w.Customer_Coding == CustomerCoding && (w.Customer_Recycle == false || w.Customer_Recycle == null)).Select(w => w.Customer_ID).FirstOrDefault();

                    List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerAddresses> __CustomerAdress = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerAddresses>();
                    List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell> __CustomerTellHome = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell>();
                    List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell> __CustomerMobile = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell>();
                    List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell> __CustomerTellOffice = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell>();
                    List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell> __CustomerFax = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell>();
                    List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell> __CustomerFactory = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell>();

                    // All six lists come back through out parameters, so the empty lists created
                    // above are always replaced.
                    LoadOperation.getInformationCustomer(customerid, out __CustomerAdress, out __CustomerTellHome, out __CustomerMobile, out __CustomerTellOffice, out __CustomerFax, out __CustomerFactory);


                    #region Load List Adress
                    // A null result leaves the previous customer's entries on screen.
                    if (__CustomerAdress != null)
                    {
                        // Clearing ItemsSource first forces a full rebind even when the same list
                        // instance is assigned again.
                        this.lsbAddress.ItemsSource = null;
                        this.lsbAddress.ItemsSource = __CustomerAdress;
                    }
                    #endregion
                    #region Load List Tell Home
                    // Each list follows the same null guard and rebind as the address list. The
                    // lists are checked independently, so one null list does not stop the others
                    // from updating.
                    if (__CustomerTellHome != null)
                    {
                        this.lsbTellHome.ItemsSource = null;
                        this.lsbTellHome.ItemsSource = __CustomerTellHome;
                    }
                    #endregion
                    #region Load List Mobile
                    if (__CustomerMobile != null)
                    {
                        this.lsbMobile.ItemsSource = null;
                        this.lsbMobile.ItemsSource = __CustomerMobile;
                    }
                    #endregion
                    #region Load List Tell Office
                    // Office numbers get their own box, separate from home and mobile, even though
                    // all three share the same phone item type.
                    if (__CustomerTellOffice != null)
                    {
                        this.lsbTellOffice.ItemsSource = null;
                        this.lsbTellOffice.ItemsSource = __CustomerTellOffice;
                    }
                    #endregion
                    #region Load List Fax
                    if (__CustomerFax != null)
                    {
                        this.lsbFax.ItemsSource = null;
                        this.lsbFax.ItemsSource = __CustomerFax;
                    }
                    #endregion
                    #region Load List Factory
                    // Factory numbers are the last of the six lists and are bound the same way as
                    // the others.
                    if (__CustomerFactory != null)
                    {
                        this.lsbFactory.ItemsSource = null;
                        this.lsbFactory.ItemsSource = __CustomerFactory;
                    }
                    #endregion
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }
    }
}
