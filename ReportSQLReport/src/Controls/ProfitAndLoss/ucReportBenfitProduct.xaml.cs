/*
 * Shows product benefit rows in a DevExpress grid and lets the user drill into factors, print, or
 * export to Excel. Rows are loaded on a worker thread and handed back to the UI thread. The column
 * layout is restored when the control is built and saved when the expander collapses, both under
 * grid setting ID 137. Print buttons are built on load from a report-file lookup keyed by atf, and
 * each passes the current grid list and date range to the print routine. Keyboard handlers toggle
 * the product combo, move focus on Enter, and route a mapped search key to the search button.
 */
using DevExpress.Xpf.Grid;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_ProfitAndLoss;
using SharedDLL.fld_Control.fld_OnDemandControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.TranslateLanguage.Classes;

namespace Report.SQLReport.Controls.ProfitAndLoss
{
    public partial class UcReportBenfitProduct : UserControl
    {
        readonly System.Windows.Input.RoutedUICommand changedIndex;
        List<GeneralProductBenefit> lstAllProductBenefit = new List<GeneralProductBenefit>();
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Passed unchanged to each ucShowFactors that ShowFactorList opens; the hosting code sets
        /// it, since this control never assigns it.
        /// </summary>
        public object frmPassShow;
        /// <summary>
        /// Report key handed to GetPrintFile to choose which print layouts appear in the print
        /// drop-down.
        /// </summary>
        int atf = 43;
        public UcReportBenfitProduct()
        {
            InitializeComponent();
            // The end date defaults to now; the date pickers feed the print call, not the grid
            // query.
            dtpEnd.SelectedDateTime = DateTime.Now;
            // Restores the saved column layout under ID 137, the same ID Expander_Collapsed_1
            // saves under, so both must change together.
            new csSettDevGrid().LoadGridSetting(grdProduct.Columns.ToList(), 137);
            // The first load starts as soon as the control is built, before the user presses
            // Search.
            Search();

        }


