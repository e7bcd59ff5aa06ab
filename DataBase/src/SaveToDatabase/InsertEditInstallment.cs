/*
 * Creates, edits, pays off and soft-deletes instalment plans: a header Installment row, its
 * InstallmentDetail schedule rows, and the receipts and accounting documents tied to them. One
 * group of methods works on the shared static context ClassDataBaseAsan7.asan_dbAsan7 and shows
 * its own error messages. The other works on an AccountingDataContextDataContext that is either
 * passed in or opened here, and wraps it in a TransactionScope when opened here. Deletion never
 * removes rows; it sets the Recycle flag with a date and user id, and queries treat a null flag as
 * active. Exceptions go to ClassExceptions.exeption and are swallowed, so callers learn of failure
 * only from return values such as 0, -1, false or null.
 */
using AccountingDataContext;
using DataBase.Document;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_Installment;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Transactions;

namespace DataBase.SaveToDatabase
{
    /// <summary>
    /// Holds no state besides the language helper, so each call is independent apart from what it
    /// leaves pending on the shared static context; several methods create a fresh instance of this
    /// class to reach the private helpers.
    /// </summary>
    public class InsertEditInstallment
    {
        /// <summary>
        /// Resolves each message key to the current language, falling back to the Persian text
        /// passed beside the key; it is used by every message box and every localized description
        /// built here.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// بابت قسط FishID   جدید مهمان CustomerID ثبت 
        /// </summary>
        public int SaveAghsat1(int CustomerID, decimal FishID, decimal TotalAmount, decimal PrePayment, int idRecivePrePay, decimal ProfitPercent, int Count, decimal Amount, DateTime FirstDate, int ClearingType, int Rond, string spName1, string spName2, string spTel1, string spTel2, string spAdres1, string spAdres2, int FactorID, List<csInstalmentDetail> lstDetail)
        {
            // Stays 0 unless the insert is submitted, so 0 tells the caller that nothing was
            // saved.
            int result = 0;
            try
            {
                // Only the fields set below are filled; Installment_USID and
                // Installment_DocumentID are left at their defaults, and no accounting document is
                // created on this path.
                Installment installment = new Installment();
                installment.Installment_Amount = Amount;
                installment.Installment_FishID = FishID;
                installment.Installment_Count = Count;
                installment.Installment_CustomerID = CustomerID;
                // DateSet records when the row was written, while FirstDate is the due date of the
                // first payment as chosen by the caller.
                installment.Installment_DateSet = DateTime.Now;
                installment.Installment_FirstDate = FirstDate;
                installment.Installment_PrePayment = PrePayment;
                installment.Installment_ProfitPercent = ProfitPercent;
                installment.Installment_Recycle = false;
                installment.Installment_ClearingType = ClearingType;
                installment.Installment_TotalAmount = TotalAmount;
                installment.Installment_Rond = Rond;
                installment.Installment_SpansorAdress1 = spAdres1;
                installment.Installment_SpansorAdress2 = spAdres2;
                installment.Installment_SpansorName1 = spName1;
                installment.Installment_SpansorName2 = spName2;
                installment.Installment_SpansorTel1 = spTel1;
                installment.Installment_SpansorTel2 = spTel2;
                installment.Installment_idRecivePrePayment = idRecivePrePay;
                installment.Installment_FactorID = FactorID;

                // Only queues the header; no database round trip happens until the SubmitChanges
                // below.
                ClassDataBaseAsan7.asan_dbAsan7.Installments.InsertOnSubmit(installment);
               
                // Each detail row references the header object rather than an id, so the generated
                // Installment_ID becomes their foreign key when the single SubmitChanges writes
                // the whole graph; an empty list saves a header with no schedule.
                foreach (csInstalmentDetail item in lstDetail)
                {
                    SaveInstalmentDetail1(installment, item.Date, item.Amount, item.Description);
                }
                // Submits everything pending on the shared context, including any unrelated
                // changes other code queued on it before this call.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                // The identity value is available only after the submit above, which is why the id
                // is read here and not earlier.
                result = installment.Installment_ID;
                // The log entry is written after the id is known; if logging throws, the catch
                // still returns the id, because result was set first.
                new ClassSettings().SaveLog(Log.Installment_Save, result, installment.Installment_FishID, null, null);
            }
            catch (Exception e)
            {
                // Errors are reported and swallowed; a failure before the id is assigned returns
                // 0.
                ClassExceptions.exeption(e);
            }

            return result;
        }

        /// <summary>
        /// بابت جزئیات قسط ثبت
        /// </summary>
        private void SaveInstalmentDetail1(Installment Master, DateTime DateInstalment, decimal Amount, string Description, DateTime? ReciveData = null, decimal? ReciveAmount = null)
        {
            try
            {
                // The row receives only the scheduled fields plus the optional receive data;
                // Discount and ReciveID keep their defaults on this path.
                InstallmentDetail installmentDetail = new InstallmentDetail();
                // Linking through the navigation property lets the row be saved together with a
                // header that has not yet been submitted.
                installmentDetail.Installment = Master;
                installmentDetail.InstallmentDetail_Amount = Amount;
                installmentDetail.InstallmentDetail_DateInstallment = DateInstalment;
                installmentDetail.InstallmentDetail_Description = Description;
                installmentDetail.InstallmentDetail_ReciveAmount = ReciveAmount;
                installmentDetail.InstallmentDetail_ReciveDate = ReciveData;
                // Queued only; the caller (SaveAghsat1) submits it together with the header, so a
                // failure here leaves the header and any earlier rows queued.
                ClassDataBaseAsan7.asan_dbAsan7.InstallmentDetails.InsertOnSubmit(installmentDetail);
            }
            catch (Exception e)
            {
                // Because the error is swallowed here, one bad detail does not stop the caller's
                // loop from queuing the remaining rows.
                ClassExceptions.exeption(e);
            }
        }

        /// <summary>
        /// بابت جزئیات قسط عمومی ثبت
        /// </summary>
        public int SaveInstalmentDetailPublic1(Installment Master, DateTime DateInstalment, decimal Amount, string Description, int? idRecive = null, decimal Discount = 0, DateTime? ReciveData = null, decimal? ReciveAmount = null)
        {
            // Returns the new detail id, or 0 when the insert or submit throws.
            int result = 0;
            try
            {
                InstallmentDetail installmentDetail = new InstallmentDetail();
                installmentDetail.Installment = Master;
                installmentDetail.InstallmentDetail_Amount = Amount;
                installmentDetail.InstallmentDetail_DateInstallment = DateInstalment;
                installmentDetail.InstallmentDetail_Description = Description;
                installmentDetail.InstallmentDetail_ReciveAmount = ReciveAmount;
                installmentDetail.InstallmentDetail_ReciveDate = ReciveData;
                installmentDetail.InstallmentDetail_Discount = Discount;
                installmentDetail.InstallmentDetail_ReciveID = idRecive;

                // Unlike SaveInstalmentDetail1 this method submits at once, so the Master passed
                // in must already be attached to or insertable through the shared context.
                ClassDataBaseAsan7.asan_dbAsan7.InstallmentDetails.InsertOnSubmit(installmentDetail);
                // This submit also writes any other change pending on the shared static context at
                // the time.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                // The identity is known only after the submit, so a caller can use the returned id
                // right away.
                result = installmentDetail.InstallmentDetail_ID;
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e);
            }

            return result;
        }

        //اصلاحیه قسط جدید جایگزین قسط قدیمی
        //حذف قسط قدیمی
        //ایجاد قسط جدید

