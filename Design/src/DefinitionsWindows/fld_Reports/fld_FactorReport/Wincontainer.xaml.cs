/*
 * A window that lists the containers of one import in a grid and fills a product combo box with
 * the currency order's products plus an extra entry with id 0. Double-clicking a grid row copies
 * that container into the input fields, remembers its id and shows the edit button in place of the
 * add button. The delete menu removes the selected container and reloads the grid. The date picker
 * handler shows the selected date as a Persian-calendar tooltip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.Windows.Input;
using System.Transactions;
using DataBase;
using System.Windows.Threading;
using SharedDLL.fld_ControlClass;
using DevExpress.Xpf.Grid;
using System.Globalization;


namespace  Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for Wincontainer.xaml
    /// </summary>
    public partial class Wincontainer : Window
    {
        /// <summary>
        /// Import id used to load the container grid, kept so the grid can be reloaded after a
        /// delete.
        /// </summary>
        int importid;

        SharedDLL.fld_ControlClass.fld_CurrencyOrder.csReportCurrencyOrder CurrencyOrder;

        /// <summary>
        /// Id of the container most recently loaded into the input fields by a double-click.
        /// </summary>
        int ContinerId;

        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public Wincontainer(SharedDLL.fld_ControlClass.fld_CurrencyOrder.csReportCurrencyOrder _csReportCurrencyOrder, int _importid)
        {

            InitializeComponent();
            // Must be set before GetProduct, which reads CurrencyOrder.CurrencyOrderID; otherwise
            // the call throws, the error goes to the shared exception handler, and the combo box
            // stays empty.
            CurrencyOrder= _csReportCurrencyOrder;
            GetProduct();
            importid = _importid;
            GetContainers(importid);
            // Clears any selection, so the form opens with no status and no product chosen.
            cmbStatusHarmContainer.SelectedIndex = -1;
            cmbProduct.SelectedIndex = -1;

        }

        //اظافه کردن کالا ها
        public void GetProduct()
        {
            try
            {
                var lstnew = new SharedDLL.fld_ControlClass.fld_CurrencyOrder.csCurrencyOrdersManagement().GetProducts(CurrencyOrder.CurrencyOrderID);

                // Adds an extra entry with ProductId 0, with the literal as its display name,
                // alongside the real products.
                lstnew.Add(new SharedDLL.fld_ControlClass.fld_CurrencyOrder.csProductCurrency()
                {
                    Product_Name = "تمام کالا ها"
                    ,
                    ProductId = 0
                });

                // Sorting ascending by ProductId puts the id-0 entry ahead of any positive id; the
                // double-click handler selects index 0 for a container whose ProductId is 0.
                lstnew= lstnew.OrderBy(y => y.ProductId).ToList();
                cmbProduct.ItemsSource = null;
                cmbProduct.ItemsSource = lstnew;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        public void GetContainers(int importid)
        {
            try
            {
                var lstContainer = new SharedDLL.fld_ControlClass.fld_CurrencyOrder.csCurrencyOrdersManagement().GetAllContainer(importid);

                grdContianer.ItemsSource = null;
                grdContianer.ItemsSource = lstContainer;



            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void EmptyAllElement()
        {

            try
            {
                // Resets every input; index -1 and a null date mean nothing is selected.
                this.txtContainerNumber.Text = string.Empty;
                this.txtContainerSize.Text = string.Empty;
                this.txtdelay.Text = string.Empty;
                this.txtPiceDemurrage.Text = string.Empty;
                this.txtPriceHomer.Text = string.Empty;
                this.cmbProduct.SelectedIndex = -1;
                this.cmbStatusHarmContainer.SelectedIndex = -1;
                this.dtpComback.SelectedDate = null;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void MenuDeleteContainer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The type test also fails when nothing is selected, so a click on an empty
                // selection does nothing.
                if (grdContianer != null && grdContianer.SelectedItem is SharedDLL.fld_ControlClass.fld_CurrencyOrder.csContianer)
                {
                    int Containerid = (grdContianer.SelectedItem as SharedDLL.fld_ControlClass.fld_CurrencyOrder.csContianer).ContainerId;
                    new SharedDLL.fld_ControlClass.fld_CurrencyOrder.csCurrencyOrdersManagement().DeleteContainer(Containerid);
                    // Reloads the grid from the stored import id so the deleted row disappears.
                    GetContainers(importid);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }
        private void dtp_prsindate(object sender, MouseEventArgs e)
        {
            try
            {
                if ((sender as DatePicker).SelectedDate.HasValue)
                {
                    PersianCalendar pcSample = new PersianCalendar();

                    // Pads each part, so year 1403, month 7, day 3 gives "1403/07/03".
                    string fadr = string.Format("{0:0000}/{1:00}/{2:00}", pcSample.GetYear((sender as DatePicker).SelectedDate.Value), pcSample.GetMonth((sender as DatePicker).SelectedDate.Value), pcSample.GetDayOfMonth((sender as DatePicker).SelectedDate.Value));

                    (sender as DatePicker).ToolTip = fadr;
                }
                else
                {
                    string fadr = "انتخاب کنید";
                    (sender as DatePicker).ToolTip = fadr;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void grdContianer_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grdContianer != null)
                {
                    var Allcontainer = grdContianer.SelectedItem as SharedDLL.fld_ControlClass.fld_CurrencyOrder.csContianer;
                    if (Allcontainer != null)
                    {


                        // Switches the form to edit mode; EmptyAllElement does not switch it back.
                        btnaddContiner.Visibility = System.Windows.Visibility.Hidden;
                        btnEditContiner.Visibility = System.Windows.Visibility.Visible;
                        this.txtContainerNumber.Text = Allcontainer.ContainerName;
                        // The "#.#" format drops zero digits: 12.5 gives "12.5", 12.0 gives "12",
                        // and 0 gives an empty string.
                        this.txtContainerSize.Text = Allcontainer.ContainerSize.HasValue ? Allcontainer.ContainerSize.Value.ToString("#.#") : "";
                        this.txtdelay.Text = Allcontainer.Dilay.HasValue ? Allcontainer.Dilay.Value.ToString("#.#") : "";
                        this.txtPiceDemurrage.Text = Allcontainer.PriceDemurrageString;
                        // "#,#" adds group separators, so 1500000 gives "1,500,000" under a comma
                        // culture, and 0 gives an empty string.
                        this.txtPriceHomer.Text = Allcontainer.PriceHurt.HasValue ? Allcontainer.PriceHurt.Value.ToString("#,#") : "";
                        // The first status literal maps to index 0 and the second to index 1; any
                        // other value, null included, clears the selection. This relies on the
                        // combo items being in that order.
                        this.cmbStatusHarmContainer.SelectedIndex = Allcontainer.StatusHurt == "دارد" ? 0 : Allcontainer.StatusHurt == "ندارد" ? 1 : -1;
                        this.ContinerId = Allcontainer.ContainerId;
                        this.dtpComback.SelectedDate = Allcontainer.DateComback;

                        // A null ProductId clears the selection, and 0 selects index 0, the extra
                        // entry. Any other id is looked up in the list.
                        var SelectItemCmbProduct = Allcontainer.ProductId;
                        if (SelectItemCmbProduct != null && SelectItemCmbProduct != 0)
                        {
                            // The cast holds because GetProduct assigns a List. If the id is not
                            // found, FirstOrDefault returns null and the selection is cleared. If
                            // GetProduct failed, ItemsSource is null and the exception goes to the
                            // handler.
                            this.cmbProduct.SelectedItem = (cmbProduct.ItemsSource as List<SharedDLL.fld_ControlClass.fld_CurrencyOrder.csProductCurrency>).FirstOrDefault(k => k.ProductId == SelectItemCmbProduct);
                        }
                        else
                        {
                            if (SelectItemCmbProduct == null)
                                this.cmbProduct.SelectedIndex = -1;
                            else
                                this.cmbProduct.SelectedIndex = 0;

                        }
                    }
                    
                    
                    
                    
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

    }
}
