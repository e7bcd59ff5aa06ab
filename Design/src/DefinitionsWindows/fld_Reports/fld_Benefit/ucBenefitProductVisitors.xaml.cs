/*
 * A WPF user control that reports visitor benefit for one chosen product over a date range, lets
 * the user open a visitor's factors, and prints the grid through Stimulsoft templates. The
 * constructor builds one print button per matching report-file record. Search checks access code
 * 488, fills the grid from AVGProduct.Get_Benefit_AllVisitor and keeps the product in
 * selectProduct. Printing reads both the grid's ItemsSource and selectProduct, so it does nothing
 * until a search has succeeded. Double-clicking a row groups that row's factor lines and shows
 * them in a modal window.
 */
using DataBase.fld_Report;
using ProductBenefit1 = DataBase.fld_Report.ProductBenefit1;
using Design.Classes;
using FarsiLibrary.WPF.Controls;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_ProfitAndLoss;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;


namespace Design.DefinitionsWindows.fld_Reports.fld_Benefit
{
    public partial class ucBenefitProductVisitors : UserControl
    {
        /******************************************************** variabl ***********************************************************/
        csProduct selectProduct = null;

        /******************************************************** constructor ********************************************************/
        public ucBenefitProductVisitors()
        {
            InitializeComponent();
            // Only the print buttons are built here; the grid stays empty until the user searches.
            LoadPrintFile(44);
        }

