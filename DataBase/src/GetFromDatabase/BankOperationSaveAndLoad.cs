/*
 * Reads bank, check and related accounting data through an AccountingDataContextDataContext from
 * GetContaxt, opening a context in a using block per call so it is disposed before the method
 * returns. Two methods report whether a bank ID is still referenced elsewhere, with opposite
 * meanings for true, and one loads a single AllBank row. The report method builds a check query,
 * narrows it by customer access and a dynamic filter string, counts it, projects each row into a
 * CheckShareintoAccount with display names and a GetStatus label, and pages the result. Every
 * public method hands exceptions to ClassExceptions.exeption and returns false or null.
 */
using System.Data;
using System.Transactions;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.fld_ControlClass.OperationRegister;
using static DataBase.Class.DynamicQueryable;

namespace DataBase.GetFromDatabase
{
    public class BankOperationSaveAndLoad
    {
        /// <summary>
        /// One language manager per instance, shared by the report projection and GetStatus to
        /// produce translated labels.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Returns true when any non-recycled record references the bank, and false when none does
        /// or when an exception occurs.
        /// </summary>
        public bool Check_For_Delete(int? _BankID,long?Coding_Bank)
        {
            try
            {
                // If the cast yields null, the first member access throws, and the catch then
                // makes the method return false.
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // A null recycle flag counts as not recycled here and in the other three
                    // queries.
                    var bank =(from bo in db.BankOperations
                              join bd in db.BankOperationDetails on bo.BankOperation_ID equals bd.BankOperationDetail_BankOperationID
                              where (bo.BankOperation_Recycle == false || bo.BankOperation_Recycle == null)
                              && bd.BankOperationDetail_BankID == _BankID
                              select bo);

                    // Only checks whose refer ID is 22, 24 or 27 count as using the bank; the
                    // report method treats these same codes as the company's own checks.
                    var check = from c in db.Checks 
                                where c.Check_AllBankID == _BankID
                                && (c.Check_ReferID == 22 || c.Check_ReferID == 24 || c.Check_ReferID == 27)
                                && (c.Check_Recycle == false || c.Check_Recycle == null)
                                select c;

                    var reciveCheck = from r in db.RecivePayments
                                      join rd in db.RecivePaymentDetails on r.RecivePayment_ID equals rd.RecivePaymentDetail_RecivePaymentID
                                      where (r.RecivePayment_Recycle == false || r.RecivePayment_Recycle == null)
                                      && rd.RecivePaymentDetail_BankID == _BankID
                                      select rd;

                    // Unlike the other three queries, this one matches by the bank's coding value
                    // rather than its ID.
                    var costReceive = from a in db.AccountingDocuments
                            join acd in db.AccountingDocDetails on a.AccountingDocument_ID equals acd.AccountingDocDetail_AccDocumentID
                            where (a.AccountingDocument_Recycle == false || a.AccountingDocument_Recycle == null)
                            && acd.AccountingDocDetail_Coding == Coding_Bank
                            select a;

                    // Each Any runs its own query, and || stops at the first true, so later tables
                    // are queried only when earlier ones found nothing.
                    if (bank.Any() || check.Any() || reciveCheck.Any() || costReceive.Any())
                        return true;

                }

                return false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return false;
        }
        /// <summary>
        /// Returns the AllBank row with this ID, or null when no row matches or when an exception
        /// occurs.
        /// </summary>
        public AllBank Load_All_Bank(int BankID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    var result = (from a in db.AllBanks
                                  where a.AllBank_ID == BankID
                                  select a).FirstOrDefault();


                    return result;
                }


            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return null;
        }

        /// <summary>
        /// The reverse of Check_For_Delete: true means no reference was found. Recycled rows are
        /// not filtered out, so a deleted operation, check or payment still makes this return
        /// false, and accounting documents are not checked.
        /// </summary>
        public bool CheckDeleteCustomerBank(int? _BankID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    if (!db.BankOperationDetails.Where(c => c.BankOperationDetail_BankID == _BankID).Any() &&
                        !db.Checks.Where(c => c.Check_AllBankID == _BankID).Any() &&
                        !db.RecivePaymentDetails.Where(c => c.RecivePaymentDetail_BankID == _BankID).Any())
                        return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return false;
        }

