/*
 * Lists all currency orders in a grid and opens a closable tab for the order the user
 * double-clicks, with the tab's content chosen by the Refer value passed at construction. Refer 1
 * opens a ucCurrencyProduct and Refer 2 a UcImportProductStatus, and both first obtain an import
 * product id for the order from InsertImportProduct. The list reloads on F2 or the update button.
 * Grid column settings are loaded at construction and saved when the expander collapses, both
 * under the same settings id.
 */
namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Controls;
    using System.Data.SqlClient;

    using Control = System.Windows.Controls.Control;
    using ComboBox = System.Windows.Controls.ComboBox;
    using ComboBoxItem = System.Windows.Controls.ComboBoxItem;
    using System.Data.Linq;
    using AsanControls;

    using BellCenterClient;
    using DevExpress.Xpf.Charts;

    using System.Security;

    using SharedDLL.fld_Control.fld_OnDemandControl;
    using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
    using DevExpress.Xpf.Grid;
    /// <summary>
    /// Interaction logic for ucReportCurrencyOrders.xaml
    /// </summary>
    public partial class UcReportCurrencyOrders : UserControl
    {
        #region fields
        /// <summary>
        /// Selects what a double-click opens: 1 and 2 each open a different view, and any other
        /// value opens nothing.
        /// </summary>
        int Refer;
        #endregion


        #region Constructor
        public UcReportCurrencyOrders(int _refer)
        {
            InitializeComponent();

            // GetLstCurrencyOrder does not read Refer, so the list loads the same whether this
            // runs before or after Refer is set.
            GetLstCurrencyOrder();
            this.Refer = _refer;
            // Settings id 198 matches the one used by SaveGridSetting in Expander_Collapsed, so a
            // layout saved there is restored here.
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(this.grdCurrencyOrders.Columns.ToList(), 198);


        }
        #endregion


        public void GetLstCurrencyOrder()
        {
            try
            {
                var lstManage = new csCurrencyOrdersManagement().GetAllCurrencyOrder();
                // A null result keeps the rows already shown. Clearing ItemsSource first makes the
                // grid rebind even when the same list instance comes back.
                if (lstManage != null)
                {
                    this.grdCurrencyOrders.ItemsSource = null;
                    this.grdCurrencyOrders.ItemsSource = lstManage;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void grdCurrencyOrders_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // Nothing happens unless the selected row is a csReportCurrencyOrder.
                if (this.grdCurrencyOrders != null)
                {
                    if (this.Refer == 1)
                    {
                        var currencyorders = this.grdCurrencyOrders.SelectedItem as SharedDLL.fld_ControlClass.fld_CurrencyOrder.csReportCurrencyOrder;
                        if (currencyorders != null)
                        {
                            // InsertImportProduct runs on every double-click, and its returned id
                            // is what the new tab's view is built with, along with the order row.
                            int ImportProductId = new csCurrencyOrdersManagement().InsertImportProduct(currencyorders.CurrencyOrderID);
                            ucCurrencyProduct CurrencyOrdersfactorWindow = new ucCurrencyProduct(currencyorders, ImportProductId);
                            TabItem tbcitem = new TabItem()
                            {
                                Content = CurrencyOrdersfactorWindow,
                                Height = 40,
                            };
                            // UcClosableTab receives tbcMain and the new item, and the Click
                            // handler added below moves focus back to tbcMain when the tab's close
                            // button is pressed.
                            var ucClose = new UcClosableTab(tbcMain, tbcitem);
                            ucClose.lblName.Content = "خلاصه واردات کالا ( " + currencyorders.OrderNumber.ToString() + " )";
                            tbcitem.Header = ucClose;
                            this.tbcMain.Items.Add(tbcitem);
                            ucClose.btnClose.Click += (send11, e11) =>
                            {
                                this.tbcMain.Focus();
                            };
                            // Focus is queued on the dispatcher so it runs after this handler
                            // returns, once the new tab is already in tbcMain.
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                tbcitem.Focus();
                            }));
                        }
                    }
                    // Same steps as for Refer 1, except that UcImportProductStatus is built from
                    // the import product id alone.
                    if (this.Refer == 2)
                    {
                        var currencyorders = this.grdCurrencyOrders.SelectedItem as SharedDLL.fld_ControlClass.fld_CurrencyOrder.csReportCurrencyOrder;
                        if (currencyorders != null)
                        {
                            int ImportProductId = new csCurrencyOrdersManagement().InsertImportProduct(currencyorders.CurrencyOrderID);
                            UcImportProductStatus CurrencyOrdersfactorWindow = new UcImportProductStatus(ImportProductId);
                            TabItem tbcitem = new TabItem()
                            {
                                Content = CurrencyOrdersfactorWindow,
                                Height = 40,
                            };
                            var ucClose = new UcClosableTab(tbcMain, tbcitem);
                            ucClose.lblName.Content = "مراحل انجام کار ( " + currencyorders.OrderNumber.ToString() + " )";
                            tbcitem.Header = ucClose;
                            this.tbcMain.Items.Add(tbcitem);
                            ucClose.btnClose.Click += (send11, e11) =>
                            {
                                this.tbcMain.Focus();
                            };
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                tbcitem.Focus();
                            }));
                        }
                    }
                }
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
                // The key handler is attached here and the control is made focusable and focused
                // so that F2 can reach it.
                this.PreviewKeyDown += GameScreen_PreviewKeyDown;
                Focusable = true;
                Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void GameScreen_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 reloads the list the same way btnUpdateCurrenyOrder_Click does, and other
                // keys pass through untouched.
                if (e.Key == Key.F2)
                    GetLstCurrencyOrder();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnUpdateCurrenyOrder_Click(object sender, RoutedEventArgs e)
        {
            GetLstCurrencyOrder();
        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            // Saves the current column layout under the same id 198 that the constructor loads.
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(this.grdCurrencyOrders.Columns.ToList(), 198);
        }
    }
}
