/*
 * Loads one stored payment into this editing control and decides how much of it the user may
 * change. After an access check, it caches the bank, cash and visitor lists. It then pulls the
 * payment header, detail rows, cheques, bank operation states and document status through one
 * database call, and fills the customer, visitor, date and float-coding fields. Detail rows are
 * split by refer ID into owner cheques, customer cheques, bank operation IDs and ordinary rows,
 * which are merged into one grid list and totalled. Several enablement passes follow, each
 * overriding the last. Finally the weighted date is computed, attachments are loaded and a log
 * entry is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using FarsiLibrary.WPF;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.DatabaseContext;
using Design.DefinitionsWindows.fld_Edits.fld_Pay;
using AsanControls;
using SharedDLL.fld_ControlClass.fld_Bank;
using System.Data;
using SharedDLL.fld_ControlClass.fld_Repository;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass;
namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    public partial class ucEditPay : UserControl
    {

        /// <summary>
        /// Number and idPay are both passed to GetRecivePayment, and they are tested together later
        /// to decide whether all buttons start enabled. Every exception is routed to the shared
        /// handler rather than thrown to the caller, so a load that fails partway leaves the
        /// control partly filled.
        /// </summary>
        private void LoadPay(decimal Number, int idPay = 0)
        {
            try
            {
                // Reset at the start of each load because the detail loop near the end only
                // appends to it. Without the reset, rows from a previously loaded payment would be
                // counted in the new weighted date.
                lstRasCheck = new List<csListCheckDocument>();
                // Code 98 is also the code passed to SaveLog at the end of the load. A user
                // without this access gets a message and nothing below runs.
                if (!ClassSettings.CheckAccessUser(98))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به مشاهده این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // These controls are made visible before PreLoadPay runs. The time picker's
                // visibility is tested later to decide whether its value is filled from the
                // payment date.
                splEditbtnPrint.Visibility = btnSaveToNext.Visibility = btnSaveToClose.Visibility = tpkStart.Visibility = lblTimeSabt.Visibility = Visibility.Visible;
                PreLoadPay();
                // These lists are kept in fields because the projections below resolve bank names,
                // branches, codings and cash names from them in memory. The first three are also
                // handed to GetRecivePayment.
                BankMem = new RepositoryService().GetBank();
                AllBankMem = new RepositoryService().GetAllBank();
                CashMem = new RepositoryService().GetCash();
                VisitorMem = new RepositoryService().GetVisitor();
                // The initial values given here and in the next lines are overwritten, because the
                // callee must assign every out argument before it returns.
                long? FloatCode = 0;
                List<csCustomer> Customers = CustomerFrm.lstAllCustomer;
                RecivePayment recive = new RecivePayment();
                List<RecivePaymentDetail> Detail = new List<RecivePaymentDetail>();
                List<Check> Check = new List<Check>();
                List<CheckPerformance> checkPerformances = new List<CheckPerformance>();
                lstBankOpStatus = new List<BankOperationStatus>();
                csCustomer LoadedCust = new csCustomer();
                List<cslstShowReceive> lstBankCurrecyRemianed = new List<cslstShowReceive>();
                // Fills most of this control's state through the out arguments. Document type 4 is
                // the same code used when loading attachments. The returned flag decides whether
                // the screen can be edited at all.
                bool loadeSucessfully = new GetTableFromDataBase().GetRecivePayment(idPay, 4, Number,
                    CustomerFrm.lstAllCustomer, BankMem, AllBankMem, CashMem, out recive, out Detail, out IDCode, out lstBankOpStatus, out Check, out DocumentPay, out idCodeDefiniteDoc, out LoadedCust, out Remained, out checkPerformances, out lstCodingfloatRefer, out lstBankCurrecyRemianed, out FloatCode, isReport);
                // Both are stored before the null check on recive, so they reflect this load even
                // when no payment record comes back.
                LoadedCustomer = LoadedCust;
                isLoadSucsess = loadeSucessfully;
                // With no payment record, none of the screen fields below are touched.
                if (recive != null)
                {
                    // These receive the two extra out results of CalculateRas, which no call in
                    // this method uses afterwards.
                    decimal sss = 0, sdd = 0;
                    // Contact details of a separate payee stored with the payment. When no such
                    // record exists, the payee window keeps its current values.
                    var otherCust = reposit.GetOtherCustomerDataForRecievePayment(recive.RecivePayment_ID);
                    if (otherCust != null)
                    {
                        winOtherCustomer.CustomerName = otherCust.OtherCustomer_CustomerName;
                        winOtherCustomer.CustomerMobile = otherCust.OtherCustomer_CustomerMobile;
                        winOtherCustomer.CustomerTell = otherCust.OtherCustomer_CustomerTell;
                        winOtherCustomer.CustomerAddress = otherCust.OtherCustomer_CustomerAddress;
                    }

                    // The format 0.## prints the decimal without trailing zeros, so 125.00 shows
                    // as 125 and 125.50 as 125.5.
                    txtDocumentNumber.Text = recive.RecivePayment_FishID.Value.ToString("0.##");
                    // A payment whose customer is on the user's restricted list stops here with a
                    // message, and a null customer ID is checked as 0. The document number set
                    // just above stays on screen.
                    if (lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(recive.RecivePayment_CustomerID ?? 0))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("General.LimitUser", "محدودیت دسترسی به کد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }


                    // A payment dated before the last allowed edit date is refused, but only
                    // outside report mode, where such a payment can still be viewed.
                    DateTime? lastEditOperation = new GetFactorForLoad().GetLastEditOperation();
                    if (lastEditOperation != null && !isReport)
                        if (recive.RecivePayment_Date < lastEditOperation)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "تاریخ عملیات پرداخت کوچکتر از تاریخ مجاز برای ویرایش است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }

                    // This first enablement pass follows only the load result. The passes for
                    // document status and report mode further down override parts of it.
                    if (!loadeSucessfully)
                    {
                        grdShow.IsEnabled = false;
                        btnSaveToNext.IsEnabled = false;
                        splbtnPrint.IsEnabled = false;
                        btnSaveToClose.IsEnabled = false;
                        splEditbtnPrint.IsEnabled = false;
                        btnDelete.IsEnabled = false;

                    }
                    else
                    {
                        grdShow.IsEnabled = true;
                        btnSaveToNext.IsEnabled = true;
                        splbtnPrint.IsEnabled = true;
                        btnSaveToClose.IsEnabled = true;
                        splEditbtnPrint.IsEnabled = true;
                        btnDelete.IsEnabled = true;

                    }
                    PayID = recive.RecivePayment_ID;
                    AccountID = recive.RecivePayment_AccountDoc_ID ?? 0;
                    FishID = recive.RecivePayment_FishID ?? -1;
                    dtpDate.SelectedDateTime = recive.RecivePayment_Date;
                    dtpDate.SelectedDateTime = recive.RecivePayment_Date;
                    // Rebuilds the time with seconds set to zero, so 14:35:47 becomes 14:35:00.
                    // This only happens while the time picker is shown.
                    if (tpkStart.Visibility == Visibility.Visible) tpkStart.Value = new DateTime(recive.RecivePayment_Date.Value.Year, recive.RecivePayment_Date.Value.Month, recive.RecivePayment_Date.Value.Day, recive.RecivePayment_Date.Value.Hour, recive.RecivePayment_Date.Value.Minute, 0);

                    // The date panel stays editable unless any cheque performance has a refer ID
                    // other than 20. A missing refer ID counts as 0, so it also locks the panel.
                    stpDate.IsEnabled = true;
                    if (checkPerformances != null && checkPerformances.Count > 0)
                    {
                        if (checkPerformances.Any(w => (w.CheckPerformance_ReferID ?? 0) != 20))
                        {
                            stpDate.IsEnabled = false;
                        }
                    }
                    PayDate = recive.RecivePayment_Date;

                    // A null request number turns into an empty string here.
                    txtRequestNumber.Text = recive.RecivePayment_RequestNumber.ToString();
                    // Report mode shows the customer and visitor as plain text and hides save,
                    // delete and edit-print. Edit mode instead selects them in the editable
                    // controls.
                    if (isReport)
                    {
                        csCustomer CustomerSelected = Customers.Where(w => w.Customer_ID == recive.RecivePayment_CustomerID).FirstOrDefault();
                        CustomerFrm.CustomerCode = CustomerSelected;
                        txbCustomerName.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                        txbVisitorName.Text = VisitorMem.Where(w => w.Visitor_Id == recive.RecivePayment_VisitorID).Select(e => e.Visitor_Name + " " + e.Visitor_Family).FirstOrDefault();
                        grdShow.IsEnabled = true;
                        btnSaveToNext.Visibility = Visibility.Hidden;
                        splbtnPrint.IsEnabled = true;
                        btnSaveToClose.Visibility = Visibility.Hidden;
                        splEditbtnPrint.Visibility = Visibility.Hidden;
                        btnDelete.Visibility = Visibility.Hidden;
                        GetTableFromDataBase cod = new GetTableFromDataBase();
                        // If the visitor has its own coding, a float-coding selector is filled for
                        // it the same way as the customer's below.
                        Customer visitorCoding = cod.GetVisitorCoding(recive.RecivePayment_VisitorID ?? 0);
                        if (visitorCoding != null)
                        {
                            stpFloatCodingVisitor.Visibility = Visibility.Visible;
                            var cobVisitorsource = SetFloatReferlist(visitorCoding.Customer_Coding);
                            cmbfloatVisitor.ItemsSource = cobVisitorsource;
                            cmbfloatVisitor.SelectedIndex = 0;
                            // With only one option there is nothing to choose, so the panel is
                            // hidden while that first item stays selected.
                            if (cobVisitorsource.Count == 1)
                            {
                                stpFloatCodingVisitor.Visibility = Visibility.Hidden;

                            }
                            // The saved float code for this coding replaces the default first
                            // selection. If its ID is not among the options, SelectedItem is set
                            // to null.
                            csCodingfloatRefer floatcodevisitor = lstCodingfloatRefer.Where(w => w.CodingfloatRefer_Coding == visitorCoding.Customer_Coding).FirstOrDefault();
                            if (floatcodevisitor != null)
                            {
                                cmbfloatVisitor.SelectedItem = cobVisitorsource.Where(w => w.CodingfloatRefer_floatCodeID == floatcodevisitor.CodingfloatRefer_floatCodeID).FirstOrDefault();
                            }

                        }
                        stpFloatCodingCustomer.Visibility = Visibility.Visible;
                        var cobcustomessource = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding);
                        cmbfloatCustomer.ItemsSource = cobcustomessource;
                        cmbfloatCustomer.SelectedIndex = 0;
                        if (cobcustomessource.Count == 1)
                        {
                            stpFloatCodingCustomer.Visibility = Visibility.Hidden;
                        }
                        // In report mode the customer's float code is shown but its panel cannot
                        // be changed.
                        stpFloatCodingCustomer.IsEnabled = false;
                        csCodingfloatRefer floatcode = lstCodingfloatRefer.Where(w => w.CodingfloatRefer_Coding == CustomerFrm.CustomerCode.Customer_Coding).FirstOrDefault();
                        if (floatcode != null)
                            cmbfloatCustomer.SelectedItem = cobcustomessource.Where(w => w.CodingfloatRefer_floatCodeID == floatcode.CodingfloatRefer_floatCodeID).FirstOrDefault();

                        // Shows the payment date as yyyy/MM/dd, or an empty string when the date
                        // is null.
                        txbDate.Text = PayDate.HasValue ? PayDate.Value.ToString("yyyy/MM/dd") : "";
                    }
                    else
                    {
                        // Visitor items carry the visitor ID in Tag. The first item whose Tag text
                        // equals the payment's visitor ID is selected, and items without a Tag are
                        // skipped.
                        foreach (ComboBoxItem item in cmbVisitorName.Items)
                        {
                            if (item.Tag != null)
                            {
                                string Customer = item.Tag.ToString();
                                if (Customer == recive.RecivePayment_VisitorID.ToString())
                                {
                                    cmbVisitorName.SelectedItem = item;
                                    break;

                                }
                            }
                        }
                        csCustomer CustomerSelected = Customers.Where(w => w.Customer_ID == recive.RecivePayment_CustomerID).FirstOrDefault();
                        CustomerFrm.CustomerCode = CustomerSelected;
                        CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                        btnSearchCustomer.Content = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                        cmbPersonName.SelectedIndex = 1;
                        stpFloatCodingCustomer.Visibility = Visibility.Visible;
                        var cobcustomessource = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding);
                        cmbfloatCustomer.ItemsSource = cobcustomessource;
                        cmbfloatCustomer.SelectedIndex = 0;
                        if (cobcustomessource.Count == 1)
                        {
                            stpFloatCodingCustomer.Visibility = Visibility.Hidden;
                        }
                        csCodingfloatRefer floatcode = lstCodingfloatRefer.Where(w => w.CodingfloatRefer_Coding == CustomerFrm.CustomerCode.Customer_Coding).FirstOrDefault();
                        // As in report mode, a stored float code for the customer's coding
                        // overrides the first option.
                        if (floatcode != null) cmbfloatCustomer.SelectedItem = cobcustomessource.Where(w => w.CodingfloatRefer_floatCodeID == floatcode.CodingfloatRefer_floatCodeID).FirstOrDefault();

                    }

                    txtDesc.Text = recive.RecivePayment_Description;



                    // IDs of bank operations (refer ID 8) and of owner and customer cheque
                    // performances (22 and 21) linked to this payment are kept in fields for later
                    // use.
                    BankOPID = Detail.Where(w => w.RecivePaymentDetail_ReferID == 8).Select(s => s.RecivePaymentDetail_BankOperationID).ToList();
                    OwnerCheckPerformanceID = Detail.Where(w => w.RecivePaymentDetail_ReferID == 22).Select(s => s.RecivePaymentDetail_CheckPerformanceID).ToList();
                    CheckCustomerPerformanceID = Detail.Where(w => w.RecivePaymentDetail_ReferID == 21).Select(s => s.RecivePaymentDetail_CheckPerformanceID).ToList();
                    // Customer cheques (refer ID 21) are joined to their Check rows and then
                    // left-joined to the customer list. A cheque whose customer the user cannot
                    // see therefore still appears, with a restricted-access label instead of a
                    // name. One list instance is assigned both as the previous state and as the
                    // pay control's working list. A row is editable only when Check_RecycleUSID is
                    // 21 and the cheque's last performance is not among this payment's
                    // performances.
                    lstPrevCustomerDoc = ucpay.lstSaveCheckCustomer = Detail.Where(w => w.RecivePaymentDetail_ReferID == 21).Join(Check, c => c.RecivePaymentDetail_CheckID, ch => ch.Check_ID, (c, ch) => new { c, ch })
                        .GroupJoin(Customers,
                        a => a.ch.Check_CustomerID,
                        cu => cu.Customer_ID,
                        (a, dd) => new { a, dd }).SelectMany(a => a.dd.DefaultIfEmpty(), (a, z) => new csCustomerDocumnet()
                        {
                            AllBankID = Convert.ToInt32(a.a.ch.Check_AllBankID),
                            Amount = a.a.c.RecivePaymentDetail_Amount ?? 0,
                            CheckID = a.a.ch.Check_ID,
                            CustomerID = a.a.ch.Check_CustomerID ?? 0,
                            DateClandar = a.a.ch.Check_CalendarDate ?? DateTime.Now,
                            Description = a.a.c.RecivePaymentDetail_Description,
                            ReferID = a.a.ch.Check_ReferID ?? 0,
                            RowID = a.a.ch.Check_RowID,
                            Select = true,
                            SerialID = a.a.ch.Check_SerialID,
                            CustomerName = z == null ? "محدودیت دسترسی" : z.Name + " " + z.Family,
                            DeliverDate = a.a.ch.Check_DeliveryDate, CurrencyID = a.a.ch.Check_CurrencyID ?? 1,
                            IsNewCheque = false,
                            CheckPerformanceID = a.a.c.RecivePaymentDetail_CheckPerformanceID,
                            Enable = a.a.c.Check.Check_RecycleUSID == 21 && !checkPerformances.Any(ch => ch.CheckPerformance_ID == a.a.ch.Check_LastCheckPerformanceID),
                            OrderID = a.a.ch.CheckPerformances.Where(w => w.CheckPerformance_ID == a.a.ch.Check_LastCheckPerformanceID).Select(w => w.CheckPerformance_OrderID).FirstOrDefault()
                        }).ToList();

                    // Owner cheques (refer ID 22) are inner-joined to Check rows, so a detail row
                    // without a matching cheque is dropped. Bank name and branch come from the
                    // cached list and are null when the bank is not found. Every row gets the full
                    // bank list for its combo box.
                    ucpay.lstSaveCheckOwner = Detail.Where(w => w.RecivePaymentDetail_ReferID == 22).Join(Check, c => c.RecivePaymentDetail_CheckID, ch => ch.Check_ID, (c, ch) => new csOwnerDocument()
                    {
                        Amount = c.RecivePaymentDetail_Amount ?? 0,
                        CheckID = ch.Check_ID,
                        BankID = ch.Check_AllBankID ?? 0,
                        Checking = ch.Check_checking,
                        Branch = BankMem.Where(w => w.Bank_ID == ch.Check_AllBankID).Select(s => s.Bank_Branch).FirstOrDefault(),
                        DateClandar = ch.Check_CalendarDate ?? DateTime.Now,
                        BankName = BankMem.Where(w => w.Bank_ID == ch.Check_AllBankID).Select(s => s.Bank_Name).FirstOrDefault(),
                        ReferID = ch.Check_ReferID ?? 0,
                        Description = ch.Check_Description,
                        SerialID = ch.Check_SerialID,
                        IsNewCheque = false,
                        ListComboBankName = BankMem.Select(b => new csComboBank(b.Bank_ID, b.Bank_Name, b.Bank_AccountNumber)).ToList(),
                    }).ToList();

                    // Each refer-22 row produces a summary entry, but every entry carries the same
                    // totals: the count, sum and weighted date of the whole owner-cheque list.
                    // Only the first entry is added to the grid, so cheques of 100, 200 and 300
                    // appear as one row of 600.
                    var lstShowRecive = Detail.Where(w => w.RecivePaymentDetail_ReferID == 22).Select(c => new cslstShowReceive()
                    {
                        AccDocID = c.RecivePayment.RecivePayment_AccountDoc_ID,
                        Description = c.RecivePaymentDetail_Description,
                        DescriptionAll = ucpay.lstSaveCheckOwner.Count + " " + Lang.ChangLanguage("Message.ChequeEntryTop", "فقره چک به رأس") + " " + new GetAverageChequ().CalculateRas(ucpay.lstSaveCheckOwner, recive.RecivePayment_Date ?? DateTime.Now, out sss, out sdd).ToShortDateString(),
                        Price = ucpay.lstSaveCheckOwner.Sum(s => s.Amount),
                        CurrencyID = c.RecivePaymentDetail_CurrencyID ?? 1,
                        Refer = 22,
                    }).ToList();
                    // The same single summary is built for customer cheques, using the customer
                    // cheque list.
                    var lstShowReceive1 = Detail.Where(w => w.RecivePaymentDetail_ReferID == 21).Select(c => new cslstShowReceive()
                    {
                        AccDocID = c.RecivePayment.RecivePayment_AccountDoc_ID,
                        Description = c.RecivePaymentDetail_Description,
                        DescriptionAll = ucpay.lstSaveCheckCustomer.Count + " " + Lang.ChangLanguage("Message.ChequeEntryTop", "فقره چک مشتری به رأس") + " " + new GetAverageChequ().CalculateRas(ucpay.lstSaveCheckCustomer, recive.RecivePayment_Date ?? DateTime.Now, out sss, out sdd).ToShortDateString(),
                        Price = ucpay.lstSaveCheckCustomer.Sum(s => s.Amount),
                        CurrencyID = c.RecivePaymentDetail_CurrencyID ?? 1,
                        Refer = 21
                    }).ToList();

                    // RasCheck keeps the customer cheques' weighted date as text. It is computed
                    // only when at least one customer cheque exists and otherwise keeps its
                    // previous value.
                    if (ucpay.lstSaveCheckCustomer.Count > 0)
                        RasCheck = new GetAverageChequ().CalculateRas(ucpay.lstSaveCheckCustomer, recive.RecivePayment_Date ?? DateTime.Now, out sss, out sdd).ToShortDateString();

                    // Every detail row except refer IDs 8, 21 and 22 becomes its own grid row.
                    // Coding, description and names are chosen by refer ID: refer 9 is resolved
                    // against the cash list, refer 10 gets a fixed description, and any other ID
                    // gets an error label.
                    lstReceive = Detail.Where(w => (w.RecivePaymentDetail_ReferID != 21 && w.RecivePaymentDetail_ReferID != 22 && w.RecivePaymentDetail_ReferID != 8)).Select(d => new cslstShowReceive()
                    {
                        Description = d.RecivePaymentDetail_Description ?? "",
                        Coding = (d.RecivePaymentDetail_ReferID == 8 ? BankMem.Where(w => w.Bank_ID == d.RecivePaymentDetail_BankID).Select(s => s.Bank_Coding).FirstOrDefault() : (d.RecivePaymentDetail_ReferID == 9 ? CashMem.Where(w => w.Cash_ID == d.RecivePaymentDetail_CashID).Select(s => s.Cash_Coding).FirstOrDefault() : null)),
                        Price = d.RecivePaymentDetail_Amount ?? 0,
                        DescriptionAll = d.RecivePaymentDetail_ReferID == 8 ? CreateDesc(d.RecivePaymentDetail_ReferID, d.RecivePaymentDetail_BankID) : (d.RecivePaymentDetail_ReferID == 9 ? CreateDesc(d.RecivePaymentDetail_ReferID, d.RecivePaymentDetail_CashID) : (d.RecivePaymentDetail_ReferID == 10 ? CreateDesc(d.RecivePaymentDetail_ReferID, 0) : Lang.ChangLanguage("Message.ErrorDisplay", "خطا در نمایش"))),
                        Refer = d.RecivePaymentDetail_ReferID ?? 0,
                        BankID = d.RecivePaymentDetail_BankID,
                        BankName = d.RecivePaymentDetail_ReferID == 8 ? BankMem.Where(w => w.Bank_ID == d.RecivePaymentDetail_BankID).Select(s => s.Bank_Name).FirstOrDefault() + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + BankMem.Where(w => w.Bank_ID == d.RecivePaymentDetail_BankID).Select(s => s.Bank_Branch).FirstOrDefault() : "",
                        CashID = d.RecivePaymentDetail_CashID,
                        NameReceive = CashMem.Where(w => w.Cash_ID == d.RecivePaymentDetail_CashID).Select(s => s.Cash_Name).FirstOrDefault(),
                        BankOpID = d.RecivePaymentDetail_BankOperationID,
                        AccDocID = d.RecivePaymentDetail_ReferID == 8 ? lstBankOpStatus.Where(w => w.RecivePaymentId == d.RecivePaymentDetail_ID).FirstOrDefault().AccountingDocumentId : recive.RecivePayment_AccountDoc_ID,
                        IDCode = d.RecivePaymentDetail_ReferID == 8 ? lstBankOpStatus.Where(w => w.RecivePaymentId == d.RecivePaymentDetail_ID).FirstOrDefault().idCodeDoc : (decimal?)null,
                        CurrencyID = d.RecivePaymentDetail_CurrencyID ?? 1
                    }).ToList();
                    // Remainder rows returned by GetRecivePayment are added next. After them comes
                    // at most one summary row for owner cheques and one for customer cheques.
                    lstReceive.AddRange(lstBankCurrecyRemianed);
                    if (lstShowRecive.Count > 0) lstReceive.Add(lstShowRecive.First());
                    if (lstShowReceive1.Count > 0) lstReceive.Add(lstShowReceive1.First());
                    UpdateLayoutDataGrid();
                    // Rows are sorted by description text and then by price, so the grid does not
                    // follow the stored detail order.
                    grdShow.ItemsSource = lstReceive.OrderBy(o => o.DescriptionAll).ThenBy(t => t.Price).ToList();
                    // Only the first detail row decides the currency display. A currency ID above
                    // 1 shows the panel with that unit's title and rate; a missing rate is shown
                    // as 1, and 52000 shows as 52,000.
                    if (Detail.Any() && Detail[0].RecivePaymentDetail_CurrencyID > 1)
                        {
                            CurrencyUnitMem = new RepositoryService().GetCurrencyUnit();
                            grdCurrency.Visibility = Visibility.Visible;
                            txbCurrency.Text = CurrencyUnitMem.Where(w => w.CurrencyUnit_ID == Detail[0].RecivePaymentDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault();
                            txtCurrencyPrice.Text = (Detail[0].RecivePaymentDetail_CurrencyPrice ?? 1).ToString("#,##");
                        }
                        else
                        {
                            grdCurrency.Visibility = Visibility.Collapsed;
                            txtCurrencyPrice.Text = "";
                        }

                    // A separate data context is opened only to find the user name recorded on
                    // this payment, and it is disposed when the block ends.
                    using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {

                        txtUserName.Text = db.Users.Join(db.RecivePayments, u => u.Users_ID, r => r.RecivePayment_USID, (u, r) => new { u, r })
                            .Where(h => h.r.RecivePayment_ID == PayID).Select(h => h.u.Users_UserName).FirstOrDefault();



                    }
                    // Rows with refer ID 7 are subtracted and all others added, so rows of 500 and
                    // 300 plus a refer-7 row of 50 give 750. The #,## format prints a zero total
                    // as an empty string.
                    Sum = lstReceive.Where(c => c.Refer != 7).Sum(c => c.Price) - lstReceive.Where(c => c.Refer == 7).Sum(c => c.Price);
                    txbSum.Text = Sum.ToString("#,##");

                    // When idPay is 0 or Number is -1 and the load succeeded, every button is
                    // switched on first. The status checks below may switch some of them off
                    // again, so this pass must come before them.
                    if ((idPay == 0 || Number == -1) && loadeSucessfully)
                    {
                        foreach (Button item in FindVisualChildren<Button>(this))
                        {
                            item.IsEnabled = true;
                        }
                        splEditbtnPrint.IsEnabled = true;
                        splbtnPrint.IsEnabled = true;
                    }
                    // If neither the payment document nor any linked bank operation document is in
                    // Flot status, every button except search is disabled, leaving the record
                    // view-only.
                    if (DocumentPay != ClassSettings.DocumentStatus.Flot && !lstBankOpStatus.Any(a => a.DocStatus == ClassSettings.DocumentStatus.Flot))
                    {

                        foreach (Button item in FindVisualChildren<Button>(this))
                        {
                            item.IsEnabled = false;
                        }
                        btnSearch.IsEnabled = true;
                        splEditbtnPrint.IsEnabled = false;
                        splbtnPrint.IsEnabled = false;
                    }
                    // Fix and Daemi documents lock the entry controls and the message shows the
                    // definite document code. In report mode these messages are skipped.
                    if (DocumentPay == ClassSettings.DocumentStatus.Fix && !isReport)
                    {
                        btnBankPay.IsEnabled = btnCash.IsEnabled = btnDelete.IsEnabled = btnDiscount.IsEnabled = btnDocument.IsEnabled = btnDocumentCustomer.IsEnabled = cmbPersonName.IsEnabled = cmbVisitorName.IsEnabled = dtpDate.IsEnabled = btnSearchCustomer.IsEnabled = false;
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentDocumentNumber", "سند پرداخت شماره") + " " + idCodeDefiniteDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.CanNotDeletedOrEdited", "قطعی شده و قابل حذف یا ویرایش نمی باشد") + " ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else if (DocumentPay == ClassSettings.DocumentStatus.Daemi && !isReport)
                    {
                        btnBankPay.IsEnabled = btnCash.IsEnabled = btnDelete.IsEnabled = btnDiscount.IsEnabled = btnDocument.IsEnabled = btnDocumentCustomer.IsEnabled = cmbPersonName.IsEnabled = cmbVisitorName.IsEnabled = dtpDate.IsEnabled = btnSearchCustomer.IsEnabled = false;
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentDocumentNumber", "سند پرداخت شماره") + " " + idCodeDefiniteDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.ChangeDaemToMovaghat", "به حالت دائم تبدیل شده و برای ویرایش یا حذف باید به حالت موقت برگردد") + " ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else if (loadeSucessfully)
                        btnBankPay.IsEnabled = btnCash.IsEnabled = btnDelete.IsEnabled = btnDiscount.IsEnabled = btnDocument.IsEnabled = btnDocumentCustomer.IsEnabled = cmbPersonName.IsEnabled = cmbVisitorName.IsEnabled = dtpDate.IsEnabled = btnSearchCustomer.IsEnabled = true;
                    else
                    {
                        // A failed load still leaves the grid enabled, so its rows can be viewed.
                        grdShow.IsEnabled = true;
                    }

                    // Report mode has the last word: every button is disabled except search,
                    // whatever the passes above set.
                    if (isReport)
                    {
                        foreach (Button item in FindVisualChildren<Button>(this))
                        {
                            item.IsEnabled = false;
                        }
                        btnSearch.IsEnabled = true;
                        splEditbtnPrint.IsEnabled = false;

                    }


                    // Builds the list for the overall weighted date. Every row except refer ID 10
                    // counts with its amount: refer 8, 9 and 11 rows are dated on the payment date
                    // and the rest on their cheque's due date. A missing date falls back to the
                    // current time.
                    foreach (RecivePaymentDetail item in Detail)
                    {
                        if (item.RecivePaymentDetail_ReferID != 10)
                        {
                            csListCheckDocument csc = new csListCheckDocument();
                            csc.Amount = item.RecivePaymentDetail_Amount ?? 0;
                            csc.ReferID = item.RecivePaymentDetail_ReferID ?? 0;
                            csc.CalendarDate = (item.RecivePaymentDetail_ReferID == 8 || item.RecivePaymentDetail_ReferID == 9 || item.RecivePaymentDetail_ReferID == 11) ? item.RecivePayment.RecivePayment_Date ?? DateTime.Now : item.Check?.Check_CalendarDate ?? DateTime.Now;
                            lstRasCheck.Add(csc);
                        }


                    }
                    cmbPersonName.IsDropDownOpen = true;
                    cmbPersonName.IsDropDownOpen = false;
                    // The date picker's value, set from the payment date earlier in the load, is
                    // the reference date. The result is passed to CalculateRasAll.
                    DateTime date = new GetAverageChequ().CalculateRas(lstRasCheck, dtpDate.SelectedDateTime.Value, out sss, out sdd);

                    CalculateRasAll(date);

                    #region 'online'
                    // Attachments are looked up by payment ID with document type 4, the same type
                    // used in the load call.
                    lstFile = new ClassAttachmentFile().LoadFileAttach(recive.RecivePayment_ID, 4);

                    // Writes a log entry with code 98, the payment ID and the document number. It
                    // is reached only when the whole load got this far without an exception.
                    new ClassSettings().SaveLog(98, recive.RecivePayment_ID, recive.RecivePayment_FishID, null, null, null);


                    #endregion
                }


            }
            catch (Exception ex1)
            {
                // Any failure, including one inside the database call, goes to the shared
                // exception handler with an empty message. The control keeps whatever was filled
                // before the failure.
                ClassExceptions.exeption(ex1, "");
            }
        }
    }
}
