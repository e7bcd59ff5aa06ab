/*
 * Shows product price and benefit figures in a paged grid, opens the invoices behind a row, and
 * prints the grid through Stimulsoft templates. The constructor, the pager's routed command and
 * the search button all call Search. Search runs the query on a worker task, puts the rows into
 * the grid on the UI scheduler, and returns the total count the pager keeps. Double-clicking a row
 * groups its children by invoice and shows them in a modal window. On load, the print split-button
 * gets one button per active report file, and each button renders the grid's current list.
 */
using DataBase;
using Design.Classes;
using DataBase.fld_Report;
using SharedDLL;
using Microsoft.Win32;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_Products
{
    /// <summary>
    /// Interaction logic for ucReportBenfitProduct.xaml
    /// </summary>
    public partial class ucReportBenfitProduct : UserControl
    {
        #region Definition

        private List<GeneralProductBenefit> lstAllProductBenefit = new List<GeneralProductBenefit> { };
        /// <summary>
        /// The pager is given this command, and the binding added in PagingInitial sends its
        /// execution to OnChangeIndexCommandHandler.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        #endregion

        public ucReportBenfitProduct()
        {
            InitializeComponent();
            // The command must exist before PagingInitial, which hands it to the pager and binds
            // it.
            this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucReportBenfitProduct));
            this.PagingInitial();
        }

        #region Paging
        private void PagingInitial()
        {
            try
            {
                this.ucPaging.ChangedIndexCommand = this.changedIndex;

                // The binding sits on this control's CommandBindings, so the command reaches the
                // handler when it is executed inside this control.
                CommandBinding cbind = new CommandBinding(this.changedIndex);
                cbind.Executed += this.OnChangeIndexCommandHandler;
                this.CommandBindings.Add(cbind);

                //جستجو و بارگزاری اطلاعات گرید
                this.ucPaging.TotalCount = this.Search(1, this.ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                // Errors are passed to ClassExceptions.exeption, and construction still completes.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // The page index is passed on as StartIndex. Every caller uses 1 for the first page.
            int PageIndex = this.ucPaging.PageIndex;
            int PageSize = this.ucPaging.PageSize;
            //جستجو و بارگزاری اطلاعات گرید
            this.ucPaging.TotalCount = this.Search(PageIndex, PageSize);

        }
        #endregion

        /// <summary>
        /// Callers pass a page index (1 for the first page) and a page size. The return value is
        /// the total row count the query reports through its out parameter, or 0 if an exception is
        /// caught.
        /// </summary>
        private int Search(int StartIndex, int RowCount)
        {
            int TotalCount = 0;
            Task t;

            try
            {
                // The product filter is set only when the combo's second entry (index 1) is chosen
                // and a product with a positive ID is selected. For example, index 0, or index 1
                // with no product, sends 0.
                int Productid = (cmbProduct.SelectedIndex == 1  &&ucProduct.SelectedProduct!=null && ucProduct.SelectedProduct.Product_ID > 0) ? ucProduct.SelectedProduct.Product_ID : 0;
                // The UI scheduler is captured here, on the UI thread, so the worker task can
                // later post the grid update back to that thread.
                TaskScheduler task = TaskScheduler.FromCurrentSynchronizationContext();
                // The dates are read before the task starts, because the worker thread cannot read
                // the pickers.
                DateTime? startdate = dtpStart.SelectedDateTime;
                DateTime? enddate = dtpEnd.SelectedDateTime;
                // The closure captures TotalCount, so the query's out value is written into this
                // method's local.
                t = Task.Factory.StartNew(() =>
                {
                    List<GeneralProductBenefit> lstProductBenefit = new AVGProduct().Get_Product_Price_and_Benefit(out TotalCount, StartIndex, RowCount,startdate,enddate, 0, Productid,0);
                    CancellationToken ct = Task.Factory.CancellationToken;
                    // The grid update is queued on the UI scheduler and is not waited for. While
                    // t.Wait blocks the UI thread, it cannot run, so the grid shows the new page
                    // only after Search has returned.
                    Task.Factory.StartNew(() =>
                    {
                        // Clearing the source first drops the old page's binding before the new
                        // list is assigned.
                        grdProduct.ItemsSource = null;
                        grdProduct.ItemsSource = lstProductBenefit;
                    }, ct, TaskCreationOptions.None, task);
                });
                // Waiting ensures TotalCount is set before it is returned. A query exception
                // surfaces here as an AggregateException, is logged, and leaves the result at 0.
                t.Wait();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return TotalCount;
        }
        
        /// <summary>
        /// The page index is reset so a new filter starts on page 1, and the pager gets the new
        /// total.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            this.ucPaging.ResetPageIndex();
            this.ucPaging.TotalCount = this.Search(1, this.ucPaging.PageSize);
        }

        private void cmbProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // Space toggles the drop-down. While it is open, Space closes it only when the
                // product search box is empty, so Space can still be typed into a search. Enter is
                // not marked handled.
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
            if (e.Key == Key.Enter)
            {
                GoToNextTab();
            }
        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order. If the focused element is not a
        /// UIElement, nothing happens.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);

                UIElement elem = Keyboard.FocusedElement as UIElement;

                if (elem != null)
                {
                    elem.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void ShowFactorList()
        {
            try
            {
           
            if (grdProduct.SelectedItem!=null)
            {
                GeneralProductBenefit row = grdProduct.SelectedItem as GeneralProductBenefit;
                    // Keeps the children whose FactorReffer is in AVGProduct.export and makes one
                    // summary per factorID. Benefit sums TotalAmount − StockPrice×Count over lines
                    // with a positive StockPrice only, while TotalAmount sums every line. For
                    // example, (100, price 30, count 2) and (50, price 0, count 1) give Benefit 40
                    // and TotalAmount 150. Customer and invoice fields come from the group's first
                    // line.
                    List<ProductBenefit1> chlidren = row.Children.Where(w => DataBase.fld_Report.AVGProduct.export.Contains(w.FactorReffer)).GroupBy(g => g.factorID).Select(s => new ProductBenefit1
                    {

                        Benefit = s.Where(w=>w.StockPrice>0).Sum(p => p.TotalAmount - (p.StockPrice * p.Count)),
                        factorID = s.Key,
                        CustomerCode = s.First().CustomerCode,
                        CustomerName = s.First().CustomerName,
                        FactorDate = s.First().FactorDate,
                        TotalAmount = s.Sum(p=>p.TotalAmount),
                        FactorNumber = s.First().FactorNumber,
                        FactorReffer = s.First().FactorReffer
                    }).ToList();
             
                    // No window opens when no child matched the filter.
                    if (chlidren.Count > 0)
                {
                    fld_Benefit.ucShowFactors floor = new fld_Benefit.ucShowFactors(chlidren);
                    Window window = new Window
                    {
                        FontFamily = StaticVariable.mainWindows.FontFamily,
                        FontSize = StaticVariable.mainWindows.FontSize,
                        WindowStartupLocation = WindowStartupLocation.CenterScreen
                    };
                    window.Content = floor;
                    // The window takes the main window's font and blocks input to the rest of the
                    // application until it is closed.
                    window.ShowDialog();
                }
            }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdProduct_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowFactorList();
        }

        /// <summary>
        /// Writes a 1-based number onto each item, so grid index 0 gets Row 1. The grid holds one
        /// page, so numbering starts again at 1 on every page.
        /// </summary>
        private void grdProduct_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as GeneralProductBenefit).Row = e.Row.GetIndex() + 1;
        }

        private void splbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The panel is cleared so the buttons are not duplicated if Loaded fires again.
                stpPrint.Children.Clear();
                // Active report files with Report_Referid 43 are listed in Report_Pri order. That
                // order sets the button order and decides which one the split-button's main click
                // uses.
                List<ReportFile> rf = ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == 43).OrderBy(p => p.Report_Pri).ToList();
                foreach (ReportFile rep in rf)
                {
                    // The tag is the file name up to its first dot, plus the report ID, plus
                    // ".mrt". For example, "Benefit.mrt" with ID 7 gives "Benefit7.mrt". A name
                    // with no dot makes Substring throw, and the catch then ends the loop.
                    stpPrint.Children.Add(new Button()
                    {
                        Content = rep.Report_Title,
                        Tag = rep.Report_FileName.Substring(0, rep.Report_FileName.IndexOf('.')) + rep.Report_ID + ".mrt",
                        Background = null,
                        MinWidth = 165,
                        BorderBrush = null
                    });
                    csHeaderReport.CreateStimul(rep.Report_FileName.ToString(), rep.Report_ID.ToString(), rep.Report_File);
                }
                // Handlers are attached after the panel is filled. Because it was cleared first,
                // every child is one of the buttons just added.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += Print_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// The sender's tag names the template. The event args are never read, which is why
        /// splbtnPrint_Click can pass null.
        /// </summary>
        private void Print_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing is printed until a search has filled the grid.
                if (grdProduct.ItemsSource != null)
                {
                    csHeaderReport hd = new csHeaderReport("", "", null, "آمار سوددهی کالاها ", dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, System.DateTime.Now, "", ClassDataBaseAsan7.UserName, 0);
                    csCompanyReport cm = new csCompanyReport();
                    // Only the rows of the current page are registered, since ItemsSource holds
                    // the page Search loaded. The cast gives null if the source is not a List.
                    List<GeneralProductBenefit> lstProdBen = grdProduct.ItemsSource as List<GeneralProductBenefit>;
                    StiReport st = new StiReport();

                    string tag = (sender as Button).Tag.ToString();

                    // The path depends on Environment.CurrentDirectory, not on the program's
                    // folder.
                    st.Load(Environment.CurrentDirectory + "\\RepFile\\" + tag);

                    // The names "Header", "Company" and "Benefit" are how the template finds these
                    // objects, so they must match it.
                    st.RegBusinessObject("Header", hd);
                    st.RegBusinessObject("Company", cm);

                    st.RegBusinessObject("Benefit", lstProdBen);

                    st.Compile();
                    st.Render();
                    st.Show();
                }



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The main part of the split-button prints with the first report in the drop-down, which
        /// has the lowest Report_Pri. If no reports were loaded, it does nothing.
        /// </summary>
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                Print_Click(btn, null);
            }
        }
    }
}
