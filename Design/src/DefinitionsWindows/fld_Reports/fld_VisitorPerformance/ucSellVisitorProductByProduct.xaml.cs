/*
 * Shows a product-by-product sales report for factor lines that carry a visitor amount. The
 * constructor loads the matching detail lines from the database once into lstFactor and then calls
 * Search. Search turns the form's filters into a Dynamic LINQ string and applies it to that
 * in-memory list, or takes the newest 100 lines when no filter is set. It then groups the lines by
 * product and binds one csFactor_Product per group to the grid. The print button only checks
 * access and writes a log entry, and Enter in the customer box moves focus on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AsanControls;
using SharedDLL;
using DataBase;
using DataBase.Class;
using SharedDLL.fld_Control.fld_SearchControl;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Windows.Xps.Serialization;
using System.Windows.Media.Animation;
using System.Windows.Shell;


using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Reports.fld_VisitorPerformance
{
    /// <summary>
    /// Interaction logic for ucSellVisitorProductByProduct.xaml
    /// </summary>
    public partial class ucSellVisitorProductByProduct : UserControl
    {
        /// <summary>
        /// Filled only in the constructor, so Search never sees database changes made after the
        /// control was created.
        /// </summary>
        List<FactorDetail> lstFactor = new List<FactorDetail>();


        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        public ucSellVisitorProductByProduct()
        {

            try
            {
                InitializeComponent();
                this.cmbItemCustomer.Content = new UCSearchPeopel();

                foreach (ComboBoxItem item in new LoadComboBoxes().LoadVisitor())
                {
                    this.cmbVisitor.Items.Add(item);
                }
                // Keeps lines whose factor is not recycled (false or null) and has ReferID 2, and
                // where either the factor or the line has a positive visitor amount. Newest dates
                // come first, which is what the Take(100) fallback relies on.
                this.lstFactor = DataBase.ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                    .Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null)
                        && w.Factor.Factor_ReferID == 2
                        && (w.Factor.Factor_VisitorAmount > 0 || w.Factor_VisitorAmount > 0))
                    .OrderByDescending(o => o.Factor.Factor_FactorDate)
                    .ToList();
                this.Search();
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }



        private void Search()
        {
            try
            {
                // Each clause is wrapped in parentheses before being joined with " and ", so the
                // "or" inside the product and visitor clauses cannot bind across other filters.
                string Sarch = "";
                List<FactorDetail> lst = new List<FactorDetail>();
                // Applies only when the second combo item is chosen and a customer with an ID
                // above 0 is picked; the ID is written into the string as a literal.
                if (cmbCustomer.SelectedIndex == 1 && ucParentCustomer.CustomerCode.Customer_ID > 0)
                {
                    Sarch += "(Factor.Factor_CustomerID = " + this.ucParentCustomer.CustomerCode.Customer_ID + ")";
                }
                if (this.txtProductName.Text.Trim() != "")
                {
                    if (Sarch != "") Sarch += " and ";
                    long code = 0;
                    // A numeric entry matches the code as a substring of its text, so "12" matches
                    // codes 12, 1203 and 512. Any other text is matched against four name fields.
                    // Both forms read the text from parameter @2.
                    if (long.TryParse(this.txtProductName.Text, out code))
                        Sarch += "(String.Concat(Product.Product_Code).Contains(@2))";
                    else
                        Sarch += "(Product.Product_Name.Contains(@2) or Product.Product_ShortName.Contains(@2) or Product.Product_LatinName.Contains(@2) or Product.Product_MarkTitle.Contains(@2))";
                }
                // Index 0 means no visitor filter. The selected Tag must match either the factor's
                // visitor or the line's own visitor.
                if (this.cmbVisitor.SelectedIndex > 0)
                {
                    if (Sarch != "") Sarch += " and ";
                    Sarch += "(Factor.Factor_VisitorID = " + (this.cmbVisitor.SelectedItem as ComboBoxItem).Tag +
                         " or FactorDetail_VisitorID = " + (this.cmbVisitor.SelectedItem as ComboBoxItem).Tag + ")";
                }
                // One date is enough. A missing start becomes DateTime's default and a missing end
                // becomes now plus 100 years, which leaves that side open. Reversed dates show an
                // error and return without touching the grid.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null &&
                        dtpEnd.SelectedDateTime.Value.Date < dtpStart.SelectedDateTime.Value.Date)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(this.Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع از تاریخ پایان بزرگتر است"),
                            this.Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    if (Sarch != "") Sarch += " and ";
                    Sarch += "(Factor.Factor_FactorDate >= @0 and Factor.Factor_FactorDate <= @1)";
                }
                decimal So1 = 0;
                decimal So2 = 0;

                // A failed parse leaves 0, and 0 means "use the default". The start becomes 1 and
                // the end becomes the largest factor number plus 100. For example, a maximum of
                // 5230 gives 5330, and an empty list gives a null maximum, so the end is 100.
                decimal.TryParse(this.txtStartNum.Text, out So1);
                decimal.TryParse(this.txtEndNum.Text, out So2);
                if (So1 == 0) So1 = 1;
                if (So2 == 0) So2 = (this.lstFactor.Max(m => m.Factor.Factor_FactorNum) ?? 0) + 100;
                // The range is added only if either box has text, so entering only an end of 50
                // filters factor numbers 1 through 50.
                if (this.txtStartNum.Text.Trim() != "" || this.txtEndNum.Text.Trim() != "")
                {
                    if (Sarch != "") Sarch += " and ";
                    Sarch += "(Factor.Factor_FactorNum >= " + So1.ToString("0.####") +
                        " and Factor.Factor_FactorNum <= " + So2.ToString("0.####") + ")";
                }

                // Dynamic LINQ maps @0, @1 and @2 to the start date, end date and product text, in
                // that order.
                if (Sarch != "")
                    lst = this.lstFactor
                        .AsQueryable()
                        .Where(Sarch,
                                                this.dtpStart.SelectedDateTime ?? new DateTime(),
                                                this.dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100),
                                                this.txtProductName.Text)
                        .ToList();
                else
                {
                    // With no filter, only the first 100 lines are shown, which are the newest
                    // ones.
                    lst = this.lstFactor
                        .Take(100)
                        .ToList();
                }


                // Each product ID becomes one grid row, and its lines become that row's children.
                var list = (from g in lst group g by g.FactorDetail_ProductID into f select f).ToList();
                int rows = 0;
                // Clearing ItemsSource first forces the grid to rebind even if the new list has
                // the same contents.
                grdSellVisitor.ItemsSource = null;
                // rows is incremented inside Select, so numbers follow the order in which the
                // groups first appear. TotalAmountVisit sums only the line-level visitor amount,
                // not the factor-level one.
                grdSellVisitor.ItemsSource = list.Select(f => new csFactor_Product()
                {
                    row = ++rows,
                    ProductCode = f.First().Product.Product_Code ?? 0,
                    ProductName = f.First().Product.Product_Name,
                    TotalAmount = f.Sum(s => s.FactorDetail_TotalAmount) ?? 0,
                    TotalAmountVisit = f.Sum(s => s.Factor_VisitorAmount) ?? 0,
                    TotalCount = f.Sum(s => s.FactorDetail_Count) ?? 0,
                    lstChildren = f.Select(ch => new Design.DefinitionsWindows.fld_Reports.fld_FactorReport.csFactor()
                    {

                        factorDate = ch.Factor.Factor_FactorDate ?? new DateTime(),
                        factorNumber = ch.Factor.Factor_FactorNum ?? 0,
                        CustomerName = ch.Factor.Customer.Customer_Name + " " + ch.Factor.Customer.Customer_family,
                    }).ToList()
                }).ToList();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            this.Search();
        }

        private void grdChild_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Stops with a message if the user lacks access 499; otherwise it records a log entry for
        /// 499 with the selected dates.
        /// </summary>
        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            int AccessId = 499;
            if (!ClassSettings.CheckAccessUser(AccessId))
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                    Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return;
            }
            ClassSettings csSettings = new ClassSettings();
            csSettings.SaveLog(499, 0, null, null, this.dtpStart.SelectedDateTime, this.dtpEnd.SelectedDateTime);
        }

        /// <summary>
        /// Space toggles the drop-down. While it is open, Space closes it only if the customer
        /// search text is empty, so spaces can still be typed into a search. Return moves focus to
        /// the next control.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Space)
            {
                if ((sender as System.Windows.Controls.ComboBox).IsDropDownOpen)
                {
                    if (this.ucParentCustomer.txtSearchCuName.Text == "")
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
            else if (e.Key == System.Windows.Input.Key.Return)
            {
                this.GoToNextTab();
            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order. It does nothing when the focused
        /// element is not a UIElement.
        /// </summary>
        void GoToNextTab()
        {

            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }
    }
    //----------------------------------------------
    public class csFactor_Product
    {
        public long ProductCode { get; set; }
        public int row { get; set; }
        public string ProductName { get; set; }
        public decimal TotalCount { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal TotalAmountVisit { get; set; }
        public List<Design.DefinitionsWindows.fld_Reports.fld_FactorReport.csFactor> lstChildren { get; set; }

    }
}
