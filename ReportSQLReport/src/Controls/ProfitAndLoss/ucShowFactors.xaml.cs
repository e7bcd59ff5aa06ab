/*
 * Shows a list of ProductBenefit1 factors in a grid, filters it by factor number as the user
 * types, and opens the selected factor through the form passed in. The list given to the
 * constructor stays the unfiltered source for every search, so filtering never removes items from
 * it. Opening calls a method on frmPass by reflection and shows the returned content in a modal
 * window. Printing and Excel export hand the grid to a shared settings operation, and errors in
 * opening or output go to ClassExceptions.
 */
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ProfitAndLoss;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.ProfitAndLoss
{
    public partial class ucShowFactors : UserControl
    {
        /// <summary>
        /// The owning form, used only as the reflection target in ShowFactor; it is optional and
        /// may be null.
        /// </summary>
        object frmPass;
        /// <summary>
        /// Assigned the caller's list reference in the constructor, so the caller and this control
        /// share one list instance.
        /// </summary>
        public List<ProductBenefit1> lstProductBenefit = new List<ProductBenefit1>();
        public ucShowFactors(List<ProductBenefit1> lstFactor, object _frmPass = null)
        {
            InitializeComponent();
            frmPass = _frmPass;
            lstProductBenefit = lstFactor;
            // The grid starts bound directly to the full list.
            grdFactorList.ItemsSource = lstProductBenefit;
        }



        void Search()
        {
            // An empty box shows the full list again.
            if (txtFactorNumber.Text != "")
            {
                grdFactorList.ItemsSource = null;
                // Matches any factor number containing the typed digits, not only equal ones.
                // Example: typing 12 keeps 12, 120 and 312.
                grdFactorList.ItemsSource = lstProductBenefit.Where(w => w.FactorNumber.ToString().Contains(txtFactorNumber.Text)).ToList();
            }
            else
            {
                grdFactorList.ItemsSource = null;
                grdFactorList.ItemsSource = lstProductBenefit;
            }
        }
        void ShowFactor()
        {
            try
            {
                // With no selected row, nothing happens.
                if (this.grdFactorList.SelectedItem != null)
                {
                    ProductBenefit1 prd = this.grdFactorList.SelectedItem as ProductBenefit1;
                    // Only these five FactorReffer values can be opened; any other value is
                    // ignored without a message.
                    if (prd.FactorReffer == 1 || prd.FactorReffer == 2 ||
                        prd.FactorReffer == 31 || prd.FactorReffer == 32 ||
                        prd.FactorReffer == 40)
                    {


                        // The opening form is found by reflection, so frmPass must expose a public
                        // loadFactorConfirm taking six arguments in this order. If frmPass is null
                        // this line throws and the error is handled below.
                        MethodInfo LoadFactor = frmPass.GetType().GetMethod("loadFactorConfirm");
        
                        // A missing method skips quietly without any message.
                        if (LoadFactor != null)
                        {

                            // Passes FactorReffer, the selected row's factorID (0 when no row is
                            // selected), then the fixed flags false, true, true and false;
                            // loadFactorConfirm decides what those flags mean.
                            object result = LoadFactor.Invoke(frmPass,
                                                                new object[] { prd.FactorReffer,
                                                                    ((DevExpress.Xpf.Grid.DataControlBase)(this.grdFactorList)).SelectedItem == null ? 0 : (((DevExpress.Xpf.Grid.DataControlBase)(this.grdFactorList)).SelectedItem as ProductBenefit1).factorID,
                                                                    false,
                                                                    true,true,
                                                                    false
                                                            });

                            // The dialog uses this control's font, opens centred on the screen and
                            // always flows left to right.
                            Window w = new Window()
                            {
                                FontFamily = this.FontFamily,
                                FontSize = this.FontSize,
                                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                                FlowDirection = FlowDirection.LeftToRight
                            };
                            // Whatever loadFactorConfirm returns becomes the window content, and
                            // ShowDialog blocks until the window is closed.
                            w.Content = result;
                            w.ShowDialog();

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from reflection, the invoked method (which Invoke wraps in a
                // TargetInvocationException) or the dialog are reported here and do not propagate.
                ClassExceptions.exeption(ex, "");
            }
        }
        #region btnShowFactor_Click
        private void btnShowFactor_Click(object sender, RoutedEventArgs e)
        {
            // The button and a double-click both reach the same ShowFactor path.
            ShowFactor();
        }
        #endregion

        private void txtFactorNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The filter runs again over the whole list on every keystroke.
            Search();
        }

        /// <summary>
        /// Not wired in the XAML, so the Row numbers come only from the grouping order.
        /// </summary>
        private void grdFactorList_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as ProductBenefit1).Row = e.Row.GetIndex() + 1;
        }

        private void grdFactorList_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            ShowFactor();
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sends the grid, its view and the fixed code 1074 to the shared print routine;
                // the Excel export uses the same code.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdFactorList, viewdev,
                                                                                                                     1074);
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
                // The export uses a fixed title and the same code 1074 as printing.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdFactorList, "مشاهده فاکتور",
                                                                                                          1074);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
