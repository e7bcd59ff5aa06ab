/*
 * A WPF user control that shows the benefit of every visitor over a date range, without a product
 * filter, with the same factor drill-down and Stimulsoft printing as the per-product view. The
 * constructor runs Search at once, then builds print buttons from the active report records with
 * refer id 44. Search here has no access check, no log and no try/catch. Printing only needs the
 * grid to have a source, and the title carries no product name. A double-click on a row groups the
 * visitor's factor lines per factor and shows them in a modal window.
 */
using DataBase.fld_Report;
using ProductBenefit1 = DataBase.fld_Report.ProductBenefit1;
using Design.Classes;
using FarsiLibrary.WPF.Controls;
using SharedDLL;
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
    public partial class ucBenefitVisitors : UserControl
    {
        /******************************************************** constructor ********************************************************/
        public ucBenefitVisitors()
        {
            InitializeComponent();
            // Search runs before the date pickers have been touched, so the first result uses
            // their initial values; an exception from it is not caught and escapes the
            // constructor.
            Search();
            LoadPrintFile(44);
        }

        /******************************************************** method ***********************************************************/
        private void LoadPrintFile(int atfReport)
        {
            try
            {
                // Clearing first means the handler loop below only sees buttons built in this
                // call.
                stpPrint.Children.Clear();
                // Active records with the given refer id, in Report_Pri order, become the buttons;
                // the first button is the split button's default.
                List<AccountingDataContext.ReportFile> lst1 = DataBase.ClassDataBaseGartevel7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atfReport).OrderBy(p => p.Report_Pri).ToList();
                foreach (AccountingDataContext.ReportFile repAtf in lst1)
                {
                    // Tag example: "Benefit.mrt" with id 12 gives "Benefit12.mrt"; a name without
                    // a dot makes Substring throw, and the catch ends the loop.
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
                // Each button prints with the template named in its Tag.
                foreach (Button button in stpPrint.Children)
                    button.Click += btnPrint_Click;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        /******************************************************** events ***********************************************************/
        void Search()
        {
            // All three trailing arguments are 0, where the per-product view passes a product id
            // in the third.
            List<csBenefitCustomers> lst1 = new AVGProduct().Get_Benefit_AllVisitor(dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, 0, 0, 0);
            // Clearing before assigning forces the rows to rebuild, so LoadingRow renumbers them.
            grdCustomerBenefit.ItemsSource = null;
            grdCustomerBenefit.ItemsSource = lst1;
        }
        private void grdCustomerBenefit_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as csBenefitCustomers).Row = e.Row.GetIndex();
        }
        void ShowFactorList()
        {
            try
            {
                if(grdCustomerBenefit.SelectedItem != null)
                {
                    csBenefitCustomers cs = grdCustomerBenefit.SelectedItem as csBenefitCustomers;
                    // Lines are merged per factor: factor 3 with benefits 4 and 6 and amounts 40
                    // and 60 becomes Benefit 10 and TotalAmount 100; date, number and refer come
                    // from the first line.
                    List<ProductBenefit1> ctl3 = cs.lstFactorBenefit.GroupBy(g => g.FactorID).Select(s => new ProductBenefit1
                    {
                        Benefit = s.Sum(p => p.TotalBenefit),
                        factorID = s.Key,
                        FactorDate = s.First().FactorDate,
                        TotalAmount = s.Sum(p => p.TotalAmount),
                        FactorNumber = s.First().FactorNumber,
                        FactorReffer= s.First().FactorRefer
                    }).ToList();
                    // No window opens when the visitor has no factor lines.
                    if (ctl3.Count <= 0)
                        return;
                    ucShowFactors ctl1 = new ucShowFactors(ctl3);
                    ctl1.colCustomerName.Visibility = Visibility.Collapsed;
                    // The window borrows the main window's font and opens centered; ShowDialog
                    // blocks until it closes.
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
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void grdCustomerBenefit_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowFactorList();
        }
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Because Search runs in the constructor, this check passes as soon as the first
                // search has run.
                if (grdCustomerBenefit.ItemsSource != null)
                {
                    DataBase.fld_Report.csHeaderReport header = new DataBase.fld_Report.csHeaderReport("", "", null, "آمار سوددهی ویزیتورها ", dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, DateTime.Now, "", DataBase.ClassDataBaseGartevel7.UserName, 0);
                    DataBase.fld_Report.csCompanyReport company = new DataBase.fld_Report.csCompanyReport();
                    List<csBenefitCustomers> lsData = (grdCustomerBenefit.ItemsSource) as List<csBenefitCustomers>;

                    Stimulsoft.Report.StiReport stiReport = new Stimulsoft.Report.StiReport();
                    // The Tag built in LoadPrintFile picks the template in the RepFile folder
                    // under the current directory.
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

            // The split button's main click prints with the first dropdown button; with no reports
            // it does nothing, and the null event args are never read.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                btnPrint_Click(btn, null);
            }
        }
    }
}
