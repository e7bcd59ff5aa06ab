/*
 * Lists buy-price records in a DevExpress grid, filtered by an optional customer and a date range,
 * and opens records in editor tabs on tbcMain. The constructor runs Search once and then restores
 * the grid's column layout under key 153, and collapsing the expander saves the layout under the
 * same key. Search rebinds the grid to a freshly fetched list. Each editor tab calls Search again
 * when it unloads, so the list is refreshed after editing. Print-template buttons are built when
 * the print split button loads, and all of them route to one handler that sends the grid's current
 * list to print preparation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.fld_ControlClass.fld_Product;
using DevExpress.Xpf.Grid;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucListSetFeeBuyFirst.xaml
    /// </summary>
    public partial class ucListSetFeeBuyFirst : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Passed to GetPrintFile in splbtnPrint_Loaded_1 to get the print buttons shown under the
        /// print split button.
        /// </summary>
        int atf = 129;

        public ucListSetFeeBuyFirst()
        {
            this.InitializeComponent();
            // Runs with whatever values the filter controls hold right after InitializeComponent,
            // before the saved column layout is applied.
            Search();
            SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid GridDevSetting = new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid();

            // Key 153 must match the key used by SaveGridSetting in Expander_Collapsed_1, or saved
            // layouts are not found again.
            GridDevSetting.LoadGridSetting((from c in (IEnumerable<DevExpress.Xpf.Grid.GridColumn>)grdFeeBuy.Columns select c).ToList(), 153);
        }

        void Search()
        {
            try
            {
                int? CustomerCode = null;

                DateTime ST = ((DateTime?)dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1));
                DateTime StartDate = new DateTime(ST.Year, ST.Month, ST.Day, 0, 0, 0);
                DateTime ED = ((DateTime?)dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100));
                DateTime EndDate = new DateTime(ED.Year, ED.Month, ED.Day, 23, 59, 59);

                // Only the date parts are compared, so a start of 10 May 15:00 with an end of 10
                // May 09:00 passes. On failure the method returns before querying, and the grid
                // keeps its previous rows.
                if ((dtpStart.SelectedDateTime != null) && (dtpEnd.SelectedDateTime != null) && (dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }

                // With combo index 0 or -1, CustomerCode stays null even when the picker holds a
                // customer, so the query is not narrowed by customer.
                if (ucCustomer.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0)
                    CustomerCode = ucCustomer.CustomerCode.ID;

                // The raw picker values are passed, so an unset picker sends null rather than the
                // defaults computed above.
                List<csFeeBuy> k = new Report.SQLReport.Classess.ClassFillMyForm().GetListAllFeePrice(CustomerCode, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);

                // Setting null first makes the grid drop its current binding before the new list
                // is attached.
                grdFeeBuy.ItemsSource = null;
                grdFeeBuy.ItemsSource = k;
            }
            catch (Exception ex)
            {
                // Any failure is handed to the shared handler, and the grid is left as it was.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomer_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.Space)
                {
                    // While the drop-down is open, Space closes it only when the search box is
                    // empty. Otherwise the key passes through, so spaces can be typed into the
                    // customer search.
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (ucCustomer.txtSearchCuName.Text == "")
                        {
                            (sender as System.Windows.Controls.ComboBox).IsDropDownOpen = !(sender as System.Windows.Controls.ComboBox).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        (sender as System.Windows.Controls.ComboBox).IsDropDownOpen = !(sender as System.Windows.Controls.ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is kept as chosen. Otherwise a picked customer (ID above 0) selects
                // index 1, and with neither, the selection stays cleared and Search applies no
                // customer filter.
                if (cmbCustomer.SelectedIndex == 0)
                {
                    cmbCustomer.SelectedIndex = 0;
                }
                else if (ucCustomer.CustomerCode.ID > 0)
                {
                    cmbCustomer.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection on open leaves it to DropDownClosed to set the index again
            // from what happened while the list was open.
            cmbCustomer.SelectedItem = null;
            ucCustomer.txtSearchCuName.Focus();
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void btnNew_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens an empty editor, and the tab's Tag carries the current picker ID, which
                // can be 0.
                ucListSetFeeBuy ucSetFeeBuy = new ucListSetFeeBuy();

                SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                TI.Content = ucSetFeeBuy;
                TI.Tag = ucCustomer.CustomerCode.ID;
                TI.Title = "لیست خرید جدید";
                // Closing the tab triggers Search, so new records show up in the list.
                TI.Unloaded += Tbcitem_Unloaded;
                tbcMain.Items.Add(TI);

                // The focus call is queued on the dispatcher so it runs after the added tab has
                // been processed.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    TI.Focus();
                }));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Tbcitem_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Clearing first stops repeated Loaded events from stacking duplicate buttons.
                stpPrint.Children.Clear();
                List<Report.fld_Report.csReportFilePrint> FilePrint = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (Report.fld_Report.csReportFilePrint filePrint in FilePrint)
                {
                    stpPrint.Children.Add(filePrint.pButton);
                }

                // Every template button is routed to ucSetFeeBuyPrint_Click. A button added again
                // on a later Loaded gets one more handler.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucSetFeeBuyPrint_Click);
                }

            }
            catch (Exception ez)
            {
                SharedDLL.ClassExceptions.exeption(ez, "");
            }
        }

        private void ucSetFeeBuyPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each template button's Tag is passed to print preparation as the print type.
                string OType = (sender as Button).Tag.ToString();
                int? UID = SharedDLL.SharedClassStatic.USID;
                // The date range is passed as null whatever the pickers hold.
                DateTime? StartDate = null;
                DateTime? EndDate = null;
                string Title = (sender as Button).Content.ToString();

                string Field = "";
                // This reads the user control's own ToolTip, not the clicked button's, and Field
                // stays empty when no tooltip is set.
                if (ToolTip != null)
                    Field = ToolTip?.ToString();

                Report.fld_Report.csSearchHeader SearchContent = new Report.fld_Report.csSearchHeader();

                // The list printed is the one currently bound to the grid, and the cast yields
                // null if ItemsSource is not a List<csFeeBuy>.
                new Report.fld_Report.csPrintPrepare().SetHeaderFeeBuyListPrint(OType, UID, StartDate, EndDate, Field, grdFeeBuy.ItemsSource as List<csFeeBuy>, SearchContent);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the split button's face prints with the first template, and does
                // nothing when no templates loaded. The event args are passed as null.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button Sender = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucSetFeeBuyPrint_Click(Sender, null);
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void grdFeeBuy_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void grdFeeBuy_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                csFeeBuy SelectedFee = grdFeeBuy.SelectedItem as csFeeBuy;
                if (SelectedFee == null)
                    return;

                int? PID = null; long? ProID = null;
                // The group ID is parsed from the selected ComboBoxItem's Tag, and index 0 gives
                // null. A non-numeric Tag throws and is caught below.
                PID = cmbGroupProduct.SelectedIndex > 0 ? int.Parse((cmbGroupProduct.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null;

                // A product filter is sent only when a product with a non-zero ID is picked and
                // cmbParentProduct is past index 0. The value passed is Product_Code, not
                // Product_ID.
                ProID = ucProduct.SelectedProduct != null && ucProduct.SelectedProduct.Product_ID != 0 && cmbParentProduct?.SelectedIndex > 0 ? long.Parse(ucProduct.SelectedProduct?.Product_Code.ToString()) : (long?)null;

                // The editor receives the selected record together with the group and product
                // filters.
                ucListSetFeeBuy ucSetFeeBuy = new ucListSetFeeBuy(SelectedFee, PID, ProID);

                SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                TI.Content = ucSetFeeBuy;
                // The tab is tagged and titled with the record's customer, not the picker's.
                TI.Tag = SelectedFee.Customer_ID;
                TI.Title = Lang.ChangLanguage("General.ListFeeBuy", "لیست قیمت خرید") + " " + SelectedFee.Customer_Name;
                TI.Unloaded += Tbcitem_Unloaded;
                tbcMain.Items.Add(TI);

                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    TI.Focus();
                }));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid GridDevSetting = new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid();
            // Saves under the same key 153 that the constructor loads from.
            GridDevSetting.SaveGridSetting((from c in (IEnumerable<DevExpress.Xpf.Grid.GridColumn>)grdFeeBuy.Columns select c).ToList(), 153);
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid through the viewdev view, using key 1054, which Excel export
                // also uses.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdFeeBuy, viewdev, 1054);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid under a fixed title string, with the same key 1054 as table
                // printing.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdFeeBuy, "تعیین قیمت خرید", 1054);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
