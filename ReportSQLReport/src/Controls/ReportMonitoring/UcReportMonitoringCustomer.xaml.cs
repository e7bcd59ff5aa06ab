/*
 * Hosts a customer search control and a tab control, and opens one closable monitoring tab per
 * customer coding. Opentab goes to ShowCardexSearch, which first asks isTabForCustomerOpen whether
 * a tab already carries that coding as its Tag. If none does, it builds a
 * Customer.UcMonitoringCustomer from the customer currently held by SearchPeople2 and adds it as a
 * new tab. frmPass is handed on to each monitoring control, and exceptions are reported through
 * ClassExceptions rather than rethrown.
 */
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.ReportMonitoring
{
    /// <summary>
    /// Interaction logic for UcReportMonitoringCustomer.xaml
    /// </summary>
    public partial class UcReportMonitoringCustomer : System.Windows.Controls.UserControl
    {
        #region Definition
        string HeaderName = "لیست اشخاص";
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public bool ISCustomerOrCoding = false;
        public bool ISRemainMonthlyShow = false;
        private int TypeMark = 1;
        private int type;
        public object frmPassShow;
        public object frmPass;
        #endregion
        public UcReportMonitoringCustomer()
        {
            InitializeComponent();
            loadForm();
        }
        /// <summary>
        /// Runs from the constructor after InitializeComponent, so SearchPeople2 already exists
        /// when it is given this control and told to show its text box.
        /// </summary>
        private void loadForm()
        {
            try
            {
                SearchPeople2.frmPass = this;
                SearchPeople2.ShowTextbox = true;
                SearchPeople2.lblSEarchPersonDef.Visibility = Visibility.Collapsed;
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        private void SearchPeople2_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Always returns false whether or not a tab was opened.
        /// </summary>
        public bool Opentab(int _idCu, long? _Coding)
        {

            ShowCardexSearch(_idCu, _Coding);
            return false;

        }
        /// <summary>
        /// Matching is by string: a coding of 1205 matches a tab whose Tag is "1205", and a null
        /// coding becomes an empty string. Items that are not CloseableTabItem are skipped, and the
        /// loop scans every item instead of stopping at the first match. It also collapses the
        /// search label as a side effect.
        /// </summary>
        private bool isTabForCustomerOpen(long? _coding)
        {
            bool isOpenTab = false;
            foreach (var item in tbcMain.Items)
            {
                if (item is CloseableTabItem)
                    if ((item as CloseableTabItem).Tag.ToString() == _coding.ToString())
                    {
                        isOpenTab = true;
                    }
            }
            SearchPeople2.lblSEarchPersonDef.Visibility = Visibility.Collapsed;
            return isOpenTab;
        }

        /// <summary>
        /// باز نمودن تب پیگیری مشتری
        /// </summary>
        private void ShowCardexSearch(int _CustomerId, long? _Coding)
        {
            try
            {
                bool isOpenTab = isTabForCustomerOpen(_Coding);
                if (isOpenTab) return;
                // The new tab is built from SearchPeople2.CustomerCode, not from the parameters; a
                // null Customer_Coding is passed in as 0 but stored in the Tag as an empty string.
                Customer.UcMonitoringCustomer ucCardex = new Customer.UcMonitoringCustomer(SearchPeople2.CustomerCode.ID, SearchPeople2.CustomerCode.Customer_Coding ?? 0, frmPass);

                CloseableTabItem TI = new CloseableTabItem { Content = ucCardex, Tag = SearchPeople2.CustomerCode.Customer_Coding.ToString(), Title = SearchPeople2.CustomerCode.Family };
                tbcMain.Items.Add(TI);

                // Focus is queued on the dispatcher so that it runs after the newly added tab item
                // has been set up.
                this.Dispatcher.BeginInvoke
               (new System.Action(() =>
               {
                   TI.Focus();
               })
               );


            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }
    }
}
