/*
 * Shows one customer's monitoring page: the constructor fills header text boxes with the
 * customer's details and loads the documents tab at once, while the other tabs load their child
 * controls only when clicked. The customer ID, the customer coding and frmpass are kept in fields
 * and passed to every child load, so the constructor must assign them before any loading starts.
 * Each handler copies IsSaveOK into the child's IsSave before calling its load method, because a
 * child such as UcMonthlyCustomer skips loading when IsSave is false. Every exception is passed to
 * SharedDLL.ClassExceptions.exeption rather than escaping the event.
 */
using DevExpress.Xpf.Grid;
using Report.SQLReport.Classess;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Customer;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.Customer
{
    /// <summary>
    /// Interaction logic for UcMonitoringCustomer.xaml
    /// </summary>
    public partial class UcMonitoringCustomer : UserControl
    {
        public UcMonitoringCustomer(int _CustomerID, long _CustomerCoding, object _frmpass)
        {
            InitializeComponent();
            CustomerID = _CustomerID;
            frmpass = _frmpass;
            CustomerCoding = _CustomerCoding;
            double l = this.Height;
            // LoadMonitor reads CustomerID and CustomerCoding, so it has to run after the
            // assignments above.
            LoadMonitor();
            // The documents tab is filled during construction so that its content is present
            // before any click; tabItem1_Clicked reloads it later.
            ucCustomerDoc.IsSave = IsSaveOK;
            ucCustomerDoc.Load(CustomerID, _CustomerCoding);
        }
        int CustomerID = 0;
        object frmpass;
        /// <summary>
        /// Nothing in this class changes this value, so every child control receives true.
        /// </summary>
        bool IsSaveOK = true;
        long CustomerCoding = 0;
        private void LoadMonitor()
        {
            try
            {
                // A single call fetches the customer record that supplies all the header text
                // boxes below.
                csCustomer cus = new GetMonitorCustomer().MonitorCustomer(CustomerID, CustomerCoding);

                txbAddress.Text = cus.Address;
                txbCode.Text = cus.Code.ToString();
                txbCoding.Text = cus.Customer_Coding.ToString();
                txbMobile.Text = cus.Mobile;
                txbNameFamily.Text = cus.NameFamily;
                // BirthDate is nullable; a missing date shows as an empty box, otherwise the date
                // is formatted in the current culture's short date pattern.
                txbDate.Text = cus.BirthDate.HasValue ? cus.BirthDate.Value.ToShortDateString() : "";
                txbPhone.Text = cus.Tel;
                txbMobilePhone2.Text = cus.SecondMobileNumber;
                // The tooltip of txCode carries the numeric customer ID, while the text boxes show
                // the code and the coding.
                txCode.ToolTip = CustomerID;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void tabItem1_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ucCustomerDoc.IsSave = IsSaveOK;
                // The load runs again on every click, so the tab shows fresh data each time rather
                // than a cached result.
                ucCustomerDoc.Load(CustomerID, CustomerCoding);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void tabStaffCustomer_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ucCustomerStaff.IsSave = IsSaveOK;
                ucCustomerStaff.LoadStaffSponsorReagent(CustomerID, CustomerCoding);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void tabInformationCustomer_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ucCustomerInf.IsSave = IsSaveOK;
                ucCustomerInf.LoadInformationCustomer(CustomerID, CustomerCoding);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                double k = this.Width;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void tabMontlyCustomer_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ucMontlyCustomer.IsSave = IsSaveOK;
                ucMontlyCustomer.LoadMonthlyCustomer(CustomerID, CustomerCoding);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void tabTradeCustomer_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ucTradeCustomer.IsSave = IsSaveOK;
                // frmpass is forwarded only to the trade tab and the validation search, not to the
                // other children.
                ucTradeCustomer.LoadTradeCustomer(CustomerID, CustomerCoding, frmpass);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Label_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ucCustomerValidate.IsSave = IsSaveOK;
                ucCustomerValidate.Search(CustomerID, CustomerCoding, frmpass);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Label_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void tabReminderCustomer_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The reminder tab gets only the customer ID, not the coding, and its IsSave is
                // not set here; the select type 1 is passed through unchanged.
                ucReminder_ThisCustomer.LoadReminder(1, CustomerID);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
