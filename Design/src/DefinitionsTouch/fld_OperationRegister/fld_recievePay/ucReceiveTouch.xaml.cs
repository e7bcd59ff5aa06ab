/*
 * Runs a touch-screen receipt page for one saved sales invoice, letting the cashier split the
 * invoice total across cash desks, card readers, gift cards and a discount. The constructor stores
 * the total and invoice id, then LoadPage builds the cash and bank buttons and loads the invoice
 * rows and customer from the database. Every receipt button, and the gift-card buttons created at
 * run time, funnel a new cslstShowReceive into lstReceive through AddToReceiveList, which
 * refreshes the grid, the remaining amount and the customer balance. Saving goes through
 * SaveClick, and printing through PrintFactor, which relies on factor having been loaded.
 */
using AccountingDataContext;
using Design.DefinitionsWindows.fld_OperationRegister.fld_GiftCard;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.DocumentEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.DatabaseContext;

namespace Design.DefinitionsTouch.fld_OperationRegister.fld_recievePay
{
    public partial class ucReceiveTouch
    {
        /// <summary>
        /// Repository used only by LoadBanks to fetch the bank list.
        /// </summary>
        private readonly RepositoryService reposit = new RepositoryService();
        private readonly DataBase.Class.ClassUserOptions UserOprionDb = new DataBase.Class.ClassUserOptions();
        public int DocumentTypeid { get; private set; }
        /// <summary>
        /// Invoice total passed in by the caller; every remaining-amount figure on the page is this
        /// minus the receipts entered so far.
        /// </summary>
        decimal TotalAmount = 0;
        int FactorID = 0;
        /// <summary>
        /// Starts at -1; SaveClick reads -101 here as "nothing to save", and PrintFactor passes the
        /// value on to the invoice print.
        /// </summary>
        int RecieveID = -1;
        /// <summary>
        /// Replaced by the invoice's customer in LoadFactor; its currency id is copied onto each
        /// receipt line, falling back to 1 when null.
        /// </summary>
        Customer Customer = new Customer();
        AccountingDataContext.Factor factor;
        List<ClassFactorDetail> FactorDetails;
        List<Cash> Cashs = new List<Cash>();
        List<Bank> Banks = new List<Bank>();
        /// <summary>
        /// Receipt lines entered on this page, in the order they were added; their Price values are
        /// summed for both the remaining amount and the customer balance.
        /// </summary>
        public List<cslstShowReceive> lstReceive = new List<cslstShowReceive>();
        public List<cslstShowReceive> lstGiftCards2 = new List<cslstShowReceive>();
        DataBase.GetFromDatabase.GetFactorForLoad LoadFactorItem = new DataBase.GetFromDatabase.GetFactorForLoad();
        /// <summary>
        /// Gift cards already added in this session, kept so the same serial cannot be added twice.
        /// </summary>
        private List<GiftCard> lstValidGidtCard = new List<GiftCard>();
        public ucReceiveTouch(decimal _TotalAmount, int _FactorID)
        {
            try
            {
                // The fields are set before LoadPage runs, because LoadPage formats TotalAmount
                // and queries by FactorID.
                TotalAmount = _TotalAmount;
                FactorID = _FactorID;
                InitializeComponent();
                LoadPage();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void LoadPage()
        {
            // Banks are loaded before any gift cards exist, because LoadBanks clears stpBanks, the
            // same panel that BtnGiftCard_OnClick later adds card buttons to.
            LoadBanks();
            LoadCashs();
            txtPayAmount.Text = TotalAmount.ToString("#,#");
            txbRemainAmount.Text = TotalAmount.ToString("#,#");
            txtPay.Text = "";
            LoadFactor();
            LoadOption();
        }

        private void LoadOption()
        {
            // When user option 19 is false, only the user whose USID is 1 keeps the discount
            // button enabled.
            var p = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().UserOption_boolValue(19);
            if (p == false)
            {
                if (SharedDLL.SharedClassStatic.USID != 1)
                {
                    btnDiscount.IsEnabled = false;
                }
            }
        }

        private void LoadFactor()
        {
            using (AccountingDataContextDataContext cont = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {

                int cnt = 1;
                // Joins the invoice with its detail rows and skips invoices whose recycle flag is
                // true, so each element pairs the same invoice with one detail row.
                var Items = (from f in cont.Factors
                                 join fd in cont.FactorDetails on f.Factor_ID equals fd.FactorDetail_FactorID
                                 where f.Factor_ID == FactorID && (f.Factor_Recycle == null || f.Factor_Recycle == false)
                                 select new { f, fd })
                                 .ToList();

                // Indexing the first element requires the query to return at least one row.
                factor = Items[0].f; //فاکتور برای لود اطلاعات مشتری و ارزی

                lblCustomer.Content = Items.FirstOrDefault()?.f.Customer.CustomerType?.CustomerType_Title + " " + Items.FirstOrDefault()?.f.Customer.Customer_Name +
                                      " " + Items.FirstOrDefault()?.f.Customer.Customer_family;

                Customer = Items.FirstOrDefault().f.Customer;


                // Flattens each detail row for the grid. Each nullable amount is read as 0, and
                // the two discount and two tax-like fields are added together. Example: count 2,
                // fee 1,000, tax 90, dues 0 and discounts 100 give a total of 2×1,000 + 90 − 100 =
                // 1,990. The row numbers run 1, 2, 3… from cnt.
                this.FactorDetails = (from l in Items
                                      select new ClassFactorDetail
                                      {
                                          FactorDetail_Count = l.fd.FactorDetail_Count ?? 0,
                                          FactorDetail_ProductName = l.fd.Product.Product_Name,
                                          FactorDetail_ProductShortName = l.fd.Product.Product_ShortName,
                                          FactorDetail_Fee = l.fd.FactorDetail_FeeAmount ?? 0,
                                          FactorDetail_DiscountAmount = (l.fd.FactorDetail_DiscountAmount1 ?? 0) + (l.fd.FactorDetail_DiscountAmount12 ?? 0),
                                          FactorDetail_DiscountPercent = (l.fd.FactorDetail_DiscountPercent1 ?? 0) + (l.fd.FactorDetail_DiscountPercent12 ?? 0),
                                          FactorDetail_TaxAmount = (l.fd.FactorDetail_TaxAmount ?? 0) + (l.fd.FactorDetail_DuesAmount ?? 0),
                                          FactorDetail_TotalAmount = ((l.fd.FactorDetail_Count ?? 0) * (l.fd.FactorDetail_FeeAmount ?? 0)) + ((l.fd.FactorDetail_TaxAmount ?? 0) + (l.fd.FactorDetail_DuesAmount ?? 0)) - ((l.fd.FactorDetail_DiscountAmount1 ?? 0) + (l.fd.FactorDetail_DiscountAmount12 ?? 0)),
                                          row = cnt++,
                                      }).ToList();

            }

            grdFactor.ItemsSource = FactorDetails;
            // Called after Customer has been assigned above, because the balance is read from the
            // customer.
            SetRemainCustomer();
        }
        private void LoadCashs()
        {
            Cashs = new List<Cash>();
            // Fills Cashs by reference through a user-option lookup, so only the desks that lookup
            // returns get a button.
            UserOprionDb.UserOptionCasheAccessDenny(6, 0, ref Cashs);
            stpCash.Children.Clear();
            foreach (var item in Cashs)
            {
                Label l = new Label { MinWidth = 60, HorizontalAlignment = HorizontalAlignment.Center, Content = item.Cash_Name, FontSize = 6 };
                Viewbox v = new Viewbox { Child = l };
                Button btn = new Button
                {
                    Margin = new Thickness(3, 3, 3, 3),
                    FontSize = 16,
                    Content = v,
                    Tag = item.Cash_ID,
                    Style = FindResource("CashButton") as Style
                };
                btn.Click += btnCashAdd_Click;
                stpCash.Children.Add(btn);
            }
        }


        private void btnCashAdd_Click(object sender, RoutedEventArgs e)
        {
            // Recovers the desk from the button's Tag; First throws if the id is no longer in
            // Cashs.
            int cashID = int.Parse((sender as Button).Tag.ToString());
            var cas = Cashs.First(p => p.Cash_ID == cashID);

            decimal PayPrice;
            PayPrice = 0;
            // An unparsable or empty entry leaves PayPrice at 0, so nothing is added.
            decimal.TryParse(txtPay.Text, out PayPrice);
            if (PayPrice != 0)
            {
                string des = "نقدی به:" + cas.Cash_Name;



                long DotId = -1;

                    // A desk with no coding has no account to post to, so no line is added.
                    if (!cas.Cash_Coding.HasValue)
                    {
                        csAsanMessageBox.Show("برای این صندوق حساب تعریف نشده است", "", MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    // The desk's account coding travels with the receipt line as its posting
                    // account.
                    DotId = cas.Cash_Coding.Value;
                
                // Line number is the current count plus one; the constant 6 is the refer code
                // given to cash lines.
                cslstShowReceive NewReceive = new cslstShowReceive(lstReceive.Count() + 1 , "", "", des, PayPrice, DateTime.Now, cas.Cash_Name, "دریافت نقدی", cashID, null, DotId, "", 6, Customer.Customer_CurrencyUnit_ID ?? 1);
                AddToReceiveList(NewReceive);
            }
        }
        private void AddToReceiveList(cslstShowReceive Receive)
        {
            lstReceive.Add(Receive);
            // Clearing ItemsSource first forces the grid to rebind, since a plain List raises no
            // change notifications.
            grdShow.ItemsSource = null;
            grdShow.ItemsSource = lstReceive;
            txtPay.Text = "";
            // A fully paid invoice shows an empty remaining amount, because "#,#" formats zero as
            // an empty string.
            txbRemainAmount.Text = (TotalAmount - lstReceive.Sum(p => p.Price)).ToString("#,#");
            // تنظیم مانده حساب مشتری بر اساس دریافت ها
            SetRemainCustomer();
        }
        private void SetRemainCustomer()
        {
            decimal remain = 0;
            // Receipts reduce the customer's stored balance. Example: a balance of 500,000 with
            // 200,000 entered leaves 300,000, shown with the debtor suffix. A negative result gets
            // the creditor suffix, and exactly zero shows the settled text.
            remain = Customer.Customer_Remained.Value - lstReceive.Sum(p => p.Price);
            string sgn = (remain > 0 ? " ریال بدهکار" : (remain < 0 ? " ریال بستانکار" : "تسویه"));
            lblRemain.Content = "مانده حساب :" + Math.Abs(remain).ToString("#,#") + sgn;
        }
        private void LoadBanks()
        {
            // Unlike cash desks, every bank the repository returns gets a button, with no
            // user-option filter.
            Banks = reposit.GetBank();
            stpBanks.Children.Clear();
            foreach (var item in Banks)
            {
                Label l = new Label { MinWidth = 54, HorizontalAlignment = HorizontalAlignment.Center, Content = item.Bank_Name, FontSize = 6 };
                Viewbox v = new Viewbox { Child = l };
                Button btn = new Button
                {
                    Margin = new Thickness(3, 3, 3, 3),
                    Content = v,
                    Tag = item.Bank_ID,
                    Style = FindResource("CashButton") as Style
                };
                btn.Click += btnBankAdd_Click;
                stpBanks.Children.Add(btn);

            }
        }
        private void btnBankAdd_Click(object sender, RoutedEventArgs e)
        {
            int bankID = int.Parse((sender as Button).Tag.ToString());
            var ba = Banks.First(p => p.Bank_ID == bankID);
            decimal PayPrice;
            PayPrice = 0;
            decimal.TryParse(txtPay.Text, out PayPrice);
            if (PayPrice != 0)
            {
                string des = "کارتخوان به: " + ba.Bank_Name;


                long DotId = -1;

                    // As with cash desks, a bank with no account coding is rejected with a message
                    // and no line is added.
                    if (!ba.Bank_Coding.HasValue)
                    {
                        csAsanMessageBox.Show("برای این بانک حساب تعریف نشده است", "", MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    DotId = ba.Bank_Coding.Value;

                // Bank lines carry the bank id twice and refer code 11.
                cslstShowReceive NewReceive = new cslstShowReceive(lstReceive.Count() + 1, ba.Bank_Name, "", des, PayPrice, DateTime.Now, ba.Bank_Name, "کارتخوان", bankID, ba.Bank_ID, DotId, "", 11, Customer.Customer_CurrencyUnit_ID ?? 1);
                AddToReceiveList(NewReceive);
            }
        }
        private void grdShow_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Keypad handler. Buttons whose Tag is an integer append that digit; other tags are
        /// commands.
        /// </summary>
        private void btnCalculator_Click(object sender, RoutedEventArgs e)
        {
            int i = -1;
            var vl = (sender as Button).Tag.ToString();
            if (int.TryParse(vl, out i))
            {
                // The digit is appended to the formatted text before parsing, and the default
                // number style accepts the group separators. Example: "1,234" plus "5" parses as
                // 12345 and is shown as "12,345".
                decimal pa = decimal.Parse(txtPay.Text + vl);
                txtPay.Text = pa.ToString("#,#");
            }
            else
            {
                if (vl == "All")
                {
                    // Fills in what is still unpaid, using absolute prices; nothing is filled when
                    // that is zero or negative.
                    decimal remain = TotalAmount - lstReceive.Sum(p => Math.Abs(p.Price));
                    if (remain > 0)
                    {
                        txtPay.Text = remain.ToString("#,#");
                    }
                }
                else if (vl == "Clear")
                {
                    txtPay.Text = "";
                }
                else if (vl == "Discount" && txtPay.Text != "")
                {
                    // The current entry becomes a discount receipt line; a non-empty entry that
                    // fails to parse throws here.
                    decimal d = decimal.Parse(txtPay.Text);
                    AddDiscount(d);
                }
                else if (vl == "Back" && txtPay.Text.Length > 0)
                {
                    txtPay.Text = txtPay.Text.Remove(txtPay.Text.Length - 1, 1);
                }
            }
        }
        private void AddDiscount(decimal pay)
        {
            // Discount lines have no desk, bank or account and use refer code 7; they reduce the
            // remaining amount like any other payment.
            cslstShowReceive NewReceive = new cslstShowReceive(lstReceive.Count() + 1, "", "", "تخفیف", pay, DateTime.Now, "تخفیف", "تخفیف", null, null, null, "", 7, Customer.Customer_CurrencyUnit_ID ?? 1);
            AddToReceiveList(NewReceive);
        }
        /// <summary>
        /// Quick-amount buttons add their Tag value to the current entry instead of appending
        /// digits. Example: "10,000" with a 5,000 button becomes "15,000".
        /// </summary>
        private void btnCalculator2_Click(object sender, RoutedEventArgs e)
        {
            decimal i = -1;
            var vl = (sender as Button).Tag.ToString();
            if (decimal.TryParse(vl, out i))
            {
                decimal pa = 0;
                decimal.TryParse(txtPay.Text, out pa);
                pa += i;
                txtPay.Text = pa.ToString("#,#");
            }
        }

        private void mnuDelete_Click(object sender, RoutedEventArgs e)
        {
            if (grdShow.SelectedItem == null) return;
            cslstShowReceive SelectedItem = grdShow.SelectedItem as cslstShowReceive;
            // After removing the line, any button in the bank panel whose Tag equals the line's
            // gift-card serial gets the line's price added back to its label. This restores a gift
            // card's displayed balance; bank buttons hold ids, so they are matched only by
            // coincidence.
            lstReceive.Remove(SelectedItem);
            foreach (var item in stpBanks.Children)
            {
                if (item is Button)
                {
                    if ((item as Button).Tag.ToString() == SelectedItem.SerialGiftCard)
                    {
                        decimal count;
                        count = 0;
                        Label l = ((item as Button).Content as Viewbox).Child as Label;
                        decimal.TryParse(l.Content.ToString(), out count);
                        count += SelectedItem.Price;
                        l.Content = count.ToString("#,#");
                    }
                }
            }
            grdShow.ItemsSource = null;
            grdShow.ItemsSource = lstReceive;
            // The same recalculation as AddToReceiveList, repeated here because removal does not
            // go through that method.
            txbRemainAmount.Text = (TotalAmount - lstReceive.Sum(p => p.Price)).ToString("#,#");
            SetRemainCustomer();
        }

        #region عملیات خاتمه و صدور فاکتور
        private void btnSave_Click(object sender, RoutedEventArgs r)
        {
            SaveClick();

        }

        private void SaveClick()
        {
            // Both save buttons are disabled so the save cannot be triggered twice; they are
            // enabled again only when the save fails.
            btnSave.IsEnabled = false;
            btnSavePrint.IsEnabled = false;
            // A result of zero or more closes the page; otherwise RecieveID selects between the
            // "nothing to save" message and the general save error.
            if (SaveReceive() >= 0)
            {
                SharedClassStatic.closeWin(this);
            }
            else
            {
                if (RecieveID == -101)
                {
                    csAsanMessageBox.Show("موردی برای ذخیره ثبت نشده است", "", MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    csAsanMessageBox.Show("خطا در عملیات ذخیره سازی . دوباره سعی نمایید", "", MessageBoxButton.OK, MessageBoxImage.Information);
                }
                btnSave.IsEnabled = true;
                btnSavePrint.IsEnabled = true;
            }
        }

        #endregion

        private void wnd_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F2)
            {
                SaveClick();
                return;
            }
            // F4 saves and then prints; PrintFactor is called whatever the save result was.
            if (e.Key == Key.F4)
            {
                SaveClick();
                PrintFactor();
            }

        }

        #region چاپ فاکتور
        private void PrintFactor()
        {
            try
            {
                // The print id is fixed at 2, so the switch below always selects log setting 10.
                int prtID = 2; //prtID فاکتور 
                // Both thread cultures are switched to the Persian culture before any report work.
                System.Threading.Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
                System.Threading.Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();

                int LogSettingID;
                switch (prtID)
                {
                    case 1: LogSettingID = 9; break;
                    case 2: LogSettingID = 10; break;
                    case 31: LogSettingID = 5; break;
                    case 32: LogSettingID = 6; break;
                    case 33: LogSettingID = 78; break;
                    case 40: LogSettingID = 370; break;
                    case 46: LogSettingID = 250; break;
                    default: LogSettingID = 880; break;
                }

                // First check: the user must have access to the log setting chosen for this print
                // id.
                if (!DataBase.ClassSettings.CheckAccessUser(LogSettingID, null))
                {
                    csAsanMessageBox.Show("شما اجازه دسترسی به چاپ را ندارید", "پیام", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                bool isch = true;
                // Second check: a per-user print option, passed by reference, can still refuse
                // printing after access was granted.
                UserOprionDb.PrintFactorUserOption(8, prtID, ref isch);
                if (!isch)
                {
                    csAsanMessageBox.Show("شما مجوز چاپ این بخش را ندارید\nبرای دریافت مجوز با مدیر سیستم هماهنگ شود",
                                         "پیام", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                // Uses the Tag of the first print file returned for this print id as the report
                // file.
                var file = new Report.fld_Report.csReportFilePrint().GetPrintFile(1, "", prtID)[0].pButton.Tag.ToString();
                string DocName = "فاکتور فروش";
                new Report.fld_Report.csPrintPrepare().factorPrint(FactorID, prtID, file, SharedClassStatic.USID, DocName, RecieveID, true);

                if (LogSettingID != 0)
                    new DataBase.ClassSettings().SaveLog(LogSettingID, FactorID, factor.Factor_FactorNum);

            }
            catch (Exception ee) { ClassExceptions.exeption(ee, ""); }
        }
        #endregion

        private void btnSavePrint_Click(object sender, RoutedEventArgs e)
        {
            SaveClick();
            PrintFactor();
        }

        private void BtnGiftCard_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var winGiftCard = new WinGiftCard();
                winGiftCard.ShowDialog();
                // A null GiftCard after the dialog closes means no card was chosen, and nothing
                // happens.
                if (winGiftCard.GiftCard != null)
                {
                    if (lstValidGidtCard.All(y => y.Serial != winGiftCard.GiftCard.Serial))
                    {
                        lstValidGidtCard.Add(winGiftCard.GiftCard);
                        // The button label starts at the card's full amount and is then kept at
                        // the card's unused balance.
                        Label l = new Label { MinWidth = 54, HorizontalAlignment = HorizontalAlignment.Center, Content = winGiftCard.GiftCard.Amount.Value.ToString("#,#"), FontSize = 6 };
                        Viewbox v = new Viewbox { Child = l };
                        var btn = new Button
                        {

                            Tag = winGiftCard.GiftCard.Serial,
                            Margin = new Thickness(3, 3, 3, 3),
                            Content = v,
                            Style = FindResource("CashButton") as Style,
                            ToolTip = "تاریخ انقضا :" + winGiftCard.GiftCard.ExpireDate?.ToString("yyyy/MM/dd")
                        };
                        // The handler captures this card and its label, so each card button works
                        // on its own card. Example: with a 100,000 card, 30,000 already used and
                        // 50,000 entered, usedAmount is 80,000 and remain is 20,000, so the line
                        // is added and the label shows 20,000. Entering 80,000 instead gives
                        // −10,000, and the shortage message is shown.
                        btn.Click += delegate (object sender1, RoutedEventArgs e1)
                        {
                            decimal d;
                            d = 0;
                            decimal.TryParse(txtPay.Text, out d);
                            if (d == 0) return;
                            // Only earlier lines with refer code 62 and this card's serial count
                            // against the card's balance.
                            decimal usedAmount = lstReceive.Where(p => p.Refer == 62 && p.SerialGiftCard == winGiftCard.GiftCard.Serial).Sum(p => p.Price) + d;
                            decimal remain = (winGiftCard.GiftCard.Amount ?? 0) - usedAmount;
                            if (remain >= 0)
                            {
                                string Des = "کارت هدیه با سریال: " + winGiftCard.GiftCard.Serial;
                                // Gift-card lines use a separate constructor overload that carries
                                // the card id and customer id instead of an account coding.
                                cslstShowReceive NewReceive = new cslstShowReceive(lstReceive.Count() + 1
                                    , Des
                                    , d
                                    , DateTime.Now
                                    , winGiftCard.GiftCard.Serial
                                    , 62
                                    , Customer.Customer_CurrencyUnit_ID ?? 1
                                    , winGiftCard.GiftCard.GiftCardID
                                    , Customer.Customer_ID
                                    );

                                AddToReceiveList(NewReceive);
                                l.Content = Math.Abs(remain).ToString("#,#");
                            }
                            else
                            {
                                csAsanMessageBox.Show("موجودی کارت کافی نیست", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }

                        };
                        // Card buttons share the bank panel, which is where mnuDelete_Click looks
                        // for them by serial.
                        stpBanks.Children.Add(btn);
                    }
                    else
                    {
                        csAsanMessageBox.Show("کارت تکراری می باشد", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }

            }
            catch (Exception r) { ClassExceptions.exeption(r, ""); }
        }
    }
}
