/*
 * Loads one saved receipt into this edit control and decides which controls the user may use on
 * it. The method first checks access, then calls PreLoadRecive and loads the bank, cash, visitor
 * and currency caches. GetTableFromDataBase.GetRecivePayment then fills the receipt, its detail
 * rows, cheques, bank-operation statuses and document status through out parameters. From those it
 * sets the customer, visitor and float-coding selectors, builds the grid rows and the cheque
 * summary row, and enables or disables buttons. The order matters because later checks override
 * earlier ones. At the end it computes the Ras date from the detail rows and writes a log entry.
 * Fields set here (ReciveID, FishID, AccountID, lstReceive, Receive.lstSaveCheck, lstRasCheck,
 * BankOPID, CheckID, RasCheck, lstFile, LoadedCustomer) are shared with the rest of the partial
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using Lang = SharedDLL.Lang;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using parentDLL = SharedDLL;
using SharedDLL.fld_ControlClass.fld_Repository;
using DataBase.GetFromDatabase;
using DataBase;
using System.Windows.Controls.Primitives;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using AsanControls;
namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    using AsanMessageBox = SharedDLL.AsanMessageBox.csAsanMessageBox;

    /// <summary>
    /// Interaction logic for ucEditRecive.xaml
    /// </summary>
    public partial class ucEditRecive : UserControl
    {
        #region Method

        #region Load


        /// <summary>
        /// Number and idRecive go to both PreLoadRecive and GetRecivePayment, and Number == -1 also
        /// forces buttons on in the enable block further down. fromEditInstallment only controls
        /// whether the save and print buttons are made visible. Access failure, a restricted
        /// customer or a date before the edit limit ends the method early, after the first few
        /// fields have already been reset.
        /// </summary>
        public void LoadRecive(decimal Number, int idRecive=0,bool fromEditInstallment=false,bool LastReceive=false)
        {
            // Any exception in the body is handed to ClassExceptions.exeption, and the method then
            // returns normally. Controls filled before the failure keep their new values.
            try
            {
            // This is set before the access check, so it is already true even when the method
            // returns early.
            isFirstLoad = true;
            lstRasCheck = new List<parentDLL.DocumentEngine.csListCheckDocument>();
            dtpDate.IsReadOnly = false;
            // The same id is used for the access check here and for SaveLog at the end, so the
            // logged operation matches the one that was authorised.
            const int operationId = 97;
            // On denial nothing has been read from the database yet. Only isFirstLoad, lstRasCheck
            // and dtpDate.IsReadOnly have changed.
            if (!ClassSettings.CheckAccessUser(operationId))
            {
                AsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser","شما اجازه دسترسی به مشاهده این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // These buttons are only made visible here, never hidden. When called from installment
            // editing they keep whatever visibility they had. Report mode hides some of them again
            // further down.
            if (!fromEditInstallment)
            {
                splbtnEditPrint.Visibility = Visibility.Visible;
                btnSaveToNext.Visibility = Visibility.Visible;
                btnSaveToClose.Visibility = Visibility.Visible;
            }
            var option=new parentDLL.fld_ControlClass.classes.ClassUserOptions();
            // Option 1529 only decides whether the time label and picker are shown. The picker is
            // filled from the receipt date further down only while it is visible.
            if (option.CheckOption_BooleanValue(1529,null))
            {
                lblTimeSabt.Visibility = Visibility.Visible;
                tpkStart.Visibility = Visibility.Visible;
            }
            // مقدار دهی اولیه کلاس دریافت صندوق
            PreLoadRecive(Number, idRecive);
            // Filled by GetRecivePayment through an out parameter and passed to
            // SetPrimeryFloatcodinglist once the customer is set.
            long? floatcodevisitor = 0;
            // These caches are reused by lookups further down. BankMem supplies bank names and
            // bank coding, AllBankMem supplies cheque bank names and the bank combo list, CashMem
            // supplies cash coding, VisitorMem supplies the visitor name in report mode, and
            // CurrencyUnitMem supplies the currency title.
            BankMem = reposit.GetBank();
            AllBankMem = reposit.GetAllBank();
            CashMem = reposit.GetCash();
            VisitorMem = reposit.GetVisitor();
            CurrencyUnitMem = reposit.GetCurrencyUnit();
            // These locals are placeholders. The out parameters of GetRecivePayment replace every
            // one of them.
            RecivePayment recive = new RecivePayment();
            List<RecivePaymentDetail> lstReceivedetail = new List<RecivePaymentDetail>();

            List<Check> lstchk = new List<Check>();
            List<CheckPerformance> lstcheckp = new List<CheckPerformance>();
            lstBankOpStatus = new List<BankOperationStatus>();
            var cusFloat = new SharedDLL.fld_ControlClass.csCustomer();
            lstRasCheck=new List<csListCheckDocument>();
            var lstShowReceives=new List<cslstShowReceive>();
            // The return value becomes canEdit and drives the enabling of controls further down.
            // The literal 3 is also passed to LoadFileAttach for this same receipt. Besides the
            // receipt and its details, this call fills the IDCode, DocumentPay, idCodeDefiniteDoc,
            // Remained and lstCodingfloatRefer fields directly.
            var canEdit = new GetTableFromDataBase().GetRecivePayment(idRecive, 3, Number, CustomerFrm.lstAllCustomer, BankMem, AllBankMem, CashMem,
                out recive, out lstReceivedetail,out IDCode
                , out lstBankOpStatus, out lstchk, out DocumentPay, out idCodeDefiniteDoc, out cusFloat, out Remained, out lstcheckp,
                out lstCodingfloatRefer, out lstShowReceives, out floatcodevisitor, isReport);
            // The customer list is used for lookups by Customer_ID in both the report and edit
            // branches.
            var cmver = CustomerFrm.lstAllCustomer;
            // When no receipt is found the whole body is skipped, and only LoadedCustomer and the
            // drop-down toggle at the end run.
            if (recive != null)
            {
                decimal sss;
                decimal sdd;
                // winOtherCustomer is only overwritten when a row exists for this receipt.
                // Otherwise it keeps the values it already held.
                var otherCustomer = reposit.GetOtherCustomerDataForRecievePayment(recive.RecivePayment_ID);
                if (otherCustomer!=null)
                {
                    winOtherCustomer.CustomerName = otherCustomer.OtherCustomer_CustomerName;
                    winOtherCustomer.CustomerMobile = otherCustomer.OtherCustomer_CustomerMobile;
                    winOtherCustomer.CustomerTell = otherCustomer.OtherCustomer_CustomerTell;
                    winOtherCustomer.CustomerAddress = otherCustomer.OtherCustomer_CustomerAddress;
                }
                // This is a first assignment. Both the report and edit branches replace it with
                // the customer looked up by the receipt's CustomerID.
                CustomerFrm.CustomerCode = cusFloat;
                // A receipt with no CustomerID is checked as id 0, so it is blocked only if 0 is
                // in the restricted list.
                if (lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(recive.RecivePayment_CustomerID ?? 0))
                {
                    AsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser","محدودیت دسترسی به کد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // Report mode skips this limit, so an old receipt can still be viewed there.
                var lastEditoperation=new GetFactorForLoad().GetLastEditOperation();
                if (lastEditoperation!=null && !isReport)
                {
                    // With a lifted DateTime? comparison, a null receipt date compares as false
                    // and passes. For example, a limit of 2023/05/01 blocks a receipt dated
                    // 2023/04/30 but not one dated 2023/05/01.
                    if (recive.RecivePayment_Date < lastEditoperation)
                    {
                        AsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser","تاریخ عملیات دریافت کوچکتر از تاریخ مجاز برای ویرایش است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                }
                
                // برای زمانتی که فرم از قسمت گزارش فراخوانی شده ولی در گزارش هیچ سندی جهت نمایش وجود ندارد
                if (!canEdit)
                {
                    // غیر فعال سازی کلید های روی فرم
                    grdShow.IsEnabled = false;
                    btnSaveToNext.IsEnabled = false;
                    splbtnPrint.IsEnabled = false;
                    btnSaveToClose.IsEnabled = false;
                    splbtnEditPrint.IsEnabled = false;
                    btnDelete.IsEnabled = false;
                    btnDeletePrepayment.IsEnabled = false;
                    btnEditPrepayment.IsEnabled = false;
                    
                }
                else if (canEdit)
                {
                    // This branch re-enables only these six controls. The prepayment buttons
                    // disabled in the other branch are not touched here.
                    grdShow.IsEnabled = true;
                    btnSaveToNext.IsEnabled = true;
                    splbtnPrint.IsEnabled = true;
                    btnSaveToClose.IsEnabled = true;
                    splbtnEditPrint.IsEnabled = true;
                    btnDelete.IsEnabled = true;
                }


                // A null FishID leaves the number box empty; FishID below then uses -1.
                txtDocumentNumber.Text = recive.RecivePayment_FishID.HasValue ? recive.RecivePayment_FishID.Value.ToString("0.##") : "";
                // ReciveID must be assigned before the user-name query below, which filters on it.
                ReciveID = recive.RecivePayment_ID;
                // A receipt without an accounting document gives AccountID 0.
                AccountID = recive.RecivePayment_AccountDoc_ID??0;

                FishID = recive.RecivePayment_FishID.HasValue ? recive.RecivePayment_FishID.Value : -1;
                dtpDate.SelectedDateTime = recive.RecivePayment_Date;

                // The date picker is filled before the Ras calculation at the end, which reads
                // SelectedDateTime.Value from it.
                dtpDate.SelectedDateTime = recive.RecivePayment_Date; 

                
                // Seconds are dropped. A receipt saved at 10:42:37 shows 10:42 in the time picker.
                if (tpkStart.Visibility == System.Windows.Visibility.Visible)
                {

                    DateTime dt = new DateTime(recive.RecivePayment_Date.Value.Year,
                        recive.RecivePayment_Date.Value.Month, recive.RecivePayment_Date.Value.Day,
                        recive.RecivePayment_Date.Value.Hour, recive.RecivePayment_Date.Value.Minute, 0);
                    tpkStart.Value = dt;
                }
                // The date panel is re-enabled on every load before the check-performance rule can
                // lock it again.
                stpDate.IsEnabled = true;
                // اگر سند تسویه داشته باشیم تاریخ آن قابل ویرایش نیست مسئول خاصی برای وارد کردن اسناد تسویه داشته باشیم
                if (lstcheckp!=null && lstcheckp.Count>0)
                {
                    // The panel stays enabled only if every performance row has ReferID 20. For
                    // example, rows with 20 and 26 lock it, while rows with only 20 do not.
                    if (lstcheckp.Any(w=>w.CheckPerformance_ReferID != 20))
                    {
                        stpDate.IsEnabled = false;
                    }
                }
                // In report mode ReciveDate is shown as text in yyyy/MM/dd form.
                ReciveDate = recive.RecivePayment_Date;
                txtRequestNumber.Text = recive.RecivePayment_RequestNumber.ToString();
                // Both lists are emptied before refilling. lstReceive is reassigned further down,
                // and Receive.lstSaveCheck is rebuilt from the cheque rows.
                Receive.lstSaveCheck.Clear();
                lstReceive.Clear();
                string query;
                // A separate data context is opened only to join Users to RecivePayments and read
                // the user name of the user linked to this receipt. It is disposed by the using
                // block, and query is null when no user matches.
                using (var userDb = new parentDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var users = userDb.Users;
                    var recives = userDb.RecivePayments;
                    query = users.Join(
                        recives,
                        u => u.Users_ID,
                        r => r.RecivePayment_USID,
                        (u, r) => new {u, r})
                        .Where(h=>h.r.RecivePayment_ID==ReciveID)
                        .Select(h=>h.u.Users_UserName).FirstOrDefault();
                        ;

                }
                parentDLL.fld_ControlClass.csCustomer customer;

                List<csCodingfloatRefer> lstRefer2;
                // Report mode shows read-only text for customer, visitor and date, and hides the
                // save, edit-print and delete buttons. Edit mode fills the search and combo
                // selectors instead.
                if (isReport)
                {
                    grdShow.IsEnabled = true;
                    btnSaveToNext.Visibility = Visibility.Hidden;
                    splbtnPrint.IsEnabled = true;
                    btnSaveToClose.Visibility = Visibility.Hidden;
                    splbtnEditPrint.Visibility = Visibility.Hidden;
                    btnDelete.Visibility = Visibility.Hidden;
                    customer = cmver.Where(w => w.Customer_ID == recive.RecivePayment_CustomerID).FirstOrDefault();
                    CustomerFrm.CustomerCode = customer;
                    txbCustomerName.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family +
                                           " " +
                                           CustomerFrm.CustomerCode.Code;
                    // If no visitor matches the receipt's VisitorID, the name text is set to null.
                    txbVisitorName.Text = VisitorMem.Where(w => w.Visitor_Id == recive.RecivePayment_VisitorID)
                        .Select(e => e.Visitor_Name + " " + e.Visitor_Family).FirstOrDefault();
                    // A receipt without a visitor is looked up as visitor 0. The visitor float
                    // panel is shown only when a coding is returned.
                    var visitorCoding = new GetTableFromDataBase().GetVisitorCoding(recive.RecivePayment_VisitorID ?? 0);
                    if (visitorCoding != null)
                    {
                        stpFloatCodingVisitor.Visibility = Visibility.Visible;
                       // Index 0 is the default selection. When the list has a single entry the
                       // panel is collapsed, since there is nothing to choose.
                       var list = SetFloatReferlist(visitorCoding.Customer_Coding);
                        cmbfloatVisitor.ItemsSource = list;
                        cmbfloatVisitor.SelectedIndex = 0;
                        if (list.Count == 1)
                        {
                            stpFloatCodingVisitor.Visibility = Visibility.Collapsed;
                        }

                        // A stored float code is found by the visitor's coding, then mapped by
                        // floatCodeID to an item of the new list. If that id is not in the list,
                        // SelectedItem becomes null.
                        var floatcodev =
                        lstCodingfloatRefer.Where(w => w.CodingfloatRefer_Coding == visitorCoding.Customer_Coding).FirstOrDefault();
                        if (floatcodev != null)
                        {
                        cmbfloatVisitor.SelectedItem =  list.Where(w => w.CodingfloatRefer_floatCodeID == floatcodev.CodingfloatRefer_floatCodeID).FirstOrDefault();
                        }
                        
                    }
                    stpFloatCodingCustomer.Visibility = Visibility.Visible;
                    var lst = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding);
                        cmbfloatCustomer.ItemsSource=lst;
                    cmbfloatCustomer.SelectedIndex = 0;
                    if (lst.Count == 1)
                    {
                        stpFloatCodingCustomer.Visibility = Visibility.Collapsed;
                    }
                    // The customer float choice is shown but locked in report mode.
                    stpFloatCodingCustomer.IsEnabled = false;
                    var floatcode =
                 lstCodingfloatRefer.Where(w => w.CodingfloatRefer_Coding == CustomerFrm.CustomerCode.Customer_Coding).FirstOrDefault();
                    if (floatcode!=null)
                        cmbfloatCustomer.SelectedItem = lst.Where(w => w.CodingfloatRefer_floatCodeID == floatcode.CodingfloatRefer_floatCodeID).FirstOrDefault();
                    txbDate.Text = (ReciveDate.HasValue) ? ReciveDate.Value.ToString("yyyy/MM/dd") : "";

                }
                else
                {
                    // Edit mode mirrors the report branch for the customer, but fills the search
                    // label, the button caption and the combo boxes instead of read-only text.
                    customer = cmver.Where(w => w.Customer_ID == recive.RecivePayment_CustomerID).FirstOrDefault();
                    CustomerFrm.CustomerCode = customer;
                    CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family +
                                                          " " +
                                                          CustomerFrm.CustomerCode.Code;
                    btnSearchCustomer.Content = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " +
                                                CustomerFrm.CustomerCode.Code;
                    // Index 1 is selected whenever a saved receipt is loaded.
                    cmbPersonName.SelectedIndex = 1;

                    stpFloatCodingCustomer.Visibility = Visibility.Visible;
                    lstRefer2 = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding);
                    cmbfloatCustomer.ItemsSource = lstRefer2;
                    cmbfloatCustomer.SelectedIndex = 0;
                    if (lstRefer2.Count == 1)
                    {
                        stpFloatCodingCustomer.Visibility = Visibility.Collapsed;
                    }
                    var floatcode =
                lstCodingfloatRefer.Where(w => w.CodingfloatRefer_Coding == CustomerFrm.CustomerCode.Customer_Coding).FirstOrDefault();
                    if (floatcode != null)
                        cmbfloatCustomer.SelectedItem = lstRefer2.Where(w => w.CodingfloatRefer_floatCodeID == floatcode.CodingfloatRefer_floatCodeID).FirstOrDefault();

                    //نمایش نماینده در لودر مشتری 
                    foreach (ComboBoxItem item in cmbVisitorName.Items)
                    {
                        if (item.Tag!=null)
                        {
                            string s = item.Tag.ToString();
                            if (s == recive.RecivePayment_VisitorID.ToString())
                            {
                                cmbVisitorName.SelectedItem = item;
                                break;
                            }

                        }
                    }

                    



                }

                // This runs after both branches, so it always sees the customer finally chosen
                // above.
                SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode.Customer_ID, floatcodevisitor);

                txtDesc.Text = recive.RecivePayment_Description;
                txtUsername.Text = query;
                grpOperation.Visibility = Visibility.Visible;
                // Rows with ReferID 5 or 11 supply bank-operation ids. Rows with 20, 27 or 26
                // supply cheque ids. The same three cheque ids select the rows in the next two
                // queries and are excluded from lstReceive below.
                BankOPID =
                    lstReceivedetail.Where(w => w.RecivePaymentDetail_ReferID == 5 || w.RecivePaymentDetail_ReferID == 11)
                        .Select(s => s.RecivePaymentDetail_BankOperationID).ToList();
                CheckID =
                       lstReceivedetail.Where(w => w.RecivePaymentDetail_ReferID == 20 || w.RecivePaymentDetail_ReferID == 27 || w.RecivePaymentDetail_ReferID == 26)
                           .Select(s => s.RecivePaymentDetail_CheckID).ToList();
                // This is an inner join, so a cheque detail with no matching Check row is dropped.
                // The amount comes from the detail row, not the cheque, and missing cheque dates
                // fall back to DateTime.Now.
                Receive.lstSaveCheck = lstReceivedetail.Where(w => w.RecivePaymentDetail_ReferID == 20 || w.RecivePaymentDetail_ReferID == 27 || w.RecivePaymentDetail_ReferID == 26)
                    .Join(lstchk, c => c.RecivePaymentDetail_CheckID, ch => ch.Check_ID,
                        (c, ch) => new csListCheckDocument
                        {

                            CheckID = ch.Check_ID,
                            ReferID = ch.Check_ReferID ?? 0,
                            Amount = c.RecivePaymentDetail_Amount ?? 0,
                            CalendarDate = ch.Check_CalendarDate ?? DateTime.Now,
                            BankID = ch.Check_AllBankID ?? 0,
                            BankName = AllBankMem.Where(w => w.AllBank_ID == ch.Check_AllBankID).Select(s => s.AllBank_Name).FirstOrDefault(),
                            BranchName = ch.Check_BranchName,
                            checking = ch.Check_checking,
                            DeliveryDate = ch.Check_DeliveryDate ?? DateTime.Now,
                            Description = ch.Check_Description,
                            RowID = ch.Check_RowID,
                            SerialID = ch.Check_SerialID,
                            ListComboBankName = AllBankMem.Select(b => new parentDLL.fld_ControlClass.fld_Bank.csComboBank(b.AllBank_ID, b.AllBank_Name, "")).ToList(),
                            Check_CustomerCode = ch.Check_CustomerCode
                        }).ToList();
                // Every cheque row carries the totals of all cheques: the count in DescriptionAll
                // and the sum in Price. Only the first row is added to the grid. For example,
                // three cheques of 100, 200 and 300 give one grid row with Price 600 and a
                // description starting with "3". Receive.lstSaveCheck must be filled first because
                // of this.
                var lstCheckReceive = lstReceivedetail.Where(w => w.RecivePaymentDetail_ReferID == 20 || w.RecivePaymentDetail_ReferID == 27 || w.RecivePaymentDetail_ReferID == 26)
                    .Select(c => new cslstShowReceive
                    {
                        AccDocID = c.RecivePayment.RecivePayment_AccountDoc_ID,
                        DetailID = c.RecivePaymentDetail_ID,
                        Description = c.RecivePaymentDetail_Description,
                        DescriptionAll = Receive.lstSaveCheck.Count + " " +
                            ((c.RecivePaymentDetail_ReferID == (int)ReferDocument.PayMentCheck) ? Lang.ChangLanguage("Message.ChequeEntryTop", "فقره چک به رأس") :
                                    (c.RecivePaymentDetail_ReferID == (int)ReferDocument.GetChequeOutside) ? Lang.ChangLanguage("Message.chequeBackOurselves", "فقره چک برگشتی مشتری به رأس") :
                                    Lang.ChangLanguage("Message.chequeBackOurselves", "فقره چک برگشتی خودمان به رأس"))
                            + " " +
                            new GetAverageChequ().CalculateRas(Receive.lstSaveCheck, recive.RecivePayment_Date ?? DateTime.Now, out sss, out sdd).ToShortDateString(),
                        Price = Receive.lstSaveCheck.Sum(s => s.Amount),
                        Refer = c.RecivePaymentDetail_ReferID ?? 0,
                        CurrencyID = c.RecivePaymentDetail_CurrencyID ?? 1,
                    }).ToList();
                // With no cheques, RasCheck keeps whatever value it held before.
                if (Receive.lstSaveCheck.Count > 0)
                {
                    RasCheck = new GetAverageChequ().CalculateRas(Receive.lstSaveCheck, recive.RecivePayment_Date ?? DateTime.Now, out sss, out sdd).ToShortDateString();
                }
                // ReferID 11 rows are left out of the grid, although they still feed BankOPID
                // above. DescriptionAll is built by CreateDesc from the cash or bank id according
                // to the ReferDocument kind, and any other kind gets the fixed error text. IDCode
                // is found by matching a bank-operation status whose RecivePaymentId equals the
                // detail id.
                lstReceive = lstReceivedetail.Where(w => w.RecivePaymentDetail_ReferID != 20 && w.RecivePaymentDetail_ReferID != 27 && w.RecivePaymentDetail_ReferID != 26 && w.RecivePaymentDetail_ReferID != 11)
                    .Select(d => new cslstShowReceive
                    {
                        DetailID = d.RecivePaymentDetail_ID,
                        CurrencyID = d.RecivePaymentDetail_CurrencyID ?? 1,
                        Description = d.RecivePaymentDetail_Description??"",
                        Price = d.RecivePaymentDetail_Amount ?? 0,
                        DescriptionAll = (d.RecivePaymentDetail_ReferID == (int)ReferDocument.GetCach) ? CreateDesc(d.RecivePaymentDetail_ReferID, d.RecivePaymentDetail_CashID)
                                 : (d.RecivePaymentDetail_ReferID == (int)ReferDocument.PayMentOperation) ? CreateDesc(d.RecivePaymentDetail_ReferID, d.RecivePaymentDetail_BankID)
                                 : (d.RecivePaymentDetail_ReferID == (int)ReferDocument.PayMentBank) ? CreateDesc(d.RecivePaymentDetail_ReferID, d.RecivePaymentDetail_BankID)
                                 : (d.RecivePaymentDetail_ReferID == (int)ReferDocument.PayMentDiscount) ? CreateDesc(d.RecivePaymentDetail_ReferID, 0) : "خطا در نمایش ",
                        Refer = d.RecivePaymentDetail_ReferID ?? 0,
                        BankID = d.RecivePaymentDetail_BankID,
                        BankName = BankMem.Where(w => w.Bank_ID == d.RecivePaymentDetail_BankID).Select(s => s.Bank_Name).FirstOrDefault()
                                        + " " + Lang.ChangLanguage("Message.Branch","شعبه") + " " + BankMem.Where(w => w.Bank_ID == d.RecivePaymentDetail_BankID).Select(s => s.Bank_Branch).FirstOrDefault(),
                        CashID = d.RecivePaymentDetail_CashID,
                        Coding = (d.RecivePaymentDetail_ReferID == (int)ReferDocument.GetCach) ? CashMem.Where(w => w.Cash_ID == d.RecivePaymentDetail_CashID).Select(s => s.Cash_Coding).FirstOrDefault()
                                    : (d.RecivePaymentDetail_ReferID == (int)ReferDocument.PayMentOperation) ? BankMem.Where(w => w.Bank_ID == d.RecivePaymentDetail_BankID).Select(s => s.Bank_Coding).FirstOrDefault() : null,
                        IDCode = (d.RecivePaymentDetail_ReferID == (int)ReferDocument.PayMentOperation) ? (decimal?)lstBankOpStatus.Where(w => w.RecivePaymentId == d.RecivePaymentDetail_ID).Select(s => s.idCodeDoc).FirstOrDefault() : null,
                        TitleReceive = (d.RecivePaymentDetail_ReferID == (int)ReferDocument.GetCach) ? Lang.ChangLanguage("Message.GetCash","دریافت نقدی")
                                    : (d.RecivePaymentDetail_ReferID == (int)ReferDocument.PayMentBank || d.RecivePaymentDetail_ReferID == (int)ReferDocument.PayMentOperation) ? Lang.ChangLanguage("Message.CashBank", "نقدی به بانک")
                                    : (d.RecivePaymentDetail_ReferID == (int)ReferDocument.PayMentDiscount) ? Lang.ChangLanguage("General.DisFac", "تخفیف") : Lang.ChangLanguage("Message.TheCheque", "دریافت چک"),
                        BankOpID = d.RecivePaymentDetail_BankOperationID,
                        AccDocID = d.RecivePaymentDetail_ReferID == (int)ReferDocument.PayMentOperation ? d.BankOperation.BankOperation_AccDocumentID : d.RecivePayment.RecivePayment_AccountDoc_ID
                    }).ToList();
                // Rows returned directly by GetRecivePayment are appended after the mapped detail
                // rows. The single cheque summary row comes last.
                lstReceive.AddRange(lstShowReceives);
                if (lstCheckReceive.Count > 0)
                    lstReceive.Add(lstCheckReceive.First());

                // Only the first row decides the currency display, and CurrencyID defaults to 1,
                // so values above 1 show the currency panel. The rate is read from the first
                // detail row. For example, 1250000 is shown as 1,250,000.
                if (lstReceive.Any() && lstReceive[0].CurrencyID > 1)
                {
                    grdCurrency.Visibility = Visibility.Visible;
                    txbCurrency.Text = CurrencyUnitMem.Where(w => w.CurrencyUnit_ID == lstReceive[0].CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault();
                    txtCurrencyPrice.Text = (lstReceivedetail[0].RecivePaymentDetail_CurrencyPrice ?? 1).ToString("#,##");
                }
                else
                {
                    grdCurrency.Visibility = Visibility.Collapsed;
                    txtCurrencyPrice.Text = "";
                }
                
                // Sorting produces a new list, so the grid does not hold the same instance as
                // lstReceive.
                grdShow.ItemsSource = lstReceive.OrderBy(o => o.DescriptionAll).ThenBy(t => t.Price).ToList();
                
                CalcuteSumAmount();


                #region EnableAndVisiblUserControl
                // Buttons are enabled when canEdit holds and the load is not an idRecive with
                // Paymenttype -1, unless Number is -1. For example, idRecive 12, Paymenttype -1
                // and Number 5 skips this block, while Number -1 runs it.
                if ((!(idRecive != 0 && Paymenttype == -1) || Number == -1) && canEdit)
                {
                    foreach (var item in FindVisualChildren<Button>(this))
                    {
                        item.IsEnabled = true;
                    }
                    splbtnEditPrint.IsEnabled = true;
                    splbtnPrint.IsEnabled = true;
                }
                // This runs after the block above and overrides it. It disables every button
                // unless the document, or at least one bank operation, is still temporary.
                // btnSearch is the one button kept enabled.
                if ((DocumentPay != DataBase.ClassSettings.DocumentStatus.Tempory) && !lstBankOpStatus.Any(a=>a.DocStatus== DataBase.ClassSettings.DocumentStatus.Tempory))
                {
                    foreach (var item in FindVisualChildren<Button>(this))
                    {
                        item.IsEnabled = false;
                    }
                    splbtnEditPrint.IsEnabled = false;
                    splbtnPrint.IsEnabled = false;
                    btnSearch.IsEnabled = true;
                }
                // نمایش قطعی و موقت بودن سند
                if (DocumentPay == DataBase.ClassSettings.DocumentStatus.Definite && !isReport)
                {
                    // These edit inputs stay enabled in report mode. The message shows the
                    // document code with format 0.##, so 1520.00 appears as 1520.
                    btnBankPay.IsEnabled =
                   btnCash.IsEnabled = btnDelete.IsEnabled =
                   btnDiscount.IsEnabled = btnDocument.IsEnabled =
                   cmbPersonName.IsEnabled = cmbVisitorName.IsEnabled =
                       dtpDate.IsEnabled = btnSearchCustomer.IsEnabled = false;
                    AsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentDocumentNumber", "سند پرداخت شماره") + " " + idCodeDefiniteDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.CanNotDeletedOrEdited","قطعی شده و قابل حذف یا ویرایش نمی باشد") + " ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else if (DocumentPay == DataBase.ClassSettings.DocumentStatus.Permanent && !isReport)
                {
                    btnBankPay.IsEnabled =
                btnCash.IsEnabled = btnDelete.IsEnabled =
                btnDiscount.IsEnabled = btnDocument.IsEnabled =
                cmbPersonName.IsEnabled = cmbVisitorName.IsEnabled =
                    dtpDate.IsEnabled = btnSearchCustomer.IsEnabled = false;
                    AsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentDocumentNumber", "سند پرداخت شماره") + " " + idCodeDefiniteDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.ChangeDaemToMovaghat", "به حالت دائم تبدیل شده و برای ویرایش یا حذف باید به حالت موقت برگردد") + " ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else if (canEdit)
                {
                    btnBankPay.IsEnabled =
                btnCash.IsEnabled = btnDelete.IsEnabled =
                btnDiscount.IsEnabled = btnDocument.IsEnabled =
                cmbPersonName.IsEnabled = cmbVisitorName.IsEnabled =
                    dtpDate.IsEnabled = btnSearchCustomer.IsEnabled = true;
                }

                #endregion

                #region ConnectAttachFileFromDatabase

                // Attachments are loaded by receipt id with the same literal 3 used in
                // GetRecivePayment.
                lstFile = new ClassAttachmentFile().LoadFileAttach(recive.RecivePayment_ID, 3);

                #endregion

                #region CalculateRas


                // These only receive out values from CalculateRas. The returned date is the only
                // result used.
                decimal x = 0;
                decimal rasdmat = 0;
                // Every detail except a discount becomes a Ras input. Cash and bank-operation rows
                // use the receipt date, while the others use their cheque's calendar date, or now
                // when there is none. For example, a cash 500 row and a cheque 300 row give two
                // inputs with different dates.
                foreach (var item in lstReceivedetail)
                {
                    if (item.RecivePaymentDetail_ReferID != (int)ReferDocument.PayMentDiscount)
                    {
                        var objrashid = new csListCheckDocument();
                        objrashid.Amount = item.RecivePaymentDetail_Amount ?? 0;
                        objrashid.ReferID = item.RecivePaymentDetail_ReferID ?? 0;
                        objrashid.CalendarDate = (item.RecivePaymentDetail_ReferID == (int)ReferDocument.GetCach || item.RecivePaymentDetail_ReferID == (int)ReferDocument.PayMentOperation)
                            ? item.RecivePayment.RecivePayment_Date ?? DateTime.Now : item.Check?.Check_CalendarDate ?? DateTime.Now;
                        lstRasCheck.Add(objrashid);
                    }
                }

                if (Paymenttype == -1)// اگر تابعی که دریافت را باز میکند در هر دو حالت قابل ویرایش باشد باید حالت را تغییر دهید
                {

                    // A receipt created through installments has its save, edit-print and delete
                    // buttons disabled. Report mode skips both the message and the disabling.
                    if (new GetTableFromDataBase().GetInstallmentRecieve(recive.RecivePayment_ID) && !isReport)
                    {
                        AsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser","این دریافت از طریق اقساط دریافت شده است عملیات ویرایش یا حذف از قسمت اقساط باید انجام شود "), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        btnSaveToClose.IsEnabled = false;
                        btnSaveToNext.IsEnabled = false;
                        splbtnEditPrint.IsEnabled = false;
                        btnDelete.IsEnabled = false;
                    }
                }
                var getaverage = new GetAverageChequ();
                // The Ras date is computed from the date picker filled from the receipt date, not
                // from ReciveDate, and is then handed to CalculateRasAll.
                var calculateRasAll = getaverage.CalculateRas(lstRasCheck, dtpDate.SelectedDateTime.Value, out rasdmat, out x);
                CalculateRasAll(calculateRasAll);
                #endregion

                #region LogClass
                var log = new ClassSettings();
                // The log entry pairs the access-checked operation id with the receipt id and its
                // FishID.
                log.SaveLog(operationId, recive.RecivePayment_ID, recive.RecivePayment_FishID, null, null, null);


                #endregion

                if (lstReceive != null)
                {
                    // A receipt whose only grid row is GetChequeOwnerBack or GetChequeOutside has
                    // the operation group and the save and delete buttons collapsed.
                    if (lstReceive.Count == 1 && (lstReceive.FirstOrDefault().Refer == (int) ReferDocument.GetChequeOwnerBack || lstReceive.FirstOrDefault().Refer == (int) ReferDocument.GetChequeOutside))
                    {
                        grpOperation.Visibility = Visibility.Collapsed;
                        btnSaveToNext.Visibility = Visibility.Collapsed;
                        btnSaveToClose.Visibility = Visibility.Collapsed;
                        splbtnEditPrint.Visibility = Visibility.Collapsed;
                        btnDelete.Visibility = Visibility.Collapsed;
                    }
                }
            }

            // This is set even when no receipt was found, in which case it holds whatever
            // GetRecivePayment returned.
            LoadedCustomer = cusFloat;
            // The drop-down is opened and closed in the same call, so it ends closed.
            cmbPersonName.IsDropDownOpen = true;
            cmbPersonName.IsDropDownOpen = false;
            }
            catch (Exception ex)
            {
                parentDLL.ClassExceptions.exeption(ex, "");
            }
        }

        

        #endregion


        #endregion
    }
}
