/*
 * Opens per-product report tabs inside tbcMain. The constructor hands this instance to the
 * SearchProduct control and hides that control's product-name text block. A product handed to the
 * public Opentab1 goes to ShowCardex. ShowCardex checks the user's access, turns the two date
 * pickers into a whole-day range and skips products that already have a tab. It then adds a
 * closeable tab holding either a detail report or a UcReportProductCardexBongah, chosen by the
 * constructor's type. The customer combo and ucCustomer together decide whether the second report
 * is limited to one customer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.Model.Bongah.ReportBongah;
using SharedDLL.TranslateLanguage.Classes;
using System.Collections.Generic;
using SharedDLL.AsanMessageBox;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.fld_Control.fld_SearchControl;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bongah
{
    /// <summary>
    /// Interaction logic for UcReportProductBongah.xaml
    /// </summary>
    public partial class UcReportProductBongah : UserControl
    {
        GetReportLoad LoadOperation = new GetReportLoad();
        csLanguageManage Lang = new csLanguageManage();
        List<Product> lstProduct = new List<Product>();
        /// <summary>
        /// Picks the report that ShowCardex opens: 1 opens the detail report, 2 opens
        /// UcReportProductCardexBongah, and any other value opens no tab.
        /// </summary>
        int type = 0;
        public UcReportProductBongah(int _type)
        {
            InitializeComponent();

            type = _type;

            SearchProduct.frmPass = this;
            SearchProduct.ShowTextbox = true;
            SearchProduct.txbProductName.Visibility = Visibility.Collapsed;

            lstProduct = LoadOperation.Load_Product_All();
        }

        void SearchPeople2_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Opens the product's report tab, if ShowCardex allows it, and returns false in every
        /// case.
        /// </summary>
        public bool Opentab1(csProduct _csproduct)
        {
            ShowCardex(_csproduct);
            return false;
        }

        /// <summary>
        /// Looks through every item in tbcMain and returns true if any CloseableTabItem has a Tag
        /// whose string equals the product id, for example a Tag of 42 for product 42.
        /// </summary>
        bool isTabForCustomerOpen(int _idProduct)
        {
            bool yes = false;
            foreach (var c in tbcMain.Items)
            {
                if (c is CloseableTabItem)
                {
                    if ((c as CloseableTabItem).Tag.ToString() == _idProduct.ToString())
                    {
                        yes = true;
                    }
                }
            }
            return yes;
        }

        public void ShowCardex(csProduct SelectProduct)
        {
            try
            {
                // Access code 92 is checked first, so a user without it sees the message and no
                // dates are read and no tab is created.
                if (csForSetting.CheckAccessUser(92) == false)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // An empty start picker falls back to a far-past date and an empty end picker to a
                // hundred years from now, so leaving a picker blank leaves that side open.
                DateTime startdate1 = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                // Each bound is moved to a whole-day edge, so a start of 14:20 becomes 00:00:00
                // and an end of 09:10 becomes 23:59:59, which keeps the whole end day in range.
                DateTime startdate = new DateTime(startdate1.Year, startdate1.Month, startdate1.Day, 00, 00, 00);
                DateTime enddate1 = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                DateTime enddate = new DateTime(enddate1.Year, enddate1.Month, enddate1.Day, 23, 59, 59);
                // Leaves without opening anything when a matching tab already exists.
                bool _isOpen = isTabForCustomerOpen(SelectProduct.Product_ID);
                if (_isOpen)
                {
                    return;
                }

                if (type == 1)
                {
                    UcReportProductDetailBongah _repDetail = new UcReportProductDetailBongah
                   (SelectProduct.Product_ID, SelectProduct.Product_Name, SelectProduct.Product_Code, startdate, enddate);

                    TabItem Ti = new TabItem();
                    Ti.Content = _repDetail;
                    // The closeable header gets both the tab control and the item, and its label
                    // shows the product name.
                    UcClosableTab Tab = new UcClosableTab(tbcMain, Ti);
                    Tab.lblName.Content = SelectProduct.Product_Name;
                    Ti.Header = Tab;

                    // The tab is selected and added, and Focus is queued with
                    // Dispatcher.BeginInvoke so it runs on the UI thread after the current handler
                    // has finished.
                    Ti.IsSelected = true;
                    tbcMain.Items.Add(Ti);
                    Dispatcher.BeginInvoke(new Action(() =>
                    Ti.Focus()
                    ));
                }
                else if (type == 2)
                {

                    // A customer id is passed only when combo index 1 is selected and ucCustomer
                    // holds a customer; otherwise 0 is passed rather than null.
                    int _CustomerID = (cmbCustomer.SelectedIndex == 1) ? (ucCustomer.CustomerCode?.Customer_ID ?? 0) : 0;
                    UcReportProductCardexBongah _repcardex = new UcReportProductCardexBongah
                    (SelectProduct.Product_ID, SelectProduct.Product_Name, SelectProduct.Product_Code, SelectProduct.UnitDefault, startdate, enddate, _CustomerID);

                    TabItem Ti = new TabItem();
                    Ti.Content = _repcardex;
                    UcClosableTab Tab = new UcClosableTab(tbcMain, Ti);
                    Tab.lblName.Content = SelectProduct.Product_Name;
                    Ti.Header = Tab;

                    Ti.IsSelected = true;
                    tbcMain.Items.Add(Ti);
                    Dispatcher.BeginInvoke(new Action(() =>
                     Ti.Focus()
                     ));
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the tab is passed to ClassExceptions.exeption with an
                // empty message.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// When closed with index 0 the selection stays at 0; otherwise index 1 is set only when
        /// ucCustomer holds a customer with an ID above 0, and the selection stays empty if none is
        /// chosen.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbCustomer.SelectedIndex == 0)
            {
                cmbCustomer.SelectedIndex = 0;
            }
            else
            {
                if (ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.ID > 0)
                {
                    cmbCustomer.SelectedIndex = 1;
                }
            }
        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Opening the drop-down clears the selection and puts focus in the customer search
            // box, so DropDownClosed settles the final index.
            cmbCustomer.SelectedItem = null;
            ucCustomer.txtSearchCuName.Focus();
        }

    }
}
