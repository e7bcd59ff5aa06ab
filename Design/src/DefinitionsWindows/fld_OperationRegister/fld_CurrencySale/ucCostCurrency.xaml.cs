/*
 * Shows the cost documents attached to one currency order and lets the user add, edit, view or
 * delete them through dialog windows. The constructor loads the order and its cost rows through
 * LoadOperation. It then asks the same loader whether the user may change this order at the chosen
 * date; if not, it disables the add buttons and the edit and delete menu items. OrderCurrency
 * holds the loaded order and lstCostOrder the rows bound to lsvOrderCost, and each handler that
 * may change data calls LoadOrder again to refresh both. Most handlers read OrderCurrency and so
 * rely on a successful load, and failures are passed to the shared exception handler.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using AccountingDataContext;
using SharedDLL.AsanMessageBox;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using DataBase.GetFromDatabase;
using System.Windows.Forms;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// Interaction logic for ucCostCurrency.xaml
    /// </summary>
    public partial class ucCostCurrency : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// The order currently shown; every LoadOrder call replaces it, and it becomes null when
        /// the loader finds no order, after which the handlers that read it throw into their catch
        /// blocks.
        /// </summary>
        CurrencyOrder OrderCurrency;
        CostCurrency CostCurrencyEdit;
        /// <summary>
        /// The order ID given to the constructor; the edit and delete menu handlers reload by this
        /// value rather than by the loaded order's ID.
        /// </summary>
        int? CurrencyOrderid;
        #region sub
        public ucCostCurrency(int? _CurrencyOrderid)
        {
            InitializeComponent();
            // Defaults to now, then takes the shared operation date when one is set; this date is
            // later used for the access check.
            dtpDate.SelectedDateTime = DateTime.Now;
            if (SharedClassStatic.OperationDatetime != null)
                dtpDate.SelectedDateTime = SharedClassStatic.OperationDatetime;

            // _IsAccess starts true, so the controls stay enabled unless the loader reports
            // otherwise through the out argument.
            int IdLock = 0;bool _IsAccess=true;
            CurrencyOrderid = _CurrencyOrderid;
            // Field initializers run before the constructor body, so LoadOperation already exists
            // when this first load runs.
            LoadOrder(CurrencyOrderid, 0);
            btnCostOrder.IsEnabled = true;
            btnCostOrderDetail.IsEnabled = true;
            MenuDeleteCost.IsEnabled = true;
            MenuEditCost.IsEnabled = true;

            // Falls back to the current time if the picker holds no value.
            DateTime _DateFish = dtpDate.SelectedDateTime != null ? dtpDate.SelectedDateTime.Value : DateTime.Now;

            // Of this call's results only the out flag _IsAccess is acted on, and it decides
            // whether the controls enabled just above stay enabled.
            List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> _FishDetail = LoadOperation.Load_winDeliverOrderFill(_DateFish,
                _CurrencyOrderid, out IdLock, out _IsAccess);
            // MenuEditCost.IsEnabled also serves as the access flag elsewhere: double-click
            // editing checks it, and the row button passes its negation to the detail window.
            if (_IsAccess==false)
            {
                btnCostOrder.IsEnabled = false;
                btnCostOrderDetail.IsEnabled = false;
                MenuDeleteCost.IsEnabled = false;
                MenuEditCost.IsEnabled = false;
            }
        }
        #endregion
        #region fild
        /// <summary>
        /// Rows bound to lsvOrderCost; LoadCostOrders replaces the whole list instead of filling
        /// it, so the view has to be rebound after each load.
        /// </summary>
        List<csListCostCurrencyOrder> lstCostOrder = new List<csListCostCurrencyOrder>();
        List<CurrencyUnit> lstUnit = new List<CurrencyUnit>();
        GetCurrencyorderLoad LoadOperation = new GetCurrencyorderLoad();
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        #endregion

        #region Methods
        //-------------Methods
        private void LoadOrder(int? idOrder, decimal Fishid)
        {
            try
            {
                // Cost rows are reloaded only when the order has a CostCurrencies collection; when
                // that is null the list view keeps the rows it showed before.
                OrderCurrency = LoadOperation.Load_CostOrder(idOrder, Fishid);
                if (OrderCurrency != null)
                {
                    if (OrderCurrency.CostCurrencies != null)
                    {
                        LoadCostOrders(OrderCurrency.CurrencyOrder_ID);
                        // Clearing ItemsSource first makes the view rebuild even when the same
                        // list instance is assigned again, for example when LoadCostOrders failed
                        // and left the old list in place.
                        lsvOrderCost.ItemsSource = null;
                        lsvOrderCost.ItemsSource = lstCostOrder;
                    }
                }
                else
                {
                    // Texts come from Lang by key, with the second argument used as the default
                    // text.
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.OrderNotFound","سفارش مورد نظر یافت نشد"),
                        Lang.ChangLanguage("Message.Error","خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    OrderCurrency = null;
                    lsvOrderCost.ItemsSource = null;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void LoadCostOrders(int Orderid)
        {
            try
            {
                // If the loader throws, the previous list stays in lstCostOrder and the caller
                // rebinds those old rows.
                lstCostOrder = LoadOperation.Load_CostOrder_List(Orderid);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void DeleteCostOrder()
        {
            int Result; string ErrorMission = "";
            try
            {
                // Deletion needs a selected row with a positive ID; a row whose ID is zero or less
                // is ignored without any message.
                if (lsvOrderCost.SelectedItem != null &&
                    (lsvOrderCost.SelectedItem as csListCostCurrencyOrder).ID > 0)
                {
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantToDocumentFees","آیا میخواهید سند هزینه") + " " + (lsvOrderCost.SelectedItem as csListCostCurrencyOrder).CustomerName + " " + Lang.ChangLanguage("Message.Removed","را حذف کنید؟") + " ", Lang.ChangLanguage("Header.Message","پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question ) == MessageBoxResult.Yes )
                    {
                        // A positive Result counts as success and the row is removed from the
                        // bound list in place; a plain List does not notify the view, so
                        // MenuDeleteCost_Click reloads the order afterwards.
                        Result = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCurrency().DeleteCostCurrency((lsvOrderCost.SelectedItem as csListCostCurrencyOrder).ID, null);
                        if (Result > 0)
                        {
                            (lsvOrderCost.ItemsSource as List<csListCostCurrencyOrder>).Remove(lsvOrderCost.SelectedItem as csListCostCurrencyOrder);
                            return;
                        }
                        else
                        {
                            csAsanMessageBox.Show(ErrorMission, Lang.ChangLanguage("Message.Error","خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void EditCostOrder()
        {
            try
            {
                if (lsvOrderCost.SelectedItem != null)
                {
                    // Opens the detail dialog for the selected row's ID, passing the order's fish
                    // ID or 0 when it has none; after the modal dialog closes, the order is
                    // reloaded whether or not anything changed.
                    winCostOrderDetail winstLitEdite = new winCostOrderDetail(OrderCurrency.CurrencyOrder_ID, OrderCurrency.CurrencyOrder_FishID != null ? OrderCurrency.CurrencyOrder_FishID.GetValueOrDefault() : 0, (lsvOrderCost.SelectedItem as csListCostCurrencyOrder).ID, false);
                    winstLitEdite.ShowDialog();
                    LoadOrder(OrderCurrency.CurrencyOrder_ID, 0);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        private void lsvOrderCost_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-click honours the constructor's access result, which disabled MenuEditCost
            // when access was denied.
            if (!MenuEditCost.IsEnabled)
                return;
            EditCostOrder();

        }

        private void MenuEditCost_Click(object sender, RoutedEventArgs e)
        {
            EditCostOrder();
            // EditCostOrder has already reloaded by the loaded order's ID; this second load uses
            // the ID passed to the constructor.
            LoadOrder(CurrencyOrderid, 0);
        }

        private void MenuDeleteCost_Click(object sender, RoutedEventArgs e) {
            try {
                DeleteCostOrder();
                // The reload rebinds the view after DeleteCostOrder's in-memory removal, and it
                // also runs when the user declined the deletion.
                LoadOrder(CurrencyOrderid, 0);
            } catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnShowOrder_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (OrderCurrency != null)
                {
                    // Passes the order's refer ID, or 51 when it is null; the control is shown in
                    // a modal window centred on screen that takes this control's font.
                    Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor ucEditFactor = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(OrderCurrency.CurrencyOrder_ID, OrderCurrency.CurrencyOrder_ReferID != null ? OrderCurrency.CurrencyOrder_ReferID.GetValueOrDefault() : 51, true, true, false, false, null);
                    System.Windows.Window window = new System.Windows.Window()
                    {
                        WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                        FontFamily = this.FontFamily,
                        FontSize = this.FontSize,
                        Content = ucEditFactor
                    };
                    window.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCostOrder_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                winCostOrder winst = new winCostOrder(OrderCurrency.CurrencyOrder_ID, OrderCurrency.CurrencyOrder_FishID != null ? OrderCurrency.CurrencyOrder_FishID.GetValueOrDefault() : 0, 0, null);
                winst.ShowDialog();
                // Reloads only when the dialog reports a positive Cost_lastID, so closing the
                // dialog without a saved record leaves the list unchanged.
                if (winst.Cost_lastID > 0)
                {
                    LoadOrder(OrderCurrency.CurrencyOrder_ID, 0);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCostOrderDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                winCostOrderDetail winst = new winCostOrderDetail(OrderCurrency.CurrencyOrder_ID, OrderCurrency.CurrencyOrder_FishID != null ? OrderCurrency.CurrencyOrder_FishID.GetValueOrDefault() : 0, 0, false);
                winst.ShowDialog();
                // Reloads only when the dialog exposes a cost record with a positive ID.
                if (winst.CostCurrencyOrder != null && winst.CostCurrencyOrder.ID > 0)
                {
                    LoadOrder(OrderCurrency.CurrencyOrder_ID, 0);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The row's button need not be in the selected row, so the button's own row is read
                // from its data context; the selected row is used only when that row is unavailable.
                var element = sender as FrameworkElement;
                var cellData = element != null ? element.DataContext as DevExpress.Xpf.Grid.GridCellData : null;
                csListCostCurrencyOrder costCurrencyOrder = ((cellData != null && cellData.RowData != null) ? cellData.RowData.Row : (element != null ? element.DataContext : null)) as csListCostCurrencyOrder
                                                            ?? lsvOrderCost.SelectedItem as csListCostCurrencyOrder;
                // The last argument is true when editing is disabled, so the detail window opens
                // under the constructor's access result; if no row was resolved, reading ID throws
                // and the catch reports it.
                winCostOrderDetail winst = new winCostOrderDetail(OrderCurrency.CurrencyOrder_ID, OrderCurrency.CurrencyOrder_FishID != null ? OrderCurrency.CurrencyOrder_FishID.GetValueOrDefault() : 0, costCurrencyOrder.ID, !MenuEditCost.IsEnabled);
                winst.ShowDialog();
                // Reloads after every close of the dialog, whether or not it saved anything.
                LoadOrder(OrderCurrency.CurrencyOrder_ID, 0);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
