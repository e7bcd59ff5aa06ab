/*
 * Hosts a profit grid over a list of product/customer profit rows and offers drill-down, templated
 * printing and export. The constructor's type argument decides which columns are hidden, and the
 * list it receives stays the grid's data source for later printing. Double-clicking a row opens
 * its factor through a method found by reflection on the host object passed in. Print templates
 * are loaded into the split button's dropdown when it loads, and every print path re-sorts a copy
 * of the grid's data before handing it to the report printer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL;

namespace Report.SQLReport.Controls.ProfitAndLoss
{
    /// <summary>
    /// Interaction logic for ucBenefitProductsPerCustomer.xaml
    /// </summary>
    public partial class ucBenefitProductsPerCustomer : UserControl
    {
        /// <summary>
        /// Host object whose "loadFactorConfirm" method is looked up by reflection to build the
        /// factor view; it is not type-checked here.
        /// </summary>
        object frmPass;
        /// <summary>
        /// Passed to GetPrintFile to choose which print templates fill the dropdown.
        /// </summary>
        int atf = 142;

        public ucBenefitProductsPerCustomer(List<SQLReport.Classess.ProfitProductCustomerClass> lst ,object _frmPass,int type=1)
        {
            InitializeComponent();
            frmPass = _frmPass;
            // Type 1 (the default) hides the customer columns, and type 2 hides the product
            // columns. Types 3 and 4 also hide the date and fee columns, and any other value
            // leaves every column visible.
            if (type == 2)
            {
                colProductCode.Visible = false;
                colProductName.Visible = false;
            }
            else if (type == 1)
            {
                colCustomerCode.Visible = false;
                colCustomerName.Visible = false;
            }
            else if (type == 3)
            {
                colProductCode.Visible = false;
                colProductName.Visible = false;
                colActionDate.Visible = false;
                colAvgFee.Visible = false;
                colTotalAvgFee.Visible = false;
            }
            else if (type == 4)
            {
                colCustomerCode.Visible = false;
                colCustomerName.Visible = false;
                colActionDate.Visible = false;
                colAvgFee.Visible = false;
                colTotalAvgFee.Visible = false;
            }
            // The list is bound directly, and Print later casts ItemsSource back to this same list
            // type.
            grdProfits.ItemsSource = lst;
        }

        private void grdProfits_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (grdProfits.SelectedItem != null)
            {
                SQLReport.Classess.ProfitProductCustomerClass pc = grdProfits.SelectedItem as SQLReport.Classess.ProfitProductCustomerClass;
                ShowFactor(pc.factorID,pc.refer);
            }
        }

        /// <summary>
        /// Hides the customer code, date and average fee columns on top of whatever the constructor
        /// already hid; the customer name stays visible.
        /// </summary>
        public void Hide_columns_for_VisitorShow()
        {
            colCustomerCode.Visible = false;
            colActionDate.Visible = false;
            colAvgFee.Visible = false;
        }

        void ShowFactor(int factorID, int refer)
        {
            try
            {
                // Only these refer values open a factor; a row with any other refer does nothing
                // on double-click.
                if (refer == 1 || refer == 2 || refer == 31 || refer == 32 || refer == 40)
                {
                    var m = frmPass.GetType().GetMethod("loadFactorConfirm");
                    if (m != null)
                    {
                        // The argument order must match the host's loadFactorConfirm signature. If
                        // the method is absent, nothing is shown, and an invocation failure ends
                        // up in the catch below.
                        var val = m.Invoke(frmPass, new object[] { refer, factorID, false, true, true, false });
                        var W = new Window()
                        {
                            FontFamily = this.FontFamily,
                            FontSize = this.FontSize,
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FlowDirection = FlowDirection.LeftToRight,
                        };
                        W.Content = val;
                        W.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        #region PrintButton

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first stops the templates from being added twice if Loaded fires again.
                stpPrint.Children.Clear();

                List<Report.fld_Report.csReportFilePrint> bts = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf);
                foreach (var item in bts)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every template button also runs the main click handler, which prints with the
                // chosen template.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(splbtnPrint_Click_1);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    // A click on a template button prints with that template. A click on the split
                    // button's main part uses the first template in the dropdown, and when the
                    // dropdown is empty nothing prints.
                    var b = ((splbtnPrint.DropDownContent as StackPanel).Children.Contains(sender as UIElement) ? sender : (splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button;
                    Print(b, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void Print(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag carries the template status string that the printer receives.
                string statusPrint = (sender as Button).Tag.ToString();
                fld_Report.csSearchHeader sh = new fld_Report.csSearchHeader();

                // ToList copies the bound list, so sorting for print leaves the grid's own data
                // untouched.
                var lst = (grdProfits.ItemsSource as List<SQLReport.Classess.ProfitProductCustomerClass>).ToList();
                if (grdProfits.SortInfo.Any())
                {
                    // Only the last sort column is applied. For example, a grid sorted by name and
                    // then by amount descending prints in amount-descending order only, since the
                    // name order is discarded. The sort values are read by reflection on the
                    // property named by FieldName.
                    var cses = grdProfits.SortInfo.Last();
                    var pi = typeof(SQLReport.Classess.ProfitProductCustomerClass).GetProperty(cses.FieldName);
                    if (cses.SortOrder == System.ComponentModel.ListSortDirection.Ascending)
                        lst = lst.OrderBy(x => pi.GetValue(x, null)).ToList();
                    else
                        lst = lst.OrderByDescending(x => pi.GetValue(x, null)).ToList();
                }

                // An empty search header is passed, so no filter details are supplied to the
                // report.
                new fld_Report.csPrintPrepare().PrinProfitProductCustomer(statusPrint, "گزارش سوددهی  اشخاص", SharedDLL.SharedClassStatic.USID, lst, sh);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        } 

        #endregion

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid as laid out in viewdev, using the same setting identifier as the
                // Excel export below.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdProfits, viewdev, 1073);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdProfits, "سود کالا ", 1073);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