        #region Search
        /// <summary>
        /// Returns before the worker thread finishes, and countRow is never changed, so callers
        /// always get 0. The catch here covers only creating or starting the thread; errors inside
        /// the thread are handled in InnerSearch.
        /// </summary>
        private int Search()
        {
            int countRow = 0;

            try
            {
                // The fetch runs off the UI thread so the window stays responsive while the data
                // loads.
                System.Threading.Thread t = new System.Threading.Thread(InnerSearch);
                t.Start();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return countRow;
        }
        private void InnerSearch()
        {
            try
            {
            // Runs on the worker thread, so no UI element may be touched until the Dispatcher call
            // below.
            var lstBenefit = new ClassFillMyForm().FillBenefitProduct();

            // Invoke marshals the assignment onto the grid's own thread, because WPF controls
            // throw when set from another thread; the worker waits until the assignment has run.
            grdProduct.Dispatcher.Invoke(()
                =>
            {
                // Clearing first makes the grid drop the old binding before the new list is
                // attached.
                grdProduct.ItemsSource = null;
                grdProduct.ItemsSource = lstBenefit;
            });
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region whene Search
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Space opens a closed drop-down. While it is open, Space closes it only when the product
        /// search box is empty, so a space typed into a search phrase reaches the text box. Enter
        /// moves focus on instead of confirming.
        /// </summary>
        private void cmbProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucProduct.txtSearchAll.Text == "")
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
            else if (e.Key == Key.Enter)
                GoToNextTab();
        }

        #region GoToNextTab
        private void GoToNextTab()
        {
            try
            {
                // Next follows the tab order from whichever element holds keyboard focus; with
                // nothing focused, no move happens.
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                // Change keyboard focus.
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        private void ShowFactorList()
        {
            try
            {
                // Without a selected row nothing is fetched and no window opens.
                if (((DevExpress.Xpf.Grid.DataControlBase)(this.grdProduct)).SelectedItem != null)
                {
                    int rowCount = 0;
                    int rownum = 1;
                    int? emptyFilter = null;

                    GeneralProductBenefit productBenefit = ((DevExpress.Xpf.Grid.DataControlBase)(this.grdProduct)).SelectedItem as GeneralProductBenefit;

                    List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> lstFactors =
                        new ClassFillMyForm().GetVisitorFactorByFactor(null, emptyFilter, emptyFilter, null, null, null, null, null, null, 2, 1, 1000, out rowCount);


                    // Factor lines are grouped per factorID, and rownum++ numbers the groups 1, 2,
                    // 3 in the order their first line appears. Header fields come from the group's
                    // first line, and a null FactorNumber becomes 0. Null amounts count as 0, so
                    // lines of 100, null and 50 total 150.
                    List<ProductBenefit1> _ProductBenefit = lstFactors
                                                                .GroupBy(g => g.factorID)
                                                                .Select(s => new ProductBenefit1()
                                                                {
                                                                    Row = rownum++,
                                                                    factorID = s.Key,
                                                                    CustomerCode = s.First().CustomerCode,
                                                                    CustomerName = s.First().CustomerName,
                                                                    FactorDate = s.First().factorDate,
                                                                    TotalAmount = s.Sum(p => p.TotalAmount ?? 0),
                                                                    FactorNumber = s.First().factorNumber ?? 0,
                                                                    FactorReffer = s.First().ReferID,
                                                                }).ToList();
                    // An empty result opens no window at all.
                    if (_ProductBenefit.Count > 0)
                    {
                        ucShowFactors uc = new ucShowFactors(_ProductBenefit, frmPassShow);
                        Window w = new Window()
                        {
                            FontFamily = this.FontFamily,
                            FontSize = this.FontSize,
                            WindowStartupLocation = WindowStartupLocation.CenterScreen
                        };
                        w.Content = uc;
                        // ShowDialog blocks this handler until the user closes the factor window.
                        w.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region Print_Click
        private void splbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Records log entry 826, the same code the table print and Excel export use.
        /// </summary>
        private void Print_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.csSaveLog().SaveLog(826);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clicking the split button's main face reuses the first drop-down entry; with no entries
        /// nothing happens.
        /// </summary>
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {

            // A zero count means GetPrintFile produced no print layouts for this report.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {

                Button b = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;


                // The event args are null, and Print_Click only writes the log entry.
                Print_Click(b, null);


            }
        }
        #endregion

        #region grdProduct_MouseDoubleClick
        private void grdProduct_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            // A double-click on a row opens the factor list for the current selection.
            ShowFactorList();
        }
        #endregion


        #region splbtnPrint_Loaded_1
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps buttons from piling up when Loaded fires more than once.
                stpPrint.Children.Clear();
                List<csReportFilePrint> dtReportFiles = new csReportFilePrint().GetPrintFile(atf);

                foreach (csReportFilePrint item in dtReportFiles)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Handlers are attached in a second pass over every child, so each button added
                // above gets one Click handler per load.
                foreach (var it in stpPrint.Children)
                {
                    (it as Button).Click += new RoutedEventHandler(ucBenefitProduct_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        private void ucBenefitProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag carries the print-layout ID chosen from the drop-down.
                string iD = (sender as Button).Tag.ToString();
                // Prints what the grid currently holds, together with the user ID and both dates;
                // if ItemsSource is not that list type, the as-cast passes null.
                new csPrintPrepare().BenefitProductPrint(iD,
                    SharedDLL.SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, (grdProduct.ItemsSource as List<SharedDLL.fld_ControlClass.fld_ProfitAndLoss.GeneralProductBenefit>));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region Event ChechBox
        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
        }
        #endregion

        #region Print , Excel Export
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid through its view, logged under code 826.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdProduct, viewdev,
                                                                                                                       826);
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
                // Exports the grid with a fixed sheet title, logged under code 826.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdProduct, "آمار سوددهی کالا",
                                                                                                          826);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion



        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Collapsing the expander is the only point where column changes are saved; the
                // constructor reloads them next time.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdProduct.Columns.ToList(), 137);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        #region UserControl_PreviewKeyDown
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey translates the key code into the static KeyboardShortcut.KeyOperation,
                // which is read immediately after, so the two calls must stay together.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search:
                        #region Search
                        // Checking IsEnabled keeps the shortcut from running a search the button
                        // itself would not allow.
                        if (btnSearch.IsEnabled) btnSearch_Click(sender, e);
                        #endregion
                        break;
                    // Mapped operations other than Search are ignored by this control.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