        public List<CheckShareintoAccount> LoadReportDocument(
            bool? chkShowDelete,
            List<int> lstNoAccessCustomerID, bool ShowNoAccessOption,
            string filter, DateTime CalenderStart, DateTime CalenderEnd,
            DateTime PassStart, DateTime PassEnd, DateTime PayStart, DateTime PayEnd,
            DateTime ReciveStart, DateTime ReciveEnd, DateTime ReturnStart, DateTime ReturnEnd,
            DateTime vosulStart, DateTime VosulEnd, string txtBranch, string txtJari, string txtPoshtNomer,
            string txtSerialCheck,
            int initialRow, int RowCount, out int TotalRowCount)
        {
            // The out parameter has to be assigned before any return, including the path through
            // the catch.
            TotalRowCount = 0;
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    IEnumerable<Check> Query;

                    // Shows every row whose EditID equals its own ID, whatever its recycle flag,
                    // plus non-recycled rows that no other check names as its EditID.
                    if (chkShowDelete == true)
                    {
                        Query = from c in dbCon.Checks
                                where
                                    ((c.Check_Recycle == false || c.Check_Recycle == null || c.Check_Recycle == true) &&
                                     c.Check_EditID == c.Check_ID) ||
                                    ((c.Check_Recycle == false || c.Check_Recycle == null) &&
                                     !dbCon.Checks.Any(a => a.Check_EditID == c.Check_ID))
                                select c;
                    }
                    else
                    {
                        Query = from c in dbCon.Checks where c.Check_Recycle == false || c.Check_Recycle == null select c;
                    }

                    // This filter and the name masking below use the list under opposite
                    // ShowNoAccessOption values, so restricted customers' rows are either dropped
                    // here or kept with masked names. ToList loads every matching row, and a null
                    // customer ID is compared as 0.
                    if (lstNoAccessCustomerID != null && !ShowNoAccessOption)
                    {
                        Query = Query.ToList().Where(w => !lstNoAccessCustomerID.Contains(w.Check_CustomerID ?? 0));
                    }

                    // An empty string skips the dynamic filter; otherwise the date ranges and text
                    // fields are passed as its parameters.
                    if (filter != "")
                    {
                        Query = Query.AsQueryable().Where(filter, CalenderStart, CalenderEnd, PassStart, PassEnd
                            , PayStart, PayEnd, ReciveStart, ReciveEnd, ReturnStart, ReturnEnd, vosulStart, VosulEnd,
                            txtBranch, txtJari, txtPoshtNomer, txtSerialCheck);

                    }

                    // This count is taken before paging, so it reflects all filtered rows. Because
                    // Query is typed IEnumerable, Count enumerates the rows rather than asking the
                    // database for a count.
                    TotalRowCount = Query.Count();

                    // Query is typed IEnumerable, so this projection runs in memory. Every
                    // FirstOrDefault lookup below is a separate database round trip per row, and
                    // the Lang and GetStatus calls run locally. A missing bank row leaves the bank
                    // name empty. A missing customer row makes FirstOrDefault return null, and
                    // reading its fields then throws, which ends in the catch.
                    var check = Query.Select(ch => new CheckShareintoAccount()
                    {
                        Amount = ch.Check_Amount ?? 0,
                        BankName = dbCon.AllBanks.Where(w => w.AllBank_ID == ch.Check_AllBankID).Select(s => s.AllBank_Name).FirstOrDefault() + " " + ch.Check_BranchName,
                        Branch = ch.Check_BranchName,
                        CalendarDate = ch.Check_CalendarDate,
                        CheckID = ch.Check_ID,
                        checking = ch.Check_checking,
                        DeliveryDate = ch.Check_DeliveryDate,
                        Description = ch.Check_Description,
                        RecoveryDate = ch.Check_RecoveryDate,
                        ReferID = ch.Check_ReferID ?? 0,
                        ReturnsDate = ch.Check_ReturnsDate,
                        RowIDCheck = ch.Check_RowID,
                        SerialID = ch.Check_SerialID,
                        TransferDate = ch.Check_TransferDate,
                        BankID = ch.Check_AllBankID ?? 0,
                        OwnerName = ( ch.Check_ReferID == 22 || ch.Check_ReferID == 24 || ch.Check_ReferID == 27) ?
                        (Lang.ChangLanguage("General.Our", "خودمان")) : (lstNoAccessCustomerID != null && ShowNoAccessOption && lstNoAccessCustomerID.Contains(ch.Check_CustomerID ?? 0)) ?
                        (Lang.ChangLanguage("Message.AccessRestrictions","محدودیت دسترسی")) : (dbCon.Customers.Where(w => w.Customer_ID == ch.Check_CustomerID).FirstOrDefault().Customer_Name + " "
                        + dbCon.Customers.Where(w => w.Customer_ID == ch.Check_CustomerID).FirstOrDefault().Customer_family),

                        ReceiverName = (ch.Check_Recipient == 0 || ch.Check_Recipient == null) ? (Lang.ChangLanguage("General.Our", "خودمان"))
                        : (ch.Check_ReferID == 23 || ch.Check_ReferID == 25) ? (dbCon.Banks.Where(w => w.Bank_ID == ch.Check_Recipient).FirstOrDefault().Bank_Name + " " + dbCon.Banks.Where(w => w.Bank_ID == ch.Check_Recipient).FirstOrDefault().Bank_Branch)
                        : (lstNoAccessCustomerID != null && ShowNoAccessOption && lstNoAccessCustomerID.Contains(ch.Check_Recipient ?? 0)) ?
                        (Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی"))
                        : (dbCon.Customers.Where(w => w.Customer_ID == ch.Check_Recipient).FirstOrDefault().Customer_Name + " "
                        + dbCon.Customers.Where(w => w.Customer_ID == ch.Check_Recipient).FirstOrDefault().Customer_family),

                        StatusCheck = GetStatus(ch.Check_ReferID ?? 0) + (ch.Check_Recycle == true ? " (" + Lang.ChangLanguage("Message.Deleted", "حذف شده") + ") " : ""),
                        CurrencyName = ch.Check_CurrencyID > 1 ? dbCon.CurrencyUnits.Where(w => w.CurrencyUnit_ID == ch.Check_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault() : "",
                        CurrencyPrice = ch.Check_CurrencyPrice > 1 ? ch.Check_CurrencyPrice.Value : 0,

                    })

                            .Skip(initialRow)
                            .Take(RowCount).ToList();
                    // Paging is applied to the projected sequence: with initialRow 40 and RowCount
                    // 20, rows 41 to 60 of the filtered set are returned.
                    return check;
                }
            }
            catch (Exception ex)
            {
                // TotalRowCount may already hold the filtered count when an exception occurs here,
                // so the caller can get a non-zero count together with a null list.
                ClassExceptions.exeption(ex, "LoadReportDocument");
            }


            return null;
        }

