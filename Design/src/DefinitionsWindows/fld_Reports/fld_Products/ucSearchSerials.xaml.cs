/*
 * Searches product serial records by product name or code, invoice number and serial text, lists
 * the matches, and shows the entry and outgoing invoices and customer balances of the selected
 * serial. Search fills Lsv1, and a selection there resets and then sets the four ID fields. The
 * cardex and factor buttons read those fields later and open a new closable tab in tbcMain.
 * Pressing Enter runs the same path as the search button. Each handler catches its own exceptions
 * and passes them to ClassExceptions.exeption with an empty message.
 */
using DataBase;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using Design.DefinitionsWindows.fld_Reports.fld_CardIndex;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_Products
{
    public partial class ucSearchSerials : UserControl
    {
        List<csSerialInfo> info = new List<csSerialInfo>();

        /// <summary>
        /// These IDs are reset to 0 on each selection and then set from the selected serial's
        /// invoices. If a selection has no matching invoice, the buttons open ID 0.
        /// </summary>
        int BuyerID = 0;
        int SellerID = 0;
        int BuyfactorId = 0;
        int SellFactorId = 0;

        /// <summary>
        /// Gives each new tab's header its text from a language key, with the Persian text as
        /// fallback.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();

        public ucSearchSerials()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Fills the detail panel from the serial selected in Lsv1, re-reading its rows from the
        /// database instead of relying on the list item.
        /// </summary>
        private void Grd1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                csSerialInfo serial = Lsv1.SelectedItem as csSerialInfo;

                if (serial != null)
                {
                    TxtProductCode.Text = serial.ProductCode.ToString();
                    txtProductName.Text = serial.ProductName;
                    TxtProductSerialCode.Text = serial.SerialNo;

                    // Clears everything from the previous selection first, so a serial with only
                    // one side (entry or outgoing) doesn't keep the other side's old invoice,
                    // customer or ID.
                    BuyerID = 0; SellerID = 0; BuyfactorId = 0; SellFactorId = 0;
                    TxtSellFactorCode.Text = ""; txtSellDate.Text = ""; TxtSellerCode.Text = ""; txtSellerName.Text = ""; txtSellerRemain.Text = "";
                    TxtBuyFactCode.Text = ""; txtBuyDate.Text = ""; TxtBuyerCode.Text = ""; txtBuyerName.Text = ""; txtBuyerRemain.Text = "";

                    // Matches on both serial text and product ID, so an equal serial number on
                    // another product is not mixed in. ToList runs the query once, and the two
                    // filters below work in memory.
                    var res = ClassDataBaseGartevel7.gartevel_dbGartevel7.ProductSerials.Where(s => s.ProductSerial_Serial == serial.SerialNo && s.FactorDetail.FactorDetail_ProductID == serial.ProductID).ToList();

                    // Only an ENTRY_FACTOR row is taken. If there is none (for example only an
                    // opening balance or a correction row exists), buy is null and the entry
                    // fields stay empty.
                    var buy = res.Where(x => x.ProductSerial_ReferID == (int)Class_LogicalOperation.ProductSerialFilter.ENTRY_FACTOR)
                        .FirstOrDefault();

                    // Same for outgoing rows: only COMING_OUT_FACTOR is taken, so sell is null
                    // when no such row exists, even if a return or correction row does.
                    var sell = res.Where(x => x.ProductSerial_ReferID == (int)Class_LogicalOperation.ProductSerialFilter.COMING_OUT_FACTOR)
                        .FirstOrDefault();

                    if (buy != null)
                    {
                        // The entry row fills the Sell* boxes and SellerID/SellFactorId, which the
                        // seller cardex and sell factor buttons open. With the "#.##" format,
                        // number 1205 shows "1205", but 0 shows an empty string.
                        TxtSellFactorCode.Text = buy.FactorDetail.Factor.Factor_FactorNum.HasValue ? buy.FactorDetail.Factor.Factor_FactorNum.Value.ToString("#.##") : "";
                        txtSellDate.Text = buy.FactorDetail.Factor.Factor_FactorDate.HasValue ? buy.FactorDetail.Factor.Factor_FactorDate.Value.ToShortDateString() : "";
                        // A missing customer code is shown as 0, and a missing customer ID leaves
                        // SellerID at 0.
                        TxtSellerCode.Text = (buy.FactorDetail.Factor.Customer.Customer_CustomerCode == null ? 0 : buy.FactorDetail.Factor.Customer.Customer_CustomerCode).ToString();
                        SellerID = (buy.FactorDetail.Factor.Factor_CustomerID == null ? 0 : buy.FactorDetail.Factor.Factor_CustomerID.Value);
                        SellFactorId = buy.FactorDetail.Factor.Factor_ID;
                        txtSellerName.Text = buy.FactorDetail.Factor.Customer.Customer_Name + " " + buy.FactorDetail.Factor.Customer.Customer_family;

                        // Takes the customer's balance from the first Codings row with the same
                        // coding that is not marked recycled, where a null flag counts as not
                        // recycled. If no row matches, remain is null.
                        var remain = ClassDataBaseGartevel7.gartevel_dbGartevel7.Codings.Where(x =>x.Coding_Coding == buy.FactorDetail.Factor.Customer.Customer_Coding && (x.Coding_Recycle == false || x.Coding_Recycle == null))
                                                         .Select(y => y.Coding_Remained).FirstOrDefault();

                        // The sign is shown as a label instead of a minus. For example, -1500000
                        // shows "1,500,000" with the negative-balance label. A null or zero
                        // balance formats as an empty string with no label, since lifted
                        // comparisons on null are false.
                        txtSellerRemain.Text = Math.Abs(remain == null ? 0 : remain.Value).ToString("#,##");
                        if (remain > 0) txtSellerRemain.Text += " بدهکار ";
                        if (remain < 0) txtSellerRemain.Text += " بستانکار ";
                    }

                    if (sell != null)
                    {
                        // The outgoing row fills the Buy* boxes and BuyerID/BuyfactorId, using the
                        // same formatting and null rules as the entry side above.
                        TxtBuyFactCode.Text = sell.FactorDetail.Factor.Factor_FactorNum.HasValue ? sell.FactorDetail.Factor.Factor_FactorNum.Value.ToString("#.##") : "";
                        txtBuyDate.Text = sell.FactorDetail.Factor.Factor_FactorDate.HasValue ? sell.FactorDetail.Factor.Factor_FactorDate.Value.ToShortDateString() : "";
                        TxtBuyerCode.Text = (sell.FactorDetail.Factor.Customer.Customer_CustomerCode == null ? 0 : sell.FactorDetail.Factor.Customer.Customer_CustomerCode).ToString();
                        BuyerID = (sell.FactorDetail.Factor.Factor_CustomerID == null ? 0 : sell.FactorDetail.Factor.Factor_CustomerID.Value);
                        BuyfactorId = sell.FactorDetail.Factor.Factor_ID;
                        txtBuyerName.Text = sell.FactorDetail.Factor.Customer.Customer_Name + " " + sell.FactorDetail.Factor.Customer.Customer_family;

                        var remain = ClassDataBaseGartevel7.gartevel_dbGartevel7.Codings.Where(x => x.Coding_Coding == sell.FactorDetail.Factor.Customer.Customer_Coding && (x.Coding_Recycle == false || x.Coding_Recycle == null)).
                                                            Select(y => y.Coding_Remained).FirstOrDefault();

                        txtBuyerRemain.Text = Math.Abs(remain == null ? 0 : remain.Value).ToString("#,##");
                        if (remain > 0) txtBuyerRemain.Text += " بدهکار ";
                        if (remain < 0) txtBuyerRemain.Text += " بستانکار ";
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btn1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A search needs at least one of the three boxes to be filled. Otherwise only a
                // message box is shown.
                if  (txtSearchPrdName.Text == "" && txtSearchFactNo.Text == "" && txtSearchSerial.Text == "") csGartevelMessageBox.Show("شما هیچ چیزی را برای جستجو وارد نکرده اید", "", MessageBoxButton.OK);
                else Search(txtSearchPrdName.Text, txtSearchFactNo.Text, txtSearchSerial.Text);//searching in serials and returning object based on search
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Every ProductSerials row is ordered by invoice date, newest first, and projected with
        /// nulls turned into 0 or "". Rows are then loaded into memory, and the three
        /// case-sensitive Contains filters are applied there. An empty box matches every row,
        /// because Contains("") is true. FactorID holds the invoice number, so FactCode "12"
        /// matches invoices 12, 120 and 312. Rows with no invoice number become 0 and match "0".
        /// FactorRefer gets a third label for any refer ID other than entry or outgoing.
        /// </summary>
        void Search(string PrdNameOrCode, string FactCode, string SerialNo)
        {
            try
            {
                // The old results are dropped first, so a failed search leaves the list empty
                // rather than showing stale rows.
                Lsv1.ItemsSource = null;

                var res = (ClassDataBaseGartevel7.gartevel_dbGartevel7.ProductSerials.OrderByDescending(x => x.FactorDetail.Factor.Factor_FactorDate)
                       .Select(f => new csSerialInfo
                       {
                           ID = f.ProductSerial_ID,
                           SerialNo = f.ProductSerial_Serial,
                           ProductCode = f.FactorDetail.Product == null || f.FactorDetail.Product.Product_Code == null ? 0 : f.FactorDetail.Product.Product_Code.Value,
                           ProductID = f.FactorDetail.FactorDetail_ProductID == null ? 0 : f.FactorDetail.FactorDetail_ProductID.Value,
                           FactorID = f.FactorDetail.Factor.Factor_FactorNum == null ? 0 : f.FactorDetail.Factor.Factor_FactorNum.Value,
                           FactorRefer = f.ProductSerial_ReferID == (int)Class_LogicalOperation.ProductSerialFilter.ENTRY_FACTOR ? "ورود" : f.ProductSerial_ReferID == (int)Class_LogicalOperation.ProductSerialFilter.COMING_OUT_FACTOR ? "خروج" : "نامعلوم",
                           ProductName = f.FactorDetail.Product == null || f.FactorDetail.Product.Product_Name == null ? "" : f.FactorDetail.Product.Product_Name
                       }).ToList()).Where(serial => serial.SerialNo.Contains(SerialNo) && (serial.ProductName.Contains(PrdNameOrCode) || serial.ProductCode.ToString().Contains(PrdNameOrCode)) && serial.FactorID.ToString().Contains(FactCode));

                // The filter is deferred, so it only runs here. Newest-first order is kept.
                Lsv1.ItemsSource = res.ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the customer cardex for BuyerID, the customer of the outgoing invoice. Every click
        /// adds a new tab, even for a customer who is already open.
        /// </summary>
        private void BtnShowBuyerCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ucCustomerCardex uc = new ucCustomerCardex(BuyerID);
                TabItem tb = new TabItem();
                ucClosableTab tab = new ucClosableTab(tbcMain, tb);
                // The header combines the localized label with whatever name the selection last
                // wrote into txtBuyerName.
                tab.lblName.Content = Lang.ChangLanguage("General.Customer", "مشتری ") + " " + txtBuyerName.Text;
                tb.Header = tab;
                tb.Content = uc;
                tb.IsSelected = true;
                tbcMain.Items.Add(tb);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void BtnShowSellerCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mirrors the buyer handler, but uses SellerID, the customer of the entry invoice.
                ucCustomerCardex uc = new ucCustomerCardex(SellerID);
                TabItem tb = new TabItem();
                ucClosableTab tab = new ucClosableTab(tbcMain, tb);
                tab.lblName.Content = Lang.ChangLanguage("General.Customer", "مشتری ") + " " + txtSellerName.Text;
                tb.Header = tab;
                tb.Content = uc;
                tb.IsSelected = true;
                tbcMain.Items.Add(tb);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void BtnShowBuyFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the factor editor for BuyfactorId, the outgoing row's invoice. It differs
                // from the sell factor handler only in the ID field, the second argument and the
                // header text.
                ucEditFactor uc = new ucEditFactor(BuyfactorId, 1, true, false, false, false);
                TabItem tb = new TabItem();
                ucClosableTab tab = new ucClosableTab(tbcMain, tb);
                tab.lblName.Content = Lang.ChangLanguage("General.Factor", "فاکتور خرید") + " " + TxtBuyFactCode.Text;
                tb.Header = tab;
                tb.Content = uc;
                tb.IsSelected = true;
                tbcMain.Items.Add(tb);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void BtnShowSellFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the factor editor for SellFactorId, the entry row's invoice, with 2 as the
                // second argument.
                ucEditFactor uc = new ucEditFactor(SellFactorId, 2, true, false, false, false);
                TabItem tb = new TabItem();
                ucClosableTab tab = new ucClosableTab(tbcMain, tb);
                tab.lblName.Content = Lang.ChangLanguage("General.Factor", "فاکتور فروش") + " " + TxtSellFactorCode.Text;
                tb.Header = tab;
                tb.Content = uc;
                tb.IsSelected = true;
                tbcMain.Items.Add(tb);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_KeyDown(object sender, KeyEventArgs e)
        {
            // In WPF, Key.Enter and Key.Return are the same value, so either check matches.
            // KeyDown bubbles up from the child text boxes, so Enter in any search box starts a
            // search.
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                // Routing through the click handler keeps the empty-input check and its error
                // handling. Both event arguments are unused there, so null is passed.
                btn1_Click(btn1, null);
            }
        }
    }
}
