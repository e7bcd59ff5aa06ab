/*
 * Builds a paged search grid of receipt and payment vouchers and prints either the selected
 * voucher or the page on screen through Stimulsoft reports. The user can filter by voucher number,
 * customer, visitor, number range and date. The constructor works out which customer IDs the user
 * may not see, loads bank, check and cash tables into memory, then wires the paging command and
 * runs the first search. Every search path (the paging command, Enter in the number box, the
 * search button) goes through Search, which builds a dynamic LINQ filter string, counts the
 * matches, projects one page into csRecivePay rows and binds the grid. The multi-report buttons
 * read the grid's current ItemsSource, so they print only the rows of the displayed page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using AccountingDataContext;
using AsanControls;
using DataBase;
using DataBase.Class;
using DataBase.fld_Report;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using DevExpress.Xpf.Printing;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using Image = System.Drawing.Image;

namespace Design.DefinitionsWindows.fld_Reports.fld_RecivePay
{
    /// <summary>
    /// Interaction logic for ucSearchRecivePay.xaml
    /// </summary>
    public partial class ucSearchRecivePay
    {
        #region ParamPaging
        /// <summary>
        /// Created in the constructor and handed to ucPaging; its Executed handler re-runs Search
        /// for whichever page index the pager reports.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        #endregion

        #region propert

        /// <summary>
        /// IDs of customers this user may not see. It stays null when no limit row carries a
        /// customer code, and Search treats null as "no in-memory access filter at all".
        /// </summary>
        private List<int> lstNoAccessCustomerID;
        /// <summary>
        /// In-memory copies of the Banks, Checks and Cashes tables, filled once by LoadPage;
        /// CreateDesc looks names up here instead of querying per detail row, so these must be
        /// loaded before the first Search.
        /// </summary>
        private List<Bank> BanksMemory;
        private List<Check> CheckMemory;
        private List<Cash> CashMemory;
        /// <summary>
        /// When true, vouchers of restricted customers are still listed but their customer name is
        /// replaced by an access-restriction text; when false, those vouchers are filtered out of
        /// the results.
        /// </summary>
        private bool ShowNoAccessOption = false;
        csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Refer ID that splbtnPrint_Loaded_1 matches against Report_Referid to choose which active
        /// report files appear as print buttons.
        /// </summary>
        int atf = 38;
        #endregion

        #region Constructor

        /// <summary>
        /// Order matters here: the no-access list and ShowNoAccessOption are set before LoadPage
        /// and PagingInitial, because PagingInitial runs the first Search, which reads them along
        /// with the cached tables.
        /// </summary>
        public ucSearchRecivePay()
        {
            try
            {
                InitializeComponent();
                // Sets both thread cultures to a PersianCulture instance; later ToShortDateString
                // calls on this thread format with the current culture.
                Thread.CurrentThread.CurrentCulture = new PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                // The first limit row's Access flag decides the mode for every row. When it is
                // true, the listed code prefixes are what the user may see, so each customer whose
                // code matches no prefix goes into the no-access list. Example: prefixes 10 and 12
                // with Access true block customer code 1305 and allow 1021.
                if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) &&
                    SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {
                    // The whole Customers table is read with ToList before filtering, so the
                    // ToString/StartsWith prefix match runs in memory rather than being translated
                    // to SQL.
                    lstNoAccessCustomerID = ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList().Where(w=>
                        SharedClassStatic.lstLimitUser.Any(a =>a.CustomerAccessUser_CustomerCode != null && 
                        w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString())
                        ) == false
                    ).Select(s => s.Customer_ID).ToList();
                }
                else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) &&
                    SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                {
                    // Access false inverts the rule: customers whose code starts with any listed
                    // prefix are blocked. Example: prefix 10 blocks customer code 1021 and leaves
                    // 1305 visible.
                    lstNoAccessCustomerID = ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList().Where(w=>
                        SharedClassStatic.lstLimitUser.Any(a =>a.CustomerAccessUser_CustomerCode != null && 
                        w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString())
                        ) == true
                    ).Select(s => s.Customer_ID).ToList();
                }
                // Read once when the control is built; Search and the row projection use this
                // cached value on every page.
                ShowNoAccessOption = DataBase.ClassGetOptions.OptionShowNoAccessCustomerInReport();


                LoadPage();

                #region Paging

                // Must exist before PagingInitial runs, since that method assigns it to the pager
                // and binds a handler to it.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchRecivePay));
                PagingInitial();

                #endregion
            }
            catch (Exception ex)
            {
                // Any exception in the steps above is logged and swallowed, and the remaining
                // steps are skipped. For example, a failing customer query leaves the cached
                // tables unloaded and paging unwired.
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Paging

        /// <summary>
        /// Binds the paging command to OnChangeIndexCommandHandler on this control. It then runs
        /// the first search on page 1 with the pager's page size and stores the returned match
        /// count as the pager total.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding CB = new CommandBinding(changedIndex);
                CB.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(CB);
                // Search returns the total number of matching vouchers, not the row count of the
                // page, which is what the pager needs to work out its page count.
                ucPaging.TotalCount = Search(1, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Filters are read fresh from the controls on every page change. A filter edited without
        /// pressing search still takes effect when the user moves to another page.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            var pageIndex = ucPaging.PageIndex;
            var pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = Search(pageIndex, pageSize);
        }



        #endregion
        #region Event 

        private void SearchPay_Loaded_1(object sender, RoutedEventArgs e)
        {

        }
        #endregion
        #region Event
        /// <summary>
        /// Keeps every filter input disabled until its checkbox is ticked, then caches the three
        /// lookup tables used by CreateDesc.
        /// </summary>
        private void LoadPage()
        {
            try
            {
                cmbCustomer.IsEnabled = false;
                cmbVisitor.IsEnabled = false;
                txtStartNum.IsEnabled = false;
                txtEndNum.IsEnabled = false;
                dtpStart.IsEnabled = false;
                dtpEnd.IsEnabled = false;
                // Loaded once per control instance, so banks, checks or cash boxes added later are
                // not found by CreateDesc until the control is recreated.
                BanksMemory = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                CheckMemory = ClassDataBaseAsan7.asan_dbAsan7.Checks.ToList();
                CashMemory = ClassDataBaseAsan7.asan_dbAsan7.Cashes.ToList();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Appends visitor items each time the combo raises Loaded. Search converts the selected
        /// item's Tag with Convert.ToInt32 as the visitor ID and filters only when the selected
        /// index is above 0.
        /// </summary>
        private void cmbVisitor_Loaded(object sender, RoutedEventArgs e)
        {
            var LoadCombobox = new LoadComboBoxes();
            foreach (ComboBoxItem v in LoadCombobox.LoadVisitor())
            {
                cmbVisitor.Items.Add(v);
            }
        }

        private void chkVisitor_Checked_1(object sender, RoutedEventArgs e)
        {
            cmbVisitor.IsEnabled = true;
        }

        private void chkVisitor_Unchecked_1(object sender, RoutedEventArgs e)
        {
            // Index 0 switches the visitor filter off, because Search only adds the visitor clause
            // when SelectedIndex > 0.
            cmbVisitor.SelectedIndex = 0;
            cmbVisitor.IsEnabled = false;
        }

        private void chkCustomer_Unchecked_1(object sender, RoutedEventArgs e)
        {
            // The customer clause applies only at index 1 together with a customer chosen in
            // CustomerFrm, so index 0 removes it.
            cmbCustomer.SelectedIndex = 0;
            cmbCustomer.IsEnabled = false;
        }

        private void chkCustomer_Checked_1(object sender, RoutedEventArgs e)
        {
            cmbCustomer.IsEnabled = true;
        }

        private void chkDate_Checked_1(object sender, RoutedEventArgs e)
        {
            dtpStart.IsEnabled = true;
            dtpEnd.IsEnabled = true;
        }

        private void chkDate_Unchecked_1(object sender, RoutedEventArgs e)
        {
            dtpEnd.IsEnabled = false;
            dtpStart.IsEnabled = false;
            // Clearing the pickers matters because Search adds the date clause whenever either
            // picker has a value, whatever the checkbox state.
            dtpStart.SelectedDateTime = null;
            dtpEnd.SelectedDateTime = null;
        }

        private void chkNumber_Unchecked_1(object sender, RoutedEventArgs e)
        {
            txtStartNum.IsEnabled = false;
            txtEndNum.IsEnabled = false;
            // Empty text makes Decimal.TryParse fail in Search, which drops the number-range
            // clause.
            txtEndNum.Text = txtStartNum.Text = "";
        }

        private void chkNumber_Checked_1(object sender, RoutedEventArgs e)
        {
            txtEndNum.IsEnabled = true;
            txtStartNum.IsEnabled = true;
        }
        #endregion
        #region Method

        /// <summary>
        /// StartIndex is the 1-based page number and RowCount the page size. The method rebinds the
        /// grid to one page and returns the total match count. It returns 0 when a range check
        /// fails or an exception is caught, and in both cases the grid keeps its previous rows.
        /// </summary>
        private int Search(int StartIndex, int RowCount)
        {
            int count = 0;
            try
            {
                // Converts the page number to rows to skip. Example: page 3 with size 20 gives (3
                // - 1) * 20 = 40, so rows 41 to 60 are shown.
                int startIndex = (StartIndex - 1) * RowCount;
                List<csRecivePay> buy = new List<csRecivePay>();
                // Dynamic LINQ predicate built from the filters, with clauses joined by " and ".
                // An empty string means no filter, and Search takes the unfiltered branch.
                var wher = "";
                decimal result;
                // A non-numeric voucher number is ignored silently instead of producing an error.
                if (txtRecivePayNum.Text.Trim() != "" && Decimal.TryParse(txtRecivePayNum.Text.Trim(), out result))
                    wher = "(RecivePayment_FishID = " + result + ")";

                // The customer clause needs both a customer picked through CustomerFrm with an ID
                // above zero and the customer combo at index 1.
                if (CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID > 0)
                    if (cmbCustomer.SelectedIndex == 1)
                    {
                        if (wher != "")
                            wher += " and ";
                        wher += " (RecivePayment_CustomerID = " + CustomerFrm.CustomerCode.Customer_ID + ")";
                    }


                decimal Res, Res1;
                // The range is applied only when both boxes parse. With one box empty, no range
                // clause is added. Example: start 10 and end 5 shows the error and returns 0.
                if (Decimal.TryParse(txtStartNum.Text, out Res) && Decimal.TryParse(txtEndNum.Text, out Res1))
                {
                    if (Res > Res1)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheFirstRowIsLargerThanTheLastLine", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }
                    if (wher != "")
                        wher += " and ";
                    wher += " (RecivePayment_FishID >= " + Res + " and RecivePayment_FishID <= " + Res1 + ")";
                }

                if (cmbVisitor.SelectedIndex > 0)
                {
                    if (wher != "")
                        wher += " and ";
                    wher += " (RecivePayment_VisitorID = " + Convert.ToInt32((cmbVisitor.SelectedItem as ComboBoxItem).Tag) + ")";
                }
                // The clause is added when either picker is set. A missing bound is supplied at
                // the Where call as 1800-01-01 for the start or now plus 100 years for the end,
                // bound to the positional parameters @0 and @1.
                if ((dtpStart.SelectedDateTime ?? dtpEnd.SelectedDateTime) != null)
                {

                    // Compares only the date parts, so a start and end on the same day at
                    // different times passes the check.
                    if ((dtpStart.SelectedDateTime != null) && (dtpEnd.SelectedDateTime != null) && (dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }

                    if (wher != "")
                        wher += " and ";
                    wher += "(RecivePayment_Date >= @0 and " + "RecivePayment_Date <= @1)";


                }

                IEnumerable<RecivePayment> lstRecivePayment;

                // Refer IDs 3 and 4 are the only voucher kinds listed, and recycled vouchers
                // (Recycle true) are always excluded. Null customer IDs count as 0 in the
                // no-access check. For a limited user the rows are read into memory first, so the
                // no-access list never becomes one SQL parameter per ID.
                if (lstNoAccessCustomerID != null)
                {
                    // With ShowNoAccessOption true, no row is dropped here; restricted customers
                    // are masked later in the projection instead.
                    lstRecivePayment = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(w =>
                        (w.RecivePayment_Recycle == null || w.RecivePayment_Recycle == false) && (
                        w.RecivePayment_ReferID == 3 || w.RecivePayment_ReferID == 4)
                        ).AsEnumerable().Where(w => ShowNoAccessOption || !lstNoAccessCustomerID.Contains(w.RecivePayment_CustomerID ?? 0));
                }
                else
                {
                    // Remains an IQueryable, so the string filter, the count and the paging are
                    // applied to the database query.
                    lstRecivePayment = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(w =>
                        (w.RecivePayment_Recycle == null||w.RecivePayment_Recycle==false) && (
                        w.RecivePayment_ReferID == 3 ||
                        w.RecivePayment_ReferID == 4
                        )
                        );
                }


                // Both branches use the same projection and differ only in whether the string
                // predicate and its two date parameters are applied.
                if (wher != "")
                {
                    // q is used only for the count. The same predicate is applied again below for
                    // the page rows, so the filter runs twice per search.
                    var q = lstRecivePayment.AsQueryable().Where(wher, (dtpStart.SelectedDateTime != null ? dtpStart.SelectedDateTime.Value : new DateTime(1800, 1, 1)), (dtpEnd.SelectedDateTime != null ? dtpEnd.SelectedDateTime.Value : DateTime.Now.AddYears(100)));
                    count = q.Count();
                    // The inner join with Customers drops vouchers whose customer ID is null or
                    // unmatched. Remain is the Coding_Remained of the coding row equal to the
                    // customer's coding, or the type default when none matches. Each detail's text
                    // comes from CreateDesc by refer ID: 6/9 pass the cash ID, 5/8/11 the bank ID,
                    // 20/21/22 the check ID, and any other kind passes 0.
                    buy = lstRecivePayment.AsQueryable().Where(wher, (dtpStart.SelectedDateTime != null ? dtpStart.SelectedDateTime.Value : new DateTime(1800, 1, 1)), (dtpEnd.SelectedDateTime != null ? dtpEnd.SelectedDateTime.Value : DateTime.Now.AddYears(100)))
                                        .Join(ClassDataBaseAsan7.asan_dbAsan7.Customers, f => f.RecivePayment_CustomerID, c => c.Customer_ID,
                                        (f, c) => new csRecivePay
                                                      {
                                                          CustomerName = ShowNoAccessOption && lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(f.RecivePayment_CustomerID ?? 0) ? Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") :  c.Customer_Name + " " + c.Customer_family,
                                                          Date = f.RecivePayment_Date.Value.Date,
                                                          Description = f.RecivePayment_Description,
                                                          Color1 = Colors.Beige,
                                                          RecivePayID = f.RecivePayment_ID,
                                                          Desc = f.RecivePayment_ReferID == 3 ? Lang.ChangLanguage("General.Reception", "دریافت") : Lang.ChangLanguage("General.Pay", "پرداخت"),
                                                          RecivePayNumber = f.RecivePayment_FishID,
                                                          VisitorName = f.Visitor != null ? f.Visitor.Visitor_Name + " " + f.Visitor.Visitor_Family : "",
                                                          TotalAmount = f.RecivePaymentDetails.Sum(s => s.RecivePaymentDetail_Amount),
                                                          Remain =  ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w=>w.Coding_Coding == c.Customer_Coding).Select(s=>s.Coding_Remained).FirstOrDefault(),
                                                          Detail = f.RecivePaymentDetails.Select(dd => new csRecivePay
                                                          {
                                                              Date = f.RecivePayment_Date.Value.Date,
                                                              Desc =
                                                                  dd.RecivePaymentDetail_ReferID == 6 ||
                                                                  dd.RecivePaymentDetail_ReferID == 9
                                                                      ? CreateDesc(dd.RecivePaymentDetail_ReferID, dd.RecivePaymentDetail_CashID)
                                                                      : dd.RecivePaymentDetail_ReferID == 5 ||
                                                                        dd.RecivePaymentDetail_ReferID == 8 ||
                                                                        dd.RecivePaymentDetail_ReferID == 11
                                                                          ? CreateDesc(dd.RecivePaymentDetail_ReferID, dd.RecivePaymentDetail_BankID)
                                                                          : dd.RecivePaymentDetail_ReferID == 20 ||
                                                                            dd.RecivePaymentDetail_ReferID == 21 ||
                                                                            dd.RecivePaymentDetail_ReferID == 22
                                                                              ? CreateDesc(dd.RecivePaymentDetail_ReferID, dd.RecivePaymentDetail_CheckID)
                                                                              : CreateDesc(dd.RecivePaymentDetail_ReferID, 0),
                                                              TotalAmount = dd.RecivePaymentDetail_Amount,
                                                              Description =
                                                                  dd.RecivePaymentDetail_Description
                                                          }).ToList(),
                                                      }).Skip(startIndex).Take(RowCount).ToList();
                }
                else
                {
                    // Counts the base query before the customer join, the same way the filtered
                    // branch does.
                    count = lstRecivePayment.Count();

                    // Same projection as the filtered branch, applied to every non-recycled
                    // voucher of refer kind 3 or 4.
                    buy = lstRecivePayment.Join(ClassDataBaseAsan7.asan_dbAsan7.Customers, f => f.RecivePayment_CustomerID, c => c.Customer_ID,
                                (f, c) => new csRecivePay
                                              {
                                                  CustomerName = ShowNoAccessOption && lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(f.RecivePayment_CustomerID ?? 0) ? Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") : c.Customer_Name + " " + c.Customer_family,
                                                  Date = f.RecivePayment_Date.Value.Date,
                                                  Description = f.RecivePayment_Description,
                                                  Color1 = Colors.Beige,
                                                  RecivePayID = f.RecivePayment_ID,
                                                  Desc = f.RecivePayment_ReferID == 3 ? Lang.ChangLanguage("General.Reception", "دریافت") : Lang.ChangLanguage("General.Pay", "پرداخت"),
                                                  RecivePayNumber = f.RecivePayment_FishID,
                                                  VisitorName = f.Visitor != null ? f.Visitor.Visitor_Name + " " + f.Visitor.Visitor_Family : "",
                                                  TotalAmount = f.RecivePaymentDetails.Sum(s => s.RecivePaymentDetail_Amount),
                                                  Remain = ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w=>w.Coding_Coding == c.Customer_Coding).Select(s=>s.Coding_Remained).FirstOrDefault(),
                                                  Detail = f.RecivePaymentDetails.Select(dd => new csRecivePay
                                                  {
                                                      Date = f.RecivePayment_Date.Value.Date,
                                                      Desc = dd.RecivePaymentDetail_ReferID == 6 ||
                                                             dd.RecivePaymentDetail_ReferID == 9
                                                                 ? CreateDesc(dd.RecivePaymentDetail_ReferID, dd.RecivePaymentDetail_CashID)
                                                                 : dd.RecivePaymentDetail_ReferID == 5 ||
                                                                   dd.RecivePaymentDetail_ReferID == 8 ||
                                                                   dd.RecivePaymentDetail_ReferID == 11
                                                                     ? CreateDesc(dd.RecivePaymentDetail_ReferID, dd.RecivePaymentDetail_BankID)
                                                                     : dd.RecivePaymentDetail_ReferID == 20 ||
                                                                       dd.RecivePaymentDetail_ReferID == 21 ||
                                                                       dd.RecivePaymentDetail_ReferID == 22
                                                                         ? CreateDesc(dd.RecivePaymentDetail_ReferID, dd.RecivePaymentDetail_CheckID)
                                                                         : CreateDesc(dd.RecivePaymentDetail_ReferID, 0),
                                                      TotalAmount = dd.RecivePaymentDetail_Amount,
                                                      Description = dd.RecivePaymentDetail_Description
                                                  }).ToList(),
                                              }).Skip(startIndex).Take(RowCount).ToList();
                }
                // Clearing ItemsSource first makes the grid drop its old rows before binding the
                // new page list.
                grdRecivePay.ItemsSource = null;

                grdRecivePay.ItemsSource = buy;



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Stays 0 when an exception was caught, so the pager total becomes zero.
            return count;
        }

        /// <summary>
        /// Turns a detail's refer ID and row ID into display text using the cached tables. Cash
        /// kinds 6 and 9 append the cash name, or nothing when the ID is not found. Bank kinds 5, 8
        /// and 11 append name and branch. Check kinds 20, 21 and 22 append the serial number and
        /// due date. Kinds 7 and 10 give the discount text. An unknown bank or check ID throws
        /// inside, and after logging the method returns an empty string.
        /// </summary>
        private string CreateDesc(int? Refer, int? ID)
        {
            string Desc = "";
            try
            {
                // A null refer ID is boxed and converted to 0 by Convert.ToInt32, which falls
                // through to the default case.
                switch (Convert.ToInt32(Refer))
                {
                    case 6:
                        Desc = Lang.ChangLanguage("Message.DepositFund", "واریز به صندوق")+" " + CashMemory.Where(w => w.Cash_ID == ID).Select(s => s.Cash_Name).FirstOrDefault();
                        break;
                    case 9:
                        Desc = Lang.ChangLanguage("Message.PaymentsFromTheFund", "پرداخت از صندوق")+" " + CashMemory.Where(w => w.Cash_ID == ID).Select(s => s.Cash_Name).FirstOrDefault();
                        break;
                    case 5:
                        // Kinds 5 and 11 build identical text; only kind 8 uses the pay-from-bank
                        // wording.
                        var bankname = BanksMemory.Where(w => w.Bank_ID == ID).Select(s => new { s.Bank_Name, s.Bank_Branch }).FirstOrDefault();
                        Desc = Lang.ChangLanguage("Message.HavaleTransfer", "حواله به بانک")+ " " + bankname.Bank_Name + " "+Lang.ChangLanguage("Message.Branch", "شعبه")+" " + bankname.Bank_Branch; ;
                        break;
                    case 11:
                        var bankname1 = BanksMemory.Where(w => w.Bank_ID == ID).Select(s => new { s.Bank_Name, s.Bank_Branch }).FirstOrDefault();
                        Desc = Lang.ChangLanguage("Message.HavaleTransfer", "حواله به بانک") + " " + bankname1.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + bankname1.Bank_Branch; ;
                        break;
                    case 8:
                        var bankname2 = BanksMemory.Where(w => w.Bank_ID == ID).Select(s => new { s.Bank_Name, s.Bank_Branch }).FirstOrDefault();
                        Desc = Lang.ChangLanguage("General.PayAsBank", "پرداخت از بانک")+" " + bankname2.Bank_Name + " "+Lang.ChangLanguage("Message.Branch", "شعبه") + " " + bankname2.Bank_Branch; ;
                        break;
                    case 20:
                        var check = CheckMemory.Where(w => w.Check_ID == ID).Select(s => new { s.Check_SerialID, s.Check_CalendarDate }).FirstOrDefault();
                        Desc = Lang.ChangLanguage("Message.ChequeReceivedNumber", "دریافت چک به شماره")+ " " + check.Check_SerialID + " "+Lang.ChangLanguage("Message.DateOfMaturity", "تاریخ سر رسید")+ " " + check.Check_CalendarDate.Value.Date.ToShortDateString();
                        break;
                    case 21:
                        var check1 = CheckMemory.Where(w => w.Check_ID == ID).Select(s => new { s.Check_SerialID, s.Check_CalendarDate }).FirstOrDefault();
                        Desc = Lang.ChangLanguage("Message.ChequePaymentNumber", "پرداخت چک به شماره")+" " + check1.Check_SerialID + " "+Lang.ChangLanguage("Message.DateOfMaturity", "تاریخ سر رسید")+" " + check1.Check_CalendarDate.Value.Date.ToShortDateString();
                        break;
                    case 22:
                        {
                            // Uses the same wording as case 21; the selected customer ID does not
                            // appear in the text.
                            var check2 = CheckMemory.Where(w => w.Check_ID == ID).Select(s => new {s.Check_SerialID,s.Check_CalendarDate,s.Check_CustomerID}).FirstOrDefault();
                            Desc = Lang.ChangLanguage("Message.ChequePaymentNumber", "پرداخت چک به شماره") + " " + check2.Check_SerialID + " " + Lang.ChangLanguage("Message.DateOfMaturity", "تاریخ سر رسید") + " " + check2.Check_CalendarDate.Value.Date.ToShortDateString();
                            break;
                        }
                    case 7:
                        Desc = Lang.ChangLanguage("General.DisFac", "تخفیف");
                        break;
                    case 10:
                        Desc = Lang.ChangLanguage("General.DisFac", "تخفیف");
                        break;
                    default:
                        // Fixed fallback text for any unmapped refer ID, including the 0 that
                        // Search passes for detail kinds it does not list.
                        Desc = "خطا در نمایش به آقای رضایی مراجعه شود";
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Desc;
        }
        #endregion
        /// <summary>
        /// Enter in the voucher number box starts a new search from page 1. The page size is parsed
        /// from the text of the pager's size combo.
        /// </summary>
        private void txtRecivePayNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    ucPaging.ResetPageIndex();
                    // If the combo content is not numeric, Int32.Parse throws; the exception is
                    // logged here and the grid stays unchanged.
                    ucPaging.TotalCount = Search(1, Int32.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same action as pressing Enter in the number box: the pager is reset to the first page
        /// and then the search runs.
        /// </summary>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {

            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = Search(1, Int32.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
        }

        /// <summary>
        /// Toggles the row-detail panel. The button turns green when details are collapsed and red
        /// when they are shown. Any other visibility mode is left untouched.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (grdRecivePay.RowDetailsVisibilityMode == DataGridRowDetailsVisibilityMode.VisibleWhenSelected)
            {
                grdRecivePay.RowDetailsVisibilityMode = DataGridRowDetailsVisibilityMode.Collapsed;
                (sender as Button).Foreground = Brushes.Green;
            }
            else if (grdRecivePay.RowDetailsVisibilityMode == DataGridRowDetailsVisibilityMode.Collapsed)
            {
                grdRecivePay.RowDetailsVisibilityMode = DataGridRowDetailsVisibilityMode.VisibleWhenSelected;
                (sender as Button).Foreground = Brushes.Red;
            }
        }

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            PrintRecivePAy();
        }
        /// <summary>
        /// Prints the selected voucher. The access ID is 19 when the row's Desc equals the
        /// translated reception label and 20 otherwise, so it depends on the same Lang output that
        /// Search wrote into Desc. The method then requires a default ReportPrint row for that ID
        /// and loads the voucher with its details. It chooses the template with or without checks
        /// and logs the print.
        /// </summary>
        private void PrintRecivePAy()
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = new PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                // With no selected row, the cast result is null and the property access throws;
                // the exception is caught and logged below.
                int id = (grdRecivePay.SelectedItem as csRecivePay).Desc == Lang.ChangLanguage("General.Reception", "دریافت") ? 19 : 20;
                if (ClassSettings.CheckAccessUser(id) == false)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // Only a ReportPrint row marked as default for this ID counts; without one, the
                // report-disabled message is shown and nothing is printed.
                var rep = ClassDataBaseAsan7.asan_dbAsan7.ReportPrints.FirstOrDefault(w => w.ReportPrint_ReportID == id && w.ReportPrint_IsDefault == true);
                if (rep == null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("message.ReportIsNotEnabled", "گزارشی غیرفعال می باشد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // Inner join of the voucher with its detail rows, giving one flat record per
                // detail. A voucher with no details yields an empty list, so neither template is
                // shown below.
                var lstRecive = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(w => w.RecivePayment_ID ==
                                                                                          (grdRecivePay.SelectedItem as csRecivePay).RecivePayID)
                                                                                         .Join(ClassDataBaseAsan7.asan_dbAsan7.RecivePaymentDetails,
                                                                                         r => r.RecivePayment_ID, rd => rd.RecivePaymentDetail_RecivePaymentID,
                                                                                         (r, rd) => new
                                                                                         {
                                                                                             r.RecivePayment_Date,
                                                                                             r.RecivePayment_ReferID,
                                                                                             r.RecivePayment_FishID,
                                                                                             r.RecivePayment_CustomerID,
                                                                                             r.RecivePayment_Description,
                                                                                             rd.RecivePaymentDetail_Amount,
                                                                                             rd.RecivePaymentDetail_BankID,
                                                                                             rd.RecivePaymentDetail_CashID,
                                                                                             rd.RecivePaymentDetail_CheckID,
                                                                                             rd.RecivePaymentDetail_ReferID,
                                                                                             rd.RecivePaymentDetail_Description
                                                                                         }).ToList();

                var CompanyReport = ClassDataBaseAsan7.asan_dbAsan7.Companies.Where(w => w.Company_ID == ClassDataBaseAsan7.CompanyID).FirstOrDefault();

                var lstAllBank = ClassDataBaseAsan7.asan_dbAsan7.AllBanks.ToList();
                var lstBanks = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                var lstCash = ClassDataBaseAsan7.asan_dbAsan7.Cashes.ToList();

                // Check details (20, 21, 22) are joined with the Checks table. For 20 and 21 the
                // bank name comes from AllBanks, and for 22 it comes from Banks, both keyed by
                // Check_AllBankID.
                var lstCheckDetail = lstRecive.Where(w => w.RecivePaymentDetail_ReferID == 20 ||
                                                          w.RecivePaymentDetail_ReferID == 21 ||
                                                          w.RecivePaymentDetail_ReferID == 22)
                                                         .Join(ClassDataBaseAsan7.asan_dbAsan7.Checks, c => c.RecivePaymentDetail_CheckID,
                                                         ch => ch.Check_ID, (c, ch) => new csCheckDetail
                                                                                       {
                                                                                           Amount = c.RecivePaymentDetail_Amount,
                                                                                           Desc =
                                                                                               c.RecivePaymentDetail_ReferID == 20 ||
                                                                                               c.RecivePaymentDetail_ReferID == 21
                                                                                                   ? lstAllBank.Where(w => w.AllBank_ID == ch.Check_AllBankID).Select(s => s.AllBank_Name).FirstOrDefault()
                                                                                                   : lstBanks.Where(w => w.Bank_ID == ch.Check_AllBankID).Select(s => s.Bank_Name).FirstOrDefault(),
                                                                                           CalenderDate = ch.Check_CalendarDate.Value.ToShortDateString(),
                                                                                           CheckNumber = ch.Check_SerialID,
                                                                                           DescDetail = ch.Check_Description,
                                                                                           Jari = ch.Check_checking,
                                                                                           RowID = ch.Check_RowID,
                                                                                           Branch = ch.Check_BranchName
                                                                                       }).ToList();

                // Non-check details are named by kind: bank kinds 5/11/8 get the bank label plus
                // the bank name, cash kinds 6/9 the cash name, 7/10 the discount text, and
                // anything else an error-display text.
                var lstDetail = lstRecive.Where(w => w.RecivePaymentDetail_ReferID != 20 &&
                                                     w.RecivePaymentDetail_ReferID != 21 &&
                                                     w.RecivePaymentDetail_ReferID != 22)
                                                     .Select(dd => new csDetailRecivePay
                                                    {
                                                        Amount = dd.RecivePaymentDetail_Amount,
                                                        Desc = dd.RecivePaymentDetail_ReferID == 5 ||
                                                               dd.RecivePaymentDetail_ReferID == 11 ||
                                                               dd.RecivePaymentDetail_ReferID == 8
                                                                   ? Lang.ChangLanguage("General.Bank", "بانک") + " " + lstBanks.Where(w =>w.Bank_ID == dd.RecivePaymentDetail_BankID).Select(s => s.Bank_Name).FirstOrDefault()
                                                                   : dd.RecivePaymentDetail_ReferID == 6 ||
                                                                     dd.RecivePaymentDetail_ReferID == 9
                                                                       ? lstCash.Where(w => w.Cash_ID == dd.RecivePaymentDetail_CashID).Select(s => s.Cash_Name).FirstOrDefault()
                                                                       : dd.RecivePaymentDetail_ReferID == 10
                                                                             ? Lang.ChangLanguage("General.DisFac", "تخفیف")
                                                                             : dd.RecivePaymentDetail_ReferID == 7
                                                                                   ? Lang.ChangLanguage("General.DisFac", "تخفیف")
                                                                                   : Lang.ChangLanguage("Message.ErrorDisplay", "خطا در نمایش") + " ",
                                                        DescDetail = dd.RecivePaymentDetail_Description
                                                    }).ToList();


                // The check template is used when any check detail exists; otherwise the no-check
                // template is used if any other detail exists. Both template paths are relative to
                // the process's current directory.
                if (lstCheckDetail.Count > 0)
                {
                    Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                    report.Load(Environment.CurrentDirectory + "\\Report\\RecivePay.mrt");
                    report.Compile();
                    report.Show();
                }
                else if (lstDetail.Count > 0)
                {
                    Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                    report.Load(Environment.CurrentDirectory + "\\Report\\RecivePaywithoutCheck.mrt");
                    report.Compile();
                    report.Show();
                }

                // The log entry is written even when neither template was shown, as long as the
                // access and default-report checks passed.
                new ClassSettings().SaveLog(id, (grdRecivePay.SelectedItem as csRecivePay).RecivePayID, (grdRecivePay.SelectedItem as csRecivePay).RecivePayNumber, null, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }


        private void btnPrint_Click_2(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Copies the binary into a MemoryStream and builds an Image from it; a null input returns
        /// null. System.Drawing requires the stream given to Image.FromStream to stay open while
        /// the image is used, and ms is not disposed here.
        /// </summary>
        private Image LoadImage(System.Data.Linq.Binary image)
        {
            if (image != null)
            {
                byte[] blob = image.ToArray();
                System.Drawing.Image newImage;
                MemoryStream ms = new MemoryStream();
                ms.Write(blob, 0, blob.Length);
                newImage = System.Drawing.Image.FromStream(ms);
                return newImage;
            }

            return null;
        }
        private void grdRecivePay_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// For a selected row, picks access ID 97 for a receipt and 98 otherwise (by the same Desc
        /// comparison as printing). It checks the permission and writes a log entry; with no
        /// selection it does nothing.
        /// </summary>
        private void ShowRecivePay()
        {

            try
            {
                if (grdRecivePay.SelectedItem != null)
                {
                    int id = (grdRecivePay.SelectedItem as csRecivePay).Desc == Lang.ChangLanguage("General.Reception", "دریافت") ? 97 : 98;
                    if (ClassSettings.CheckAccessUser(id) == false)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    new ClassSettings().SaveLog(id, (grdRecivePay.SelectedItem as csRecivePay).RecivePayID, (grdRecivePay.SelectedItem as csRecivePay).RecivePayNumber, null, null, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rebuilds the print drop-down on every Loaded. It clears the old buttons, then adds one
        /// per active report file with refer ID atf, ordered by Report_Pri. Each Tag is the file
        /// name up to its first dot plus the report ID plus ".mrt". Example: RecivePay.mrt with ID
        /// 7 gives RecivePay7.mrt. A file name without a dot makes Substring throw, which is logged
        /// and stops the remaining buttons.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<ReportFile> lstReports = ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atf).OrderBy(p => p.Report_Pri).ToList();
                foreach (ReportFile item in lstReports)
                {
                    stpPrint.Children.Add(new Button()
                    {
                        Content = item.Report_Title,
                        Tag = item.Report_FileName.Substring(0, item.Report_FileName.IndexOf('.')) + item.Report_ID + ".mrt",
                        Background = null,
                        MinWidth = 165,
                        BorderBrush = null,
                    });
                    // Passes the same file name, report ID and stored file content for each listed
                    // report.
                    csHeaderReport.CreateStimul(item.Report_FileName.ToString(), item.Report_ID.ToString(), item.Report_File);
                }
                // Handlers are attached only after all buttons exist. Clearing Children above
                // discards the previous buttons together with their handlers.
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += new RoutedEventHandler(ucSearchRecivePay_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the displayed page with the template named by the clicked button's Tag from the
        /// RepFile folder. It requires access 255 and registers three business objects (rows,
        /// header, company). The report is rendered and shown, and the log records the picked date
        /// range.
        /// </summary>
        private void ucSearchRecivePay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ClassSettings.CheckAccessUser(255) == false)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به مشاهده این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                Company comp = ClassDataBaseAsan7.asan_dbAsan7.Companies.Where(w => w.Company_ID == ClassDataBaseAsan7.CompanyID).FirstOrDefault();
                List<csRecivePay> lst = grdRecivePay.ItemsSource as List<csRecivePay>;
                DateTime? StartDate = null, EndDate = null;
                if (dtpStart.SelectedDateTime != null)
                {
                    StartDate = dtpStart.SelectedDateTime.Value;
                }
                if (dtpEnd.SelectedDateTime != null)
                {
                    EndDate = dtpEnd.SelectedDateTime.Value;
                }
                // Flattens each voucher into one row per detail, repeating the voucher fields on
                // each row. Example: a voucher with 3 details yields 3 rows with the same number,
                // customer and total. Vouchers with no details produce no rows.
                List<csMasterRecivePay> LstMaster = lst.SelectMany(c => c.Detail, (c, d) => new csMasterRecivePay
                {
                    MasterID = c.row,
                    Date = c.Date.ToShortDateString(),
                    Desc = c.Desc,
                    Number = c.RecivePayNumber,
                    Customer = c.CustomerName,
                    Visitor = c.VisitorName,
                    Remain = c.Remain,
                    AmountDetail = d.TotalAmount,
                    DescDetail = d.Desc,
                    TotalAmount = c.TotalAmount,
                    Description = c.Description,
                    DescriptionDetail = d.Description
                }).ToList();
                csCompanyReport CompanyReport = new csCompanyReport();
                // The header carries the label text, the date range (null for an unset picker) and
                // the current user name, or an empty string when none is set.
                csHeaderReport HeaderReport = new csHeaderReport("", "", null, lblHeader.Content.ToString(), StartDate, EndDate, null, "", ClassDataBaseAsan7.UserName == null ? "" : ClassDataBaseAsan7.UserName, 0);
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                string pathFile = (sender as Button).Tag.ToString();
                report.Load(Environment.CurrentDirectory + "\\RepFile\\" + pathFile);
                report.RegBusinessObject("RecivePay", "RecivePays", "RecivePays", LstMaster);
                report.RegBusinessObject("Header1", "Header1", "Header1", HeaderReport);
                report.RegBusinessObject("Company", "Company", "Company", CompanyReport);
                report.Render();
                report.Show();
                new DataBase.ClassSettings().SaveLog(255, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The main part of the split button prints with the first report in the drop-down. It
        /// passes null event args, which the handler does not read, and does nothing when the list
        /// is empty.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button a = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchRecivePay_Click(a, null);
            }
        }
    }
}
