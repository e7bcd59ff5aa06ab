/*
 * Fills a customer-credit panel for one customer. Search reads the customer row matched by both ID
 * and coding and shows the credit limits with and without documents. It also shows the margin
 * between each limit and the customer's remaining balance, and the total of the customer's open
 * PishFactors rows. It writes into controls created by InitializeComponent, so it must run after
 * construction.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Customer
{
    /// <summary>
    /// Interaction logic for CustomerCreditInCustomerMonitoring.xaml
    /// </summary>
    public partial class customerCreditInCustomerMonitoring : UserControl
    {
        public bool IsSave = false;
        #region ConstracTore
        public customerCreditInCustomerMonitoring()
        {
            InitializeComponent();
 
        }
        #endregion

        public void Search(int customerID, long customerCoding, object frmpass)
        {
            // FindResource throws when the key is missing, so the Ghange_Text_Color style must be
            // reachable from this control.
            Style CustomeColor = FindResource("Ghange_Text_Color") as Style;
          
            using (AccountingDataContext.AccountingDataContextDataContext contex = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                // Matches on both ID and coding; FirstOrDefault gives null when no row has both.
                var Customer = contex.Customers.Where(s => s.Customer_ID == customerID && s.Customer_Coding == customerCoding).FirstOrDefault();
  
                // A null limit shows as 0, and "0,#" groups thousands, so 1500000 shows as
                // 1,500,000.
                txtCredit_With.Text =  (Customer.Customer_Credit_ByDocument ?? 0).ToString("0,#");
                txtCredit_Without.Text = (Customer.Customer_Credit_NoDocument ?? 0).ToString("0,#");

              
                // Margin left under the credit limit. With credit 1,000 and remained −300 this
                // gives 1,300; with remained 300 it gives 700. A null credit or remained
                // makes the total 0.
                decimal DifferenceCash = (Customer.Customer_Credit_ByDocument - Customer.Customer_Remained) ?? 0;
                txtDifferenceMax_Remain_With.Text = DifferenceCash.ToString("0,#");

                decimal Differencesale = (Customer.Customer_Credit_NoDocument - Customer.Customer_Remained) ?? 0;
                txtDiffrenceMax_Remain_Without.Text = Differencesale.ToString("0,#");

                //Преодоление максимального предела
                if (DifferenceCash < 0)
                txtDifferenceMax_Remain_With.Style = CustomeColor;

                if (Differencesale < 0)
                txtDiffrenceMax_Remain_Without.Style = CustomeColor;

               
                decimal SumPrieFactor = 0;
                // Filters by customer ID only, not coding, keeps rows whose recycle flag is null
                // or false, and drops status 3.
                var PreFactos = contex.PishFactors.Where(p => p.PishFactor_CustomerID == customerID && (p.PishFactor_Recycle == null || p.PishFactor_Recycle == false) && (p.PishFactor_Status != 3));
                // The Any check keeps the total at 0 for a customer with no matching rows instead
                // of summing an empty set.
                if (PreFactos.Any())
                SumPrieFactor = PreFactos.Sum(p => p.PishFactor_TotalAmount ?? 0);
                txtSum_pishFactor.Text = SumPrieFactor.ToString("0,#");

             
            }

        }
    }
}