        /// <summary>
        /// بابت ویرایش قسط این مورد استفاده شود
        /// </summary>
        public void EditInstalment1(int IDInstalment, decimal FishID, int CustomerID, decimal TotalAmount, decimal PrePayment, int idRecivePrePay, decimal ProfitPercent, int Count, decimal Amount, DateTime FirstDate, int ClearingType, int Rond, string spName1, string spName2, string spTel1, string spTel2, string spAdres1, string spAdres2, int FactorID, List<csInstalmentDetail> lstDetail, ReciveClass ReciveInstalmentNew, ReciveClass RecivePrepaymentNew, csInstalmentFactor InstalmentFactor, decimal DifferenceSood)
        {
            // Assigned from idRecivePrePay only when no prepayment edit is supplied; when one is
            // supplied it stays 0 and the new header is saved with 0 as its prepayment receipt id.
            int idReceivePrepayment = 0;//شماره آی دی پیش پرداخت 
            // Nothing in this method changes this from 0, so detail rows whose receive is taken
            // from it get 0.
            int idReceiveInstalment = 0;//شماره آی دی یات دریافت قسط 
            try
            {
                // Replacing a plan starts by flagging the old header as recycled;
                // DeleteInstalment1 does not submit, so the flag reaches the database only with
                // the SubmitChanges further down. A false result means the header is missing or
                // already recycled and ends with a message.
                if (DeleteInstalment1(IDInstalment))
                {
                    //در صورت انجام ویرایش پیش پرداخت 
                    if (RecivePrepaymentNew != null)
                    {
                        // A ReciveID of -1 means there is no earlier prepayment receipt to retire,
                        // so the lookup and its checks are skipped.
                        if (RecivePrepaymentNew.ReciveID != -1)
                        {
                            // Only receipts that are still active can match; if an earlier edit
                            // already recycled this receipt, the lookup yields null and the edit
                            // is refused.
                            RecivePayment RecivePrePay = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(w => (w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null) && w.RecivePayment_ID == RecivePrepaymentNew.ReciveID).FirstOrDefault();
                            //در صورت وجود پیش پرداخت قبلی
                            if (RecivePrePay != null)
                            {
                                // Retires the old prepayment receipt with the same soft-delete
                                // fields used for headers; the change is written by the later
                                // SubmitChanges.
                                RecivePrePay.RecivePayment_Recycle = true;
                                RecivePrePay.RecivePayment_RecycleDateSet = DateTime.Now;
                                RecivePrePay.RecivePayment_RecycleUSID = ClassDataBaseAsan7.USID;
                                //در صورتی که ویرایش پیش پرداخت دارای رسید حسابداری باشد
                                if (PrePayment != 0)//مبلغ پیش پرداخت
                                {
                                    decimal? CodingPre = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Where(w => w.AccountingDocument_ID == RecivePrePay.RecivePayment_AccountDoc_ID).Select(s => s.AccountingDocument_IDCode).FirstOrDefault();
                                }
                            }
                            else
                            {
                                //پیش پرداخت قبلاً ویرایش شده است پیام خطا اعلام گردد
                                csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.EditPrepaymentAlreadyBeenDonePleaseArea", "ویرایش پیش پرداخت قبلاً انجام گردیده و دیگر قابل ویرایش نیست لطفاً دوباره وارد این قسمت شوید"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                // Returning here leaves the recycle flags set so far as pending
                                // changes on the shared context; this method does not submit them.
                                return;
                            }
                        }
                    }
                    else
                        idReceivePrepayment = idRecivePrePay;

                    //در صورت انجام ویرایش دریافت قسط قبلی
                    if (ReciveInstalmentNew != null)
                    {
                        // Matches by id alone, without the recycle filter used for the prepayment,
                        // so the refusal below happens only when no receipt with that id exists at
                        // all.
                        RecivePayment ReciveInstalment = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(w => w.RecivePayment_ID == ReciveInstalmentNew.ReciveID).FirstOrDefault();

                        //در صورت وجود دریافت قسط قبلی
                        if (ReciveInstalment != null)
                        {
                            // The old instalment receipt is retired in the same way as the
                            // prepayment, and the change is again pending until the later submit.
                            ReciveInstalment.RecivePayment_Recycle = true;
                            ReciveInstalment.RecivePayment_RecycleDateSet = DateTime.Now;
                            ReciveInstalment.RecivePayment_RecycleUSID = ClassDataBaseAsan7.USID;

                            //در صورتی که ویرایش دریافت قسط دارای رسید حسابداری باشد
                            if (ReciveInstalmentNew.TotlalAmount != 0)
                            {
                                decimal? CodingPre = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Where(w => w.AccountingDocument_ID == ReciveInstalment.RecivePayment_AccountDoc_ID).Select(s => s.AccountingDocument_IDCode).FirstOrDefault();
                            }
                        }
                        else
                        {
                            //دریافت قسط قبلاً ویرایش شده است پیام خطا اعلام گردد
                            csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.EditTheInstallmentsAlreadyCanNot", "ویرایش دریافت قسط قبلاً انجام گردیده و دیگر قابل ویرایش نیست لطفاً دوباره وارد این قسمت شوید"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                            // Same early exit as the prepayment case; the earlier recycle flags
                            // remain pending and unsubmitted.
                            return;
                        }
                    }

                    //در صورت ویرایش فروش اقساطی قبلی
                    if (InstalmentFactor != null)
                    {
                        // The linked sales invoice is checked only to decide whether the edit may
                        // continue; nothing on it is changed here.
                        Factor factor = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_ID == InstalmentFactor.FactorID).FirstOrDefault();
                        // An active invoice and an invoice that is not found both let the edit go
                        // on; only an invoice that exists and is already recycled stops it.
                        if (factor != null && (factor.Factor_Recycle == false || factor.Factor_Recycle == null))
                        {
                        }
                        else
                            if (factor != null)
                        {
                            // Shown when the invoice was recycled by an earlier edit, meaning this
                            // form's data is stale and must be reopened.
                            csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.InstallmentInstallmentSalesHaveAlreadyEditedCanNotEdited", "فروش اقساطی این قسط قبلاً ویرایش گردیده و دیگر قابل ویرایش نیست لطفاً دوباره وارد این قسمت شوید"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                            return;
                        }
                        else
                        {
                            //فروش اقساطی پیدا نشد
                        }
                    }

                    //بارگیری اطلاعات قسط جدید تغییر اصلاحی برای قسط قدیمی
                    Installment newInstalMent = new Installment();//قسط جدید
                    newInstalMent.Installment_Amount = Amount;
                    newInstalMent.Installment_FishID = FishID;
                    newInstalMent.Installment_ClearingType = ClearingType;
                    newInstalMent.Installment_Count = Count;
                    newInstalMent.Installment_CustomerID = CustomerID;
                    newInstalMent.Installment_DateSet = DateTime.Now;
                    // EditID points the replacement header back to the id it supersedes; the
                    // accounting lookup below searches by that old id.
                    newInstalMent.Installment_EditID = IDInstalment;
                    newInstalMent.Installment_FactorID = FactorID;
                    newInstalMent.Installment_FirstDate = FirstDate;
                    // When a prepayment edit was supplied, this value is 0 (see the comment on the
                    // variable above).
                    newInstalMent.Installment_idRecivePrePayment = idReceivePrepayment;
                    newInstalMent.Installment_PrePayment = PrePayment;
                    newInstalMent.Installment_ProfitPercent = ProfitPercent;
                    newInstalMent.Installment_Rond = Rond;
                    newInstalMent.Installment_SpansorAdress1 = spAdres1;
                    newInstalMent.Installment_SpansorAdress2 = spAdres2;
                    newInstalMent.Installment_SpansorName1 = spName1;
                    newInstalMent.Installment_SpansorName2 = spName2;
                    newInstalMent.Installment_SpansorTel1 = spTel1;
                    newInstalMent.Installment_SpansorTel2 = spTel2;
                    newInstalMent.Installment_TotalAmount = TotalAmount;
                    // Unlike SaveAghsat1, the replacement header records the user id from the
                    // shared context.
                    newInstalMent.Installment_USID = ClassDataBaseAsan7.USID;

                    // The new header gets a fresh identity; the old row stays in the table with
                    // its recycle flag set.
                    ClassDataBaseAsan7.asan_dbAsan7.Installments.InsertOnSubmit(newInstalMent);

                    // The replacement rows are built in a list and queued with one
                    // InsertAllOnSubmit, each referring to the new header object.
                    List<InstallmentDetail> installmentDetailTemp = new List<InstallmentDetail>();

                    //بارگیری اطلاعات جزئیات قسط اصلاحی برای قسط قدیمی
                    foreach (csInstalmentDetail item in lstDetail)
                    {
                        // ReciveID rule: a positive ReciveType with a receipt edit supplied takes
                        // idReceiveInstalment; a ReciveType of -1 clears it to 0; anything else
                        // keeps the item's own idRecive. For example, ReciveType 0 with idRecive
                        // 17 stores 17.
                        installmentDetailTemp.Add(new InstallmentDetail
                        {
                            Installment = newInstalMent,
                            InstallmentDetail_Amount = item.Amount,
                            InstallmentDetail_DateInstallment = item.Date,
                            InstallmentDetail_Description = item.Description,
                            InstallmentDetail_Discount = item.Discount,
                            InstallmentDetail_LateAmount = item.LateAmount,
                            InstallmentDetail_LatePercent = item.LatePercent,
                            InstallmentDetail_ReciveAmount = item.ReciveAmount,
                            InstallmentDetail_ReciveDate = item.ReciveDate,
                            InstallmentDetail_ReciveID = item.ReciveType > 0 && ReciveInstalmentNew != null ? idReceiveInstalment
                                        : item.ReciveType == -1 ? 0 : item.idRecive
                        });
                    }

                    // Queued together with the header, so the single submit that follows writes
                    // the recycle flags, the new header and all of its details.
                    ClassDataBaseAsan7.asan_dbAsan7.InstallmentDetails.InsertAllOnSubmit(installmentDetailTemp);

                    // After this point the replacement plan exists in the database, even if a
                    // later accounting step returns early.
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

                    // The log links the old id and the new id under the edit action;
                    // Installment_ID is readable only because of the submit above.
                    new ClassSettings().SaveLog(Log.Installment_Edit, IDInstalment, FishID, newInstalMent.Installment_ID, null, null);
                    //مشتری
                    long? CodingMoshtari = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_ID == CustomerID).Select(s => s.Customer_Coding).FirstOrDefault();
                    //اختلاف قسط
                    decimal TemporarySanad = 0;
                    // The account code for instalment differences is used in the next query to
                    // find the document that already booked a difference for the old plan.
                    long CodingDifferenceInstallment = new DocumentEngine().GetPrimaryCode(DocumentEngine.PrimaryCode.InstallmentDifference);

                    // Looks for a document with ReferID 45 whose number equals the old instalment
                    // id and which has a non-zero credit line on the difference account; recycled
                    // documents are not excluded here but are handled below.
                    AccountingDocument AccDocumentHesabNew = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Where(w => w.AccountingDocument_ReferID == 45 && w.AccountingDocument_Number == IDInstalment && w.AccountingDocDetails.Any(a => a.AccountingDocDetail_Coding == CodingDifferenceInstallment && a.AccountingDocDetail_CreditorAmount != 0 && a.AccountingDocDetail_CreditorAmount != null)).FirstOrDefault();
                    if (AccDocumentHesabNew != null)
                    {
                        if (AccDocumentHesabNew.AccountingDocument_Recycle == false || AccDocumentHesabNew.AccountingDocument_Recycle == null)
                        {
                            // Takes the first detail line the association yields: its debit amount
                            // when non-zero, otherwise its credit amount. For example, a line with
                            // credit 200 and debit 0 gives 200; with DifferenceSood 50, the new
                            // document is posted for 250.
                            TemporarySanad = AccDocumentHesabNew.AccountingDocDetails.FirstOrDefault().AccountingDocDetail_DebtorAmount == 0 || AccDocumentHesabNew.AccountingDocDetails.FirstOrDefault().AccountingDocDetail_DebtorAmount == null ? AccDocumentHesabNew.AccountingDocDetails.FirstOrDefault().AccountingDocDetail_CreditorAmount.Value : AccDocumentHesabNew.AccountingDocDetails.FirstOrDefault().AccountingDocDetail_DebtorAmount.Value;

                            //چون نمی تونه برای یک شماره فاکتور دو سند در نظر گرفت این قسطی که ویرایش گردیده را غیرفعال می کنیم البته این فقط بابت سند نمایشی این قسط ویرایش شده است
                            AccDocumentHesabNew.AccountingDocument_Recycle = true;
                            // The old difference document is retired so that only one active
                            // document exists per plan; it is passed on below by id and code.
                            AccDocumentHesabNew.AccountingDocument_RecycleDateSet = DateTime.Now;
                            AccDocumentHesabNew.AccountingDocument_RecycleUSID = ClassDataBaseAsan7.USID;

                            // Posts the combined amount against the customer's account code (0
                            // when the customer has none) for the new instalment id, handing over
                            // the retired document's id and code. The FishID is formatted with
                            // "#.##", so 125 prints as 125.
                            new DocumentEngin1().DifferenceInstallment(new AccountingDocument(), TemporarySanad + DifferenceSood, CodingMoshtari ?? 0, newInstalMent.Installment_ID, DateTime.Now, "بابت قسط شماره " + newInstalMent.Installment_FishID.Value.ToString("#.##"), ClassDataBaseAsan7.asan_dbAsan7, AccDocumentHesabNew.AccountingDocument_ID, AccDocumentHesabNew.AccountingDocument_IDCode);
                        }
                        else
                        {
                            // Reached when the difference document is already recycled; the
                            // replacement plan saved at the earlier submit remains, and only this
                            // accounting step is skipped.
                            csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.EarlierInstallmentsAreNotEditableDocumentEditingPlease", "ویرایش سند اقساط قبلاً انجام گردیده و دیگر قابل ویرایش نیست لطفاً دوباره وارد این قسمت شوید"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                            return;
                        }
                    }
                    else
                    {
                        //سند حسابداری برای مشتری ثبت گردد
                        if (DifferenceSood > 0)
                        {
                            // With no earlier difference document, one is created only for a
                            // positive DifferenceSood; zero or a negative value books nothing.
                            new DocumentEngin1().DifferenceInstallment(new AccountingDocument(), DifferenceSood, CodingMoshtari ?? 0, newInstalMent.Installment_ID, DateTime.Now, Lang.ChangLanguage("PayRoll.ForInstallmentNumber", "بابت قسط شماره") + " " + newInstalMent.Installment_FishID.Value.ToString("#.##"), ClassDataBaseAsan7.asan_dbAsan7, null, null);
                        }
                    }

                    // Writes the recycle of the old difference document and whatever the document
                    // engine queued on the shared context.
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                }
                else
                {
                    //ویرایش قسط قبلاً انجام گردیده و دیگر قابل ویرایش نیست لطفاً دوباره وارد این قسمت شوید

                    csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.EditInstallmentAlreadyDoneAndCanNotEditedPlease", "ویرایش قسط قبلاً انجام گردیده و دیگر قابل ویرایش نیست لطفاً دوباره وارد این قسمت شوید"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    // The header was not found as active, so nothing was flagged and no change is
                    // pending from this call.
                    return;
                }

            }
            catch (Exception e)
            {
                // Errors are swallowed; because the method returns void, callers cannot tell
                // whether the edit was applied.
                ClassExceptions.exeption(e);
            }
        }

        /// <summary>
        /// این قسمت برای حذف قسط استفاده می گردد
        /// </summary>
        public bool DeleteInstalment1(int IDInstalment)
        {
            // True only when an active header was found and flagged.
            bool result = false;
            try//این قسمت بابت حذف قسط قدیمی برای ویرایش جدید استفاده می گردد
            {
                // Treats a null Recycle flag as active, so rows created before the flag was set
                // can still be deleted.
                Installment installmentEdit = ClassDataBaseAsan7.asan_dbAsan7.Installments.Where(w => w.Installment_ID == IDInstalment && (w.Installment_Recycle == false || w.Installment_Recycle == null)).FirstOrDefault();
                if (installmentEdit != null)
                {
                    //حذف قسط قدیمی

                    installmentEdit.Installment_Recycle = true;
                    // The flag, date and user are set on the tracked entity only; the caller must
                    // submit the shared context for the delete to persist.
                    installmentEdit.Installment_RecycleDateSet = DateTime.Now;
                    installmentEdit.Installment_RecycleUSID = ClassDataBaseAsan7.USID;


                    // Set before logging, so a logging failure still reports success to the
                    // caller.
                    result = true;

                    // The log is written before the flag is submitted, so a later failed submit
                    // leaves a delete log for a row that is still active.
                    new ClassSettings().SaveLog(Log.Installment_Delete, IDInstalment, installmentEdit.Installment_FishID, null, null);
                }
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e);
            }
            return result;
        }

        /// <summary>
        /// بابت ثبت قسط
        /// </summary>
        public int SaveAghsat(AccountingDataContext.Installment instalment, AccountingDataContext.RecivePayment recive, List<csInstalmentDetail> InstalmentDetail,
                            List<cslstShowReceive> lstReceive, List<csListCheckDocument> lstSaveCheck, AccountingDataContextDataContext dbCon1 = null)
        {
            // Stays -1 only if control leaves without reaching an assignment; a successful save
            // gives the new id, and a missing document or an exception gives 0.
            int result = -1;
            // Stays null when no receipt is recorded; the two paths below treat that null
            // differently.
            int? idRecCode = null;

            // Builds the accounting document for the plan; only its out parameter for the document
            // id is used to judge success.
            SharedDLL.DocumentEngine.DocumentFactor documentFactor = new SharedDLL.DocumentEngine.DocumentFactor();
            decimal AmountRecCode = -1;
            List<ShowMessageAccounting> listmassage = new List<ShowMessageAccounting>();

            try
            {
                // Without a caller context, the method opens its own and wraps all work in a
                // TransactionScope; with one, the work runs on the caller's context and
                // transaction handling is left to the caller.
                if (dbCon1 == null)
                {
                    // The context is disposed when the block ends, including after the early
                    // return below.
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(SharedClassStatic.TypeDatabase, "") as AccountingDataContextDataContext)
                    {

                        // Commands issued by the context inside this block join the ambient
                        // transaction, so the receipt, header, details and document commit or roll
                        // back together.
                        using (TransactionScope transaction = new TransactionScope())
                        {
                            AmountRecCode = -1;
                            listmassage = new List<ShowMessageAccounting>();
                            // A prepayment receipt is saved only when one is given with a
                            // customer; otherwise idRecCode stays null.
                            if (recive != null && recive.RecivePayment_CustomerID != null)
                            {
                                AccountingDataContext.Customer customer = dbCon.Customers.Where(w => w.Customer_ID == recive.RecivePayment_CustomerID).FirstOrDefault();
                                // The customer's account code (0 when empty) is passed to the
                                // receipt engine on this same context as a temporary document, so
                                // it shares the transaction; a customer row that cannot be found
                                // raises an exception here, which the catch turns into 0.
                                idRecCode = new InsertRecivePayment().SavePayment(out AmountRecCode, out listmassage, customer.Customer_Coding ?? 0, recive, null, lstReceive,
                                                                        null, null, lstSaveCheck, (int)GlobalParameters.DocumentType.Temp, decimal.One,
                                                                        (int)GlobalParameters.ReferDoc.ReceiveCustomer, 1, dbCon, null, null, false, "");
                            }
                            // On this path the prepayment id is always overwritten, becoming 0
                            // when no receipt was saved.
                            instalment.Installment_idRecivePrePayment = idRecCode ?? 0;
                            // The header comes from the caller fully populated; only the
                            // prepayment id and the document id are set by this method.
                            dbCon.Installments.InsertOnSubmit(instalment);
                            // Queues one detail row per schedule entry, each attached to this
                            // header.
                            SaveInstalmentDetail(instalment, InstalmentDetail, dbCon);
                            // Submitted before the document is built so that the header has its
                            // identity and the details exist when InsertInstallment reads them.
                            dbCon.SubmitChanges();

                            AccountingDataContext.AccountingDocument AccountingDoc = new AccountingDataContext.AccountingDocument();
                            // Uses the instalment's user id, falling back to the static user id
                            // when the instalment has none.
                            AccountingDoc.AccountingDocument_USID = instalment.Installment_USID ?? SharedClassStatic.USID;
                            // Marks the document as belonging to an instalment loan; it is created
                            // as a temporary document dated now.
                            AccountingDoc.AccountingDocument_ReferID = (int)GlobalParameters.ReferDoc.LoanInstallment;
                            AccountingDoc.AccountingDocument_DocumentType = (int)GlobalParameters.DocumentType.Temp;
                            AccountingDoc.AccountingDocument_DateDoc = DateTime.Now;
                            AccountingDoc.AccountingDocument_DateSet = DateTime.Now;
                            AccountingDoc.AccountingDocument_Recycle = false;
                            // One of two fixed descriptions is chosen depending on whether an
                            // invoice is linked (a FactorID of 0 or null counts as none), and the
                            // plan's FishID is appended.
                            AccountingDoc.AccountingDocument_Description = (instalment.Installment_FactorID == 0 || instalment.Installment_FactorID == null) ? " اقساط اول دوره شماره " : " اقساط شماره";
                            // FishID must have a value; "#.##" drops trailing zeros, so 125.00
                            // prints as 125.
                            AccountingDoc.AccountingDocument_Description += instalment.Installment_FishID.Value.ToString("#.##");

                            int IdAccDocument = 0;
                            string DescAcc = AccountingDoc.AccountingDocument_Description;
                            // The returned decimal is not consulted; success is judged solely by
                            // the out document id.
                            decimal MaximumAccCode = documentFactor.InsertInstallment(dbCon, AccountingDoc, instalment, DescAcc, out IdAccDocument);
                            // Returning inside the scope without calling Complete rolls back
                            // everything written on this connection, so the caller sees 0 and
                            // nothing persists.
                            if (IdAccDocument == 0)
                                return 0;
                            // Links the header to its accounting document; the next submit writes
                            // this back-reference.
                            instalment.Installment_DocumentID = IdAccDocument;
                            // A second submit is needed because the document id exists only after
                            // InsertInstallment has run.
                            dbCon.SubmitChanges();

                            // Commits the whole unit; until this call, any exception or early
                            // return discards all of it.
                            transaction.Complete();
                            result = instalment.Installment_ID;
                        }
                    }
                }
                else
                {

                    // Caller-context path: the same sequence runs without a scope, so each
                    // SubmitChanges is durable unless the caller holds its own transaction.
                    AmountRecCode = -1;
                    listmassage = new List<ShowMessageAccounting>();
                    if (recive != null && recive.RecivePayment_CustomerID != null)
                    {
                        AccountingDataContext.Customer customer = dbCon1.Customers.Where(w => w.Customer_ID == recive.RecivePayment_CustomerID).FirstOrDefault();
                        idRecCode = new InsertRecivePayment().SavePayment(out AmountRecCode, out listmassage, customer.Customer_Coding ?? 0, recive, null, lstReceive,
                                                                null, null, lstSaveCheck, (int)GlobalParameters.DocumentType.Temp, decimal.One,
                                                                (int)GlobalParameters.ReferDoc.ReceiveCustomer, 1, dbCon1, null, null, false, "");
                    }
                    // Unlike the path above, the prepayment id is changed only when a receipt was
                    // requested, so a value the caller set on the header is kept otherwise.
                    if (recive != null && recive.RecivePayment_CustomerID != null)
                         instalment.Installment_idRecivePrePayment = idRecCode;
                    dbCon1.Installments.InsertOnSubmit(instalment);
                    SaveInstalmentDetail(instalment, InstalmentDetail, dbCon1);
                    dbCon1.SubmitChanges();

                    AccountingDataContext.AccountingDocument AccountingDoc = new AccountingDataContext.AccountingDocument();
                    AccountingDoc.AccountingDocument_USID = instalment.Installment_USID ?? SharedClassStatic.USID;
                    AccountingDoc.AccountingDocument_ReferID = (int)GlobalParameters.ReferDoc.LoanInstallment;
                    AccountingDoc.AccountingDocument_DocumentType = (int)GlobalParameters.DocumentType.Temp;
                    AccountingDoc.AccountingDocument_DateDoc = DateTime.Now;
                    AccountingDoc.AccountingDocument_DateSet = DateTime.Now;
                    AccountingDoc.AccountingDocument_Recycle = false;
                    // This path uses a fixed "new instalment" text for the document and a separate
                    // description with the FishID for the engine.
                    AccountingDoc.AccountingDocument_Description = "قسط جدید";

                    int IdAccDocument = 0;
                    // FishID must have a value here as well, or .Value throws and the catch
                    // returns 0.
                    string DescAcc = "قسط جدید  " + instalment.Installment_FishID.Value.ToString("#.##");

                    decimal MaximumAccCode = documentFactor.InsertInstallment(dbCon1, AccountingDoc, instalment, DescAcc, out IdAccDocument);
                    // Returning 0 here does not undo the header and details already submitted to
                    // the caller's context.
                    if (IdAccDocument == 0)
                        return 0;
                    instalment.Installment_DocumentID = IdAccDocument;
                    // Persists the document link on the caller's context.
                    dbCon1.SubmitChanges();


                    result = instalment.Installment_ID;
                }
            }
            catch (Exception e)
            {
                // The error is reported and 0 returned; on the own-context path the uncompleted
                // scope rolls back its work.
                ClassExceptions.exeption(e);

                result = 0;
            }

            return result;
        }

        /// <summary>
        /// بابت ثبت جزئیات قسط
        /// </summary>
        private void SaveInstalmentDetail(AccountingDataContext.Installment Master, List<csInstalmentDetail> InstalmentDetail, AccountingDataContextDataContext dbCon, DateTime? ReciveData = null, decimal? ReciveAmount = null)
        {
            try
            {
                // Rows are collected first so that one InsertAllOnSubmit queues them together;
                // nothing is submitted here.
                List<AccountingDataContext.InstallmentDetail> installmentDetailTemp = new List<AccountingDataContext.InstallmentDetail>();
                foreach (csInstalmentDetail item in InstalmentDetail)
                {
                    AccountingDataContext.InstallmentDetail installmentDetail = new AccountingDataContext.InstallmentDetail();
                    // Each row is attached to the header object, so the header's identity becomes
                    // the foreign key when the caller submits.
                    installmentDetail.Installment = Master;
                    installmentDetail.InstallmentDetail_Amount = item.Amount;
                    installmentDetail.InstallmentDetail_DateInstallment = item.Date;
                    installmentDetail.InstallmentDetail_Description = item.Description;

                    // These two assignments are replaced a few lines below by the item's own
                    // values, so the ReciveData and ReciveAmount parameters do not affect the
                    // stored row.
                    installmentDetail.InstallmentDetail_ReciveAmount = ReciveAmount;
                    installmentDetail.InstallmentDetail_ReciveDate = ReciveData;

                    // The item's values are what get stored: a null ReciveAmount becomes 0, and
                    // the item's receive id and date are copied as they are.
                    installmentDetail.InstallmentDetail_ReciveAmount = item.ReciveAmount ?? 0;
                    installmentDetail.InstallmentDetail_ReciveID = item.idRecive;
                    installmentDetail.InstallmentDetail_ReciveDate = item.ReciveDate;

                    installmentDetailTemp.Add(installmentDetail);
                }
                // Queued on the caller's context; SaveAghsat submits it, and an empty list queues
                // nothing.
                dbCon.InstallmentDetails.InsertAllOnSubmit(installmentDetailTemp);
            }
            catch (Exception e)
            {
                // Swallowed, so a failure leaves the header queued without its details and the
                // caller continues to submit.
                ClassExceptions.exeption(e);
            }
        }

        /// <summary>
        /// جدول پرداخت اقساط
        /// </summary>
        public List<csInstalmentDetail> SavePayAghsat(bool Clearing, List<csInstalmentDetail> lstDetail, decimal totalRecive,
                                                                decimal Discount, DateTime DateRecive, AccountingDataContext.RecivePayment recivepay, int DocumentNumber,
                                                                List<cslstShowReceive> lstReceive, List<csListCheckDocument> lstSaveCheck,
                                                                List<csInstalmentDetail> lstNew, int InstalmentID, AccountingDataContext.Installment InstalmentAll,
                                                                string txbRemain, decimal TotalRecivePay)
        {
            // Holds the new receipt id, which every paid detail row, or the lump-sum row, records
            // as its ReciveID.
            int idRecrive = 0;
            try
            {
                // Opens a fresh context; the caller's InstalmentAll is used only for its id, and
                // all entities are reloaded here.
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(SharedClassStatic.TypeDatabase, "") as AccountingDataContextDataContext)
                {
                    // The receipt, detail updates, any remainder row and the final flags commit
                    // only when Complete runs; every return before it rolls them back.
                    using (TransactionScope transaction = new TransactionScope())
                    {
                        decimal AmountRecCode = -1;
                        List<ShowMessageAccounting> listmassage = new List<ShowMessageAccounting>();

                        // The header is reloaded by InstalmentID, while later steps use
                        // InstalmentAll.Installment_ID; both are expected to identify the same
                        // plan.
                        AccountingDataContext.Installment InstalmentHeader = dbCon.Installments.Where(w => w.Installment_ID == InstalmentID).FirstOrDefault();
                        AccountingDataContext.Customer customer = dbCon.Customers.Where(w => w.Customer_ID == InstalmentHeader.Installment_CustomerID).FirstOrDefault();

                        // Records the incoming money as a temporary customer receipt under the
                        // given document number on this context, so it belongs to the same
                        // transaction.
                        idRecrive = new InsertRecivePayment().SavePayment(out AmountRecCode, out listmassage, customer.Customer_Coding ?? 0, recivepay,
                                                            DocumentNumber, lstReceive, null, null, lstSaveCheck,
                                                            (int)GlobalParameters.DocumentType.Temp, decimal.One, (int)GlobalParameters.ReferDoc.ReceiveCustomer, 1, dbCon, null, null, false, "");

                        // A receipt id of 0 or less means the receipt failed; the user is warned
                        // and the uncompleted scope discards the work.
                        if (idRecrive <= 0) { csAsanMessageBox.Show("عدم توانایی ثبت دریافت", "هشدار", System.Windows.MessageBoxButton.OK); return null; }

                        // Clearing false spreads the payment over open rows in order; true settles
                        // the whole plan at once.
                        if (Clearing == false)//قسط به صورت معمولی می باشد
                        {
                            // Walks rows in list order, so earlier dues are filled first.
                            for (int i = 0; i < lstDetail.Count; i++)
                            {
                                // Stops as soon as the payment and discount are used up.
                                if (totalRecive + Discount == 0)
                                    break;

                                // A negative total skips every row without changing anything.
                                if (totalRecive + Discount > 0)
                                {
                                    // Rows that already carry a receipt id are skipped.
                                    if (lstDetail[i].idRecive == 0)
                                    {
                                        // Fully covered row: the discount is used first, up to the
                                        // row's net amount, and the cash covers the rest.
                                        if (lstDetail[i].NetAmount <= totalRecive + Discount)
                                        {
                                            // Example: rows with net 300, 300 and 300, totalRecive
                                            // 500 and Discount 40. The first row uses a discount
                                            // of 40 and receives 260, leaving 240 cash and no
                                            // discount.
                                            decimal usedDiscount = Math.Min(Discount, lstDetail[i].NetAmount);
                                            AccountingDataContext.InstallmentDetail Update = dbCon.InstallmentDetails.Where(w => w.InstallmentDetail_ID == lstDetail[i].idInstalmentDetail).FirstOrDefault();
                                            if (Update != null)
                                            {
                                                Update.InstallmentDetail_ReciveID = idRecrive;
                                                Update.InstallmentDetail_ReciveDate = DateRecive;
                                                // The stored received amount excludes the discount,
                                                // so the received amount plus the discount equals
                                                // the row's net amount.
                                                Update.InstallmentDetail_ReciveAmount = lstDetail[i].NetAmount - usedDiscount;
                                                Update.InstallmentDetail_Description = lstDetail[i].Description;
                                                Update.InstallmentDetail_LateAmount = lstDetail[i].LateAmount;
                                                Update.InstallmentDetail_Discount = usedDiscount;
                                                // Both totals shrink by what this row consumed,
                                                // carrying the remainder to the next open row.
                                                totalRecive -= lstDetail[i].NetAmount - usedDiscount;
                                                Discount -= usedDiscount;
                                            }
                                        }
                                        else//در صورت کمبود پرداختی برای تسویه جزئیات قسط
                                        {
                                            // The remaining discount is also written into the
                                            // caller's list item, which the caller may later
                                            // display or pass on.
                                            lstDetail[i].Discount = Discount;

                                            AccountingDataContext.InstallmentDetail Update = dbCon.InstallmentDetails.Where(w => w.InstallmentDetail_ID == lstDetail[i].idInstalmentDetail).FirstOrDefault();
                                            if (Update != null)
                                            {
                                                Update.InstallmentDetail_ReciveID = idRecrive;
                                                Update.InstallmentDetail_ReciveDate = DateRecive;
                                                // Partly covered row: it records whatever cash is
                                                // left, which in the example above is 240 against a
                                                // net of 300.
                                                Update.InstallmentDetail_ReciveAmount = totalRecive;
                                                Update.InstallmentDetail_Description = lstDetail[i].Description;
                                                Update.InstallmentDetail_LateAmount = lstDetail[i].LateAmount;
                                                Update.InstallmentDetail_Discount = Discount;
                                                // Only one partial row is allowed; the loop ends
                                                // after it. If the row could not be loaded, the loop
                                                // continues instead.
                                                totalRecive = 0;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // Writes the receipt assignments before the schedule rows are read
                            // again below.
                            dbCon.SubmitChanges();

                            // Logs the detail edit under the receipt id.
                            new ClassSettings().SaveLog(Log.Installment_Details_Edit, idRecrive, null, null, null, null);
                            idRecrive = 0;
                            Discount = 0;


                            int ghk = 0;
                            // Reads every row of the plan, recycled ones included; an empty list
                            // makes the index below throw, which lands in the catch, so the scope
                            // is not completed and null is returned.
                            List<AccountingDataContext.InstallmentDetail> lstRemind = dbCon.InstallmentDetails.Where(w => w.InstallmentDetail_InstallmentID == InstalmentAll.Installment_ID).ToList();
                            // Checks the last row read: if it already has a receipt and its Amount
                            // is greater than the stored receive plus discount, the plan still
                            // owes money after its final due date.
                            if (lstRemind[lstRemind.Count - 1].InstallmentDetail_ReciveID != 0 && lstRemind[lstRemind.Count - 1].InstallmentDetail_Amount > (lstRemind[lstRemind.Count - 1].InstallmentDetail_ReciveAmount + lstRemind[lstRemind.Count - 1].InstallmentDetail_Discount ?? 0 - (lstRemind[lstRemind.Count - 1].InstallmentDetail_LateAmount ?? decimal.Zero)))
                            {
                                // The remainder row is due 30 days after the last row, or 7 days
                                // after it when the plan's clearing type is Seven.
                                DateTime LastDateInstalmentDetail = InstalmentHeader.Installment_ClearingType != (int)GlobalParameters.ClearingType.Seven ? lstRemind[lstRemind.Count - 1].InstallmentDetail_DateInstallment.Value.AddDays(30) : lstRemind[lstRemind.Count - 1].InstallmentDetail_DateInstallment.Value.AddDays(7);
                                InsertEditInstallment insertEditInstallment = new InsertEditInstallment();
                                // Adds an Amount-0 row labelled as the remaining balance,
                                // submitted at once on this context; a non-zero id in ghk means it
                                // was added.
                                ghk = insertEditInstallment.SaveInstalmentDetailPublic(InstalmentHeader, LastDateInstalmentDetail, 0, (Lang.ChangLanguage("Message.ForRemainingInstallments", "بابت باقیمانده اقساط")), dbCon);
                            }

                            // The plan is final only when no row read above lacks a receipt id and
                            // no remainder row was just added.
                            if (Clearing == false && lstRemind.Any(w => w.InstallmentDetail_ReciveID == 0 || w.InstallmentDetail_ReciveID == null) == false && ghk == 0)//در صورت تسویه شدن
                            {
                                AccountingDataContext.Installment Update = dbCon.Installments.Where(w => w.Installment_ID == InstalmentAll.Installment_ID).FirstOrDefault();
                                // Sets the header's final flag and submits it at once; the message
                                // that follows tells the user that the plan is fully settled.
                                Update.Installment_isFinal = true;
                                dbCon.SubmitChanges();
                                new ClassSettings().SaveLog(Log.Installment_Completely_paid, Update.Installment_ID, Update.Installment_FishID, null, null);
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.InstallmentWasFullySettled", "این قسط به طور کامل تسویه شد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                            }
                        }
                        else//قسط به صورت یکجا
                        {
                            // Receives the code of any difference document so that it can be shown
                            // to the user.
                            decimal idCodePay = 0;
                            AccountingDataContext.Installment Update = dbCon.Installments.Where(w => w.Installment_ID == InstalmentAll.Installment_ID).FirstOrDefault();
                            // Both flags are set on the tracked header; they are written by the
                            // SubmitChanges inside SaveInstalmentDetailPublic below, since it runs
                            // on this same context.
                            Update.Installment_isFinal = true;
                            Update.Installment_TasvieKamel = true;

                            //اضافه پرداخت در صورت وجودی
                            decimal Differnce = 0;
                            // The remaining balance comes from the form text; text that cannot be
                            // parsed leaves it at 0.
                            decimal.TryParse(txbRemain, out Differnce);

                            // Example: totalRecive 1000, Discount 50 and a remaining balance of
                            // 1000 give 50, which is booked as a difference document; an exact
                            // match gives 0 and books nothing.
                            decimal sanadAdd = totalRecive + Discount - Differnce;
                            if (sanadAdd != 0)//در صورت وجود اضافه پرداخت
                            {
                                AccountingDataContext.AccountingDocument AccDocument = new AccountingDataContext.AccountingDocument();
                                AccDocument.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                                // Uses the same ReferID 45 that EditInstalment1 searches for, with
                                // the date and set date taken from the receipt; both must have
                                // values.
                                AccDocument.AccountingDocument_ReferID = 45;
                                AccDocument.AccountingDocument_DocumentType = 1;

                                AccDocument.AccountingDocument_DateDoc = recivepay.RecivePayment_Date.Value;
                                AccDocument.AccountingDocument_DateSet = recivepay.RecivePayment_DateSet.Value;

                                AccDocument.AccountingDocument_Recycle = false;

                                SharedDLL.DocumentEngine.DocumentEngin1 documentEngin1 = new SharedDLL.DocumentEngine.DocumentEngin1();
                                // The difference is posted against the customer's account code (0
                                // when empty) for this plan, through the document engine on this
                                // context.
                                idCodePay = documentEngin1.DifferenceInstallment(AccDocument, sanadAdd, Update.Customer.Customer_Coding ?? 0, Update.Installment_ID, DateTime.Now, "بابت تسویه قسط شماره " + Update.Installment_FishID.Value.ToString("#.##"), dbCon, null, null);

                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccountingDocumentNumberForPayment", "شماره سند حسابداری بابت اختلاف قسط") + "  " + idCodePay.ToString("#.##") + Lang.ChangLanguage("Message.Is", "می باشد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                            }



                            // Every row that the caller's list shows as unpaid is soft-deleted,
                            // because the lump-sum row added below replaces them.
                            foreach (csInstalmentDetail item in lstDetail.Where(w => w.idRecive == 0).ToList())
                            {
                                AccountingDataContext.InstallmentDetail Update2 = dbCon.InstallmentDetails.Where(w => w.InstallmentDetail_ID == item.idInstalmentDetail).FirstOrDefault();
                                // The lookup must find each row; a missing row throws here and the
                                // whole settlement rolls back.
                                Update2.InstallmentDetail_Recycle = true;
                                Update2.InstallmentDetail_RecycleDateSet = DateTime.Now;
                                Update2.InstallmentDetail_RecycleUSID = ClassDataBaseAsan7.USID;
                            }

                            // Adds a single row whose Amount is the total payment and which
                            // carries the receipt id, the unused discount and the cash received;
                            // its submit also writes the header flags and the recycled rows.
                            int idrecCode = new InsertEditInstallment().SaveInstalmentDetailPublic(Update, DateRecive, TotalRecivePay,
                                                                                    (Lang.ChangLanguage("Message.SettlementPaymentsJustOne", "تسویه قسط به صورت یکجا")),
                                                                                    dbCon, idRecrive, Discount, DateRecive, totalRecive);

                            new ClassSettings().SaveLog(Log.Installment_Completely_paid, Update.Installment_ID, Update.Installment_FishID, null, null);
                            idRecrive = 0;
                            Discount = 0;
                        }

                        // Commits the receipt, row changes, flags and documents together; the
                        // method then returns the caller's lstNew unchanged.
                        transaction.Complete();

                        //در آخر برای لیست ارائه شده در جزئیات دفترچه اقساط برگردانده می شود
                        //گرید دفترچه اقساط که جزئیات اقساط است
                        return lstNew;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception skips Complete, so the scope rolls back and null is returned, the
                // same result as a failed receipt.
                ClassExceptions.exeption(e);
            }
            return null;
        }

        /// <summary>
        /// بابت ثبت قسط عمومی
        /// </summary>
        private int SaveInstalmentDetailPublic(AccountingDataContext.Installment Master, DateTime DateInstalment, decimal Amount, string Description, AccountingDataContextDataContext dbCon, int? idRecive = null, decimal Discount = 0, DateTime? ReciveData = null, decimal? ReciveAmount = null)
        {
            // Returns the new row id, or 0 on failure; SavePayAghsat reads 0 as meaning no row was
            // added.
            int result = 0;
            try
            {
                AccountingDataContext.InstallmentDetail installmentDetail = new AccountingDataContext.InstallmentDetail();
                // The header must be tracked by dbCon, because the row joins its graph through
                // this reference.
                installmentDetail.Installment = Master;
                installmentDetail.InstallmentDetail_Amount = Amount;
                installmentDetail.InstallmentDetail_DateInstallment = DateInstalment;
                installmentDetail.InstallmentDetail_Description = Description;
                installmentDetail.InstallmentDetail_ReciveAmount = ReciveAmount;
                installmentDetail.InstallmentDetail_ReciveDate = ReciveData;
                installmentDetail.InstallmentDetail_Discount = Discount;
                installmentDetail.InstallmentDetail_ReciveID = idRecive;

                dbCon.InstallmentDetails.InsertOnSubmit(installmentDetail);
                // Submitting here also writes every other change pending on dbCon, such as header
                // flags set earlier by the caller.
                dbCon.SubmitChanges();
                // The identity is read after the submit and returned to the caller.
                result = installmentDetail.InstallmentDetail_ID;
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e);
            }
            return result;
        }

        /// <summary>
        /// Soft-deletes an active instalment and its accounting document on the given context,
        /// reversing that document's effect on account and customer balances; nothing is submitted,
        /// so the caller decides when the changes persist. Returns true only when the header was
        /// found active.
        /// </summary>
        public bool DeleteInstalmentBase(int? IDInstalment, AccountingDataContextDataContext dbCon)
        {
            bool result = false;
            try
            {
                // A null id matches no row, so nothing is flagged and the method returns false.
                AccountingDataContext.Installment InstalmentEdit = dbCon.Installments.Where(w => w.Installment_ID == IDInstalment && (w.Installment_Recycle == false || w.Installment_Recycle == null)).FirstOrDefault();
                if (InstalmentEdit != null)
                {
                    // Same soft-delete fields as elsewhere, stamped with the static context's user
                    // id.
                    InstalmentEdit.Installment_Recycle = true;
                    InstalmentEdit.Installment_RecycleDateSet = DateTime.Now;
                    InstalmentEdit.Installment_RecycleUSID = ClassDataBaseAsan7.USID;
                    result = true;

                    // Only an active document linked to the header is retired; a missing or
                    // already recycled one leaves the balances untouched.
                    AccountingDataContext.AccountingDocument document = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == InstalmentEdit.Installment_DocumentID && (w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null)).FirstOrDefault();

                    if (document != null)
                    {
                        document.AccountingDocument_Recycle = true;
                        document.AccountingDocument_RecycleDateSet = DateTime.Now;
                        document.AccountingDocument_RecycleUSID = ClassDataBaseAsan7.USID;
                    }

                    // With no document, an empty list is used, so no balance is changed.
                    List<AccountingDataContext.AccountingDocDetail> accountingDocDetail = document == null ? new List<AccountingDataContext.AccountingDocDetail>() : dbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == document.AccountingDocument_ID).ToList();
                    foreach (AccountingDataContext.AccountingDocDetail item in accountingDocDetail)
                    {
                        // Each detail line is matched to its active account by code; lines without
                        // a matching active account skip this adjustment.
                        AccountingDataContext.Coding coding = dbCon.Codings.Where(w => w.Coding_Coding == item.AccountingDocDetail_Coding && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                        if (coding != null)
                        {
                            // A non-zero debit is taken off the account's balance; otherwise a
                            // credit is added back. For example, a balance of 1000 with a credit
                            // line of 300 becomes 1300.
                            if (item.AccountingDocDetail_DebtorAmount != null && item.AccountingDocDetail_DebtorAmount != 0)
                            {
                                // When a line has both amounts, only the debit is reversed on the
                                // account.
                                coding.Coding_Remained = coding.Coding_Remained - (item.AccountingDocDetail_DebtorAmount ?? decimal.Zero);
                            }
                            else if (item.AccountingDocDetail_CreditorAmount != null)
                            {
                                // A credit that is present but zero adds nothing.
                                coding.Coding_Remained = coding.Coding_Remained + (item.AccountingDocDetail_CreditorAmount ?? decimal.Zero);
                            }
                        }
                        // The customer's balance is reversed only for lines that name a customer
                        // with a positive id.
                        if ((item.AccountingDocDetail_Customer_ID ?? 0) > 0)
                        {
                            AccountingDataContext.Customer customer = dbCon.Customers.Where(c => c.Customer_ID == item.AccountingDocDetail_Customer_ID).FirstOrDefault();
                            if (customer != null)
                            {
                                if (item.AccountingDocDetail_CreditorAmount == null || item.AccountingDocDetail_CreditorAmount == 0)
                                {
                                    // A debit-only line lowers the customer's balance, for example
                                    // from 500 to 300 for a debit of 200; a null balance is set to
                                    // 0 instead of being adjusted.
                                    customer.Customer_Remained = customer.Customer_Remained == null ? 0 : customer.Customer_Remained - item.AccountingDocDetail_DebtorAmount;
                                }
                                else if (item.AccountingDocDetail_DebtorAmount == null || item.AccountingDocDetail_DebtorAmount == 0)
                                {
                                    customer.Customer_Remained = customer.Customer_Remained == null ? 0 : customer.Customer_Remained + item.AccountingDocDetail_CreditorAmount;
                                }
                            }
                        }
                    }
                }

                // The delete is logged whenever the header was found, before anything is
                // submitted.
                new ClassSettings().SaveLog(Log.Installment_Delete, IDInstalment.Value, InstalmentEdit.Installment_FishID, null, null);
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e);
            }
            return result;
        }

        /// <summary>
        /// بابت حذف قسط
        /// </summary>
        public bool DeleteInstalment(int? IDInstalment, AccountingDataContextDataContext dbCon1 = null)
        {
            // True only when DeleteInstalmentBase flagged the header and the submit succeeded.
            bool result = false;
            try//این قسمت بابت حذف قسط قدیمی برای ویرایش جدید استفاده می گردد
            {
                // The is test fails for null, so a missing context sends the work to a context
                // opened here.
                if (dbCon1 is AccountingDataContextDataContext)
                {
                    if (DeleteInstalmentBase(IDInstalment, dbCon1))
                    {
                        // Submits on the caller's context; if the caller holds a transaction, its
                        // outcome governs these changes.
                        dbCon1.SubmitChanges();
                        result = true;
                    }
                }
                else
                {
                    // The opened context submits all flags and balance changes in one
                    // SubmitChanges call, and is then disposed.
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(SharedClassStatic.TypeDatabase, "") as AccountingDataContextDataContext)
                    {
                        if (DeleteInstalmentBase(IDInstalment, dbCon))
                        {
                            dbCon.SubmitChanges();
                            result = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e);
            }
            return result;
        }

        /// <summary>
        /// بابت ویرایش دریافت استفاده می گردد
        /// </summary>
        private int EditLastReceive(AccountingDataContextDataContext dbCon, ReciveClass ReciveInstalmentNew, AccountingDataContext.Installment NewInstalMent, DateTime DateRecieve, string DecRecieve, int recieveID, List<cslstShowReceive> lstRecieve, List<csListCheckDocument> lstSaveCheck, out decimal IdCodePay)
        {
            // Returns -1 when the receipt is missing or cannot be deleted, 0 when there is no
            // amount to re-receive, and otherwise the id from the receipt engine.
            int result = -1;
            IdCodePay = -1;
            // Looks up the receipt before deleting it, because its FishID and accounting document
            // id are needed afterward.
            AccountingDataContext.RecivePayment ReciveInstalment = dbCon.RecivePayments.Where(w => w.RecivePayment_ID == ReciveInstalmentNew.ReciveID).FirstOrDefault();
            if (ReciveInstalment != null)
            {
                // The old receipt is removed through the receipt engine on the same context before
                // its replacement is built.
                bool DeleteReceive = new InsertRecivePayment().DeleteReceiveWithID(ReciveInstalmentNew.ReciveID, dbCon);
                if (!DeleteReceive)
                    return -1;

                //در صورتی که ویرایش دریافت قسط دارای رسید حسابداری باشد
                if (ReciveInstalmentNew.TotlalAmount != 0)
                {
                    decimal? CodingPre = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == ReciveInstalment.RecivePayment_AccountDoc_ID).Select(s => s.AccountingDocument_IDCode).FirstOrDefault();

                    //دریافت جدید ساخته می گردد اینجا
                    AccountingDataContext.RecivePayment recive = new AccountingDataContext.RecivePayment();
                    // The replacement receipt belongs to the new plan's customer, with no visitor
                    // set and the static user id.
                    recive.RecivePayment_CustomerID = NewInstalMent.Installment_CustomerID;
                    recive.RecivePayment_VisitorID = null;
                    recive.RecivePayment_USID = SharedClassStatic.USID;
                    // Keeps the old receipt's FishID, which must have a value.
                    recive.RecivePayment_FishID = ReciveInstalment.RecivePayment_FishID.Value;
                    recive.RecivePayment_Date = DateRecieve;
                    // ReferID 3 is set as a fixed value for this receipt.
                    recive.RecivePayment_ReferID = 3;
                    recive.RecivePayment_DateSet = DateTime.Now;
                    recive.RecivePayment_Description = DecRecieve;
                    // EditID links the new receipt to the receipt id it replaces, and that same id
                    // is passed to the engine below.
                    recive.RecivePayment_EditID = recieveID;
                    recive.RecivePayment_Recycle = false;

                    AccountingDataContext.Customer customer = dbCon.Customers.Where(w => w.Customer_ID == NewInstalMent.Installment_CustomerID).FirstOrDefault();
                    // A missing customer or account code gives code 0 rather than an exception.
                    long customerCode = customer?.Customer_Coding ?? 0;

                    List<ShowMessageAccounting> listmassage;
                    // Saves the receipt as a temporary document on this context in Normal edit
                    // mode, returning its id and passing the accounting code out through
                    // IdCodePay.
                    result = new InsertRecivePayment().EditReciveAndPayBase(out IdCodePay, out listmassage, customerCode, recive, 1, lstRecieve, null, null, lstSaveCheck, (int)GlobalParameters.DocumentType.Temp, decimal.One, (int)GlobalParameters.ReferDoc.ReceiveCustomer, recieveID, dbCon, (int)GlobalParameters.EditInsert.Normal, null, null, false);
                    return result;
                }
                else
                    return 0;
            }
            else
            {
                //ویرایش دریافت قسط قبلاً انجام گردیده و دیگر قابل ویرایش نیست لطفاً دوباره وارد این قسمت شوید

                csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.EditTheInstallmentsAlreadyCanNot", "ویرایش دریافت قسط قبلاً انجام گردیده و دیگر قابل ویرایش نیست لطفاً دوباره وارد این قسمت شوید"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                // The receipt was already replaced by an earlier edit, so the user must reopen the
                // form.
                return -1;
            }
        }

        /// <summary>
        /// بابت ویرایش قسط استفاده می گردد
        /// </summary>
        private int EditInstallment_Avalie(AccountingDataContext.Installment newInstalMent, List<csInstalmentDetail> InstallmentDetails,
                                            AccountingDataContext.RecivePayment receive, List<cslstShowReceive> lstReceive, List<csListCheckDocument> lstSaveCheck,
                                            AccountingDataContextDataContext dbCon1)
        {
            // Stays -1 when the old plan cannot be deleted or when an exception occurs.
            int result = -1; //مقداردهی اولیه
            try//این قسمت بابت حذف قسط قدیمی برای ویرایش جدید استفاده می گردد
            {
                //در این قسمت بعد از حذف قسط فعلی دوره اقساط جدید ایجاد می گردد از جمله حسابداری جدید به علاوه دریافت و پرداخت جدید
                if (DeleteInstalment(newInstalMent.Installment_EditID,dbCon1))
                {
                    // The old plan named by EditID is deleted and submitted on the caller's
                    // context first; the replacement is then saved on the same context, so without
                    // a transaction held by the caller a failed save leaves the old plan deleted.
                    result = new InsertEditInstallment().SaveAghsat(newInstalMent, receive, InstallmentDetails, lstReceive, lstSaveCheck, dbCon1);
                }
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e);
            }
            return result;
        }
    }
}
