/*
 * Lists currency order rows that await a sale notice in a DevExpress grid, lets the user narrow
 * them by exact order number, print or export the grid, and record a sale notice for one row.
 * SearchProduct loads the rows for the current user into lstAmareResult, which is the shared
 * state: the search box filters that cached list without going back to the database, while
 * recording a notice writes through InsertEditDeleteCurrency and then reloads the cache. Every
 * handler hands any exception to ClassExceptions.exeption instead of letting it escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DataBase;
using Design.Classes;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.LookUp;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// Interaction logic for ucOrderSellNotify.xaml
    /// </summary>
    public partial class ucOrderSellNotify : UserControl
    {
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Cache of the last load; the search filters only this list, so it reflects the database
        /// as of the most recent SearchProduct call.
        /// </summary>
        List<csCurrencyOrderAmar> lstAmareResult = new List<csCurrencyOrderAmar>();
        public ucOrderSellNotify()
        {
            InitializeComponent();
            SearchProduct();
        }

        private int SearchProduct()
        {
            int result = 0;
            try
            {
                lstAmareResult = new ClassFillMyForm().CurrencyAmarProductNotify(SharedClassStatic.USID, DateTime.Now, null, null);
                // Clearing ItemsSource first makes the grid rebind even when the same list
                // instance is assigned again.
                grdAmareProduct.ItemsSource = null;
                grdAmareProduct.ItemsSource = lstAmareResult;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        private void txtsearch_PreviewKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (txtsearch.Text != "")
                {
                    // Matches the typed text against OrderNumber exactly and parses it once per
                    // row. Text that is not a valid decimal makes decimal.Parse throw, the catch
                    // logs it, and the grid keeps whatever it showed before. With an empty cache
                    // nothing is parsed and the grid is simply emptied.
                    var result = lstAmareResult.Where(w => w.OrderNumber == decimal.Parse(txtsearch.Text)).ToList();
                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = result;
                }
                else
                {
                    grdAmareProduct.ItemsSource = null;
                    grdAmareProduct.ItemsSource = lstAmareResult;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().PrintDev(grdAmareProduct, viewdev, (int)SharedClassStatic.Enum_ReportPart.CurrencyNotifySell);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().ExcelExport(grdAmareProduct, "اعلام فروش سفارشات ارزی",(int)SharedClassStatic.Enum_ReportPart.CurrencyNotifySell);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void grdAmareProduct_CustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "Row")
            {
                // Row numbers come from the position in the current source list, so after
                // filtering the matches are numbered from 1 again; the third item shows 3.
                e.Value = e.ListSourceRowIndex + 1;
            }
        }

        private void btnNotifySell_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button lives inside a cell template, so the button's own row is read from
                // its data context; the selected row is used only when that row is unavailable.
                var element = sender as FrameworkElement;
                var cellData = element != null ? element.DataContext as GridCellData : null;
                var slectObj = ((cellData != null && cellData.RowData != null) ? cellData.RowData.Row : (element != null ? element.DataContext : null)) as csCurrencyOrderAmar
                               ?? grdAmareProduct.SelectedItem as csCurrencyOrderAmar;
                if (slectObj != null)
                {
                    // The new notice links the row's order detail, order and product IDs and is
                    // stamped with the current time and user. The row's NotifyID is passed
                    // alongside it, and the call's result is not used.
                    AccountingDataContext.CurrencyNotifySell obj = new AccountingDataContext.CurrencyNotifySell();
                    obj.CurrencyNotifySell_OrderDetail_ID = slectObj.OrderDetail_ID;
                    obj.CurrencyNotifySell_Order_ID = slectObj.OrderID;
                    obj.CurrencyNotifySell_Product_ID = slectObj.Product_ID;
                    obj.DateSet = DateTime.Now;
                    obj.USID = SharedClassStatic.USID;
                    var result = new InsertEditDeleteCurrency().InsertEditCurrencyNotifySell( SharedClassStatic.USID, obj,slectObj.NotifyID );
                    // Reloading replaces the grid source with the full list, so any search filter
                    // is dropped while the search box keeps its text.
                    SearchProduct();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }
    }
}
