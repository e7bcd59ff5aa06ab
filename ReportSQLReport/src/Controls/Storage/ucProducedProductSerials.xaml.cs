/*
 * Shows produced product serials in a DevExpress grid and lets the user narrow, print and export
 * them. The whole list loads when the control loads, and the search button reloads it for the
 * chosen date range and product, both through Get_ProducedSerials. The product combo works
 * alongside ProductFrm: Space opens or closes the dropdown and Return moves focus onward. The
 * print dropdown is filled with layout buttons when it loads, and each one prints the grid's
 * current rows together with the search header. Every handler catches its own exceptions and
 * passes them to ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.fld_ControlClass.fld_Produce;
using AsanControls;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.DocumentEngine.OperationLoad;
using Report.fld_Report;
using FarsiLibrary.WPF.Controls;
using DevExpress.Xpf.Grid;
using SharedDLL.fld_ControlClass.classes;

namespace Report.SQLReport.Controls.Storage
{
    /// <summary>
    /// Interaction logic for ucProducedProductSerials.xaml
    /// </summary>
    public partial class ucProducedProductSerials : UserControl
    {
        /// <summary>
        /// Passed to GetPrintFile to fetch the print layout buttons for the dropdown.
        /// </summary>
        int atf = 144;
        public ucProducedProductSerials()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Load();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void Load()
        {
            try
            {
                // Passing null for both dates and the product applies no filter on the first load.
                List<csProducedSerials> lst = new Classess.ClassFillMyForm().Get_ProducedSerials(null, null, null);
                // Setting ItemsSource to null before the new list detaches the old binding, so the
                // grid shows the new list.
                grdProductSerials.ItemsSource = null;
                grdProductSerials.ItemsSource = lst;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

        }
        private void Search()
        {
            try
            {
                Classess.ClassFillMyForm classFill = new Classess.ClassFillMyForm();
                // The null-conditional operators give a null date when a picker is missing, and a
                // null date leaves that bound open.
                DateTime? StartDate = dtpStart?.SelectedDateTime;
                DateTime? EndDate = dtpEnd?.SelectedDateTime;
                // The product filter is used only when a product is selected and the combo index
                // is above 0. Index 0 means no product filter. When it applies, the value sent is
                // Product_Code, not Product_ID.
                long? ProductID = ProductFrm.SelectedProduct?.Product_ID == null || cmbProducts.SelectedIndex <= 0 ? null : ProductFrm.SelectedProduct?.Product_Code;

                List<csProducedSerials> lst = classFill.Get_ProducedSerials(StartDate, EndDate, ProductID);
                grdProductSerials.ItemsSource = null;
                grdProductSerials.ItemsSource = lst;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

        }
        private void cmbProducts_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    // When the dropdown is open, Space closes it only if ProductFrm's name box is
                    // empty. Otherwise the key is left unhandled and reaches the name box as typed
                    // text.
                    if ((sender as ComboBox).IsDropDownOpen == true)
                    {
                        if (ProductFrm.txbProductName.Text == "")
                        {
                            (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Return)
                {
                    GoToNextTab();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void cmbProducts_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is kept as it is. For any other index, a product with a positive
                // Product_Code pins the selection to index 1. If SelectedProduct is null, the
                // property access throws and the catch block handles it.
                if (cmbProducts.SelectedIndex == 0)
                {
                    cmbProducts.SelectedIndex = 0;
                }
                else
                {
                    if (ProductFrm.SelectedProduct.Product_Code > 0)
                    {
                        cmbProducts.SelectedIndex = 1;
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                // If no UIElement has keyboard focus, the request is skipped.
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

                csGeneralSettingControlOperation csPrintExport = new csGeneralSettingControlOperation();
                // PID identifies the print and export settings and must match the value used in
                // MenuExcelExport_Click.
                int PID = 1064;
                csPrintExport.PrintDev(grdProductSerials, viewdev, PID);

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation csPrintExport = new csGeneralSettingControlOperation();
                int PID = 1064;
                csPrintExport.ExcelExport(grdProductSerials, "لیست سریال های تولید شده", PID);

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

        }

        private void splBtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing the panel first keeps a repeated Loaded event from adding a second set
                // of buttons and subscribing them twice.
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstReportPrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in lstReportPrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every layout button routes to splBtnPrint_Click, which prints with that button's own
                // layout. Each child must be a Button, or the cast yields null and the
                // subscription throws.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += splBtnPrint_Click;

                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void splBtnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splBtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    // A click on one of the layout buttons prints with that button. Any other
                    // sender, such as the split button's main part, falls back to the first layout
                    // button.
                    Button btn = (((splBtnPrint.DropDownContent as StackPanel).Children.Contains(sender as UIElement) ? sender : (splBtnPrint.DropDownContent as StackPanel).Children[0]) as Button);
                    Print(btn, null);
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void Print(object obj, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag names the layout, and Print calls ToString on it later. A null
                // Tag therefore throws, and the catch block below handles it.
                var tag = (obj as Button).Tag;


                csSearchHeader csSearch = new csSearchHeader();
                csSearch.StartDate = dtpStart?.SelectedDateTime;
                csSearch.EndDate = dtpEnd?.SelectedDateTime;
                // The product name is sent only when a product is chosen, which mirrors the filter
                // rule in Search.
                csSearch.ProductName = cmbProducts.SelectedIndex > 0 ? ProductFrm.SelectedProduct?.Product_Name?.ToString() : null;

                // The rows are taken from the grid through GetFilteredSortData rather than from
                // the last query. The printout therefore follows any filtering or sorting the user
                // has applied in the grid.
                List<csProducedSerials> lst = GridManager<csProducedSerials>.GetFilteredSortData(this.grdProductSerials);
                new csPrintPrepare().ProducedProductSerials(tag.ToString(), "لیست سریال های تولید شده", SharedClassStatic.USID, lst, csSearch);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The grid's column settings are saved under 116 each time the expander collapses.
                new csSettDevGrid().SaveGridSetting(grdProductSerials.Columns.ToList(), 116);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
    }
}
