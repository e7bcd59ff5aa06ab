/*
 * Shows per-product price and benefit figures for one chosen customer over a date range, one page
 * at a time. Search fetches a page of rows from AVGProduct, binds them to the grid, logs the query
 * and returns the total row count, which is stored in the pager. The pager's page-change command
 * runs Search again for the new page. Double-clicking a row groups that product's child lines by
 * factor and shows them in a dialog. The constructor builds one print button per active report
 * file, and printing only works after a search, because it uses the stored customer and the grid's
 * bound list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;
using DataBase.fld_Report;
using SharedDLL.TranslateLanguage.Classes;
using Design.DefinitionsWindows.fld_Reports.fld_General;
using Design.DefinitionsWindows.fld_Definitions;
using SharedDLL;
using SharedDLL.fld_ControlClass;

namespace Design.DefinitionsWindows.fld_Reports.fld_Benefit
{
    /// <summary>
    /// Interaction logic for ucBenefitCustomerProducts.xaml
    /// </summary>
    public partial class ucBenefitCustomerProducts : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// The pager gets this command instance and this control binds a handler to it, so the
        /// pager can raise page changes that this control handles.
        /// </summary>
        readonly RoutedUICommand changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucBenefitCustomerProducts));
        public ucBenefitCustomerProducts()
        {
            InitializeComponent();
            PagingInitial();
            // Adds a print button for each active report file whose Report_Referid equals this
            // argument.
            LoadPrintFile(43);
        }
        /// <summary>
        /// Set only by Search when a customer is found and stays null until then, so btnPrint_Click
        /// does nothing before a successful search.
        /// </summary>
        csCustomer selectCustomer;
        #region 
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cbGording = new CommandBinding(changedIndex);
                cbGording.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(cbGording);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Runs Search with the pager's current page index and size, then stores the returned total
        /// back in the pager.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int Index = ucPaging.PageIndex;
            int CountItem = ucPaging.PageSize;
            ucPaging.TotalCount = Search(Index, CountItem);
        }
        #region Search
        /// <summary>
        /// Returns the total row count through the out parameter. It returns 0 if no customer is
        /// chosen or an exception is caught, and in those cases the grid keeps its previous rows.
        /// </summary>
        private int Search(int StartIndex, int RowCount)
        {
            int _Count = 0;
            try
            {
                int CustomerCode = 0;
                // A customer is used only when the first combo item is selected and ucCustomer
                // holds a customer with a positive ID. Otherwise CustomerCode stays 0 and nothing
                // is queried.
                if (cmbCustomer.SelectedIndex == 0 && ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.Customer_ID > 0)
                    CustomerCode = ucCustomer.CustomerCode.Customer_ID;
                if (CustomerCode != 0)
                {
                    selectCustomer = ucCustomer.CustomerCode;
                    // Requests RowCount rows starting at StartIndex, limited by the date pickers
                    // and the customer, with zero for the last two filters.
                    List<GeneralProductBenefit> grdsrc = new AVGProduct().Get_Product_Price_and_Benefit(out _Count, StartIndex, RowCount, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, CustomerCode, 0, 0);
                    // Clearing ItemsSource first makes the grid drop its old rows before the new
                    // list is bound.
                    grdProductBenefit.ItemsSource = null;
                    grdProductBenefit.ItemsSource = grdsrc;

                    ClassSettings CSet = new ClassSettings();
                    // Logs the query under the same code that btnSearch_Click checks for access.
                    CSet.SaveLog(486, 0, null, CustomerCode, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _Count;
        }
        #endregion
        #endregion
        #region Event
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If access is denied, a message is shown and the grid and pager are left
                // unchanged.
                if (ClassSettings.CheckAccessUser(486))
                {
                    // A new search always starts from the first page, so the page index is reset
                    // before Search is called with start index 1.
                    ucPaging.ResetPageIndex();
                    ucPaging.TotalCount = Search(1, ucPaging.PageSize);
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region UserControl_Loaded
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            cmbCustomer.Focus();
        }
        #endregion

        #region cmbCustomer_PreviewKeyDown
        /// <summary>
        /// Space opens a closed dropdown. When the dropdown is open, Space closes it only while the
        /// customer search text is empty, so spaces typed into that box are not swallowed. Enter
        /// moves focus onward.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucCustomer.txtSearchCuName.Text == "")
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
        #endregion
        #region GoToNextTab
        private void GoToNextTab()
        {
            try
            {
                // Moves focus to the next element in tab order from whichever element has keyboard
                // focus. Nothing happens if the focused element is not a UIElement.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(tRequest);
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
                if (grdProductBenefit.SelectedItem != null)
                {
                    GeneralProductBenefit sel = grdProductBenefit.SelectedItem as GeneralProductBenefit;
                    // Keeps only child lines whose FactorReffer is in AVGProduct.export and groups
                    // them by factorID. Customer, date, number and reference come from the first
                    // line in each group.
                    List<ProductBenefit1> lstfa = (from s in sel.Children.Where(w => DataBase.fld_Report.AVGProduct.export.Contains(w.FactorReffer))
                                                   group s by s.factorID into g
                                                   select new ProductBenefit1
                                                   {
                                                       // Benefit counts only lines with a positive
                                                       // StockPrice, but TotalAmount adds up every line.
                                                       // Example: lines (TotalAmount 500, StockPrice 40,
                                                       // Count 10) and (TotalAmount 300, StockPrice 0,
                                                       // Count 5) give Benefit 500 − 400 = 100 and
                                                       // TotalAmount 800.
                                                       Benefit = g.Where(w => w.StockPrice > 0).Sum(p => p.TotalAmount - (p.StockPrice * p.Count)),
                                                       factorID = g.Key,
                                                       CustomerCode = g.First().CustomerCode,
                                                       CustomerName = g.First().CustomerName,
                                                       FactorDate = g.First().FactorDate,
                                                       TotalAmount = g.Sum(p => p.TotalAmount),
                                                       FactorNumber = g.First().FactorNumber,
                                                       FactorReffer = g.First().FactorReffer
                                                   }).ToList();
                    // No dialog opens when no child line matches.
                    if (lstfa.Count > 0)
                    {
                        ucShowFactors uc = new ucShowFactors(lstfa);
                        uc.colCustomerName.Visibility = Visibility.Collapsed;
                        // The dialog takes its font family and size from the main window.
                        Window wn = new Window { FontFamily = Classes.StaticVariable.mainWindows.FontFamily, FontSize = Classes.StaticVariable.mainWindows.FontSize, WindowStartupLocation = WindowStartupLocation.CenterScreen };
                        wn.Content = uc;
                        wn.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region grdProductBenefit_MouseDoubleClick
        private void grdProductBenefit_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowFactorList();
        }
        #endregion

        #region grdProductBenefit_LoadingRow
        /// <summary>
        /// Row numbers start at 1 and count within the current page, because the grid only holds
        /// that page.
        /// </summary>
        private void grdProductBenefit_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as GeneralProductBenefit).Row = e.Row.GetIndex() + 1;
        }
        #endregion
        #region LoadPrintFile
        private void LoadPrintFile(int atfReport)
        {
            try
            {
                // Clearing first stops a repeated call from adding duplicate buttons.
                stpPrint.Children.Clear();
                List<ReportFile> lstrepfile = ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atfReport).OrderBy(p => p.Report_Pri).ToList();
                foreach (ReportFile repfile in lstrepfile)
                {
                    // The Tag is the file name up to its first dot, plus the report ID, plus
                    // ".mrt". For example, "Benefit.xyz" with ID 7 gives "Benefit7.mrt". A name
                    // with no dot makes Substring throw; the catch then reports it and no further
                    // buttons are added or wired.
                    stpPrint.Children.Add(new Button() { Content = repfile.Report_Title, Tag = repfile.Report_FileName.Substring(0, repfile.Report_FileName.IndexOf('.')) + repfile.Report_ID + ".mrt", Background = null, MinWidth = 165, BorderBrush = null });
                    // Each report file's name, ID and stored content are passed to
                    // csHeaderReport.CreateStimul as it is listed.
                    csHeaderReport.CreateStimul(repfile.Report_FileName.ToString(), repfile.Report_ID.ToString(), repfile.Report_File);
                }
                // Click handlers are attached in a second pass over every child of stpPrint.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(btnPrint_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region btnPrint_Click
        /// <summary>
        /// Loads the .mrt file named by the clicked button's Tag from the RepFile folder under the
        /// current directory. It then registers the header, company and benefit objects under the
        /// names the report uses, and compiles, renders and shows the report.
        /// </summary>
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (selectCustomer != null && grdProductBenefit.ItemsSource != null)
                {
                    csHeaderReport hrp = new csHeaderReport("", "", null, "سود کالاهای " + selectCustomer.Name + " " + selectCustomer.Family, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, DateTime.Now, "", ClassDataBaseAsan7.UserName, 0);
                    csCompanyReport cmp = new csCompanyReport();
                    // This is only the page currently bound to the grid, not every row of the
                    // search.
                    List<GeneralProductBenefit> list = grdProductBenefit.ItemsSource as List<GeneralProductBenefit>;
                    Stimulsoft.Report.StiReport file = new Stimulsoft.Report.StiReport();
                    string filename = (sender as System.Windows.Controls.Button).Tag.ToString();
                    file.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + filename);
                    file.RegBusinessObject("Header", hrp);
                    file.RegBusinessObject("Company", cmp);
                    file.RegBusinessObject("Benefit", list);
                    file.Compile();
                    file.Render();
                    file.Show();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// The main part of the split button prints with the first button in its dropdown and
        /// passes null event args. Nothing happens when the dropdown has no buttons.
        /// </summary>
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                btnPrint_Click(btn, null);
            }
        }
    }
}
