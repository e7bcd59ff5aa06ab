/*
 * Shows the deliveries recorded against one currency order and opens the related screens. The
 * constructor stores the order id and the parent search screen, then LoadCurrencyOrder fills the
 * customer name, date and fishId text blocks and binds the delivery rows to lsvTahvil.
 * LoadCurrencyOrder then asks the parent to re-run its search. Adding a delivery opens a modal
 * window and reloads afterwards. Each row's factor or accounting document opens in its own modal
 * window, reached either through the context menu on the selected row or through buttons whose Tag
 * carries the row's ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using Design.DefinitionsWindows.fld_Reports.fld_FactorReport;
using Design.Classes;
using Design.DefinitionsWindows.fld_Edits.fld_Register;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// Interaction logic for ucDeliverCurrencyOrders.xaml
    /// </summary>
    public partial class ucDeliverCurrencyOrders : UserControl
    {
       
        /// <summary>
        /// Parent search screen, refreshed after every reload so its order list reflects delivery
        /// changes.
        /// </summary>
        ucSearchCurrencyOrder ucSearchCurrencyOrderbase { set; get; }
        /// <summary>
        /// Set once by the constructor; the same id drives both the delivery query and the
        /// add-delivery window.
        /// </summary>
        private int? idCurrencyOrder = 0;
        /// <summary>
        /// Query object whose Load_DeliverCurrency supplies both the row list and the header
        /// values.
        /// </summary>
        GetCurrencyorderLoad LoadOperation = new GetCurrencyorderLoad();

        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        private AccountingDataContext.CurrencyOrder OrderCurrency;

        /// <summary>
        /// The parent must be non-null, because LoadCurrencyOrder calls its SearchOrders at the end
        /// of construction.
        /// </summary>
        public ucDeliverCurrencyOrders(ucSearchCurrencyOrder _ucSearchCurrencyOrder, int? _idCurrencyOrder)
        {
            // InitializeComponent must run before LoadCurrencyOrder, because the load writes into
            // the named XAML elements. The id must also be stored before the load, because the
            // query reads it.
            ucSearchCurrencyOrderbase = _ucSearchCurrencyOrder;
            InitializeComponent();
            this.idCurrencyOrder = _idCurrencyOrder;
            LoadCurrencyOrder();
        }
        //بارکردن
        private void LoadCurrencyOrder()
        {
            try
            {
                string customerName = "", fishId = "", date = "";
                // One call returns the delivery rows. The three out parameters overwrite the empty
                // strings set just above.
                var list = LoadOperation.Load_DeliverCurrency(idCurrencyOrder, out customerName, out date, out fishId);
                this.txbCustomerName.Text = customerName;
                this.txbDate.Text = date;
                this.txbFishID.Text = fishId;
                // Clearing the source first makes the grid rebind, even if the same list instance
                // comes back.
                this.lsvTahvil.ItemsSource = null;
                this.lsvTahvil.ItemsSource = list;
                // Passes the parent's current page index and size, so the parent refreshes the
                // page it is already showing rather than jumping to another.
                ucSearchCurrencyOrderbase.SearchOrders(ucSearchCurrencyOrderbase.ucPaging.PageIndex, ucSearchCurrencyOrderbase.ucPaging.PageSize);
            }
            catch (System.Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Reloading runs the same path as construction, including the parent refresh.
        /// </summary>
        private void btnAddNewDeliver_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Access code 567 gates adding a delivery; without it the dialog is never opened.
                if (!ClassSettings.CheckAccessUser(567))
                {
                    MessageBox.Show("شما به این قسمت دسترسی ندارید", "خطا", MessageBoxButton.OK, MessageBoxImage.Error); return;
                }
                // ShowDialog blocks until the delivery window closes, so the reload below sees
                // whatever it saved.
                winDeliverOrder win = new winDeliverOrder(idCurrencyOrder);
                win.ShowDialog();
                LoadCurrencyOrder();
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex); }

        }

        private void menuShowFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Acts on the selected grid row; with nothing selected the click does nothing.
                if (lsvTahvil.SelectedItem != null)
                {
                    csDeliverOrder selectItemOrderCurrency = lsvTahvil.SelectedItem as csDeliverOrder;
                    // 53 and the flags are passed through to ucEditFactor as they stand; the
                    // window is modal.
                    ucEditFactor ww = new ucEditFactor(selectItemOrderCurrency.FactorID, 53, true, false, false, false, null);
                    // The host window copies the main window's font family and size so the
                    // embedded control matches the application. Nothing is reloaded after it
                    // closes.
                    Window win = new Window() { FontFamily = StaticVariable.mainWindows.FontFamily, FontSize = StaticVariable.mainWindows.FontSize, WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ww };
                    win.ShowDialog();
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void menuShowDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lsvTahvil.SelectedItem != null)
                {
                    // Opens the accounting document linked to the selected delivery, by both its
                    // id and number.
                    ucEditAccountingDocument edit = new ucEditAccountingDocument((lsvTahvil.SelectedItem as csDeliverOrder).Documentid, (lsvTahvil.SelectedItem as csDeliverOrder).DocumentNumber, false, false,false);
                    // Viewing a document changes nothing here, so no reload follows the dialog.
                    Window win = new Window() { FontFamily = StaticVariable.mainWindows.FontFamily, FontSize = StaticVariable.mainWindows.FontSize, WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = edit };
                    win.ShowDialog();
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void btnfactorShow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The clicked row button's Tag holds that row's delivery ID. Cast to int, it
                // selects the row independently of the grid's current selection.
                var item =(sender as Button).Tag;
                // Looks the ID up in the list currently bound to the grid. For example, a button
                // tagged 12 picks the item whose ID is 12. With no match, FirstOrDefault yields
                // null.
                csDeliverOrder selectItemOrderCurrency = (lsvTahvil.ItemsSource as List<csDeliverOrder>).Where(w=>w.ID==(int)item).FirstOrDefault();
                ucEditFactor ww = new ucEditFactor(selectItemOrderCurrency.FactorID, 53, true, false, false, false, null);
                Window win = new Window() { FontFamily = StaticVariable.mainWindows.FontFamily, FontSize = StaticVariable.mainWindows.FontSize, WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ww };
                win.ShowDialog();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void btnDocumentShow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var item = (sender as Button).Tag;
                // Same Tag-to-row lookup as the factor button, using the list bound by the last
                // LoadCurrencyOrder.
                csDeliverOrder selectItemOrderCurrency = (lsvTahvil.ItemsSource as List<csDeliverOrder>).Where(w => w.ID == (int)item).FirstOrDefault();
                // Passes the row's document id and number, with the same three flags as the
                // context-menu path.
                ucEditAccountingDocument edit = new ucEditAccountingDocument(selectItemOrderCurrency.Documentid, selectItemOrderCurrency.DocumentNumber, false, false, false);
                Window win = new Window() { FontFamily = StaticVariable.mainWindows.FontFamily, FontSize = StaticVariable.mainWindows.FontSize, WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = edit };
                win.ShowDialog();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
    }

}