        /******************************************************** method ***********************************************************/
        public void Search()
        {
            try
            {
                // The same code 488 is used for the access check and for the log entry below; a
                // refused user only gets the error message box.
                if(DataBase.ClassSettings.CheckAccessUser(488, null))
                {
                    // A search happens only when combo index 0 is chosen and a product with a
                    // positive id is selected; otherwise nothing runs and the grid keeps its
                    // previous rows.
                    if (cmbProduct.SelectedIndex == 0 && ucProduct.SelectedProduct != null && ucProduct.SelectedProduct.Product_ID > 0)
                    {
                        // Stored so that printing titles the report with the product that produced
                        // the current grid, even if the picker changes afterwards.
                        selectProduct = ucProduct.SelectedProduct;
                        //*************  agar kalayi neveshte shode bashad
                        AVGProduct avg = new AVGProduct();
                        // The product id goes in the third argument; the last two arguments are
                        // passed as 0.
                        List<csBenefitCustomers> lst1 = avg.Get_Benefit_AllVisitor(dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, ucProduct.SelectedProduct.Product_ID, 0, 0);
                        // Clearing the source before assigning the new list makes the grid rebuild
                        // its rows, so LoadingRow numbers every row again.
                        grdCustomerBenefit.ItemsSource = null;
                        grdCustomerBenefit.ItemsSource = lst1;
                        // The log is written only after the grid is filled; if the fetch throws,
                        // the catch below skips it.
                        new DataBase.ClassSettings().SaveLog(488, 0, null, ucProduct.SelectedProduct.Product_ID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);
                    }
                }
                else
                    csGartevelMessageBox.Show(new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                // Any failure in the check, fetch or log ends here instead of propagating to the
                // caller.
                ClassExceptions.exeption(ex, "");
            }
        }
        void ShowFactorList()
        {
            try
            {
                if(grdCustomerBenefit.SelectedItem != null)
                {
                    csBenefitCustomers cs = grdCustomerBenefit.SelectedItem as csBenefitCustomers;
                    // Lines of the selected visitor are merged per factor: two lines of factor 7
                    // with benefits 10 and 5 and amounts 100 and 50 give one entry with Benefit 15
                    // and TotalAmount 150; date, number and refer come from the first line.
                    List<ProductBenefit1> ctl3 = cs.lstFactorBenefit.GroupBy(g => g.FactorID).Select(s => new ProductBenefit1
                    {
                        Benefit = s.Sum(p => p.TotalBenefit),
                        factorID = s.Key,
                        FactorDate = s.First().FactorDate,
                        TotalAmount = s.Sum(p => p.TotalAmount),
                        FactorNumber = s.First().FactorNumber,
                        FactorReffer = s.First().FactorRefer
                    }).ToList();
                    // No window opens when the visitor has no factor lines.
                    if (ctl3.Count <= 0)
                        return;
                    ucShowFactors ctl1 = new ucShowFactors(ctl3);
                    // The customer-name column is collapsed in this view.
                    ctl1.colCustomerName.Visibility = Visibility.Collapsed;
                    // The window borrows the main window's font so the list matches the rest of
                    // the program; ShowDialog blocks until it closes.
                    Window window = new Window()
                    {
                        FontFamily = StaticVariable.mainWindows.FontFamily,
                        FontSize = StaticVariable.mainWindows.FontSize,
                        WindowStartupLocation = WindowStartupLocation.CenterScreen
                    };
                    window.Content = ctl1;
                    window.ShowDialog();


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void LoadPrintFile(int atfReport)
        {
            try
            {
                // Clearing first means the handler loop below only sees buttons built in this
                // call.
                stpPrint.Children.Clear();
                // Only active report records whose refer id equals the argument are used, ordered
                // by Report_Pri, so the first button is the one with the lowest priority value.
                List<AccountingDataContext.ReportFile> lst1 = DataBase.ClassDataBaseGartevel7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atfReport).OrderBy(p => p.Report_Pri).ToList();
                foreach (AccountingDataContext.ReportFile repAtf in lst1)
                {
                    // Tag example: file name "Benefit.mrt" with id 12 gives "Benefit12.mrt". The
                    // name must contain a dot; without one Substring throws and the catch stops
                    // building the remaining buttons.
                    stpPrint.Children.Add(new Button()
                    {
                        Content = repAtf.Report_Title,
                        Tag = repAtf.Report_FileName.Substring(0, repAtf.Report_FileName.IndexOf('.')) + repAtf.Report_ID + ".mrt",
                        Background = null,
                        MinWidth = 165,
                        BorderBrush = null
                    });
                    // ijad kardan file bazsazi report
                    DataBase.fld_Report.csHeaderReport.CreateStimul(repAtf.Report_FileName.ToString(), repAtf.Report_ID.ToString(), repAtf.Report_File);
                }
                // Every button gets btnPrint_Click, which finds its template through the sender's
                // Tag.
                foreach (Button button in stpPrint.Children)
                    button.Click += btnPrint_Click;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /******************************************************** events ***********************************************************/
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }
        private void grdCustomerBenefit_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowFactorList();
        }
        private void grdCustomerBenefit_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as csBenefitCustomers).Row = e.Row.GetIndex();
        }
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Both checks require a successful Search first.
                if (grdCustomerBenefit.ItemsSource != null && selectProduct != null)
                {
                    // The report title is a fixed text followed by the searched product's name.
                    DataBase.fld_Report.csHeaderReport header = new DataBase.fld_Report.csHeaderReport("", "", null, "آمار سوددهی ویزیتورها به نسبت " + selectProduct.Product_Name, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, DateTime.Now, "", DataBase.ClassDataBaseGartevel7.UserName, 0);
                    DataBase.fld_Report.csCompanyReport company = new DataBase.fld_Report.csCompanyReport();
                    // The list bound by Search is read back from the grid and handed to the
                    // report.
                    List<csBenefitCustomers> lsData = (grdCustomerBenefit.ItemsSource) as List<csBenefitCustomers>;

                    Stimulsoft.Report.StiReport stiReport = new Stimulsoft.Report.StiReport();
                    // The Tag holds the file name built in LoadPrintFile; the template is loaded
                    // from the RepFile folder under the current directory.
                    string reportName = (sender as Button).Tag.ToString();
                    stiReport.Load(Environment.CurrentDirectory + @"\RepFile\" + reportName);
                    // The template refers to its data by the names Header, Company and Benefit.
                    stiReport.RegBusinessObject("Header", header);
                    stiReport.RegBusinessObject("Company", company);
                    stiReport.RegBusinessObject("Benefit", lsData);
                    // Compile, Render and Show must run in this order.
                    stiReport.Compile();
                    stiReport.Render();
                    stiReport.Show();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            Button btn;

            // The split button's main click prints with the first dropdown button, the lowest
            // Report_Pri; with no reports it does nothing. Passing null event args is fine because
            // btnPrint_Click does not read them.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                btnPrint_Click(btn, null);
            }
        }
        private void cmbProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space opens a closed dropdown. In an open dropdown it closes only while the product
            // search text is empty, so a space can still be typed into a search. Return moves
            // focus on.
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
            else if (e.Key == Key.Return)
            {
                GoToNextTab();
            }
        }
        void GoToNextTab()
        {
            try
            {
                // Focus moves to the next element after the focused one; if the focused element is
                // not a UIElement, nothing happens.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = (Keyboard.FocusedElement as UIElement);
                if (keyboardFocus != null)
                    keyboardFocus.MoveFocus(tRequest);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
