/*
 * Checks and saves a payment entered in the ucPay control, then resets the form for the next
 * entry. SaveReceivePayment reads the grid rows, the chosen person and visitor, the float codings,
 * and the date and time. It runs a chain of checks, and any failed check shows a message and
 * returns 0. It then builds a RecivePayment record and passes it with the cheque lists to
 * InsertRecivePayment.SaveReciveAndPay. On a positive id it saves attachments and a log entry,
 * clears the shared entry lists and reports the accounting document numbers; negative result codes
 * become messages. Fields such as lstSaveCheckOwner, lstClearFactor and lstcsCodingfloatRefer are
 * read and changed here, so whatever they hold when this runs goes into the save.
 */
using FarsiLibrary.WPF.Controls;
using Report;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Bank;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL.fld_ControlClass;
using Microsoft.Windows.Controls;
using DataBase.GetFromDatabase;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.OperationRegister.FactorClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using Design.DefinitionsWindows.fld_Common;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay {
    public partial class ucPay : UserControl {
        /// <summary>
        /// Returns 0 when the user lacks access, a check stops the save, the clear-option dialog
        /// returns 2, or an exception is caught. Otherwise it returns 1 once the access branch
        /// finishes, which also happens when the grid has no rows or SaveReciveAndPay returns a
        /// failure code. So 1 alone does not mean a record was written; idSaveRecivePay holds the
        /// actual save result.
        /// </summary>
        private int SaveReceivePayment() {
            // Stays 0 until SaveReciveAndPay fills it through its out parameter.
            decimal _documentNumber = default(Decimal);
            try {
                // Access code 18 is checked with no user id passed; the same number is later given
                // to SaveLog after a successful save.
                var pr = 18;
                int? UserId = null;
                if (ClassSettings.CheckAccessUser(pr, UserId)) {
                    // A null ItemsSource means no rows were ever bound; the buttons are re-enabled
                    // so the user can add amounts and try again.
                    if (grdShow.ItemsSource == null) {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ThereIsNoFee", "هیچ مبلغی وارد نشده است"),
                        Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // Enable Buttons
                        stpButtons.IsEnabled = true;
                        btnSaveToClose.IsEnabled = true;
                        splbtnPrint.IsEnabled = true;
                        return 0;
                    }
                    // If the source is bound but holds no rows, every check and the save are
                    // skipped and the method still returns 1.
                    if (grdShow.Items.Count > 0) {
                        int? FUID;

                        var opt = new ClassUserOptions();
                        // With user option 491 on, a date later than today stops the save. Only
                        // the date parts are compared, so any time on today's date passes. A
                        // missing date is not caught here but by the null check further down.
                        if (opt.CheckOption_BooleanValue(491, null)) {
                            if (dtpDate.SelectedDateTime.HasValue) {
                                if (dtpDate.SelectedDateTime.Value.Date > DateTime.Now.Date) {
                                    #region MessageBox

                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(
                                        Lang.ChangLanguage("Message.AccessDenaiToFactorFree", "تاریخ انتخابی از تاریخ امروز بزرگتر هست"),
                                        Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return 0;

                                    #endregion
                                }
                            }
                        }

                        // The grid source is cast to List<cslstShowReceive>, so it must be exactly
                        // that list type; a single row with price 0 is enough to stop the save.
                        if (((List<SharedDLL.DocumentEngine.cslstShowReceive>)grdShow.ItemsSource).Any(a => a.Price == decimal.Zero)) {
                            #region MessageBox

                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(
                                Lang.ChangLanguage("Message.AmountCan'tbeZero", "مبلغ پرداختی نمی تواند صفر باشد."),
                                Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return 0;

                            #endregion
                        }

                        // FUID holds the visitor id and stays null unless a real visitor is picked
                        // below.
                        FUID = null;

                        //Check DatePicker
                        if (dtpDate.SelectedDateTime == null) {
                            /*Show Message*/
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EnterDate", "تاریخ را وارد نمایید"),
                            Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            // Enable Buttons
                            stpButtons.IsEnabled = true;
                            btnSaveToClose.IsEnabled = true;
                            splbtnPrint.IsEnabled = true;
                            return 0;
                        }

                        // Check Repeat Cheque Number By Owner
                        var bo = new GetTableFromDataBase().GetRepeatChequ(lstSaveCheckOwner);
                        // GetRepeatChequ is given the owner cheque list. A false result means one
                        // of its serial numbers was already issued, and the save stops.
                        if (!bo) {
                            /*Show Message*/
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EnterDate", "قبلا با این شماره سریال چک صادر شده است"),
                            Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            // Enable Buttons
                            stpButtons.IsEnabled = true;
                            btnSaveToClose.IsEnabled = true;
                            splbtnPrint.IsEnabled = true;
                            return 0;
                        }


                        // Check ComboBox FirstName
                        if ((win == null && cmbPersonName.SelectedIndex != 1 && !flagSearchCustomer) || CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode?.Customer_ID <= 0) {
                            // The enclosing test stops the save when there is no customer code or
                            // its id is 0 or less. It also stops it when win is null,
                            // cmbPersonName is not on index 1 and flagSearchCustomer is false. A
                            // driver entry that has a customer code takes its id from
                            // txbCustomer.Tag and goes on; int.Parse throws if the tag is not a
                            // number, which ends in the catch below.
                            if (IsDriver == true && CustomerFrm.CustomerCode != null) {
                                CustomerFrm.CustomerCode.Customer_ID = int.Parse(txbCustomer.Tag.ToString());
                            }
                            else {
                                //Show Message
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ChooseAName", "نام شخص را وارد نمایید"),
                                    Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                                // Enable Buttons
                                stpButtons.IsEnabled = true;
                                btnSaveToClose.IsEnabled = true;
                                splbtnPrint.IsEnabled = true;
                                return 0;
                            }
                        }

                            // Runs only when the customer has a coding; any result from
                            // EntezamiPerson other than true stops the save.
                            if (CustomerFrm.CustomerCode?.Customer_Coding != null) {
                                if (new csGeneralSettingControlOperation().EntezamiPerson(CustomerFrm.CustomerCode?.Customer_Coding) != true) {
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(
                                    Lang.ChangLanguage("Message.PleaseSelectPrimaryFloat", "امکان ثبت فاکتور با اشخاصی که زیر گروه کدینگ انتظامی هستند وجود ندارد"),
                                                        Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                    // Enable Buttons
                                    stpButtons.IsEnabled = true;
                                    btnSaveToClose.IsEnabled = true;
                                    splbtnPrint.IsEnabled = true;

                                    return 0;
                                }
                            }

                        // Index -1 and index 0 both count as no visitor and leave FUID null;
                        // otherwise the selected ComboBoxItem's Tag is converted to the visitor
                        // id.
                        if (cmbVisitorName.SelectedIndex != -1 && cmbVisitorName.SelectedIndex != 0) {
                            FUID = Convert.ToInt32((cmbVisitorName.SelectedItem as ComboBoxItem).Tag);
                        }

                        List<cslstShowReceive> lstSHow = new List<cslstShowReceive>();
                        // The as cast returns the same list object the grid is bound to, not a
                        // copy, so clearing lstSHow after a save also empties the grid's source.
                        lstSHow = grdShow.ItemsSource as List<cslstShowReceive>;
                        // Every row must use the customer's currency, or currency 1 when no
                        // customer code is set. For example, a customer on currency 2 with one row
                        // on currency 1 stops the save.
                        if (lstSHow.Any(a => a.CurrencyID != (CustomerFrm.CustomerCode?.Currency_ID ?? 1))) {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(
                            Lang.ChangLanguage("Message.ErorUnitMonyCustomer", "واحد پولی شخص انتخاب شده با عملکردهای ثبت شده مطابقت ندارد"),
                            Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            // Enable Buttons
                            stpButtons.IsEnabled = true;
                            btnSaveToClose.IsEnabled = true;
                            splbtnPrint.IsEnabled = true;
                            return 0;
                        }

                        // When the combo holds more than one item, index 0 or -1 counts as nothing
                        // chosen and stops the save. With one item or none, the customer's own
                        // coding is used later.
                        if (cmbPrimeryfloatCoding.Items.Count > 1) {
                            if (cmbPrimeryfloatCoding.SelectedIndex < 1) {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(
                                Lang.ChangLanguage("Message.pleasechoosePrimeryFloatCoding ", "کدینگ شناور شخص انتخاب نگردیده است"),
                                Lang.ChangLanguage("Message.warning", "توجه"), MessageBoxButton.OK, MessageBoxImage.Hand);
                                // Enable Buttons
                                stpButtons.IsEnabled = true;
                                btnSaveToClose.IsEnabled = true;
                                splbtnPrint.IsEnabled = true;
                                return 0;
                            }
                        }

                        // listMas and the document number are out results of SaveReciveAndPay and
                        // are read only after it returns.
                        _documentNumber = default(Decimal);
                        var listMas = new List<ShowMessageAccounting>();
                        decimal CurrencyPrice = 0;
                        // The exchange rate is read only for currency ids above 1. For currency 1,
                        // for a missing customer, or for text that TryParse cannot read,
                        // CurrencyPrice stays 0.
                        if (CustomerFrm.CustomerCode?.Currency_ID > 1) decimal.TryParse(txtCurrencyPrice.Text, out CurrencyPrice);

                        // Type 4 matches the Pay refer id set on the record below; the result is
                        // kept in a field and drives both project selection and the float
                        // references.
                        lstcsCodingfloatReferWithdetail = new LoadfloatCodeAndReferfloat().GetListCodingfloatPayment(4, lstSaveCheckCustomer, lstSaveCheckOwner, lstSHow, null);

                        int Project = 1;
                        // Project stays 1 unless option 1431 is on or there are float-refer
                        // details, in which case SelectProject picks it from those details.
                        if (new ClassUserOptions().CheckOption_BooleanValue(1431, null) || lstcsCodingfloatReferWithdetail.Count > 0) {
                            Project = new SharedDLL.fld_ControlClass.fld_Project.csDefinitProject().SelectProject(true, lstcsCodingfloatReferWithdetail);
                        }

                        // Only details with a floatReferID above 0 are added. They are appended to
                        // lstcsCodingfloatRefer without clearing it first, so anything already in
                        // the field is sent along with them.
                        foreach (var item in lstcsCodingfloatReferWithdetail) {
                            if (item.floatReferID > 0) lstcsCodingfloatRefer.Add(new csCodingfloatRefer { CodingfloatRefer_Coding = item.Coding, CodingfloatRefer_floatCodeID = item.floatReferID });
                        }

                        // Index 0 of each float combo counts as no choice. A selected customer or
                        // visitor float reference is added after the detail entries, copying its
                        // coding and float code id from the selected item.
                        if (cmbfloatCustomer.SelectedIndex > 0) {
                            lstcsCodingfloatRefer.Add(new csCodingfloatRefer {
                                CodingfloatRefer_Coding = (cmbfloatCustomer.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer).CodingfloatRefer_Coding,
                                CodingfloatRefer_floatCodeID = (cmbfloatCustomer.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer).CodingfloatRefer_floatCodeID
                            });
                        }
                        if (cmbfloatVisitor.SelectedIndex > 0) {

                            lstcsCodingfloatRefer.Add(new csCodingfloatRefer {
                                CodingfloatRefer_Coding = (cmbfloatVisitor.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer).CodingfloatRefer_Coding,
                                CodingfloatRefer_floatCodeID = (cmbfloatVisitor.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer).CodingfloatRefer_floatCodeID
                            });
                        }

                        //Check Bank  As Peronse
                        var bankchek = new GetCoding().IsCustomerCodingBank(CustomerFrm.CustomerCode?.Customer_Coding);
                        // The customer's coding must not also be defined as a bank coding; a true
                        // result from IsCustomerCodingBank stops the save.
                        if (bankchek) {
                            // Show MesmessageBo
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان بانک هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"),
                            Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);

                            // Enable Buttons
                            stpButtons.IsEnabled = true;
                            btnSaveToClose.IsEnabled = true;
                            splbtnPrint.IsEnabled = true;
                            return 0;
                        }
                        //Check CashFund As Peronse
                        var cashFunfchek = new GetCoding().IsCustomerCodingCash(CustomerFrm.CustomerCode?.Customer_Coding);
                        // The same rule applies to cash-fund codings, checked through
                        // IsCustomerCodingCash.
                        if (cashFunfchek) {
                            // Show MesmessageBo
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان شخص هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"),
                            Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            // Enable Buttons
                            stpButtons.IsEnabled = true;
                            btnSaveToClose.IsEnabled = true;
                            splbtnPrint.IsEnabled = true;
                            return 0;
                        }
                        // Stays 0 unless the clear-option dialog is shown; a result of 2 from that
                        // dialog cancels the save.
                        var resultClearFactor = 0;
                        if (factorID > 0 || (lstClearFactor != null && lstClearFactor.Count > 0)) {
                            // The dialog appears only when there is a factor or a clear list and
                            // TotalAmount exceeds the rows' sum. For example, 1,000,000 due
                            // against 600,000 entered shows it, while 600,000 due against 600,000
                            // entered skips it.
                            if (TotalAmount > lstSHow.Sum(s => s.Price)) {
                                // winClearOption receives the due amount and the entered sum; its
                                // Result is read after the modal dialog closes.
                                winClearOption win = new winClearOption(TotalAmount, lstSHow.Sum(s => s.Price));
                                win.ShowDialog();
                                resultClearFactor = win.Result;
                            }
                        }
                        // For a factor id, the clear list is replaced by one entry whose total and
                        // received amounts both equal the rows' sum, for example 600,000 each.
                        // Without a factor id, an existing lstClearFactor is passed on unchanged.
                        if (factorID > 0 && resultClearFactor != 2) {
                            lstClearFactor = new List<csFactorClear>();
                            lstClearFactor.Add(new csFactorClear { FactorID = factorID, TotalAmount = lstSHow.Sum(s => s.Price), ReciveAmount = lstSHow.Sum(s => s.Price) });
                        }
                        else if (resultClearFactor == 2) {
                            return 0;
                        }

                        // Merges the picked day with the hour and minute from tpkStart and zero
                        // seconds. A day with 14:35 becomes that day at 14:35:00, and with no time
                        // it becomes midnight. The casts rely on the null date check above.
                        var dates = new DateTime(((DateTime)dtpDate.SelectedDateTime).Year,
                                ((DateTime)dtpDate.SelectedDateTime).Month,
                                ((DateTime)dtpDate.SelectedDateTime).Day,
                                (tpkStart.Value.HasValue) ? (tpkStart.Value?.Hour ?? 0) : 0,
                                (tpkStart.Value.HasValue) ? (tpkStart.Value?.Minute ?? 0) : 0,
                                0); // Set Time For Date 

                        // An empty request number becomes null. decimal.Parse and Convert.ToInt32
                        // throw on text that is not a number, which ends in the catch and returns
                        // 0. When tpkStart has no value, the date picker's own value is stored as
                        // is.
                        var document = new AccountingDataContext.RecivePayment {
                            RecivePayment_CustomerID = CustomerFrm.CustomerCode?.Customer_ID,
                            RecivePayment_VisitorID = FUID,
                            RecivePayment_USID = SharedDLL.SharedClassStatic.USID,
                            RecivePayment_RequestNumber = ((txtRequestNumber.Text != "") ? decimal.Parse(txtRequestNumber.Text) : (decimal?)null),
                            RecivePayment_FishID = Convert.ToInt32(txtDocumentNumber.Text),
                            RecivePayment_Date = (tpkStart.Value != null) ? (DateTime)dates : (DateTime?)dtpDate.SelectedDateTime,
                            RecivePayment_ReferID = 4/*Pay*/,
                            RecivePayment_DateSet = DateTime.Now,
                            RecivePayment_Description = txtDescription.Text,
                        };

                        /*check mahit*/
                        #region check mahit
                        if (new ClassUserOptions().CheckOption_BooleanValue(1504, null)) {
                            // With option 1504 on, a preview of the accounting document is built
                            // first, and the save stops if CodingMahiatDiffrence returns false for
                            // its two results.
                            DocumentEngin1 doc = new DocumentEngin1();
                            int typ = 4;//1 قبض درياف 2 حواله قبض 3 حواله پرداخت 4 پرداخت
                            long Coding_Selected;
                            // Uses the same coding choice as the save: the customer's coding when
                            // no primary float coding is chosen, otherwise the selected item's
                            // ParentCoding_Coding, with 0 when either is null.
                            if (cmbPrimeryfloatCoding.SelectedIndex <= 0)
                                Coding_Selected = CustomerFrm.CustomerCode?.Customer_Coding ?? 0;
                            else
                                Coding_Selected = (cmbPrimeryfloatCoding.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0;

                            // The preview is given the same customer id, rows, cheque lists,
                            // currency and rate that are passed to the save below.
                            int? Customer_ID = document.RecivePayment_CustomerID;
                            List<cslstShowReceive> h_lstShow = lstSHow;
                            List<csCustomerDocumnet> h_lstCustomer = lstSaveCheckCustomer;
                            List<csOwnerDocument> h_lstowner = lstSaveCheckOwner;
                            // WarningMessage is passed without ref or out, so nothing the preview
                            // does to it comes back here.
                            string WarningMessage = "";
                            int? Currency_ID = CustomerFrm.CustomerCode?.Currency_ID ;

                            var doc1 = doc.PreviewDocPayAndRecive(typ, Coding_Selected, Customer_ID, h_lstShow, h_lstCustomer, h_lstowner, null, WarningMessage, Currency_ID ?? 1, CurrencyPrice);
                            if (new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().CodingMahiatDiffrence(doc1.Item1, doc1.Item2, null) == false) return 0;
                        }
                        #endregion

                        // m receives message text from SaveReciveAndPay and is shown only when the
                        // result matches none of the handled codes.
                        var m = "";
                        if (cmbPrimeryfloatCoding.Items.Count > 1) if (cmbPrimeryfloatCoding.SelectedIndex < 1) {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(
                                Lang.ChangLanguage("Message.choosePrieryfloatCodind", "کدینگ شناور انتخاب نگردیده است"),
                                Lang.ChangLanguage("Message.Error", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                // Enable Buttons
                                stpButtons.IsEnabled = true;
                                btnSaveToClose.IsEnabled = true;
                                splbtnPrint.IsEnabled = true;
                                return 0;
                            }

                        long CusCoding = 0;

                        // A nonzero CustomerCodingRecievePay overrides the coding chosen on the
                        // form. Otherwise, with more than one primary float coding item the
                        // selected item's ParentCoding_Coding is used (0 if null or nothing is
                        // chosen); with one item or none, the customer's coding is used.
                        if (CustomerCodingRecievePay == 0) {
                            long CoddingCustomer = (cmbPrimeryfloatCoding.Items.Count > 1) ? ((cmbPrimeryfloatCoding.SelectedIndex > 0) ? (cmbPrimeryfloatCoding.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0 : 0) : (CustomerFrm.CustomerCode?.Customer_Coding ?? 0);
                            CusCoding = CoddingCustomer;
                        }
                        else CusCoding = CustomerCodingRecievePay;

                        // Sends the record, grid rows, both cheque lists, currency and rate, type
                        // 4, the clear list, project and float references. It returns the new id
                        // when positive or a negative code on failure, and fills the document
                        // number, accounting message list and m through out parameters.
                        var SaveResult = new InsertRecivePayment().SaveReciveAndPay(out _documentNumber, out listMas, CusCoding,
                            document,
                            Convert.ToInt32(txtDocumentNumber.Text),
                            lstSHow,
                            lstSaveCheckCustomer,
                            lstSaveCheckOwner,
                            null,
                             CustomerFrm.CustomerCode?.Currency_ID ?? 1, CurrencyPrice,
                            4/*Pay*/, lstClearFactor,
                            null, out m, Project,
                            lstcsCodingfloatRefer, null, otherCustomerId, "");

                        // Stored before the result is checked, so this field also receives the
                        // negative failure codes.
                        idSaveRecivePay = SaveResult;
                        if (SaveResult > 0) {
                            // SaveOtherCustomer runs only when no other customer id was given and
                            // the selected customer is marked OtherCustomer; it receives the new
                            // id.
                            if(otherCustomerId == 0 && CustomerFrm.CustomerCode.OtherCustomer) {
                                SaveOtherCustomer(SaveResult);
                            }
                            txtRemained.Text = "";
                            Sum = default(decimal);
                            txbSum.Text = "";
                            txtDescription.Text = "";
                            // Clearing lstSHow empties the grid's bound list too, so SumPrice two
                            // lines below sums an empty list and becomes 0.
                            lstSHow.Clear();
                            lstSaveCheckCustomer.Clear();
                            SumPrice = ((List<SharedDLL.DocumentEngine.cslstShowReceive>)grdShow.ItemsSource).Sum(s => s.Price);
                            // Attachments are saved under the new id with type 4, then the list is
                            // cleared so they are not attached again to the next payment.
                            new ClassAttachmentFile().SaveFileAttachment(lstFile, SaveResult, 4);
                            lstFile.Clear();
                            // Logs the new id under the same code 18 used for the access check.
                            new ClassSettings().SaveLog(18, SaveResult, null, null, null, null, null);
                            // Several accounting documents are listed in a dialog. Otherwise a
                            // single number other than -1 is shown with group separators, so 12345
                            // prints as 12,345.
                            if (listMas.Count > 0) {

                                fld_Common.winShowMessageAccounting win = new fld_Common.winShowMessageAccounting(listMas, Lang.ChangLanguage("Message.PaymentAndAccountingDocumentsFollowingNumbers", "پرداخت انجام شد و شماره اسناد حسابداری آن به شرح زیر می باشد") + " :", lstSaveCheckOwner, CustomerFrm.CustomerCode);
                                win.ShowDialog();
                            }
                            else if ((_documentNumber != -1 && listMas.Count == 0)) {
                                var message = Lang.ChangLanguage("Message.PaymentAndTheBillingDocumentNumber", "پرداخت انجام شد و شماره سند حسابداری آن") + " {0} " + Lang.ChangLanguage("Message.Is", "می باشد");
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(string.Format(message, (_documentNumber).ToString("#,##")), "", MessageBoxButton.OK);
                                // Enable Buttons
                                stpButtons.IsEnabled = true;
                                btnSaveToClose.IsEnabled = true;
                                splbtnPrint.IsEnabled = true;
                            }
                            // The owner cheque list is cleared only after a successful save. Failure
                            // codes and the early returns keep it, so the duplicate-cheque check
                            // can run again on the next try.
                            lstSaveCheckOwner.Clear();

                        }
                        else if (SaveResult == -5) {
                            // Codes -5 to -9 mean the person, visitor, bank, cash fund or cheque
                            // was deleted or edited before the save. Each code only shows a
                            // message and re-enables the buttons, and the entered data is kept.
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(string.Format("شخص حذف یا ویرایش شده و امکان پرداخت از این شخص وجود ندارد"),
                               "", MessageBoxButton.OK);
                            // Enable Buttons
                            stpButtons.IsEnabled = true;
                            btnSaveToClose.IsEnabled = true;
                            splbtnPrint.IsEnabled = true;
                        }

                        else if (SaveResult == -6) {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(string.Format("ویزیتور حذف یا ویرایش شده و امکان پرداخت از این ویزیتور وجود ندارد"),
                             "", MessageBoxButton.OK);
                            // Enable Buttons
                            stpButtons.IsEnabled = true;
                            btnSaveToClose.IsEnabled = true;
                            splbtnPrint.IsEnabled = true;
                        }

                        else if (SaveResult == -7) {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(string.Format("بانک حذف یا ویرایش شده و امکان پرداخت از این بانک وجود ندارد"),
                            "", MessageBoxButton.OK);
                            // Enable Buttons
                            stpButtons.IsEnabled = true;
                            btnSaveToClose.IsEnabled = true;
                            splbtnPrint.IsEnabled = true;
                        }

                        else if (SaveResult == -8) {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(string.Format("صندوق حذف یا ویرایش شده و امکان پرداخت از این صندوق وجود ندارد"),
                            "", MessageBoxButton.OK);
                            // Enable Buttons
                            stpButtons.IsEnabled = true;
                            btnSaveToClose.IsEnabled = true;
                            splbtnPrint.IsEnabled = true;
                        }


                        else if (SaveResult == -9) {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(string.Format("چک حذف یا ویرایش شده در این پرداخت هست و امکان پرداخت برای چک وجود ندارد"),
                                                    "", MessageBoxButton.OK);

                            // Enable Buttons
                            stpButtons.IsEnabled = true;
                            btnSaveToClose.IsEnabled = true;
                            splbtnPrint.IsEnabled = true;
                        }

                        else if (m != "") {
                            // m serves both as the fallback text for the language key and as the
                            // message shown. A non-positive result that comes with an empty m
                            // shows nothing.
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PaymentAccountingDocumentNumber", m),
                                            Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            // Enable Buttons
                            stpButtons.IsEnabled = true;
                            btnSaveToClose.IsEnabled = true;
                            splbtnPrint.IsEnabled = true;
                        }
                    }
                    // Reached after a save attempt whatever its result, or when the grid has no
                    // rows.
                    return 1;
                }

                // Reached only when CheckAccessUser denies code 18.
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                    "", MessageBoxButton.OK);
                return 0;
            }
            catch (Exception ex) {
                // Any exception from the checks, parsing or the save is passed to
                // ClassExceptions.exeption, and the method returns 0.
                SharedDLL.ClassExceptions.exeption(ex, "");
                return 0;
            }
        }
    }
}
