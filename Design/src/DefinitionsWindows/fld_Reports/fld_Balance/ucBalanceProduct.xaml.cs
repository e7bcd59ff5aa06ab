/*
 * Shows a product's balance report for a date range. The constructor that takes a product id, and
 * the search button, both call Do. Do checks access right 490, loads the balance and fills text
 * boxes with the amount, count and per-unit fee for each kind of movement. It then works out the
 * benefit and the two side totals and logs the view. Do writes its fees and totals back into
 * Result, and the print handler passes that same object on. The print layouts are fetched for atf
 * and wired to the print handler when the split button loads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Windows.Controls;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_TarazClass;

namespace Design.DefinitionsWindows.fld_Reports.fld_Balance
{
    /// <summary>
    /// Interaction logic for ucBalanceProduct.xaml
    /// </summary>
    public partial class ucBalanceProduct : UserControl
    {
        /// <summary>
        /// Holds the last balance Do loaded, plus the fee and total strings Do writes into it;
        /// printing before any load sends the object created here.
        /// </summary>
        csProduct_Balance Result = new csProduct_Balance();

        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Passed to GetPrintFile to pick which print layouts appear under the print button.
        /// </summary>
        int atf = 139;
        /// <summary>
        /// Zero means no product is chosen; Do then skips the database call and the log entry and
        /// shows a blank balance.
        /// </summary>
        int idProduct;
        long ProductCode;
        public ucBalanceProduct()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Loads at once for product i, using whatever dates the pickers hold right after
        /// InitializeComponent.
        /// </summary>
        public ucBalanceProduct(int i)
        {
            InitializeComponent();
            idProduct = i;
            this.Do();
        }



        private void Do()
        {
            try
            {
                // The same right number 490 gates the loading and is written to the log
                // afterwards.
                if (DataBase.ClassSettings.CheckAccessUser(490))
                {
                    // With idProduct 0 the access check still runs, but nothing is loaded or
                    // logged, and the boxes show an empty balance.
                    {
                        Result = idProduct != 0 ? new DataBase.fld_Report.AVGProduct().Get_Balance_Product(idProduct, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime) : new csProduct_Balance();

                        txtFirstAmount.Text = Result.FirstPrice.ToString("n0"); ;
                        // Format "#.####" prints zero as an empty string, so a zero count is
                        // written as "0" explicitly; for example 2.5 shows as "2.5" and 3 as "3".
                        txtFirstCount.Text = Result.FirstCount != 0 ? Result.FirstCount.ToString("#.####") : "0";
                        // Fee is price divided by count, rounded by "n0". It is left blank when
                        // either is zero, which also avoids dividing by a zero count. For example,
                        // FirstPrice 1,000,000 and FirstCount 4 give "250,000".
                        Result.FirstFee = Result.FirstPrice != 0 && Result.FirstCount != 0 ? (Result.FirstPrice / Result.FirstCount).ToString("n0") : ""; ;
                        txtFirstFee.Text = Result.FirstFee;

                        txtSumBuy.Text = Result.SumBuyPrice.ToString("n0"); ;
                        txtBuyCount.Text = Result.SumBuyCount != 0 ? Result.SumBuyCount.ToString("#.####") : "0";
                        Result.BuyFee = Result.SumBuyPrice != 0 && Result.SumBuyCount != 0 ? (Result.SumBuyPrice / Result.SumBuyCount).ToString("n0") : ""; ;
                        txtBuyFee.Text = Result.BuyFee;

                        // Return sales, sales, return buys, stock, produce and consume below
                        // follow the same amount, count and fee pattern, each writing its fee
                        // string back into Result.
                        txtSumReturnSell.Text = Result.SumReturnSellPrice.ToString("n0"); ;
                        txtReturnSaleCount.Text = Result.SumReturnSellCount != 0 ? Result.SumReturnSellCount.ToString("#.####") : "0";
                        Result.ReturnSaleFee = Result.SumReturnSellPrice != 0 && Result.SumReturnSellCount != 0 ? (Result.SumReturnSellPrice / Result.SumReturnSellCount).ToString("n0") : "";
                        txtReturnSaleFee.Text = Result.ReturnSaleFee;

                        txtSumSale.Text = Result.SumSellPrice.ToString("n0"); ;
                        txtSaleCount.Text = Result.SumSellCount != 0 ? Result.SumSellCount.ToString("#.####") : "0";
                        Result.SaleFee = Result.SumSellPrice != 0 && Result.SumSellCount != 0 ? (Result.SumSellPrice / Result.SumSellCount).ToString("n0") : ""; ;
                        txtSaleFee.Text = Result.SaleFee;

                        txtSumReturnBuy.Text = Result.SumReturnBuyPrice.ToString("n0"); ;
                        txtReturnBuyCount.Text = Result.SumReturnBuyCount != 0 ? Result.SumReturnBuyCount.ToString("#.####") : "0";
                        Result.ReturnBuyFee = Result.SumReturnBuyPrice != 0 && Result.SumReturnBuyCount != 0 ? (Result.SumReturnBuyPrice / Result.SumReturnBuyCount).ToString("n0") : "";
                        txtReturnBuyFee.Text = Result.ReturnBuyFee;

                        txtStockPrice.Text = Result.StockPrice.ToString("n0"); ;
                        txtStockCount.Text = Result.StockCount != 0 ? Result.StockCount.ToString("#.####") : "0";
                        Result.StockFee = Result.StockPrice != 0 && Result.StockCount != 0 ? (Result.StockPrice / Result.StockCount).ToString("n0") : ""; ;
                        txtStockFee.Text = Result.StockFee;

                        txtSumProduce.Text = Result.SumProduce.ToString("n0") ?? "0";
                        txtProduceCount.Text = Result.ProduceCount != 0 ? Result.ProduceCount.ToString("#.####") : "0";
                        Result.ProduceFee = Result.SumProduce != 0 && Result.ProduceCount != 0 ? (Result.SumProduce / Result.ProduceCount).ToString("n0") : "";
                        txtProduceFee.Text = Result.ProduceFee;

                        txtSumConsume.Text = Result.SumConsume.ToString("n0") ?? "0";
                        txtConsumeCount.Text = Result.ConsumeCount != 0 ? Result.ConsumeCount.ToString("#.####") : "0";
                        Result.ConsumeFee = Result.SumConsume != 0 && Result.ConsumeCount != 0 ? (Result.SumConsume / Result.ConsumeCount).ToString("n0") : "";
                        txtConsumeFee.Text = Result.ConsumeFee;

                        // Credit-side amounts (sales, return buys, closing stock, consumption)
                        // minus debit-side amounts (opening, buys, produce, return sales and Cost,
                        // which has no box here). For example, sell 500 and stock 200 against
                        // first 300, buy 250 and cost 50 give a benefit of 100.
                        var Benefit = Result.SumSellPrice + Result.SumReturnBuyPrice + Result.StockPrice + Result.SumConsume - (Result.FirstPrice + Result.SumBuyPrice + Result.SumProduce + Result.SumReturnSellPrice + Result.Cost);
                        Result.Benefit = Benefit;
                        txtBenefit.Text = Benefit.ToString("n0");

                        // Debit items plus the benefit reduce algebraically to the credit total on
                        // the next lines, so both boxes show the same figure; in the example above
                        // both are 700.
                        Result.SumBedehkar = (Result.FirstPrice + Result.SumProduce + Result.SumBuyPrice + Result.SumReturnSellPrice + Result.Cost + Benefit).ToString("n0");
                        txtSumBedehkar.Text = Result.SumBedehkar;
                        Result.SumBestankar = (Result.SumSellPrice + Result.SumConsume + Result.SumReturnBuyPrice + Result.StockPrice).ToString("n0"); ;
                        txtSumBestankar.Text = Result.SumBestankar;

                        // A log entry is written only when a real product was loaded, not for the
                        // blank balance.
                        if (idProduct != 0)
                            new DataBase.ClassSettings().SaveLog(490, 0, null, idProduct, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);

                    }
                }
                else
                {
                    // Without the right, Result and the boxes keep whatever they showed before.
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (Exception ex)
            {
                // Failures, including the database call, go to ClassExceptions; boxes already
                // filled before the failure keep their new text.
                ClassExceptions.exeption(ex, "");
            }
        }


        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // A product id is used only when the combo is at index 1 and a product is selected;
            // any other case yields 0 and a blank balance.
            idProduct = cmbProducts.SelectedIndex == 1 && ucProduct.SelectedProduct != null ? ucProduct.SelectedProduct.Product_ID : 0;
            ProductCode = ucProduct.SelectedProduct?.Product_Code ?? 0;
            this.Do();
        }

        /// <summary>
        /// Space opens a closed dropdown. On an open one, Space closes it only while the product
        /// search text is empty, so spaces can still be typed into a search. Enter moves focus
        /// onward without marking the key handled.
        /// </summary>
        private void cmbProducts_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Space))
            {
                if (!(sender as ComboBox).IsDropDownOpen)
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
                else if (ucProduct.txtSearchAll.Text == "")
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key.Equals(Key.Return))
            {
                GoToNextTab();
            }
        }

        private void GoToNextTab()
        {

            try
            {
                // Moves focus from the focused element to the next one in tab order; nothing
                // happens when no UIElement has focus.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the split button prints with the first layout in the
                // list, passing null event args, which the handler does not read.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var v = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucReportSaleBuy1_Click(v, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps the list from growing when Loaded fires again, as it can
                // each time the control re-enters the visual tree.
                stpPrint.Children.Clear();
                var _prList = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "");

                foreach (Report.fld_Report.csReportFilePrint _file in _prList)
                {
                    stpPrint.Children.Add(_file.pButton);
                }

                // Each layout button gets the print handler, which reads the button's Tag as the
                // layout name.
                foreach (var v in stpPrint.Children)
                {

                    (v as Button).Click += new System.Windows.RoutedEventHandler(ucReportSaleBuy1_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucReportSaleBuy1_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                Report.fld_Report.csSearchHeader header = new Report.fld_Report.csSearchHeader();
                // The header takes the product name for any combo index above zero and the date
                // part of each picker, or null for an empty picker.
                header.ProductName = cmbProducts.SelectedIndex > 0 ? ucProduct.SelectedProduct.Product_Name.ToString() : null;
                header.StartDate = dtpStart.SelectedDateTime != null ? dtpStart.SelectedDateTime.Value.Date : (DateTime?)null;
                header.EndDate = dtpEnd.SelectedDateTime != null ? dtpEnd.SelectedDateTime.Value.Date : (DateTime?)null;
                var printName = (sender as Button).Tag.ToString();
                // Prints Result as last loaded by Do, not reloaded from the current picker values
                // or product.
                new Report.fld_Report.csPrintPrepare().BalanceProducts(printName, "تراز کالا", SharedDLL.SharedClassStatic.USID, Result, header);

                // Printing is logged under number 902 with the picker dates and no product id.
                new SharedDLL.csSaveLog().SaveLog(902, 0, null, null, dtpStart.SelectedDateTime, (DateTime?)dtpEnd.SelectedDateTime, null);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
    /// <summary>
    /// Debtor, Creditor and FeeAmount are nullable, so each can be left empty, while Count always
    /// holds a value.
    /// </summary>
    public class csShowBalance
    {
        public string Description { get; set; }
        public decimal? Debtor { get; set; }
        public decimal? Creditor { get; set; }
        public decimal Count { get; set; }
        public decimal? FeeAmount { get; set; }
    }
}
