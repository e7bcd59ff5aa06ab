/*
 * Shows a product report grid for the date range picked in dtpStart and dtpEnd. The grid loads
 * once when the control is built, and again on search or the Save shortcut. Print buttons are
 * built at run time from the report files returned for atf and placed in the split button's
 * drop-down. Clicking one prints the grid's rows with that button's action and then logs the print
 * with the selected dates. Table print and Excel export hand the grid to
 * csGeneralSettingControlOperation.
 */
using AsanControls;
using DevExpress.Xpf.Grid;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.Product;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Kardex
{
    /// <summary>
    /// Interaction logic for ProductCardexWithAllItem.xaml
    /// </summary>
    public partial class ProductCardexWithAllItem : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Key passed to GetPrintFile to choose which print layouts appear in the drop-down.
        /// </summary>
        int atf = 76;
        
        public ProductCardexWithAllItem()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because FillContent reads dtpStart and dtpEnd and
            // writes grdCardex, which exist only once the XAML is loaded.
            FillContent();
        }

        void FillContent()
        {
            try
            {
                // The third date is the current time plus 100 years; either picker may be unset,
                // and its nullable value is passed on as it is.
                List<csProductAllItemReport> _listOfproduct = new ProductAveragePrice().AvgProductAllSepret(dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, System.DateTime.Now.AddYears(100));
                // Setting null before assigning the new list drops the old rows so the grid
                // rebinds from the fresh result.
                this.grdCardex.ItemsSource = null;
                this.grdCardex.ItemsSource = _listOfproduct;
            }
            catch (Exception ex)
            {
                // A failure in the data call leaves the previously shown rows in place.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            FillContent();
        }
        private void MenuPrintTable_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                var layout = new csGeneralSettingControlOperation();
                layout.PrintDev(grdCardex, viewdev, 842);

            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void MenuExcelExport_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                var layout = new csGeneralSettingControlOperation();
                layout.ExcelExport(grdCardex, "کارکرد کالا", 842);

            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrint_Loaded_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Clearing first makes each load rebuild the list instead of appending another set
                // of buttons.
                stpPrint.Children.Clear();
                
                List<csReportFilePrint> filePrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in filePrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every child was just added from filePrint, so each is expected to be a Button,
                // whose Tag later tells the handler which action to run.
                foreach (object item in stpPrint.Children)
                {
                    (item as System.Windows.Controls.Button).Click += ProductCardexWithAllItemClick;
                }
            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void ProductCardexWithAllItemClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The button's Tag names the print action passed to ProductCardexWithAllItemPrint.
                string action = (sender as System.Windows.Controls.Button).Tag.ToString();
                // The rows come from what GridManager reads back from grdCardex, not from the list
                // FillContent loaded.
                List<SharedDLL.fld_ControlClass.Product.csProductAllItemReport> _listOfProduct = GridManager<SharedDLL.fld_ControlClass.Product.csProductAllItemReport>.GetFilteredSortData(grdCardex);
                // Unset pickers stay null, so the print receives no bound rather than a default
                // date.
                DateTime? dateStart = null;
                DateTime? dateEnd = null;
                if (dtpStart.SelectedDateTime.HasValue)
                {
                    dateStart = dtpStart.SelectedDateTime.Value;
                }
                if (dtpEnd.SelectedDateTime.HasValue)
                {
                    dateEnd = dtpEnd.SelectedDateTime.Value;
                }
                csPrintPrepare _print = new csPrintPrepare();
                _print.ProductCardexWithAllItemPrint(action, this.ToolTip?.ToString(), dateStart, dateEnd, _listOfProduct);
                // The log is written only after printing returns; if printing throws, the catch
                // skips it.
                new csSaveLog().SaveLog(842,
                                    0,
                                    null,
                                    null,
                                    dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void SplbtnPrint_OnClick(object sender, RoutedEventArgs e)
        {
            // The split button's main part runs the first drop-down entry, so with no print files
            // loaded it does nothing.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var btn = ((splbtnPrint.DropDownContent as StackPanel).Children[0]) as System.Windows.Controls.Button;
                // Passing null for the event args works because the handler reads only sender.
                ProductCardexWithAllItemClick(btn, null);
            }
        }
        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                
                // getKey records the pressed key, and KeyOperation then holds the operation that
                // key maps to.
                KeyboardShortcut.getKey((int)e.Key);
                KeyOperationM key = KeyboardShortcut.KeyOperation;
                switch (key)
                {
                    case KeyOperationM.Save:
                        {
                            // Search is skipped while its button is disabled, so the shortcut can
                            // do no more than a click could.
                            if (this.btnSearch.IsEnabled)
                                btnSearch_Click(sender, e);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