        /// <summary>
        /// Maps refer IDs 20 to 27 to translated labels, passing each key with its fallback text to
        /// Lang; any other ID gives an empty string, so StatusCheck then holds only the deleted
        /// marker or nothing.
        /// </summary>
        string GetStatus(int referid)
        {
            string result = "";
            // 22, 24 and 27 are the three codes that Check_For_Delete and the report's owner name
            // treat as the company's own, and 23 and 25 are the codes for which the report reads
            // the recipient from the Banks table.
            switch (referid)
            {
                case 20:
                    result = Lang.ChangLanguage("General.ReciveDoc", "اسناد دریافتی");
                    break;
                case 21:
                    result = Lang.ChangLanguage("Message.CustomerPaymentDocuments", "اسناد پرداختی مشتری");
                    break;
                case 22:
                    result = Lang.ChangLanguage("General.PayDocOur", "اسناد پرداختی خودمان");
                    break;
                case 23:
                    result = Lang.ChangLanguage("General.DarJaryan", "اسناد در جریان وصول");
                    break;
                case 24:
                    result = Lang.ChangLanguage("General.PassDocOur", "اسناد پاس شده خودمان");
                    break;
                case 25:
                    result = Lang.ChangLanguage("General.VosolCustomerDoc", "اسناد وصولی مشتری");
                    break;
                case 26:
                    result = Lang.ChangLanguage("General.ReturnDocCustomer", "اسناد برگشتی مشتری");
                    break;
                case 27:
                    result = Lang.ChangLanguage("General.ReturnDocOur", "اسناد برگشتی خودمان");
                    break;
            }
            return result;
        }
    }
}
