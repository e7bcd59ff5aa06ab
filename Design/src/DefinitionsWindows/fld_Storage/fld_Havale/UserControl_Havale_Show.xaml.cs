/*
 * Shows one stored record, found by its id, read-only inside a tab. The constructor fetches the
 * grid rows and all header values (customer, type, number, header, date, description, return flag)
 * in one call to LoadOperation and copies them into the controls. The grid's serial menu opens a
 * modal list of serials for the selected row's product and factor. When it loads, the print split
 * button fills its drop-down with buttons from csReportFilePrint, and a plain click reuses the
 * first of them. The cancel button closes the view by removing its tab from the tab control it was
 * given.
 */
using FarsiLibrary.WPF.Controls;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using DataBase;
using SharedDLL.fld_ControlClass.fld_Repository;
using Report.fld_Report;
namespace Design.DefinitionsWindows.fld_Storage.fld_Havale
{
    /// <summary>
    /// Interaction logic for UserControl_Havale_Show.xaml
    /// </summary>
    public partial class ucHavaleShow : UserControl
    {
        #region Variable
        int HavaleID;
        TabItem tbcItem;
        TabControl tbc;
        Havale havale;
        /// <summary>
        /// Defaults to 0, not null, so the print lookup falls back to 34 only when a caller passes
        /// null explicitly.
        /// </summary>
        int? referID = 0;
        int? typeFactorHandy = 0;
        DataBase.GetFromDatabase.HavaleAndStoreLoad LoadOperation = new DataBase.GetFromDatabase.HavaleAndStoreLoad();
        RepositoryService reposit = new RepositoryService();
        Customer customerDetail = new Customer();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Passed as the first argument of GetPrintFile when the print buttons are built.
        /// </summary>
        int atf = 21;
        #endregion

        /// <summary>
        /// Builds only the XAML tree: no record is loaded and the tab references stay null, so data
        /// and closing depend on the other constructor.
        /// </summary>
        public ucHavaleShow()
        {
            try
            {
                InitializeComponent();
            }
            catch { }
        }

        #region Constructors
        /// <summary>
        /// The id selects the record to load, and the tab control and item are kept so the cancel
        /// button can later remove this view.
        /// </summary>
        public ucHavaleShow(int _idHavale, TabControl _tbc, TabItem _tbcItem, int? _referID = 0, int? _typeFactorHandy = 0)
        {
            try
            {
                HavaleID = _idHavale;
                typeFactorHandy = _typeFactorHandy;
                referID = _referID;
                tbc = _tbc;
                tbcItem = _tbcItem;
                // Controls exist only after InitializeComponent, so every grid and text assignment
                // below must come after this call.
                InitializeComponent();
                SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                string customer = "";
                string typHavale = "";
                string Number = "";
                string Header = "";
                DateTime date = DateTime.Now;
                string desc = "";
                bool isReturn = false;
                Customer CustomerDetail = new Customer();
                // One call returns the grid rows and, through out parameters, every header value
                // shown below, including the customer record that is kept in the customerDetail
                // field.
                grdHavale.ItemsSource = LoadOperation.Load_Havale_HavaleShow(HavaleID, out customer, out typHavale, out Number, out Header, out date, out desc, out CustomerDetail, out isReturn);
                txbName.Text = customer;
                txbHavaleType.Text = typHavale;
                txtNunber.Text = Number;
                txbHeader.Text = Header;
                dtpDate.SelectedDateTime = date;
                txbName.Text = customer;
                txtDesc.Text = desc;
                customerDetail = CustomerDetail;
                // The return flag shows as a padded label when true and as empty text otherwise.
                txbisReturn.Text = isReturn ? "   مرجوعی   " : "";
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }
        #endregion

        #region Event

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            PrintHavale();
        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            // Removing the item from its TabControl closes this view, which needs tbc and tbcItem
            // from the parameterized constructor.
            tbc.Items.Remove(tbcItem);
        }
        #endregion
        #region Function
        void PrintHavale()
        {
        }

        #endregion

        private void MenuSerial_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when no row is selected, and in that case the menu does
                // nothing.
                if (grdHavale.SelectedIndex > -1)
                {
                    // A null product or factor id becomes 0 before the serial query.
                    List<ProductSerialAnbardari> Serials = LoadOperation.Product_Serial_Anbardaris((grdHavale.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductID ?? 0, (grdHavale.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_FactorID ?? 0);
                    if (Serials.Count > 0)
                    {
                        ListBox lbx = new ListBox();

                        // A right-to-left modal dialog titled with the product name, where each
                        // serial becomes one TextBlock in the ListBox.
                        Window win = new Window()
                        {
                            FlowDirection = FlowDirection.RightToLeft,
                            Width = 300,
                            Height = 300,
                            Title = Lang.ChangLanguage("Message.TechnicalSeriesList", "لیست سریالهای فنی") + " " + (grdHavale.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductName,
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = 14
                        };

                        foreach (ProductSerialAnbardari o in Serials)
                        {
                            lbx.Items.Add(new TextBlock { Text = o.ProductSerial_Serial });
                        }
                        win.Content = lbx;
                        // ShowDialog blocks until the user closes the list.
                        win.ShowDialog();
                    }
                    else
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ProductNotRegisteredTheDraftTechnicalSeries", "سریال فنی برای این کالا در این حواله ثبت نشده است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire again when the control is shown again, so the panel is cleared
                // first to avoid duplicate print buttons.
                stpPrint.Children.Clear();
                List<csReportFilePrint> button = new csReportFilePrint().GetPrintFile(atf, "", referID ?? 34);
                foreach (var item in button)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Each child is cast to Button, so any other kind of child would throw and end up
                // in the catch block.
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += ucHavaleShow_Click;
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // A plain click acts like choosing the first drop-down entry and passes null event
            // args, and when the list is empty nothing happens.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button b = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucHavaleShow_Click(b, null);
            }
        }

    }
}
