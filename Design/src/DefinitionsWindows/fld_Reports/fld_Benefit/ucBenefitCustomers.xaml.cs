/*
 * Shows a paged grid of per-customer profit for the date range between dtpStart and dtpEnd,
 * optionally narrowed to one customer, and prints it through Stimulsoft report templates. The
 * paging control and this control share one routed command: the paging control raises it on a page
 * change, and the handler reruns Search with the new page index and size. Search returns the total
 * row count, which is fed back to the paging control. Double-clicking a row opens a dialog listing
 * that customer's invoices. Print buttons are built from report records stored in the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls;
using DataBase.fld_Report;
using ProductBenefit1 = DataBase.fld_Report.ProductBenefit1;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ProfitAndLoss;
using Design.DefinitionsWindows.fld_Reports.fld_General;
using System.Windows.Input;
using Design.Classes;
using Stimulsoft.Report;
using System.Data.Linq.SqlClient;
using DataBase;


namespace Design.DefinitionsWindows.fld_Reports.fld_Benefit
{
    /// <summary>
    /// Interaction logic for ucBenefitCustomers.xaml
    /// </summary>
    public partial class ucBenefitCustomers : System.Windows.Controls.UserControl
    {
        #region Declare

        /// <summary>
        /// Routed command shared with ucPaging. ucPaging raises it, and the CommandBinding added in
        /// PagingInitial routes it to OnChangeIndexCommandHandler.
        /// </summary>
        private readonly RoutedUICommand changedIndex;

        #endregion

        public ucBenefitCustomers()
        {
            InitializeComponent();
            // The command must exist before PagingInitial assigns it to ucPaging and binds it.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucBenefitCustomers));
            PagingInitial();
            LoadPrintFile(44);
        }

        #region Initial Control

        /// <summary>
        /// Wires the paging command, then loads page 1 at construction so the grid is filled before
        /// any user action.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                //Design Transection For CommandBindings
                var cmdbind = new CommandBinding();
                cmdbind.Executed += OnChangeIndexCommandHandler;
                cmdbind.Command = changedIndex;
                // Without this binding, page changes raised by ucPaging would reach no handler and
                // the grid would stay on the first page.
                CommandBindings.Add(cmdbind);

                ucPaging.TotalCount = Search(1, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reloads the page ucPaging now points at and refreshes its total, since the row count can
        /// change between calls.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            var startIndex = ucPaging.PageIndex;
            var rowCount = ucPaging.PageSize;
            ucPaging.TotalCount = Search(startIndex, rowCount);
        }

        /// <summary>
        /// Returns the total row count reported by Get_Benefit_AllCustomers2, or 0 if the call
        /// throws before setting it.
        /// </summary>
        private int Search(int StartIndex, int RowCount)
        {
            int totalRow = 0;
            try
            {
                // The ID is nonzero only when the second combo item is chosen and a customer with
                // a positive ID is set; otherwise 0 is passed.
                int inventoryID = (cmbCustomer.SelectedIndex == 1 && ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.Customer_ID > 0) ? ucCustomer.CustomerCode.Customer_ID : 0;
                var lst = new AVGProduct().Get_Benefit_AllCustomers2(out totalRow, StartIndex, RowCount, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, 0, inventoryID); // تمام موارد

                grdCustomerBenefit.ItemsSource = null;
                // Customers with no invoice rows are dropped after paging, so a page can show
                // fewer rows than RowCount while the total stays unchanged. Clearing ItemsSource
                // first forces the grid to rebind even if the new list is equal.
                grdCustomerBenefit.ItemsSource = lst.Where(w => w.lstFactorBenefit.Count > 0).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return totalRow;
        }

        #endregion

        #region Button Click

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // A new search starts from page 1, so the paging control's index must be reset to
            // match.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = Search(1, ucPaging.PageSize);
        }

        #endregion

        #region FactorsList

        private void ShowFactorList()
        {
            try
            {
                if (grdCustomerBenefit.SelectedItem != null)
                {
                    csBenefitCustomers item = grdCustomerBenefit.SelectedItem as csBenefitCustomers;
                    // Collapses the customer's rows to one per invoice by summing benefit and
                    // amount and taking date, number and reference from the first row. For
                    // example, two rows for FactorID 7 with benefits 10 and 15 and amounts 100 and
                    // 200 become one row with Benefit 25 and TotalAmount 300.
                    List<ProductBenefit1> lst = item.lstFactorBenefit.GroupBy(g => g.FactorID).Select(s => new ProductBenefit1()
                     {
                         Benefit = s.Sum(p => p.TotalBenefit),
                         factorID = s.Key,
                         FactorDate = s.First().FactorDate,
                         TotalAmount = s.Sum(p => p.TotalAmount),
                         FactorNumber = s.First().FactorNumber,
                         FactorReffer = s.First().FactorRefer
                     }).ToList();

                    if (lst.Count > 0)
                    {
                        ucShowFactors uc = new ucShowFactors(lst);
                        // Every invoice listed belongs to the selected customer, so the customer
                        // column carries no information here.
                        uc.colCustomerName.Visibility = System.Windows.Visibility.Collapsed;
                        Window win = new Window()
                        {
                            FontFamily = StaticVariable.mainWindows.FontFamily,
                            FontSize = StaticVariable.mainWindows.FontSize,
                            WindowStartupLocation = WindowStartupLocation.CenterScreen
                        };
                        win.Content = uc;
                        // Modal, so the user returns to the grid only after closing the invoice
                        // list.
                        win.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region DataGrid Event

        private void grdCustomerBenefit_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowFactorList();
        }

        /// <summary>
        /// Stores the row's position in the current grid, counted from 0, so the numbering restarts
        /// on each page.
        /// </summary>
        private void grdCustomerBenefit_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as csBenefitCustomers).Row = e.Row.GetIndex();
        }

        #endregion

        #region PrintButton

        /// <summary>
        /// Rebuilds the print buttons from active report records whose Report_Referid equals
        /// atfReport, ordered by Report_Pri.
        /// </summary>
        private void LoadPrintFile(int atfReport)
        {
            try
            {
                stpPrint.Children.Clear();
                var lst = ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atfReport).OrderBy(p => p.Report_Pri).ToList();
                foreach (var item in lst)
                {
                    // The Tag joins the file name up to its first dot, the report ID and ".mrt".
                    // For example, "Benefit.mrt" with ID 12 gives "Benefit12.mrt", the name
                    // btnPrint_Click loads from RepFile.
                    stpPrint.Children.Add(new System.Windows.Controls.Button() { Content = item.Report_Title, Tag = String.Concat(item.Report_FileName.Substring(0, (item.Report_FileName.IndexOf('.'))), item.Report_ID, ".mrt"), Background = null, MinWidth = 165, BorderBrush = null });
                    csHeaderReport.CreateStimul(item.Report_FileName.ToString(), item.Report_ID.ToString(), item.Report_File);
                }

                // Handlers are attached after all buttons are added, so each button present gets
                // exactly one.
                foreach (var item in stpPrint.Children)
                {
                    (item as System.Windows.Controls.Button).Click += new RoutedEventHandler(btnPrint_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdCustomerBenefit.ItemsSource != null)
                {
                    csHeaderReport csHead = new csHeaderReport("", "", null, "آمار سوددهی اشخاص ", dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, DateTime.Now, "", ClassDataBaseAsan7.UserName, 0);
                    csCompanyReport csCompany = new csCompanyReport();

                    // Only the rows of the current page, after filtering, are sent to the report.
                    List<csBenefitCustomers> lst = grdCustomerBenefit.ItemsSource as List<csBenefitCustomers>;

                    StiReport Stireport = new StiReport();
                    string address = ((sender as System.Windows.Controls.Button).Tag).ToString();
                    Stireport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + address.ToString());
                    // The names "Header", "Company" and "Benefit" must match the business objects
                    // the template refers to.
                    Stireport.RegBusinessObject("Header", csHead);
                    Stireport.RegBusinessObject("Company", csCompany);
                    Stireport.RegBusinessObject("Benefit", lst);
                    // The report must be compiled before Render, and rendered before Show.
                    Stireport.Compile();
                    Stireport.Render();

                    Stireport.Show();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button prints with the first report in the
            // drop-down, if any exists.
            if ((splbtnPrint.DropDownContent as System.Windows.Controls.StackPanel).Children.Count > 0)
            {
                var item = (splbtnPrint.DropDownContent as System.Windows.Controls.StackPanel).Children[0] as System.Windows.Controls.Button;
                // btnPrint_Click reads only the sender's Tag, so null event args are enough.
                btnPrint_Click(item, null);
            }
        }

        #endregion

        #region

        private void cmbCustomer_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // When the drop-down is open, Space closes it only while the customer search box
                // is empty. Otherwise the key passes through so a space can be typed into the
                // search.
                if ((sender as System.Windows.Controls.ComboBox).IsDropDownOpen)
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
            else if (e.Key == Key.Return)
            {
                // Enter is not marked handled, so it also reaches the combo box after focus moves.
                GoToNextTab();
            }
        }

        private void GoToNextTab()
        {
            try
            {
                // Moves focus to the next element in tab order, starting from whatever element
                // currently has keyboard focus.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    // تعیین عنصر بعدی کنترلی
                    keyboardFocus.MoveFocus(tRequest);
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
