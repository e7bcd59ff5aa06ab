/*
 * Code-behind for the receipt-editing control: it validates an edited receipt, asks for
 * confirmation and saves it as a replacement of the receipt identified by ReciveID. EditRecive
 * reads the customer, the visitor, the date, the grid rows and the floating-coding selections, and
 * rebuilds lstCodingfloatRefer from them. It then passes everything to
 * InsertRecivePayment.EditReciveAndPay. A positive new id triggers attachments, logging,
 * accounting-document messages and a close, reopen or print step chosen by type; negative ids and
 * strMessage become user messages.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using Design.Classes;
using DevExpress.Xpf.Docking;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_Project;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using DataBase;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucEditRecive.xaml
    /// </summary>
    public partial class ucEditRecive : UserControl
    {
        #region EditRecive
        /// <summary>
        /// ثبت سند دریافت
        /// </summary>
        private void EditRecive(int type, string PrintFileName = "")
        {
            try
            {
                // A disabled save button makes every caller of this method, whatever its type, do
                // nothing.
                if (btnSaveToNext.IsEnabled == false)
                    return;


                //    بررسی دسترسی‌های کاربر
                //    یا دسترسی نداره بهش پیام می‌دهد
                const int ssd = 57;
                // The same number 57 is later passed to SaveLog, so the access check and the log
                // entry use one key.
                if (DataBase.ClassSettings.CheckAccessUser(ssd) == false)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }


                // Saving needs a customer with a positive id, index 1 selected in cmbPersonName,
                // and a date; any one missing stops here with the mandatory-fields message.
                if (!(CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID > 0 && cmbPersonName.SelectedIndex == 1 && dtpDate.SelectedDateTime != null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterNameDateMandatory", "وارد کردن نام شخص و تاریخ اجباری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Every grid row must use the customer's currency, and a null customer currency
                // counts as 1. For example, a row with CurrencyID 2 and a customer with no
                // currency blocks the save.
                if ((grdShow.ItemsSource as List<cslstShowReceive>).Any(a => a.CurrencyID != (CustomerFrm.CustomerCode.Currency_ID ?? 1)))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.UnitPricyAmal", "واحد پولی شخص انتخاب شده با عملیاتهای ثبت شده مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }


                // A single zero-priced row blocks the whole save.
                if ((grdShow.ItemsSource as List<cslstShowReceive>).Any(a => a.Price == 0))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.ReciveAmount Can't be Zero", "مبلغ دریافتی نمی تواند صفر باشد."), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // decimal.Parse throws on text that is not a number, and the outer catch then
                // reports it. In the prompt, "#,##" shows 1500000 as "1,500,000", and "#.##" shows
                // a FishID of 125 as "125".
                var totalExpectedPrice = decimal.Parse(txbSum.Text);
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouWantGetNumber", "آیا می‌خواهید دریافت شماره") + " " + FishID.ToString("#.##") + " " + Lang.ChangLanguage("Message.For", "برای") + " " + CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + Lang.ChangLanguage("Message.TheAmount", "به مبلغ") + " " + totalExpectedPrice.ToString("#,##") + " " + Lang.ChangLanguage("Message.BeDone", "انجام شود؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    decimal currencyPrice = default(decimal);

                    string strMessage = "";
                    // The exchange rate is read only for currencies above 1. For a null or base
                    // currency, or for text that cannot be parsed, currencyPrice stays 0.
                    if (CustomerFrm.CustomerCode.Currency_ID > 1)
                    {
                        decimal.TryParse(txtCurrencyPrice.Text, out currencyPrice);
                    }


                    int? Visitor = null;
                    // Index 0 is the no-visitor entry; for other entries the visitor id is carried
                    // in the ComboBoxItem's Tag text.
                    if (cmbVisitorName.SelectedIndex > 0)
                        Visitor = Convert.ToInt32((cmbVisitorName.SelectedItem as ComboBoxItem).Tag.ToString());

                    decimal newAccountID = 0;

                    List<ShowMessageAccounting> ShowMessageAccounting = new List<ShowMessageAccounting>();

                    #region کدینگ شناور
                    // Builds the floating-coding requirements from the grid rows and
                    // Receive.lstSaveCheck, with 4 as the first argument.
                    lstcsCodingfloatReferWithdetail = new LoadfloatCodeAndReferfloat().GetListCodingfloatPayment(4, null, null, grdShow.ItemsSource as List<cslstShowReceive>, Receive.lstSaveCheck);

                    int PrviewProjectID = 1;
                    bool projectUse = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1431);

                    // The project and floating-coding merge runs when option 1431 is on or when at
                    // least one floating coding is required.
                    if (projectUse || lstcsCodingfloatReferWithdetail.Count > 0)
                    {

                        // lstCodingfloatRefer still holds the earlier selections at this point, so
                        // each item whose Coding matches one of them takes back its float id and
                        // selectedID. This copy must come before the list is replaced further
                        // down.
                        foreach (var item in lstcsCodingfloatReferWithdetail)
                        {
                            csCodingfloatRefer idFromCoding = lstCodingfloatRefer.Where(w => w.CodingfloatRefer_Coding == item.Coding).FirstOrDefault();
                            if (idFromCoding != null)
                            {
                                item.floatReferID = idFromCoding.CodingfloatRefer_floatCodeID;
                                item.lstcsCodingfloatRefer.Where(w => w.CodingfloatRefer_floatCodeID == idFromCoding.CodingfloatRefer_floatCodeID).FirstOrDefault().selectedID = idFromCoding.selectedID;
                            }
                        }

                        int? tabdoctype = 1;
                        // Looks up the type of the accounting document AccountID; with no matching
                        // row the value falls back to 1 before LoadPreviousProject is called.
                        using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        {
                            tabdoctype = (from a in context.AccountingDocuments where a.AccountingDocument_ID == AccountID select a.AccountingDocument_DocumentType).FirstOrDefault();
                        }
                        PrviewProjectID = new csDefinitProject().LoadPreviousProject(projectUse, lstcsCodingfloatReferWithdetail, tabdoctype ?? 1);
                    }

                    // The list is rebuilt from scratch. Only items with floatReferID above 0 are
                    // kept, so unresolved codings are dropped, and the customer and visitor picks
                    // are added after them.
                    lstCodingfloatRefer = new List<csCodingfloatRefer>();
                    foreach (var item in lstcsCodingfloatReferWithdetail)
                    {
                        if (item.floatReferID > 0)
                            lstCodingfloatRefer.Add(new csCodingfloatRefer { CodingfloatRefer_Coding = item.Coding, CodingfloatRefer_floatCodeID = item.floatReferID });
                    }

                    // Index 0 in both float combos means nothing is chosen. For a chosen entry,
                    // selectedID is set to the entry's own float code id.
                    if (cmbfloatCustomer.SelectedIndex > 0)
                        lstCodingfloatRefer.Add(
                            new csCodingfloatRefer
                            {
                                CodingfloatRefer_Coding = (cmbfloatCustomer.SelectedItem as csCodingfloatRefer).CodingfloatRefer_Coding,
                                CodingfloatRefer_floatCodeID = (cmbfloatCustomer.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeID,
                                selectedID = (cmbfloatCustomer.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeID
                            });

                    if (cmbfloatVisitor.SelectedIndex > 0)
                        lstCodingfloatRefer.Add(
                            new csCodingfloatRefer
                            {
                                CodingfloatRefer_Coding = (cmbfloatVisitor.SelectedItem as csCodingfloatRefer).CodingfloatRefer_Coding,
                                CodingfloatRefer_floatCodeID = (cmbfloatVisitor.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeID,
                                selectedID = (cmbfloatVisitor.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeID
                            });


                    #endregion

                    // Typed as decimal? so the conditional below can produce null when the
                    // request-number box is empty.
                    decimal? Request = null;

                    // RecivePayment_EditID ties the new record to the receipt being edited, and
                    // RecivePayment_ReferID is 3, the same value passed as the operation kind to
                    // the preview and save calls.
                    RecivePayment Recive = new RecivePayment()
                    {
                        RecivePayment_CustomerID = CustomerFrm.CustomerCode.Customer_ID,
                        RecivePayment_VisitorID = Visitor,
                        RecivePayment_USID = SharedClassStatic.USID,
                        RecivePayment_FishID = Convert.ToInt32(txtDocumentNumber.Text),
                        RecivePayment_RequestNumber = txtRequestNumber.Text != "" ? decimal.Parse(txtRequestNumber.Text) : Request,
                        RecivePayment_Date = dtpDate.SelectedDateTime,
                        RecivePayment_ReferID = 3,
                        RecivePayment_EditID = ReciveID,
                        RecivePayment_RecycleDateSet = DateTime.Now,
                        RecivePayment_RecycleUSID = SharedClassStatic.USID,
                        RecivePayment_DateSet = DateTime.Now,
                        RecivePayment_Description = txtDesc.Text,
                    };
                    // The saved FishID comes from the FishID field, which is also the number shown
                    // in the prompts and messages.
                    Recive.RecivePayment_FishID = FishID;
                    var lstReceiveSahm = (from w in grdShow.ItemsSource as List<cslstShowReceive> select w).Where(w => w.Refer == 5 || w.Refer == 6 || w.Refer == 7 || w.Refer == 11).ToList();


                    Tuple<List<RowDoc>, List<RowDoc>> RowDoc;

                    // With option 1504 on, a document preview is built before saving. The primary
                    // coding is the customer's coding when nothing is chosen in
                    // cmbPrimeryfloatCoding; otherwise it is the chosen entry's ParentCoding, with
                    // null treated as 0.
                    if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1504))
                    {
                        var preview = new DocumentEngin1();
                        RowDoc = preview.PreviewDocPayAndRecive(3, cmbPrimeryfloatCoding.SelectedIndex <= 0 ? (CustomerFrm.CustomerCode.Customer_Coding ?? 0) : ((cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0), CustomerFrm.CustomerCode.Customer_ID, lstReceive, null, null, _lstSaveCheck, "", CustomerFrm.CustomerCode.Currency_ID ?? 1, currencyPrice);


                        // A false result from CodingMahiatDiffrence on the two preview row lists
                        // ends the save with no further message here.
                        if (!new csGeneralSettingControlOperation().CodingMahiatDiffrence(RowDoc.Item1, RowDoc.Item2))
                        {
                            return;
                        }
                    }



                    // The save is refused when the customer's coding is also registered as a bank,
                    // and in the same way below when it is registered as a cash coding.
                    var itemis = new GetCoding().IsCustomerCodingBank(CustomerFrm.CustomerCode.Customer_Coding);

                    if (itemis == true)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان بانک هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    var itemis2 = new GetCoding().IsCustomerCodingCash(CustomerFrm.CustomerCode.Customer_Coding);
                    if (itemis2 == true)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان شخص هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    // A combo with more than one item means the first is a placeholder, so a real
                    // primary floating coding must be picked. With one item or none, no choice is
                    // needed.
                    if (cmbPrimeryfloatCoding.Items.Count > 1)
                        if (cmbPrimeryfloatCoding.SelectedIndex < 1)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.choosePrieryfloatCodind", "کدینگ شناور انتخاب نگردیده است"), Lang.ChangLanguage("Message.Error", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }


                    var result = new InsertRecivePayment();
                    // The coding argument is the customer's coding when the combo has at most one
                    // item, and otherwise the chosen ParentCoding. Index 0 maps to 0, but the
                    // check above already prevents that case. The method returns the new receipt
                    // id and fills newAccountID, ShowMessageAccounting and strMessage through out
                    // parameters.
                    ReciveNewID = result.EditReciveAndPay(out newAccountID, out ShowMessageAccounting, (cmbPrimeryfloatCoding.Items.Count <= 1 ?
                        (CustomerFrm.CustomerCode.Customer_Coding ?? 0) : (cmbPrimeryfloatCoding.SelectedIndex <= 0 ?
                        0 : (cmbPrimeryfloatCoding.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0)), Recive,
                        null, grdShow.ItemsSource as List<cslstShowReceive>, null, null,
                        Receive.lstSaveCheck, CustomerFrm.CustomerCode.Currency_ID ?? 1, currencyPrice, 3, ReciveID, out strMessage, PrviewProjectID, lstCodingfloatRefer);
                    // A positive id means the edit was saved; the specific negative codes and a
                    // non-empty strMessage are handled below.
                    if (ReciveNewID > 0)
                    {
                        // Follow-up writes use the new id. Attachments move to it under kind 3,
                        // and the log records key 57 together with the old id, FishID and the new
                        // id.
                        Save_otherCustomer_Data(ReciveNewID);
                        ReceiveAccountID = ShowMessageAccounting.Select(p => p.AccountingID).ToList();
                        new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().EditFileAttach(lstFile, ReciveNewID, 3);


                        DataBase.ClassSettings classSettings = new DataBase.ClassSettings();
                        classSettings.SaveLog(57, ReciveID, FishID, ReciveNewID);


                        // Several accounting documents are shown in a list dialog. If there are
                        // none, one message shows newAccountID, unless it is -1, which suppresses
                        // the message.
                        if (ShowMessageAccounting.Count > 0)
                        {
                            var wn = new fld_Common.winShowMessageAccounting(ShowMessageAccounting, Lang.ChangLanguage("Message.ReciveNumber", "دریافت شماره") + " " + FishID.ToString("#.##") + " " + Lang.ChangLanguage("Message.EditedNumberDocList", "ویرایش شد و شماره اسناد حسابداری آن به شرح زیر می باشد"));
                            wn.ShowDialog();
                        }
                        else if (ShowMessageAccounting.Count == 0 && newAccountID != -1)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(String.Format(Lang.ChangLanguage("", "دریافت شماره") + " " + FishID.ToString("#.##") + " " + Lang.ChangLanguage("Message.EditedAndDocNumber", "ویرایش شد و شماره سند حسابداری آن") + " {0} " + Lang.ChangLanguage("Message.Is", "می باشد"), newAccountID.ToString("#,##")), "", MessageBoxButton.OK);
                        }
                        // When the control is opened as a report, the chosen action is replaced by
                        // closing the window.
                        if (isReport)
                        {
                            type = 2;
                        }

                        // The type values are: 1 closes and, when the control is not hosted
                        // directly in a Window, opens a fresh editor; 2 only closes; 3 closes with
                        // false, reopens unless option 1532 is on, then prints; any other value
                        // leaves the window as it is.
                        switch (type)
                        {
                            case 1:
                                // نمایش دوباره
                                if (this.Parent is Window)
                                {
                                    StaticVariable.mainWindows.closeWin(this);
                                }
                                else
                                {
                                    // The fresh editor is created before this one is closed and
                                    // opened after the close.
                                    ucEditRecive edit = new ucEditRecive(new DockPanel(), new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive());
                                    StaticVariable.mainWindows.closeWin(this);
                                    StaticVariable.mainWindows.openWindowModel(edit);
                                }
                                break;
                            case 2:
                                // بستن پنجره
                                StaticVariable.mainWindows.closeWin(this);
                                break;
                            case 3:
                                // نمایش رسید زخیره
                                StaticVariable.mainWindows.closeWin(this, false);
                                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1532) == false)
                                {
                                    ucEditRecive edit = new ucEditRecive(new DockPanel(), new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive());
                                    StaticVariable.mainWindows.openWindowModel(edit);

                                }
                                // Printing uses ReciveNewID, the saved replacement, and not the
                                // original ReciveID.
                                PrintRecive(PrintFileName, ReciveNewID);
                                break;
                            default:

                                break;
                        }
                    }
                    else if (ReciveNewID == -5)
                    {
                        // -5 to -9 each report that the customer, visitor, bank, cash box or check
                        // in this receipt was deleted or edited, so the receipt can no longer be
                        // edited.
                        csAsanMessageBox.Show(String.Format("شخص حذف یا ویرایش شده و امکان ویرایش دریافت از این شخص وجود ندارد"), "", MessageBoxButton.OK);
                    }
                    else if (ReciveNewID == -6)
                    {
                        csAsanMessageBox.Show(String.Format("ویزیتور حذف یا ویرایش شده و امکان ویرایش دریافت از این ویزیتور وجود ندارد"), "", MessageBoxButton.OK);
                    }
                    else if (ReciveNewID == -7)
                    {
                        csAsanMessageBox.Show(String.Format("بانک حذف یا ویرایش شده و امکان ویرایش دریافت از این بانک وجود ندارد"), "", MessageBoxButton.OK);
                    }
                    else if (ReciveNewID == -8)
                    {
                        csAsanMessageBox.Show(String.Format("صندوق حذف یا ویرایش شده و امکان ویرایش دریافت از این صندوق وجود ندارد"), "", MessageBoxButton.OK);
                    }
                    else if (ReciveNewID == -9)
                    {
                        csAsanMessageBox.Show(String.Format("چک حذف یا ویرایش شده در این دریافت هست و امکان ویرایش دریافت برای چک وجود ندارد"), "", MessageBoxButton.OK);
                    }
                    else if (strMessage != "")
                    {
                        // strMessage is used only when the save returned a non-positive id with no
                        // recognised code.
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentAccountingDocumentNumber", strMessage), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from parsing, the database or the save is passed to the shared
                // exception handler and is not thrown again.
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        #endregion
    }
}
