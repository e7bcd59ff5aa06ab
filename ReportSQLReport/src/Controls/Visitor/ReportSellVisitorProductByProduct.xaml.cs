/*
 * Hosts a visitor-sales-by-product report control. Keyboard handlers let Space open or close the
 * customer combo's dropdown and let Enter move focus to the next control. A control-wide key
 * handler turns the search shortcut into a click on the search button. A menu item sends the
 * sell-visitor grid to the shared print routine. csFactor_Product describes one product row with
 * its totals and a list of factor entries.
 */
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.Visitor
{
    /// <summary>
    /// Interaction logic for UcReportSellVisitorProductByProduct.xaml
    /// </summary>
    public partial class UcReportSellVisitorProductByProduct : UserControl
    {

        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        List<AccountingDataContext.FactorDetail> lstFactor = new List<AccountingDataContext.FactorDetail>();
        public UcReportSellVisitorProductByProduct()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Search()
        {
            try
            {

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }



        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void grdChild_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // When the dropdown is open, Space closes it only if the parent customer search
                // box is empty, so a space typed into a non-empty search stays as text.
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucParentCustomer.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }

                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    // When the dropdown is closed, Space opens it, and the key is marked handled
                    // so the combo does not also process it.
                    e.Handled = true;
                }

            }
            else if (e.Key == Key.Return)
            {
                // Return moves focus to the next element in tab order.
                GoToNextTab();
            }
        }
        void GoToNextTab()
        {
            try
            {
                var request = new TraversalRequest(FocusNavigationDirection.Next);
                // If nothing has keyboard focus, or the focused element is not a UIElement, the
                // cast yields null and focus stays where it is.
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {

        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {


        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Printing goes through the shared settings helper, which receives the grid, its
                // view and the fixed value 499.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdSellVisitor, viewdev, 499);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                // getKey leaves its result in static state that KeyOperation exposes, so these two
                // calls must stay in this order.
                var v = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation;
                switch (v)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Search:
                        // The shortcut is ignored while the search button is disabled, so it can
                        // only do what a click could do.
                        if (btnSearch.IsEnabled) btnSearch_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }



        }
    }
    /// <summary>
    /// One product row: code, row number, name, count and amount totals, plus the ClassFactor
    /// entries held in lstChildren.
    /// </summary>
    public class csFactor_Product
    {
        public Int64 ProductCode { get; set; }
        public int row { get; set; }
        public string ProductName { get; set; }
        public decimal TotalCount { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal TotalAmountVisit { get; set; }
        public List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactor> lstChildren { get; set; }

    }
}
