/*
 * Validates and saves a receive entry from the ucReceive form, and decides how the form closes
 * afterwards. The save-and-close click handler calls SaveToClose. In prepayment modes 0 and 1,
 * SaveToClose only copies the grid rows, amount, checks, visitor, date and description into
 * underscore fields and closes the host window. In any other mode it calls SaveReceivePayment.
 * That method checks access, date, amounts, customer, currency and coding, gathers float referrals
 * and factor-clearing data, and builds a RecivePayment record. It passes that record to the shared
 * insert engine, then reports the result and resets the shared lists (lstReceive, lstSaveCheck,
 * lstFile) on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Windows;
using DataGrid = System.Windows.Controls.DataGrid;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media.Effects;
using Design.DefinitionsWindows.fld_OperationRegister;
using Microsoft.AspNet.SignalR.Client;
using PrintDialog = System.Windows.Controls.PrintDialog;
using Microsoft.Win32;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Xml.Serialization;
using System.Xml.XPath;
using AccountingDataContext;
using FarsiLibrary.WPF.Controls;
using static SharedDLL.SharedClassStatic;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucReceive.xaml
    /// </summary>
    public partial class ucReceive : UserControl
    {
        /// <summary>
        /// Returns the new receive ID when positive, 0 on a failed check, missing access or an
        /// exception, or a negative code from the insert engine. Each early exit returns before
        /// anything is written. Callers such as SaveToClose treat only values above 0 as a
        /// successful save.
        /// </summary>
        private int SaveReceivePayment()
        {
            // Receives the accounting document number from SaveReciveAndPay. A value of -1
            // suppresses the single-document message after saving.
            decimal mahiatID = 0;
            try
            {
                var ReceivePaymentID = 0;
                // The same value 17 is passed to SaveLog after a successful save, so the access
                // check and the log entry refer to one operation.
                const int TransactionID = 17;
                if (DataBase.ClassSettings.CheckAccessUser(TransactionID, null))
                {
                    // An empty grid means there is nothing to save, so the print and save buttons
                    // are re-enabled and 0 is returned.
                    if (grdShow.Items.Count == 0)
                    {
                        splbtnPrint.IsEnabled = true;
                        btnSaveToClose.IsEnabled = true;
                        btnSaveToNext.IsEnabled = true;
                        return ReceivePaymentID;
                    }

                    if (grdShow.ItemsSource != null)
                    {
                        if (grdShow.Items.Count > 0)
                        {
                            // When user option 491 is on, a date later than today is refused; the
                            // comparison uses only the date part, so any time today is still
                            // allowed.
                            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(491))
                            {
                                if ((dtpDate.SelectedDateTime != null) && (dtpDate.SelectedDateTime.Value.Date > DateTime.Now.Date))
                                {
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessDenaiToFactorFree", "تاریخ انتخابی از تاریخ امروز بزرگتر هست"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                    VisibilityForbtnSave();
                                    return ReceivePaymentID;
                                }
                            }

                            // The date must be set because later steps read
                            // dtpDate.SelectedDateTime.Value for the record date.
                            if (dtpDate.SelectedDateTime == null)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectDate", "تاریخ را انتخاب کنید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK,
                                    MessageBoxImage.Hand);
                                VisibilityForbtnSave();
                                return ReceivePaymentID;
                            }

                            // A single row with a zero Price blocks the whole save. This exit does
                            // not call VisibilityForbtnSave, unlike the other checks.
                            if ((grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>).Any(a => a.Price == 0))
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AmountCan'tbeZero", "مبلغ دریافتی نمی تواند صفر باشد."), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Hand);
                                return ReceivePaymentID;
                            }
                            // Rejects a missing customer object outright. A non-positive
                            // Customer_ID is rejected only when IsTasvieh is set, or when no host
                            // window exists, the person combo is not on index 1 and no customer
                            // search flag is set.
                            if (CustomerFrm.CustomerCode == null || (CustomerFrm.CustomerCode?.Customer_ID <= 0 && (IsTasvieh || (win == null && cmbPersonName.SelectedIndex != 1 && !flagSearchCustomer))))
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ChooseAName", "شخص را انتخاب کنید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK,
                                    MessageBoxImage.Hand);
                                VisibilityForbtnSave();
                                return ReceivePaymentID;
                            }


                            long? prmFinalCoding = (long?)CustomerFrm.CustomerCode.Customer_Coding;

                            // When the customer has a coding and EntezamiPerson returns false for
                            // it, the save is refused.
                            if (prmFinalCoding != null && !new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().EntezamiPerson(CustomerFrm.CustomerCode.Customer_Coding))
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPrimaryFloat", "امکان ثبت فاکتور با اشخاصی که زیر گروه کدینگ انتظامی هستند وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                VisibilityForbtnSave();
                                return ReceivePaymentID;
                            }

                            int? intVisitorID = null;
                            // Index 0 of the visitor combo is treated like no selection, so
                            // intVisitorID stays null. Otherwise the selected item's Tag is
                            // converted to the ID.
                            if (cmbVisitorName.SelectedIndex != -1 && cmbVisitorName.SelectedIndex != 0)
                            {
                                intVisitorID = Convert.ToInt32((cmbVisitorName.SelectedItem as ComboBoxItem).Tag);
                            }

                            // Requires a date plus either a chosen person (index other than -1 and
                            // 0) or non-empty txbCustomer text; flagSearchCustomer alone also
                            // passes. If this fails, nothing is saved and the method falls through
                            // to return 0 with no message.
                            if ((dtpDate.SelectedDateTime != null) && ((!((cmbPersonName.SelectedIndex == -1 || cmbPersonName.SelectedIndex == 0) && !(txbCustomer.Text != ""))) || flagSearchCustomer))
                            {
                                // lstReceive becomes the same list object the grid is bound to, so
                                // clearing it after a save empties the grid's source.
                                lstReceive = grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>;
                                // Every row must use the customer's currency. For example, one row
                                // in currency 2 for a customer in currency 1 stops the save.
                                if (lstReceive.Any(a => a.CurrencyID != CustomerFrm.CustomerCode.Currency_ID))
                                {
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ErorUnitMonyCustomer", "واحد پولی شخص انتخاب شده با عملکردهای ثبت شده مطابقت ندارد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                    VisibilityForbtnSave();
                                    return ReceivePaymentID;
                                }

                                var Description = "";
                                var lstMessageAccounting = new List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting>();
                                var CurrencyPrice = (decimal)0;
                                // The rate is read only for currencies above 1. For currency 1, or
                                // text that does not parse, CurrencyPrice stays 0.
                                if (CustomerFrm.CustomerCode.Currency_ID > 1 && (CustomerFrm.CustomerCode.Currency_ID != null)) decimal.TryParse(txtCurrencyPrice.Text, out CurrencyPrice);

                                // Builds the float-coding detail list from the receive rows and
                                // saved checks, using the same reference value 3 as the preview
                                // and insert calls below.
                                lstcsCodingfloatReferWithdetail = new SharedDLL.DocumentEngine.OperationLoad.LoadfloatCodeAndReferfloat().GetListCodingfloatPayment(3, null, null, lstReceive, lstSaveCheck);

                                var IsCodingFloat = 1;
                                // IsCodingFloat stays 1 unless option 1431 is on or float codings
                                // were found; in either case the project selection result replaces
                                // it.
                                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1431) || lstcsCodingfloatReferWithdetail.Count > 0)
                                {
                                    IsCodingFloat = new SharedDLL.fld_ControlClass.fld_Project.csDefinitProject().SelectProject(true, lstcsCodingfloatReferWithdetail);
                                }
                                // Only detail items with a positive floatReferID are appended to
                                // lstcsCodingfloatRefer. This method appends to that list without
                                // clearing it first.
                                foreach (var item in lstcsCodingfloatReferWithdetail)
                                {
                                    if (item.floatReferID > 0)
                                        lstcsCodingfloatRefer.Add(new SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer
                                        {
                                            CodingfloatRefer_Coding = item.Coding,
                                            CodingfloatRefer_floatCodeID = item.floatReferID
                                        });
                                }
                                // Index 0 of the customer float combo counts as no selection; any
                                // later entry is copied into the referral list.
                                if (cmbfloatCustomer.SelectedIndex > 0)
                                {
                                    lstcsCodingfloatRefer.Add(new SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer
                                    {
                                        CodingfloatRefer_Coding = (cmbfloatCustomer.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer).CodingfloatRefer_Coding,
                                        CodingfloatRefer_floatCodeID = (cmbfloatCustomer.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer).CodingfloatRefer_floatCodeID
                                    });
                                }
                                // Same rule for the visitor float combo: only an index above 0
                                // adds a referral.
                                if (cmbfloatVisitor.SelectedIndex > 0)
                                {
                                    lstcsCodingfloatRefer.Add(new SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer
                                    {
                                        CodingfloatRefer_Coding = (cmbfloatVisitor.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer).CodingfloatRefer_Coding,
                                        CodingfloatRefer_floatCodeID = (cmbfloatVisitor.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer).CodingfloatRefer_floatCodeID
                                    });
                                }
                                var intType = 0;
                                // The clearing dialog appears only when a factor is linked and the
                                // received total is less than TotalAmount. For example,
                                // TotalAmount 1,000 with rows summing to 600 opens it; rows
                                // summing to 1,000 do not. Its Result becomes intType, which is
                                // passed to the insert engine.
                                if ((factorID > 0 || (lstClearFactor != null && lstClearFactor.Count > 0)) && TotalAmount > lstReceive.Sum(s => s.Price))
                                {
                                    winClearOption ss = new winClearOption(TotalAmount, lstReceive.Sum(s => s.Price));
                                    ss.ShowDialog();
                                    intType = ss.Result;
                                    // Result 2 re-enables the buttons; the save is then abandoned
                                    // by the return further down.
                                    if (intType == 2)
                                    {
                                        btnSaveToClose.IsEnabled = true;
                                        btnSaveToNext.IsEnabled = true;
                                        splbtnPrint.IsEnabled = true;
                                    }
                                }
                                // With a single factorID, any earlier clearing list is replaced by
                                // one entry pairing that factor's TotalAmount with the received
                                // sum. Without factorID, an existing lstClearFactor is passed on
                                // unchanged.
                                if (factorID > 0 && intType != 2)
                                {

                                    lstClearFactor = new List<SharedDLL.fld_ControlClass.OperationRegister.FactorClass.csFactorClear>();
                                    lstClearFactor.Add(new SharedDLL.fld_ControlClass.OperationRegister.FactorClass.csFactorClear
                                    {
                                        FactorID = factorID,
                                        TotalAmount = TotalAmount,
                                        ReciveAmount = lstReceive.Sum(s => s.Price)
                                    });
                                }
                                else if (intType == 2)
                                {
                                    return ReceivePaymentID;
                                }
                                // The date comes from dtpDate and the time from tpkStart, with
                                // seconds set to 0. For example, hour 14 and minute 30 give
                                // 14:30:00 on the chosen day. A null time picker value yields
                                // midnight here, but the record then uses the picker date
                                // directly.
                                int fld_Year = dtpDate.SelectedDateTime.Value.Year, fld_Month = dtpDate.SelectedDateTime.Value.Month, fld_Day = dtpDate.SelectedDateTime.Value.Day, Minte = tpkStart.Value?.Hour ?? 0, Hour = tpkStart?.Value?.Minute ?? 0;
                                DateTime defDate = new DateTime(fld_Year, fld_Month, fld_Day, Minte, Hour, 0);

                                decimal? intFishDocmentNo = null;

                                // An empty request number becomes null; non-numeric request or
                                // document number text throws, and the catch returns 0. The record
                                // date uses defDate only when a time was picked.
                                var _RecivePayment = new AccountingDataContext.RecivePayment
                                {
                                    RecivePayment_CustomerID = CustomerFrm.CustomerCode?.Customer_ID,
                                    RecivePayment_VisitorID = intVisitorID,
                                    RecivePayment_USID = SharedDLL.SharedClassStatic.USID,
                                    RecivePayment_RequestNumber = (txtRequestNumber.Text != "" ? (decimal?)decimal.Parse(txtRequestNumber.Text) : intFishDocmentNo),
                                    RecivePayment_FishID = Convert.ToInt32(txtDocumentNumber.Text),
                                    RecivePayment_Date = tpkStart?.Value == null ? dtpDate.SelectedDateTime : defDate,
                                    RecivePayment_ReferID = 3,
                                    RecivePayment_DateSet = DateTime.Now,
                                    RecivePayment_Description = txtDescription.Text,
                                };
                                // With option 1504 on, a preview document is built and its two
                                // results go to CodingMahiatDiffrence. A false answer abandons the
                                // save without a message from this method.
                                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1504))
                                {
                                    var _DocumentEngin = new SharedDLL.DocumentEngine.DocumentEngin1();
                                    // The coding passed is the customer's own coding unless a
                                    // primary float coding is selected, in which case it is that
                                    // item's ParentCoding_Coding. A null coding becomes 0.
                                    var tuble = _DocumentEngin.PreviewDocPayAndRecive(3,
                                                (cmbPrimeryfloatCoding.SelectedIndex <= 0 ? (long?)CustomerFrm.CustomerCode.Customer_Coding ?? 0 : (long?)(cmbPrimeryfloatCoding.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0),
                                                _RecivePayment.RecivePayment_CustomerID, lstReceive, null,
                                                null, lstSaveCheck, "", CustomerFrm.CustomerCode.Currency_ID ?? 1, CurrencyPrice);
                                    if (!new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().CodingMahiatDiffrence(tuble.Item1, tuble.Item2))
                                        return ReceivePaymentID;
                                }
                                // A customer whose coding is also registered as a bank is refused.
                                var IsCustomerCodingBank = new SharedDLL.DocumentEngine.OperationLoad.GetCoding().IsCustomerCodingBank(CustomerFrm.CustomerCode.Customer_Coding);
                                if (IsCustomerCodingBank)
                                {
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان بانک هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                    VisibilityForbtnSave();
                                    return ReceivePaymentID;
                                }
                                // Likewise, a customer whose coding is also registered as a cash
                                // box is refused.
                                var IsCustomerCodingCash = new SharedDLL.DocumentEngine.OperationLoad.GetCoding().IsCustomerCodingCash(CustomerFrm.CustomerCode.Customer_Coding);
                                if (IsCustomerCodingCash)
                                {
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان صندوق هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                    VisibilityForbtnSave();
                                    return ReceivePaymentID;
                                }
                                // When the primary float coding combo has more than one item,
                                // index 0 counts as no choice, and a real selection is required.
                                if (cmbPrimeryfloatCoding.Items.Count > 1)
                                    if (cmbPrimeryfloatCoding.SelectedIndex < 1)
                                    {
                                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.choosePrieryfloatCodind", "کدینگ شناور انتخاب نگردیده است"), Lang.ChangLanguage("Message.Error", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                        VisibilityForbtnSave();
                                        return ReceivePaymentID;
                                    }


                                long CodingRecievePay = 0;
                                // A non-zero CustomerCodingRecievePay overrides everything.
                                // Otherwise a combo with at most one item uses the customer's
                                // coding, and a combo with more items uses the selected item's
                                // ParentCoding_Coding.
                                if (CustomerCodingRecievePay == 0)
                                    CodingRecievePay = (cmbPrimeryfloatCoding.Items.Count <= 1 ? (long?)CustomerFrm.CustomerCode.Customer_Coding ?? 0 : (cmbPrimeryfloatCoding.SelectedIndex <= 0 ? 0 : (long?)(cmbPrimeryfloatCoding.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0));
                                else
                                {
                                    CodingRecievePay = CustomerCodingRecievePay;
                                }
                                // Performs the actual insert. It returns the new ID or a negative
                                // status, and fills mahiatID, the accounting message list and
                                // Description. intType, lstClearFactor, IsCodingFloat and the
                                // referral list control how factors are cleared and how float
                                // coding is applied.
                                ReceivePaymentID = new SharedDLL.DocumentEngine.InsertRecivePayment().SaveReciveAndPay(out mahiatID, out lstMessageAccounting, CodingRecievePay
                                    , _RecivePayment, Convert.ToInt32(txtDocumentNumber.Text), lstReceive, null, null, lstSaveCheck, CustomerFrm.CustomerCode.Currency_ID ?? 1, CurrencyPrice, 3, lstClearFactor, intType, out Description, IsCodingFloat, lstcsCodingfloatRefer, null, otherCustomerId,"");
                                // Keeps the result, including negative codes, in
                                // idSaveRecivePayment.
                                idSaveRecivePayment = ReceivePaymentID;

                                if (ReceivePaymentID > 0)
                                {
                                    // The other-customer link is saved only when no
                                    // otherCustomerId was already supplied and the customer is
                                    // flagged OtherCustomer.
                                    if (otherCustomerId == 0 && CustomerFrm.CustomerCode.OtherCustomer)
                                    {
                                        SaveOtherCustomer(ReceivePaymentID);
                                    }

                                    // Attachments are stored under the new ID, and lstFile is
                                    // emptied so they are not attached again on the next save.
                                    new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().SaveFileAttachment(lstFile, ReceivePaymentID,
                                        3);
                                    lstFile.Clear();
                                    // Option 504 turns off the result messages. Without it,
                                    // several accounting documents are listed in a dialog, and a
                                    // single one is shown as mahiatID with group separators (12345
                                    // shows as 12,345). Neither message appears in fast-access
                                    // mode.
                                    if (!new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(504))
                                    {
                                        if (lstMessageAccounting.Count > 0 && !IsFastAccessFactor)
                                        {
                                            var win = new Design.DefinitionsWindows.fld_Common.winShowMessageAccounting(lstMessageAccounting, Lang.ChangLanguage("Message.WereReceivedAndNumberAccountingDocumentsAsFollows", "دریافت انجام شد و شماره اسناد حسابداری آن به شرح زیر می باشد") + " :");
                                            win.ShowDialog();
                                        }
                                        else if (lstMessageAccounting.Count == 0 && mahiatID != -1 && !IsFastAccessFactor)
                                        {
                                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(string.Format(Lang.ChangLanguage("Message.WereReceivedAndAccountingDocumentNumber", "دریافت انجام شد و شماره سند حسابداری آن") + " {0} " + Lang.ChangLanguage("Message.Is", "می باشد"), mahiatID.ToString("#,##")), "", MessageBoxButton.OK);
                                            VisibilityForbtnSave();
                                        }
                                    }
                                    // Logs operation 17 with the new ID, matching the access check
                                    // at the top.
                                    new DataBase.ClassSettings().SaveLog(17, ReceivePaymentID);
                                    txtDescription.Text = "";
                                    lblStatus.Content = "";
                                    // Resets the running total and the summary fields so the form
                                    // is ready for another entry.
                                    Sum = 0;

                                    txtRemained.Text = "";
                                    txbSum.Text = "";

                                    // Clears both the grid's source list and the saved checks;
                                    // SaveToClose also hands lstSaveCheck out by reference, so any
                                    // holder of it sees the cleared list.
                                    lstReceive.Clear();
                                    lstSaveCheck.Clear();

                                }
                                else if (ReceivePaymentID == -5)
                                {
                                    // Code -5 means the customer changed or was deleted before the
                                    // insert.
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(string.Format("شخص حذف یا ویرایش شده و امکان دریافت از این شخص وجود ندارد"), "", MessageBoxButton.OK);
                                    VisibilityForbtnSave();
                                }
                                else if (ReceivePaymentID == -6)
                                {
                                    // Code -6 covers the visitor, in the same way.
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(string.Format("ویزیتور حذف یا ویرایش شده و امکان دریافت از این ویزیتور وجود ندارد"), "", MessageBoxButton.OK);
                                    VisibilityForbtnSave();
                                }
                                else if (ReceivePaymentID == -7)
                                {
                                    // Code -7 covers a bank used in the rows.
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(string.Format("بانک حذف یا ویرایش شده و امکان دریافت از این بانک وجود ندارد"), "", MessageBoxButton.OK);
                                    VisibilityForbtnSave();
                                }
                                else if (ReceivePaymentID == -8)
                                {
                                    // Code -8 covers a cash box used in the rows.
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(string.Format("صندوق حذف یا ویرایش شده و امکان دریافت از این صندوق وجود ندارد"), "", MessageBoxButton.OK);
                                    VisibilityForbtnSave();
                                }
                                else if (ReceivePaymentID == -9)
                                {
                                    // Code -9 covers a check in this receive.
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(string.Format("چک حذف یا ویرایش شده در این پرداخت هست و امکان دریافت برای چک وجود ندارد"), "", MessageBoxButton.OK);
                                    VisibilityForbtnSave();
                                }
                                else if (Description != "")
                                {
                                    // For any other non-positive result, a non-empty Description
                                    // from the engine is shown; an empty one leaves no message.
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PaymentAccountingDocumentNumber", Description), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                    VisibilityForbtnSave();
                                }

                            }
                        }
                    }
                    // Reached after a save attempt, and also with 0 when the grid has no
                    // ItemsSource or the person and date check above fails.
                    return ReceivePaymentID;
                }
                // Without access for operation 17, the user is told and 0 is returned.
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                return 0;
            }

            catch (Exception exception)
            {
                // Exceptions, including parse failures of the number fields, go to the shared
                // exception handler, and 0 tells the caller nothing was saved.
                SharedDLL.ClassExceptions.exeption(exception);
                return 0;
            }
        }

        /// <summary>
        /// Chooses between handing data back to the host window and saving directly, based on
        /// PrePaymentType.
        /// </summary>
        private void SaveToClose()
        {
            try
            {
                // Mode 0 needs at least one row and a date; otherwise it shows the not-entered
                // message and closes nothing.
                if (PrePaymentType == 0
                    && grdShow.Items.Count > 0
                    && dtpDate.SelectedDateTime != null)
                {
                    _lstReceive = grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>;

                    // In mode 0 the amount handed back is the parsed sum text, with an empty text
                    // giving 0; non-numeric text throws into the catch.
                    _PrePayAmount = txbSum.Text != "" ? decimal.Parse(txbSum.Text) : 0;

                    _lstSaveCheck = lstSaveCheck;

                    // _VisitorID is set only for an index above 0, so with no visitor it keeps
                    // whatever value it already had.
                    if (cmbVisitorName.SelectedIndex > 0)
                        _VisitorID = Convert.ToInt32((cmbVisitorName.SelectedItem as ComboBoxItem).Tag);

                    _Daterecive = dtpDate.SelectedDateTime.Value.Date;

                    _DescRecive = txtDescription.Text;

                    // The data is only stored in fields for the host window to read; nothing is
                    // written to the database in this mode.
                    win.Close();
                }

                else if (PrePaymentType == 0)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.InformationNotEntered", "اطلاعات وارد نشده است"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
                }

                else if (PrePaymentType == 1
                    && grdShow.Items.Count > 0
                    && dtpDate.SelectedDateTime != null)
                {
                    _lstReceive = grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>;

                    // In mode 1 the amount is the sum of rows whose Refer is not 7. For example,
                    // rows of 500 (Refer 1) and 200 (Refer 7) give 500.
                    _PrePayAmount = (grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>).Where(w => w.Refer != 7).Sum(s => s.Price);

                    _lstSaveCheck = lstSaveCheck;

                    if (cmbVisitorName.SelectedIndex > 0)
                        _VisitorID = Convert.ToInt32((cmbVisitorName.SelectedItem as ComboBoxItem).Tag);

                    _Daterecive = dtpDate.SelectedDateTime.Value.Date;

                    _DescRecive = txtDescription.Text;

                    win.Close();
                }


                else if (PrePaymentType == 1)
                {
                    // Mode 1 with no rows or no date shows the same not-entered message.
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.InformationNotEntered", "اطلاعات وارد نشده است"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
                }
                else
                {

                    // Any other mode saves immediately. Only a positive ID closes the form,
                    // through the main window or, in fast-access mode, through the parent window.
                    if (SaveReceivePayment() > 0)
                    {
                        if (!IsFastAccessFactor)
                        {
                            Classes.StaticVariable.mainWindows.closeWin(this);
                        }
                        else
                        {
                            (objParent as Window).Close();
                        }

                    }

                }


            }
            catch (Exception exception)
            {
                // Errors from the save or from closing are passed to the shared exception handler.
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// The click handler delegates to SaveToClose; the extra try block routes any error to the
        /// shared handler.
        /// </summary>
        private void btnSaveToClose_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

                SaveToClose();

            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }




    }
}
