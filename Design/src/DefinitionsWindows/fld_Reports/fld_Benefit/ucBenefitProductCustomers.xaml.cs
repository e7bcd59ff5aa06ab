/*
 * Shows, for one chosen product and date range, the profit earned from each customer, and offers
 * printable report layouts for that result. The constructor fills a print panel with one button
 * per active report file tied to this form. A search checks user access, queries per-customer
 * benefit rows, keeps only customers with invoice lines, and logs the search. Printing uses the
 * product stored by the last successful search, not the picker's current value. Double-clicking a
 * customer groups its lines by invoice and shows them in a modal window.
 */
using AccountingDataContext;
using Design.Classes;
using DataBase;
using DataBase.fld_Report;
using ProductBenefit1 = DataBase.fld_Report.ProductBenefit1;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_ProfitAndLoss;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_Benefit
{
    /// <summary>
    /// ucBenefitProductCustomers.xaml
    /// </summary>
    public partial class ucBenefitProductCustomers : UserControl
    {
        #region public
        /// <summary>
        /// Assigned only when a search actually runs, so printing does nothing until a search with
        /// a product has run.
        /// </summary>
        SharedDLL.fld_ControlClass.csProduct selectProduct;
        #endregion public
        #region ctor
        public ucBenefitProductCustomers()
        {
            InitializeComponent();
            // The print buttons are built once here, from report files whose reference id matches
            // this report.
            LoadPrintFile(atfReportFile.frmBenefitProductCustomers);
        }
        #endregion ctor
        #region search
        /// <summary>
        /// Space toggles the drop-down. When the drop-down is open, it closes only if the product
        /// search box is empty, so a space typed into a search text still reaches the box. Return
        /// moves focus to the next control.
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
            else if (e.Key == Key.Return)
            {
                GoToNextTab();
            }
        }
        private void GoToNextTab()
        {
            try
            {
                //برو به تکرار کننده بعدی
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                // If the focused element is null or not a UIElement, focus stays where it is.
                if (Keyboard.FocusedElement is UIElement keyboardFocus)
                {
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion search
        #region BtnForm
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            int errorNo = 0;
            if (DataBase.ClassSettings.CheckAccessUser(atfSaveLog.frmBenefitProductCustomers, null))
            {
                // The query runs only when the first combo item is selected and a product with a
                // positive id is picked. Otherwise the grid is cleared but selectProduct keeps its
                // old value, which is why printing also checks ItemsSource.
                if (cmbProduct.SelectedIndex == 0 && ucProduct.SelectedProduct != null && ucProduct.SelectedProduct.Product_ID > 0)
                {
                    selectProduct = ucProduct.SelectedProduct;
                    List<csBenefitCustomers> result = new DataBase.fld_Report.AVGProduct()
                        .Get_Benefit_AllCustomers2(out errorNo, 0, 0, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, productid: ucProduct.SelectedProduct.Product_ID);
                    grdCustomerBenefit.ItemsSource = null;
                    // Customers with an empty lstFactorBenefit are dropped. The result is a List,
                    // which btnPrint_Click relies on when it casts ItemsSource back.
                    grdCustomerBenefit.ItemsSource = result.Where(w => w.lstFactorBenefit.Count > 0).ToList();
                    // The log is written only after a query, with the product id and both dates.
                    new DataBase.ClassSettings().SaveLog(atfSaveLog.frmBenefitProductCustomers, 0, null, ucProduct.SelectedProduct.Product_ID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
                }
                else
                    grdCustomerBenefit.ItemsSource = null;
            }
            else csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), new csLanguageManage().ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Hand);
        }
        private void ShowFactorList()
        {
            try
            {
                if (grdCustomerBenefit.SelectedItem != null)
                {
                    csBenefitCustomers item = grdCustomerBenefit.SelectedItem as csBenefitCustomers;
                    // Lines are merged per invoice. For example, two lines of invoice 7 with
                    // benefits 10 and 5 and amounts 100 and 50 become one row with benefit 15 and
                    // amount 150. Date, number and reference come from the group's first line.
                    List<ProductBenefit1> lst = item.lstFactorBenefit.GroupBy(g => g.FactorID)
                        .Select(s => new ProductBenefit1()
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
                        ucShowFactors factors = new ucShowFactors(lst);
                        // Every invoice listed belongs to the selected customer, so the customer
                        // column is hidden.
                        factors.colCustomerName.Visibility = Visibility.Collapsed;
                        Window win = new Window()
                        {
                            FontFamily = StaticVariable.mainWindows.FontFamily,
                            FontSize = StaticVariable.mainWindows.FontSize,
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            Content = factors
                        };
                        // ShowDialog blocks until the user closes the window.
                        win.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion BtnForm
        #region grdViewCustomer
        private void grdCustomerBenefit_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowFactorList();
        }
        private void grdCustomerBenefit_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as csBenefitCustomers).Row = e.Row.GetIndex() + 1;
        }
        #endregion grdViewCustomer
        #region print
        private void LoadPrintFile(atfReportFile atfReport)
        {
            try
            {
                // Clearing first keeps repeated calls from adding duplicate buttons.
                stpPrint.Children.Clear();
                // Ordering by Report_Pri decides button order, and the first button is the one
                // splbtnPrint_Click uses.
                List<ReportFile> lst = ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == (int)atfReport)
                    .OrderBy(p => p.Report_Pri).ToList();
                foreach (ReportFile item in lst)
                {
                    // The Tag is the file name cut at its first dot, plus the report id and
                    // ".mrt". For example, "Benefit.mrt" with id 12 gives "Benefit12.mrt", which
                    // btnPrint_Click loads from the RepFile folder. A name without a dot makes
                    // Substring throw, and the catch then stops the remaining buttons.
                    stpPrint.Children.Add(new Button
                    {
                        Content = item.Report_Title,
                        Tag = item.Report_FileName.Substring(0, item.Report_FileName.IndexOf('.')) + item.Report_ID + ".mrt",
                        Background = null,
                        MinWidth = 165,
                        BorderBrush = null
                    });
                    csHeaderReport.CreateStimul(item.Report_FileName.ToString(), item.Report_ID.ToString(), item.Report_File);
                }
                // Handlers are attached after the loop, and each child added above is a Button.
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += btnPrint_Click;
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
                if (selectProduct != null && grdCustomerBenefit.ItemsSource != null)
                {
                    csHeaderReport headerReport = new csHeaderReport("", "", null, "آمار سوددهی اشخاص به نسبت " + selectProduct.Product_Name,
                        dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, DateTime.Now, "", ClassDataBaseAsan7.UserName);
                    csCompanyReport companyReport = new csCompanyReport();
                    // The cast succeeds because the search assigns a List. Any other source type
                    // would yield null here.
                    List<csBenefitCustomers> lst = grdCustomerBenefit.ItemsSource as List<csBenefitCustomers>;
                    Stimulsoft.Report.StiReport st = new Stimulsoft.Report.StiReport();
                    string fileName = (sender as Button).Tag.ToString();
                    // The path is relative to the process's current directory, not the
                    // executable's folder.
                    st.Load(Environment.CurrentDirectory + @"\RepFile\" + fileName);
                    st.RegBusinessObject("Header", headerReport);
                    st.RegBusinessObject("Company", companyReport);
                    st.RegBusinessObject("Benefit", lst);
                    // The business objects must be registered before Compile and Render, so the
                    // report can bind Header, Company and Benefit.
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
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            // The split button's own click prints with the first layout. The null event args are
            // never read by btnPrint_Click.
            if (splbtnPrint.DropDownContent is StackPanel stp)
                if (stp.Children.Count > 0)
                {
                    Button btn = stp.Children[0] as Button;
                    btnPrint_Click(btn, null);
                }
        }
        #endregion print
    }
}
