/*
 * Edits an existing payment and saves it as a new record linked to the old one through
 * RecivePayment_EditID. EditPay runs a chain of checks first: the save button must be enabled, the
 * user needs access right 58, a person and date must be set, and every grid row must have the
 * customer's currency and a nonzero amount. It then rebuilds the floating-code reference list and
 * can preview the accounting document before calling EditReciveAndPay. Negative results from that
 * call become messages. A success saves attachments and a log entry, then closes, reopens or
 * prints according to the type argument. Shared state includes grdShow.ItemsSource, the ucpay
 * check lists and lstCodingfloatRefer, which each save rebuilds and the next save reads back.
 */
using AccountingDataContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data.Linq.SqlClient;
using SharedDLL.fld_Control.fld_OnDemandControl;
using Design.DefinitionsWindows.fld_Common;


namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    public partial class ucEditPay : UserControl
    {
        /// <summary>
        /// ویرایش کردن پرداخت و ذخیره سازی در دیتابییس 
        /// </summary>
        /// <param name="type">نوع ذخیره سازی شامل به روز رسانی دکمه ثبت و خروج و چاپ </param>
        private void EditPay(int type, string PrintFileName = "")
        {
            // Any exception thrown anywhere below, including conversion and null errors, is passed
            // to ClassExceptions.exeption and not rethrown, so the form stays open with whatever
            // state was already changed.
            try
            {
                // Both save buttons and any caller of EditPay are blocked while btnSaveToNext is
                // disabled, not only the save-and-next path.
                if (btnSaveToNext.IsEnabled==false)
                    return;             
          
                // Right 58 is also the action id written by SaveLog after a successful edit.
                if (!DataBase.ClassSettings.CheckAccessUser(58, null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                // Rejects a missing customer or a missing date. A customer with a non-positive ID
                // also fails when the name box is empty and cmbPersonName is not on index 1. For
                // example, ID 0 with an empty name and index 0 is rejected, but the same input
                // with index 1 passes.
                if (CustomerFrm.CustomerCode == null
                    || (CustomerFrm.CustomerCode.Customer_ID <= 0
                         && txbCustomerName.Text == ""
                         && cmbPersonName.SelectedIndex != 1) || dtpDate.SelectedDateTime == null)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.EnterNameDateMandatory", "وارد کردن نام شخص و تاریخ اجباری است"),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // A customer with no currency is treated as currency 1. A customer with null
                // currency and a row with CurrencyID 2 blocks the save. If ItemsSource is not a
                // List of cslstShowReceive, the cast yields null and Where throws, which lands in
                // the catch block.
                if ((grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>).Where(a => a.CurrencyID != (CustomerFrm.CustomerCode.Currency_ID ?? 1)).Any())
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.ErorUnitMonyCustomer",
                            "واحد پولی شخص انتخاب شده با عملکردهای ثبت شده مطابقت ندارد"),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // A single row with Price 0 is enough to stop the whole save.
                if ((grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>).Any(a => a.Price == 0))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AmountCan'tbeZero", "مبلغ پرداختی نمی تواند صفر باشد."), Lang.ChangLanguage("Message.Warning", "هشدار"),
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // UpdateFromCode skips the confirmation and also suppresses the result dialogs
                // further down. "#.##" prints a whole-number FishID such as 125 as "125".
                if (UpdateFromCode || SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "آیا میخواهید پرداخت شماره") + " " + FishID.ToString("#.##") + " " + Lang.ChangLanguage("Message.BeEdited", "ویرایش گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // Unitprice stays 0 for currency 1 or a null currency, since a lifted
                    // comparison with null is false. It also stays 0 when the text does not parse,
                    // because TryParse writes 0 on failure.
                    decimal Unitprice = 0;
                    if (CustomerFrm.CustomerCode.Currency_ID > 1)
                        decimal.TryParse(txtCurrencyPrice.Text, out Unitprice);

                    int? VisitorId = null;
                    // Index 0 means no visitor; otherwise the item's Tag holds the numeric visitor
                    // id.
                    if (cmbVisitorName.SelectedIndex > 0)
                        VisitorId = Convert.ToInt32((cmbVisitorName.SelectedItem as ComboBoxItem).Tag.ToString());
                    // Both are filled as out arguments by EditReciveAndPay and read after it
                    // returns.
                    string ErrAccountingNumber = "";
                    List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting> lstMessage = new List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting>();

                    // Recomputes the floating-code detail rows from the customer and owner checks
                    // and the grid rows. Reference 4 is the same code passed later as ReferID, to
                    // EditReciveAndPay and to EditFileAttach.
                    lstcsCodingfloatReferWithdetail = new SharedDLL.DocumentEngine.OperationLoad.LoadfloatCodeAndReferfloat().GetListCodingfloatPayment(4, ucpay.lstSaveCheckCustomer, ucpay.lstSaveCheckOwner, grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>, null);

                    // Stays 1 when the project block below is skipped, and is then passed as the
                    // row count to EditReciveAndPay.
                    int RowCountNow = 1;
                    bool ExitInpage = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1431);
                    // The block runs when user option 1431 is on, or when at least one
                    // floating-code detail exists.
                    if (ExitInpage || lstcsCodingfloatReferWithdetail.Count > 0)
                    {
                        foreach (SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatReferWithDetail item in lstcsCodingfloatReferWithdetail)
                        {
                            // Restores selections from the previous lstCodingfloatRefer by
                            // matching Coding, so a choice made before the list is rebuilt carries
                            // over to the new detail row.
                            var item2 = lstCodingfloatRefer.Where(w => w.CodingfloatRefer_Coding == item.Coding).FirstOrDefault();
                            if (item2 != null)
                            {
                                item.floatReferID = item2.CodingfloatRefer_floatCodeID;

                                // Copies the selected id onto the detail's own sub-entry that has
                                // the same float code id.
                                item.lstcsCodingfloatRefer.Where(w => w.CodingfloatRefer_floatCodeID == item2.CodingfloatRefer_floatCodeID).FirstOrDefault().selectedID = item2.selectedID;

                            }
                        }
                        int? documenttype = 0;
                        using (AccountingDataContextDataContext dbo = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        {
                            documenttype = dbo.AccountingDocuments.Where(a => a.AccountingDocument_ID == AccountID).Select(a => a.AccountingDocument_DocumentType).FirstOrDefault();
                        }
                        SharedDLL.fld_ControlClass.fld_Project.csDefinitProject PL = new SharedDLL.fld_ControlClass.fld_Project.csDefinitProject();
                        // The returned count replaces RowCountNow.
                        RowCountNow = PL.LoadPreviousProject(ExitInpage, lstcsCodingfloatReferWithdetail, documenttype ?? 1);
                    }
                    // Rebuilt here from scratch so the next save sees only current references. It
                    // holds details with floatReferID above 0 plus the customer and visitor combo
                    // choices. This happens before the bank and cash checks, so an early return
                    // below still leaves the list rebuilt.
                    lstCodingfloatRefer = new List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer>();
                    foreach (SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatReferWithDetail cc in lstcsCodingfloatReferWithdetail)
                    {
                        if (cc.floatReferID > 0)
                            lstCodingfloatRefer.Add(new SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer()
                                                    {

                                                        CodingfloatRefer_Coding = cc.Coding,
                                                        CodingfloatRefer_floatCodeID = cc.floatReferID
                                                    });

                    }
                    // Index 0 is treated as no selection for both float combos.
                    if (cmbfloatCustomer.SelectedIndex > 0)
                    {
                        lstCodingfloatRefer.Add(new SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer()
                        {
                            CodingfloatRefer_Coding = (cmbfloatCustomer.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer).CodingfloatRefer_Coding,
                            CodingfloatRefer_floatCodeID = (cmbfloatCustomer.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer).CodingfloatRefer_floatCodeID
                        });
                    }

                    if (cmbfloatVisitor.SelectedIndex > 0)
                    {
                        lstCodingfloatRefer.Add(new SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer()
                        {
                            CodingfloatRefer_Coding = (cmbfloatVisitor.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer).CodingfloatRefer_Coding,
                            CodingfloatRefer_floatCodeID = (cmbfloatVisitor.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer).CodingfloatRefer_floatCodeID

                        });
                    }

                    // A customer whose coding is also defined as a bank cannot be used for the
                    // payment.
                    var IsCustomerBank = new SharedDLL.DocumentEngine.OperationLoad.GetCoding().IsCustomerCodingBank(CustomerFrm.CustomerCode.Customer_Coding);
                    if (IsCustomerBank)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان بانک هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    // The same block applies when the customer's coding is also defined as a cash
                    // box.
                    var IsCustomerCash = new SharedDLL.DocumentEngine.OperationLoad.GetCoding().IsCustomerCodingCash(CustomerFrm.CustomerCode.Customer_Coding);
                    if (IsCustomerCash)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان صندوق هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    // Merges the picked date with the time picker's hour and minute and zero
                    // seconds. A day picked with 14:30 gives that day at 14:30:00, and an empty
                    // picker gives midnight. The result is used only when tpkStart has a value.
                    DateTime TimeStart = new DateTime(dtpDate.SelectedDateTime.Value.Year, dtpDate.SelectedDateTime.Value.Month, dtpDate.SelectedDateTime.Value.Day, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Hour, tpkStart.Value == null ? 0 : tpkStart.Value.Value.Minute, 00);
                    var lstNewCustomerDoc = new List<SharedDLL.DocumentEngine.csCustomerDocumnet>();
                    lstNewCustomerDoc.AddRange(lstPrevCustomerDoc);
                    lstNewCustomerDoc.AddRange(ucpay.lstSaveCheckCustomer);


                    // When CheckIdPayDriver returns true for PayID, the save block at the Havaleh
                    // check is skipped, and the method ends without saving or showing a message.
                    bool Havaleh = new SharedDLL.GetFromSharedDLL.GetHavaleBongah().CheckIdPayDriver(PayID);
                    // The selection is required only when the combo has more than one item; index
                    // 0 is not an accepted choice.
                    if (cmbPrimeryfloatCoding.Items.Count > 1)
                        if (cmbPrimeryfloatCoding.SelectedIndex < 1)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.choosePrieryfloatCodind", "کدینگ شناور انتخاب نگردیده است"), Lang.ChangLanguage("Message.Error", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }
                    // User option 1504 turns on a preview check before saving. The coding argument
                    // uses the same rule as the save call: with one or no items in
                    // cmbPrimeryfloatCoding it takes the customer's coding, otherwise the selected
                    // item's ParentCoding_Coding, with null becoming 0.
                    if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1504))
                    {
                        SharedDLL.DocumentEngine.DocumentEngin1 doc = new SharedDLL.DocumentEngine.DocumentEngin1();
                        Tuple<List<SharedDLL.DocumentEngine.RowDoc>, List<SharedDLL.DocumentEngine.RowDoc>> doc1 = doc.PreviewDocPayAndRecive(4, cmbPrimeryfloatCoding.Items.Count <= 1 ? (CustomerFrm.CustomerCode.Customer_Coding ?? 0) : (cmbPrimeryfloatCoding.SelectedIndex > 0 ? (cmbPrimeryfloatCoding.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0 : 0), CustomerFrm.CustomerCode.Customer_ID, grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>, ucpay.lstSaveCheckCustomer, ucpay.lstSaveCheckOwner, null, "", CustomerFrm.CustomerCode.Currency_ID ?? 1, Unitprice);
                        // The preview returns two row lists. A false result from
                        // CodingMahiatDiffrence stops the save here.
                        bool isAccept = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().CodingMahiatDiffrence(doc1.Item1, doc1.Item2);
                        if (isAccept == false)
                        {
                            return;
                        }
                    }

                    if (Havaleh == false)
                    {

                        // A new record is built and not an update in place: EditID points back to
                        // the payment being edited, and the recycle fields record who replaced it
                        // and when.
                        var ReciveAndPay = new RecivePayment()
                        {
                            RecivePayment_CustomerID = CustomerFrm.CustomerCode.Customer_ID,
                            RecivePayment_VisitorID = VisitorId,
                            RecivePayment_USID = SharedDLL.SharedClassStatic.USID,
                            RecivePayment_FishID = Convert.ToInt32(txtDocumentNumber.Text),
                            RecivePayment_RequestNumber = txtRequestNumber.Text != "" ? (decimal?)decimal.Parse(txtRequestNumber.Text) : null,
                            RecivePayment_Date = tpkStart.Value == null ? dtpDate.SelectedDateTime : TimeStart,
                            RecivePayment_ReferID = 4,
                            RecivePayment_EditID = PayID,
                            RecivePayment_RecycleDateSet = System.DateTime.Now,
                            RecivePayment_RecycleUSID = SharedDLL.SharedClassStatic.USID,
                            RecivePayment_DateSet = DateTime.Now,
                            RecivePayment_Description = txtDesc.Text,

                        };
                        // The stored number is FishID and not the text box. The Convert.ToInt32 of
                        // txtDocumentNumber above still runs, though, so non-numeric text throws
                        // and the save goes to the catch block.
                        ReciveAndPay.RecivePayment_FishID = FishID;

                        decimal AccountingDocumentNumber = 0;
                        // Returns the new payment id or a negative code, and outputs the
                        // accounting document number, the list of document messages and any
                        // accounting error text.
                        var EditRecivePayment = new SharedDLL.DocumentEngine.InsertRecivePayment().EditReciveAndPay(out AccountingDocumentNumber, out lstMessage, cmbPrimeryfloatCoding.Items.Count <= 1 ? (CustomerFrm.CustomerCode.Customer_Coding ?? 0) : (cmbPrimeryfloatCoding.SelectedIndex > 0 ? (cmbPrimeryfloatCoding.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0 : 0),
                                                                            ReciveAndPay,
                                                                            null,
                                                                            grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>,
                                                                            ucpay.lstSaveCheckCustomer, ucpay.lstSaveCheckOwner, null, CustomerFrm.CustomerCode.Currency_ID ?? 1, Unitprice, 4,
                                                                             PayID,
                                                                             out ErrAccountingNumber, RowCountNow, lstCodingfloatRefer, true);
                        // PayNewID is the field that case 3 and Save_otherCustomer_Data use after
                        // this point.
                        PayNewID = EditRecivePayment;

                        // Each negative code maps to a record that was deleted or edited
                        // elsewhere: -5 the person, -6 the visitor, -7 the bank, -8 the cash box
                        // and -9 a check. Every one of them ends the method.
                        if (PayNewID == -5)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                                     string.Format(Lang.ChangLanguage("Message.WereReceivedAndAccountingDocumentNumber", "شخص حذف یا ویرایش شده و امکان ویرایش پرداخت از این شخص وجود ندارد")),
                                         "", MessageBoxButton.OK);
                            return;

                        }
                        else if (PayNewID == -6)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                                     string.Format("ویزیتور حذف یا ویرایش شده و امکان ویرایش پرداخت از این ویزیتور وجود ندارد"),
                                         "", MessageBoxButton.OK);
                            return;
                        }
                        else if (PayNewID == -7)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                                     string.Format("بانک حذف یا ویرایش شده و امکان ویرایش پرداخت از این بانک وجود ندارد"),
                                         "", MessageBoxButton.OK);
                            return;
                        }
                        else if (PayNewID == -8)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                                     string.Format("صندوق حذف یا ویرایش شده و امکان ویرایش پرداخت از این صندوق وجود ندارد"),
                                         "", MessageBoxButton.OK);
                            return;
                        }
                        else if (PayNewID == -9)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                                     string.Format("چک حذف یا ویرایش شده در این پرداخت هست و امکان ویرایش پرداخت برای چک وجود ندارد"),
                                         "", MessageBoxButton.OK);
                            return;
                        }
                        else if (ErrAccountingNumber != "")
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentAccountingDocumentNumber", ErrAccountingNumber), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        else if (PayNewID <= 0)
                        {
                            return;
                        }

                        // Attachments are bound to the new payment id under reference 4.
                        new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().EditFileAttach(lstFile, PayNewID, 4, false);


                        DataBase.ClassSettings con = new DataBase.ClassSettings();
                        // Logs action 58 with the old PayID, the FishID and the new id, so the log
                        // links both records.
                        con.SaveLog(58, PayID, FishID, PayNewID, null, null, null);


                        // Several accounting documents are listed in a dialog. A single number is
                        // shown in a message box only when it is not -1, and 1234 appears as
                        // "1,234". Neither appears when UpdateFromCode is set.
                        if (lstMessage.Count > 0 && !UpdateFromCode)
                        {
                            winShowMessageAccounting x = new winShowMessageAccounting(lstMessage, Lang.ChangLanguage("Message.PaymentNumber", "پرداخت شماره") + " " + FishID.ToString("#.##") + "ویرایش شد و شماره اسناد حسابداری آن به شرح زیر می باشد");
                            x.ShowDialog();
                        }
                        else if (AccountingDocumentNumber != -1 && lstMessage.Count == 0 && !UpdateFromCode)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(string.Format(Lang.ChangLanguage("Message.PaymentNumber", "پرداخت شماره") + " " + FishID.ToString("#.##") + Lang.ChangLanguage("Message.EditedAndthe", "ویرایش شد و شماره سند حسابداری") + " {0} " + Lang.ChangLanguage("Message.Is", "می باشد"), AccountingDocumentNumber.ToString("#,##")), "", MessageBoxButton.OK);

                        }
                        // Opened from a report, the form always closes after saving, whatever the
                        // button asked for.
                        if (isReport)
                        {
                            type = 2;
                        }
                        // Type 1 saves and opens a new entry, type 2 saves and closes, and type 3
                        // saves, prints and opens a new entry.
                        switch (type)
                        {
                            /*1-Save AddNew
                         2-Save Exit
                         3-Save AddNew print*/
                            case 1:
                                // Hosted directly in a Window the editor only closes. Inside the
                                // main window it closes and opens a fresh ucEditPay in its place.
                                if (this.Parent is Window)
                                {
                                    Classes.StaticVariable.mainWindows.closeWin(this, true);

                                }
                                else
                                {
                                    // The replacement is created before this instance is closed
                                    // and then opened through openWindowModel.
                                    var Edit = new ucEditPay(new DockPanel());
                                    Classes.StaticVariable.mainWindows.closeWin(this, true);

                                    Classes.StaticVariable.mainWindows.openWindowModel(Edit);

                                }

                                break;
                            case 2:

                                Classes.StaticVariable.mainWindows.closeWin(this, true);
                                break;

                            case 3:

                                // Printing uses the new id, because the old PayID now refers to
                                // the replaced record.
                                if (PayNewID > 0)
                                {
                                    // Runs before printing, so the extra customer data is saved
                                    // for the new id first.
                                    Save_otherCustomer_Data(PayNewID);
                                    // Without isEditCheck the editor closes with false, prints,
                                    // and opens a new editor. With it, the editor prints and then
                                    // closes with true, and no new editor opens.
                                    if (!isEditCheck)
                                    {
                                        Classes.StaticVariable.mainWindows.closeWin(this, false);
                                        PrintPay(PrintFileName, PayNewID);
                                        var Add = new ucEditPay(new DockPanel());
                                        Classes.StaticVariable.mainWindows.openWindowModel(Add);

                                    }
                                    else if (isEditCheck)
                                    {
                                        PrintPay(PrintFileName, PayNewID);
                                        Classes.StaticVariable.mainWindows.closeWin(this, true);
                                    }

                                }
                                break;

                        }





                    }

                }
            }
            catch (Exception ex)
            {
                // An empty string is the only context passed with the exception.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void dtpDate_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        private void cmbVisitorName_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        private void btnSaveToClose_Click_1(object sender, RoutedEventArgs e)
        {
            // Saves with type 2, so the editor closes after saving; no print file name is passed.
            EditPay(2);
        }

        private void btnSaveToNext_Click_1(object sender, RoutedEventArgs e)
        {
            // Saves with type 1, which opens a fresh editor after saving unless isReport forces
            // closing.
            EditPay(1);
        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            // Closing after a Yes discards unsaved edits, because nothing is saved on this path.
            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"),
                Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                Classes.StaticVariable.mainWindows.closeWin(this, true);

            }
        }

        private void btnDocumentCustomer_Click_1(object sender, RoutedEventArgs e)
        {

            // The dialog receives the payment date, the customer's currency (null becoming 1) and
            // the shared ucpay, so the checks chosen there land in ucpay's lists that EditPay
            // later reads.
            Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.winCustomerDocumnet win = new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.winCustomerDocumnet(dtpDate.SelectedDateTime, true, CustomerFrm.CustomerCode.Currency_ID ?? 1, ucpay, false);
            // ShowDialog blocks until the dialog closes, so the size saving and refresh below see
            // its final state.
            win.ShowDialog();
            // The dialog's final width and height are stored under grid setting id 103.
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width), Convert.ToInt32(win.Height), 103);
            // Refreshes the check list view and then recalculates the total so both reflect checks
            // added in the dialog.
            AddCustomerCheckToListView();
            CalcuteSumAmount();

        }
    }
}
