/*
 * Builds localized descriptions for financial operations and switches selected journal documents
 * between temporary and permanent status. CreateDescription picks a text template by its refer
 * code and fills it from the in-memory lists LstCashs, LstBank, LstCheck, lstCustomer and
 * LstBankoperationDetail, so those lists must be loaded before it is called. The two button
 * handlers each check user access for their own form code and act only on rows of lstSearchAll
 * whose Select flag is set. Only when the Refer field allows it, a handler updates the matching
 * AccountingDocuments rows in one data context, logs each document, submits once and reruns
 * SearchJurnal to refresh the paged grid. Temporary conversion needs Refer 2, and permanent
 * conversion needs Refer 0 plus a picked date.
 */
using AccountingDataContext;
using DataBase;
using FarsiLibrary.Utils;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_JournalDocument
{
    /// <summary>
    /// Interaction logic for ucPermenent.xaml
    /// </summary>

    public partial class ucPermenent : UserControl
    {
        /// <summary>
        /// refer selects the operation kind, and ID is looked up in a list that depends on it: cash
        /// for 6 and 9, bank for 8, 12, 15, 19, 28 and 29, bank operation for 11, check for 20, 21,
        /// 22, 24 and 25, and customer for 13 and 14. tr is a transaction number inserted into the
        /// text and Name is an extra remark. CustomerID is a customer key for case 11 but a cash
        /// key for cases 15 and 19.
        /// </summary>
        public string CreateDescription(int? refer, int ID, string tr, int? CustomerID = null, string Name = "")
        {
            // Stays empty when a case finds no matching record, and is returned as it stands if an
            // exception is caught, so callers may get an empty string rather than error text.
            string description = "";
            try
            {
                // A null refer or any code not listed here goes to the default branch and yields
                // the localized error text.
                switch (refer)
                {
                    case 7/*تخفیف به صندوق*/:
                        // Cases 7 and 10 ignore ID and every other argument and return the same
                        // discount text.
                        description = Lang.ChangLanguage("General.DisFac", "تخفیف");
                        break;

                    case 6/*واریز به صندوق*/:
                        // When no cash has this ID, FirstOrDefault yields null and concatenation
                        // treats it as empty, so the result is just the label and a trailing
                        // space.
                        description = Lang.ChangLanguage("Message.DepositFund", "واریز به صندوق") + " " + LstCashs.Where(w => w.Cash_ID == ID).Select(s => s.Cash_Name).FirstOrDefault();
                        break;


                    case 9/*پرداخت از صندوق*/:
                        // Same cash lookup as case 6, with the payment label instead of the
                        // deposit label.
                        description = Lang.ChangLanguage("Message.PaymentsFromTheFund", "پرداخت از صندوق") + " " + LstCashs.Where(w => w.Cash_ID == ID).Select(s => s.Cash_Name).FirstOrDefault();
                        break;


                    case 10/*تخفیف از صندوق*/:
                        description = Lang.ChangLanguage("General.DisFac", "تخفیف");
                        break;

                    case 11/*حواله به مشتری*/:
                        // The detail row must match both the operation ID and refer 11; the bank
                        // lookup below uses the lac member of this atd instance, read after
                        // bankoperationDetail is assigned.
                        var dis1 = new atd();
                        dis1.bankoperationDetail = LstBankoperationDetail.Where(c => c.BankOperationDetail_BankOperationID == ID && c.BankOperationDetail_ReferID == 11).FirstOrDefault();
                        if (dis1.bankoperationDetail != null)
                        {
                            var Bank = LstBank.Where(dis1.lac).FirstOrDefault();
                            var Cutomer = lstCustomer.Where(c => c.Customer_ID == CustomerID).FirstOrDefault();
                            // Text is built only when both the bank and the customer are found.
                            // {0} and {1} are the customer's name and family name, {2} and {3} the
                            // bank name and branch, {4} is tr and {5} is Name; null names become
                            // empty strings.
                            if (Bank != null && Cutomer != null)
                                description = string.Format(Lang.ChangLanguage("General.Draft", "حواله") + " {0} {1} " + Lang.ChangLanguage("Message.ToBank", "به بانک") + " {2} {3} " + Lang.ChangLanguage("Message.NumberOfTransactions", "به شماره تراکنش") + " : {4} " + Lang.ChangLanguage("General.BeDes", "به شرح") + " {5}",
                                    Cutomer.Customer_Name != null ? Cutomer.Customer_Name : "",
                                    Cutomer.Customer_family != null ? Cutomer.Customer_family : "",
                                    Bank.Bank_Name != null ? Bank.Bank_Name : "",
                                    Bank.Bank_Branch != null ? Bank.Bank_Branch : "",
                                    tr,
                                    Name != null ? Name : "");
                        }

                        break;

                    case 8/*پرداخت از بانک */:
                        // Example: a bank named Central with branch North and Name "rent" gives
                        // the pay-from-bank label, "Central North", the description label, then
                        // "rent".
                        var Banks = LstBank.Where(c => c.Bank_ID == ID).FirstOrDefault();
                        if (Banks != null)
                            description = string.Format(Lang.ChangLanguage("General.PayAsBank", "پرداخت از بانک") + " {0} {1} " + Lang.ChangLanguage("General.BeDes", "به شرح") + " {2}", Banks.Bank_Name != null ? Banks.Bank_Name : "", Banks.Bank_Branch != null ? Banks.Bank_Branch : "", Name != null ? Name : "");

                        break;

                    case 20/*دریافت چک*/:
                        // Dates use ToShortDateString, so their form follows the current culture;
                        // a missing serial number or due date becomes an empty string.
                        var ScheckReceiveCustomer = LstCheck.Where(w => w.Check_ID == ID).FirstOrDefault();
                        if (ScheckReceiveCustomer != null)
                            description = Lang.ChangLanguage("Message.ChequeReceivedNumber", "دریافت چک به شماره") + " " + (ScheckReceiveCustomer.Check_SerialID != null ? ScheckReceiveCustomer.Check_SerialID : "") + " " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " " + (ScheckReceiveCustomer.Check_CalendarDate != null ? ScheckReceiveCustomer.Check_CalendarDate.Value.ToShortDateString() : "");
                        break;

                    case 21/*پرداخت چک*/:
                        var Scheck = LstCheck.Where(w => w.Check_ID == ID).FirstOrDefault();
                        if (Scheck != null)
                        {
                            // A null Check_ReturnsDate gives the ordinary customer-check wording;
                            // any value switches to the returned-check wording with the same
                            // serial and due date fields.
                            if (Scheck.Check_ReturnsDate == null)
                                description = Lang.ChangLanguage("Message.ChequePayingCustomersToNo", "پرداخت چک مشتری به شماره") + " " + (Scheck.Check_SerialID != null ? Scheck.Check_SerialID : "") + " " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " " + (Scheck.Check_CalendarDate != null ? Scheck.Check_CalendarDate.Value.ToShortDateString() : "");
                            else
                                description = Lang.ChangLanguage("Message.ChequePayingCustomerReturnsNumber", "پرداخت چک برگشتی مشتری به شماره") + " " + (Scheck.Check_SerialID != null ? Scheck.Check_SerialID : "") + " " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " " + (Scheck.Check_CalendarDate != null ? Scheck.Check_CalendarDate.Value.ToShortDateString() : "");
                        }
                        break;

                    case 22/*پرداخت چک سمت شرکت*/:
                        // Same layout as case 20, with the label for a check issued by the company
                        // itself.
                        var sCheckpardakhtChaq = LstCheck.Where(w => w.Check_ID == ID).FirstOrDefault();
                        if (sCheckpardakhtChaq != null)
                            description = Lang.ChangLanguage("Message.TheChequeOurselvesToNo", "پرداخت چک خودمان به شماره") + " " + (sCheckpardakhtChaq.Check_SerialID != null ? sCheckpardakhtChaq.Check_SerialID : "") + " " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " " + (sCheckpardakhtChaq.Check_CalendarDate != null ? sCheckpardakhtChaq.Check_CalendarDate.Value.ToShortDateString() : "");
                        break;

                    case 24/*چک پاس شده*/:
                        var ScheckPas = LstCheck.Where(w => w.Check_ID == ID).FirstOrDefault();
                        // Second value is Check_RecoveryDate rather than the due date, and is
                        // empty when that date has no value.
                        if (ScheckPas != null)
                            description = string.Format(Lang.ChangLanguage("", "پاس چک به شماره") + " {0} " + Lang.ChangLanguage("General.DatePas", "تاریخ پاس") + " {1}", ScheckPas.Check_SerialID != null ? ScheckPas.Check_SerialID : "",
                            ScheckPas.Check_RecoveryDate.HasValue ? ScheckPas.Check_RecoveryDate.Value.ToShortDateString() : "");
                        break;

                    case 13/*هزینه*/:
                        // Here ID is a customer key; cases 13 and 14 differ only in the debit or
                        // credit label inside the parentheses.
                        var customer1 = lstCustomer.Where(c => c.Customer_ID == ID).FirstOrDefault();
                        if (customer1 != null)
                            description = string.Format(Lang.ChangLanguage("General.Miscellaneous", "متفرقه") + " (" + Lang.ChangLanguage("General.Bed", "بدهکار") + ") {0} {1} " + Lang.ChangLanguage("Message.NumberOfTransactions", "به شماره تراکنش") + " : {2} " + Lang.ChangLanguage("General.BeDes", "به شرح") + " {3}", customer1.Customer_Name != null ? customer1.Customer_Name : "", customer1.Customer_family != null ? customer1.Customer_family : "",
                                tr != null ? tr.ToString() : "", Name != null ? Name : "");
                        break;

                    case 14/*درآمد*/:
                        var customer2 = lstCustomer.Where(c => c.Customer_ID == ID).FirstOrDefault();
                        if (customer2 != null)
                            description = string.Format(Lang.ChangLanguage("General.Miscellaneous", "متفرقه") + " (" + Lang.ChangLanguage("General.Bes", "بستانکار") + ") {0} {1} " + Lang.ChangLanguage("Message.NumberOfTransactions", "به شماره تراکنش") + " : {2} " + Lang.ChangLanguage("General.BeDes", "به شرح") + " {3}", customer2.Customer_Name != null ? customer2.Customer_Name : "", customer2.Customer_family != null ? customer2.Customer_family : "",
                             tr != null ? tr.ToString() : "", Name != null ? Name : "");
                        break;

                    case 15/*فیش نقدی*/:
                        // Bank comes from ID and cash from CustomerID.
                        var subBank = LstBank.Where(c => c.Bank_ID == ID).FirstOrDefault();
                        var SubCash = LstCashs.Where(w => w.Cash_ID == CustomerID).FirstOrDefault();
                        // Text is built when either the bank or the cash record is found.
                        if (subBank != null || SubCash != null)
                        {
                            // A non-empty Name adds the description clause at the end; otherwise
                            // the template stops after the transaction number and the extra Name
                            // argument goes unused by string.Format.
                            if (Name != null && Name != "")
                                description = string.Format(Lang.ChangLanguage("Message.CashReceiptFrom", "فیش نقدی از") + " {0} " + Lang.ChangLanguage("Message.ToBank", "به بانک") + " {1} {2} " + Lang.ChangLanguage("Message.NumberOfTransactions", "به شماره تراکنش") + " {3} " + Lang.ChangLanguage("General.BeDes", "به شرح") + " {4}", SubCash.Cash_Name != null ? SubCash.Cash_Name : "", subBank.Bank_Name != null ? subBank.Bank_Name : "", subBank.Bank_Branch != null ? subBank.Bank_Branch : "", tr, Name != null ? Name : "");

                            else
                                description = string.Format(Lang.ChangLanguage("Message.CashReceiptFrom", "فیش نقدی از") + " {0} " + Lang.ChangLanguage("Message.ToBank", "به بانک") + " {1} {2} " + Lang.ChangLanguage("Message.NumberOfTransactions", "به شماره تراکنش") + " {3}", SubCash.Cash_Name != null ? SubCash.Cash_Name : "", subBank.Bank_Name != null ? subBank.Bank_Name : "", subBank.Bank_Branch != null ? subBank.Bank_Branch : "", tr, Name);
                        }
                        break;

                    case 25/*چک وصولی*/:
                        var Descheck = LstCheck.Where(w => w.Check_ID == ID).FirstOrDefault();
                        if (Descheck != null)
                            description = string.Format(Lang.ChangLanguage("Message.ChequeProceedsToNo", "وصولی چک به شماره") + " {0} " + Lang.ChangLanguage("General.VosolDate", "تاریخ وصول") + " {1} " + Lang.ChangLanguage("General.BeDes", "به شرح") + " : {2}", Descheck.Check_SerialID != null ? Descheck.Check_SerialID : "", Descheck.Check_RecoveryDate.HasValue ? Descheck.Check_RecoveryDate.Value.ToShortDateString() : "", Name != null ? Name : "");

                        break;

                    case 29/*انتقالی به بانک*/:
                        {
                            var Desbank = LstBank.Where(c => c.Bank_ID == ID).FirstOrDefault();
                            // string.Format shows null arguments as empty, so a bank without a
                            // branch still yields the rest of the text.
                            if (Desbank != null)
                                description = string.Format(Lang.ChangLanguage("Message.BankTransfer", "انتقالی به بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1}، " + Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش") + " {2} " + Lang.ChangLanguage("General.BeDes", "به شرح") + " {3}", Desbank.Bank_Name, Desbank.Bank_Branch, tr.ToString(), Name);
                            break;
                        }
                    case 28/*انتقالی از بانک*/:
                        {
                            var Desbank = LstBank.Where(c => c.Bank_ID == ID).FirstOrDefault();
                            // Mirror of case 29 with the transfer-from-bank label.
                            if (Desbank != null)
                                description = string.Format(Lang.ChangLanguage("Message.AsBankTransfer", "انتقالی از بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1}، " + Lang.ChangLanguage("General.OperationNumber", "شماره تراکنش") + " {2} " + Lang.ChangLanguage("General.BeDes", "به شرح") + " {3}", Desbank.Bank_Name, Desbank.Bank_Branch, tr.ToString(), Name);
                            break;
                        }
                    case 19/*انتقالی از صندوق به بانک*/:
                        {
                            // ID is the bank that is withdrawn from and CustomerID the cash that
                            // receives the deposit.
                            var subBank1 = LstBank.Where(c => c.Bank_ID == ID).FirstOrDefault();
                            var SubCash1 = LstCashs.Where(w => w.Cash_ID == CustomerID).FirstOrDefault();
                            if (subBank1 != null || SubCash1 != null)
                            {
                                // Same Name rule as case 15: the description clause is added only
                                // for a non-empty Name.
                                if (Name != "" && Name != null)
                                    description = string.Format(Lang.ChangLanguage("General.HarvestingBank", "برداشت از بانک") + " {0} {1} " + Lang.ChangLanguage("Message.AndDeposit", "و واریز به") + " {2}  " + Lang.ChangLanguage("Message.NumberOfTransactions", "به شماره تراکنش") + " :{3} " + Lang.ChangLanguage("General.BeDes", "به شرح") + " {4}", subBank1.Bank_Name, subBank1.Bank_Branch, SubCash1.Cash_Name, tr, Name);
                                else
                                    description = string.Format(Lang.ChangLanguage("General.HarvestingBank", "برداشت از بانک") + " {0} {1} " + Lang.ChangLanguage("Message.AndDeposit", "و واریز به") + " {2}  " + Lang.ChangLanguage("Message.NumberOfTransactions", "به شماره تراکنش") + " :{3}", subBank1.Bank_Name, subBank1.Bank_Branch, SubCash1.Cash_Name, tr);
                            }
                            break;
                        }
                    case 12/*کارمزد بانک*/:
                        {
                            var Bankss = LstBank.Where(c => c.Bank_ID == ID).FirstOrDefault();
                            // Fills bank name, branch, tr and Name into the bank-fee template.
                            description = string.Format(Lang.ChangLanguage("Message.BankFees", "هزینه بانک") + " {0} {1} " + Lang.ChangLanguage("Message.NumberOfTransactions", "به شماره تراکنش") + ": {2} " + Lang.ChangLanguage("General.BeDes", "به شرح") + " {3}", Bankss.Bank_Name, Bankss.Bank_Branch, tr, Name);
                            break;
                        }
                    default:
                        // Reached for a null refer and for codes with no case, such as 1 or 30.
                        description = Lang.ChangLanguage("Message.Error", "خطا");
                        break;

                }
            }

            catch (Exception ex)
            {
                // Any exception from a lookup or a format call is passed to the shared handler and
                // swallowed; the method then returns the description as it stood.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return description;
        }

        /// <summary>
        /// Converts every selected document back to temporary status after access, Refer and
        /// confirmation checks.
        /// </summary>
        private void btnMovagat_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                 //بررسی دسترسی کاربر
                int frmCode = 400;
                // CheckAccessUser decides on form code 400; without access only the denial message
                // is shown.
                if (ClassSettings.CheckAccessUser(frmCode ))
                {
                    // The button acts only when Refer is 2; any other value returns silently.
                    if (Refer == 2)
                    {
                        try
                        {
                            // One data context per click holds all changes until the single
                            // SubmitChanges below; the using block disposes it.
                            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                            {
                                // Only tests that at least one row is selected before asking for
                                // confirmation; the loop then handles every selected row.
                                var art = lstSearchAll.Where(c => c.Select == true).FirstOrDefault();
                                if (art != null)
                                {
                                    // Answering No leaves the database untouched, since nothing
                                    // has been changed yet.
                                    if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheTemporaryDocumentsYouSure", "از موقتی کردن اسناد مطمئن هستید؟"), Lang.ChangLanguage("General.Confirm", "تأیید"), MessageBoxButton.YesNo) == MessageBoxResult.No)
                                        return;
                                    foreach (var item in lstSearchAll)
                                    {
                                        if (item.Select)
                                        {
                                            //تغییر سند به موقت
                                            var AccountingId = db.AccountingDocuments.Where(w => w.AccountingDocument_ID == item.AccountingID).FirstOrDefault();
                                            // A selected row whose AccountingID has no matching
                                            // document is skipped without a message.
                                            if (AccountingId != null)
                                            {
                                                // Clearing both permanent dates and setting
                                                // DefinateStatus to 0 reverses what btnDaemi_Click_1
                                                // sets, which is status 1 plus both dates.
                                                AccountingId.AccountingDocument_PermenentDate = null;
                                                AccountingId.AccountingDocument_PermenentDateSet = null;
                                                AccountingId.AccountingDocument_DefinateStatus = 0;
                                                // The log entry for each document is written inside
                                                // the loop, before the batch is submitted.
                                                new ClassSettings().SaveLog(frmCode, item.AccountingID);
                                            }
                                        }
                                    }
                                    // One SubmitChanges saves the changes to all documents in the
                                    // batch together.
                                    db.SubmitChanges();
                                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.WereSelectedDocumentIntoTemporaryDocument", "سند های انتخاب شده تبدیل به سند موقت شدند"), "", MessageBoxButton.OK);
                                    // Reruns the search for the current page so the grid shows the
                                    // new statuses; the returned value becomes the total count
                                    // used for paging.
                                    gridPaging1.TotalCount = SearchJurnal(gridPaging1.PageIndex, gridPaging1.PageSize);
                                }
                                else
                                {
                                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.NoDocumentsSelectedBecomeTemporary", "هیچ سندی برای تبدیل به موقت انتخاب نشده است"), "", MessageBoxButton.OK);
                                    return; ;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors inside this block are reported and swallowed here, so the
                            // outer catch only sees errors from outside it.
                            SharedDLL.ClassExceptions.exeption(ex, "");
                        }
                        // Ends the handler after the Refer 2 branch, whether it succeeded or
                        // failed.
                        return;
                    }
                }
                else
                {
                    // Shown only when the access check for form code 400 fails.
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                }
            }
            catch (Exception ex)
            {
                // Catches errors raised outside the inner try, such as those from the access
                // check.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Makes every selected document permanent, stamping it with the picked date, after access,
        /// date, Refer and confirmation checks.
        /// </summary>
        private void btnDaemi_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // بررسی دسترسی کاربر
                int frmCode = 401;
                // Uses form code 401, so permanent and temporary conversion are granted
                // separately.
                if (ClassSettings.CheckAccessUser(frmCode ))
                {
                    var D = dtpDate.SelectedDateTime;
                    // The date is checked before Refer, so a missing date gets a message even when
                    // Refer is not 0.
                    if (D != null)
                    {
                        // With any Refer other than 0 the click does nothing and shows no message.
                        if (Refer == 0)
                        {
                            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                            {
                                // As in btnMovagat_Click_1, this only tests that at least one row
                                // is selected; the loop processes every selected row.
                                var art = lstSearchAll.Where(c => c.Select == true).FirstOrDefault();
                                if (art != null)
                                {
                                    // Answering No returns before any document is changed.
                                    if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.OfPermanentDocumentsYouSure", "از دائمی کردن اسناد مطمئن هستید؟"), Lang.ChangLanguage("General.Confirm", "تأیید"), MessageBoxButton.YesNo) == MessageBoxResult.No)
                                        return;
                                    foreach (var item in lstSearchAll)
                                    {
                                        if (item.Select)
                                        {
                                            //تغییر سند به دائم
                                            var AccountingId = db.AccountingDocuments.Where(w => w.AccountingDocument_ID == item.AccountingID).FirstOrDefault();
                                            // A selected row without a matching document is
                                            // skipped silently.
                                            if (AccountingId != null)
                                            {
                                                AccountingId.AccountingDocument_DefinateStatus = 1;
                                                // PermenentDate takes the date the user picked, read
                                                // again from dtpDate, while PermenentDateSet records
                                                // the local clock time of the click.
                                                AccountingId.AccountingDocument_PermenentDate = dtpDate.SelectedDateTime;
                                                AccountingId.AccountingDocument_PermenentDateSet = DateTime.Now;
                                                // Logs each document under form code 401 before the
                                                // batch is submitted.
                                                new ClassSettings().SaveLog(frmCode, item.AccountingID);
                                            }
                                        }
                                    }
                                    // One SubmitChanges saves all status and date changes
                                    // together.
                                    db.SubmitChanges();
                                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PermanentDocumentsWereSelected", "سند های انتخاب شده دائمی شدند"), "", MessageBoxButton.OK);
                                    // Reruns the search on the current page and uses the returned
                                    // count as the new total for paging.
                                    gridPaging1.TotalCount = SearchJurnal(gridPaging1.PageIndex, gridPaging1.PageSize);
                                }
                                else
                                {
                                    // Shown when no row in lstSearchAll has Select set.
                                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.NoDocumentsBeenSelectedToPermanent", "هیچ سندی برای تبدیل به دائم انتخاب نشده است"), "", MessageBoxButton.OK);
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Shown when no date is picked, and no document is changed.
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectDate", "لطفاً تاریخ را انتخاب نمایید"), "", MessageBoxButton.OK);
                    }
                }
                else
                {
                    // Shown only when the access check for form code 401 fails.
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                }
            }
            catch (Exception ex)
            {
                // This handler has no inner try, so database errors also reach this catch and are
                // reported and swallowed.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
