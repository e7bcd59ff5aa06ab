/*
 * Part of the ucPermenent user control: it turns a document reference code into a display label
 * and handles the buttons and grid around the journal list. The handlers invert the selection of
 * every row, start a search from the first page, close the control, and react to double-clicks on
 * the grid. Each method wraps its work in a try block and passes any exception to
 * ClassExceptions.exeption, so errors do not reach the caller. Paging state is kept in
 * gridPaging1, which a search resets before storing the new total count.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Design.DefinitionsWindows.fld_OperationRegister.fld_JournalDocument;
using Design.Classes;
using SharedDLL;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_JournalDocument
{
    public partial class ucPermenent : UserControl
    {
        /// <summary>
        /// Returns the label for a reference code, looked up through Lang.ChangLanguage with a
        /// resource key and a default text. Null and 0 both give the accounting-document label.
        /// Pairs such as 13 and 14, or 18 and 30, share one label.
        /// </summary>
        string DocumentType(int? Refer)
        {
            // Starts empty, so unmatched codes, the skipped group and a caught exception all
            // return an empty string.
            string ret = "";
            try
            {
                if (Refer == null) ret = Lang.ChangLanguage("General.AccountingDocument", "سند حسابداری");
                else switch ((Refer)) { 
            // These codes break out on purpose and keep the empty label.
            case 5: case 6: case 7: case 9: case 10: case 16: case 17: case 20: case 22: case 28: case 29: break;
            case 45:
                     ret =Lang.ChangLanguage("Message.WeHaveDifferentPayment", "ما به تفاوت قسط");break;
            case 23: ret = Lang.ChangLanguage("General.CheckIntoAccount", "چک به حساب"); break;
            case 26: ret = Lang.ChangLanguage("Message.ChequeReturningCustomer", "برگشتی چک مشتری"); break;
            case 27: ret = Lang.ChangLanguage("Message.ChequeOurselvesBack", "برگشتی چک خودمان"); break;
                //فاکتورها
                   
            case 0: ret =Lang.ChangLanguage("General.AccountingDocument","سند حسابداری"); break;
            case 1: ret = Lang.ChangLanguage("General.BuyFactor", "فاکتور خرید"); break;
            case 2: ret =Lang.ChangLanguage("General.SellFactor","فاکتور فروش"); break;
            case 31: ret =Lang.ChangLanguage("Message.BackOnThePurchaseInvoice","فاکتور برگشت از خرید"); break;
            case 32: ret =Lang.ChangLanguage("Message.FactorForSalesReturns","فاکتور برگشت از فروش"); break;
            /// دریافتها////
            case 3: ret = Lang.ChangLanguage("General.Reception","دریافت"); break;
            case 4: ret =Lang.ChangLanguage("General.Pay","پرداخت"); break;
            case 15: ret =Lang.ChangLanguage("General.CashReceipt", "فیش نقدی"); break;
            case 11: ret = Lang.ChangLanguage("General.Draft", "حواله"); break;
            case 12: ret = Lang.ChangLanguage("General.Cost", "هزینه"); break;
            case 25: ret =Lang.ChangLanguage("General.Proceeds", "وصولی"); break;
            case 24: ret = Lang.ChangLanguage("Message.PassCheque", "پاس چک"); break;
            case 13: case 14: ret = Lang.ChangLanguage("General.Miscellaneous", "متفرقه"); break;
            case 19: ret = Lang.ChangLanguage("General.HarvestingBank", "برداشت از بانک"); break;
            case 8: ret =Lang.ChangLanguage("General.PayAsBank","پرداخت از بانک"); break;
            case 18: case 30: ret =Lang.ChangLanguage("General.Trans","انتقالی"); break;
            case 21: ret =Lang.ChangLanguage("Message.TheChequeReturningCustomer", "پرداخت چک برگشتی مشتری "); break;

                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ret;
        }
        private void btnSelcet_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Each row's Select flag is inverted, not set. For example, two selected rows and
                // one unselected row end up as one selected and two unselected. The loop casts
                // every item to csJornalCardex.
                foreach (csJornalCardex cd in grdShow.ItemsSource) cd.Select = !cd.Select;
                // The grid is refreshed so it redraws the changed flags.
                grdShow.Items.Refresh();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        
        private void btnShow_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The page index is reset first, so the pager agrees with the page-1 query below.
                gridPaging1.ResetPageIndex();
                // SearchJurnal gets page 1 and the current page size, and its return value becomes
                // the pager's total row count.
                gridPaging1.TotalCount = SearchJurnal(1, gridPaging1.PageSize);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            // Closes this control through the shared main window reference.
            try { StaticVariable.mainWindows.closeWin(this, true); }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void grdShow_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A double-click with no selected row returns here.
                if (grdShow.SelectedIndex == -1) return;
                
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
    }
}
