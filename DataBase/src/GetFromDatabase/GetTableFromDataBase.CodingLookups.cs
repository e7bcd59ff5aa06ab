/*
 * Lookup helpers for the accounting screens: user customer restrictions, the next receipt/payment
 * number, visitor, bank and cash records, installment and duplicate-cheque checks, cash balances
 * and configured account codes. Most methods open their own data context from GetContaxt with
 * _Read.OpertionContax, run one short query, and dispose the context when the using block ends;
 * GetFishID can instead reuse a context the caller passes in. Soft-deleted rows, where a Recycle
 * flag is true, are skipped in most queries. Exceptions are passed to ClassExceptions.exeption,
 * and the method then returns a fallback value (empty list, 1, false, true or null) instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_Control;
using System.Windows.Controls;
using System.Data.SqlClient;
using System.Data;
using SharedDLL.DocumentEngine;
using System.Windows.Documents;
using System.Windows;
using AccountingDataContext; 

namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// کلاس بازیافت اقلام
    /// </summary> 
    public partial class GetTableFromDataBase
    {
        /// <summary>
        /// گرفتن لیست کد های محدود شده کاربر
        /// </summary>
        public List<int> GetLimitUser()
        {
            // Stays empty when no restriction entry has a customer code, when the first entry's
            // Access flag is null, or when an error occurs.
            List<int> _CustomerRecicv = new List<int>();
            try
            {
                using (var db = new GetContaxt().GetContaxta(_Read.OpertionContax) as AccountingDataContextDataContext)
                {
                    // The mode comes only from the first entry's Access flag. True means the
                    // listed code prefixes are excluded, so the result is every customer that
                    // matches none of them.
                    if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                    {
                        // All customers are loaded into memory first, and the prefix test runs on
                        // the string form of each code. Example: restriction code 12 matches
                        // customer codes 12, 1205 and 129 but not 312, so with Access true those
                        // three are left out.
                        _CustomerRecicv = db.Customers.ToList().Where(w => !SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                    }
                    else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                    {
                        // Access false is the opposite case: only customers whose code begins with
                        // one of the restricted prefixes are returned.
                        _CustomerRecicv = db.Customers.ToList().Where(w => SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _CustomerRecicv;
        }
        /// <summary>
        /// شماره فاکتور
        /// </summary>
        public decimal GetFishID(int ReferID, AccountingDataContextDataContext dbConNew = null)
        {
            // Starts at 1, so the first document for a refer type gets number 1. This value is
            // also what comes back if the query throws.
            int _FishID = 1;
            try
            {
                // A caller that already holds a context can pass it so the read runs on that
                // context; that context is not disposed here.
                if (dbConNew == null)
                {
                    using (var db = new GetContaxt().GetContaxta(_Read.OpertionContax) as AccountingDataContextDataContext)
                    {
                        // Takes the highest FishID among live receipts/payments of this ReferID,
                        // treating none as 0. Example: a highest number of 41 gives 42, and no
                        // rows gives 1.
                        decimal _fishid = db.RecivePayments.Where(w => ((w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null) && w.RecivePayment_ReferID == ReferID)).Max(s => s.RecivePayment_FishID) ?? 0;
                        _FishID = Convert.ToInt32(_fishid + 1);
                    }
                }
                else
                {
                    decimal _fishid = dbConNew.RecivePayments.Where(w => ((w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null) && w.RecivePayment_ReferID == ReferID)).Max(s => s.RecivePayment_FishID) ?? 0;
                    _FishID = Convert.ToInt32(_fishid + 1);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _FishID;
        }
        /// <summary>
        /// گرفتن اطلاعات ویزیتور
        /// </summary>
        public Customer GetVisitorCoding(int VisitorID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(_Read.OpertionContax) as AccountingDataContextDataContext)
                {
                    // The visitor must exist and not be soft-deleted before its linked customer
                    // record is looked up.
                    Visitor _visitor = db.Visitors.Where(w => ((w.Visitor_Recycle == false || w.Visitor_Recycle == null) && w.Visitor_Id == VisitorID)).FirstOrDefault();
                    if (_visitor != null)
                    {
                        // Returns null if the linked customer is missing or soft-deleted, the same
                        // as when no visitor is found.
                        Customer _customer = db.Customers.Where(w => ((w.Customer_Recycle == false || w.Customer_Recycle == null) && w.Customer_ID == _visitor.Visitor_CustomerID)).FirstOrDefault();
                        return _customer;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// دریافت اقساطی بودن دریافت
        /// </summary>
        public bool GetInstallmentRecieve(int RecieveID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(_Read.OpertionContax) as AccountingDataContextDataContext)
                {
                    // A receive counts as installment-based if any installment detail points to it
                    // and that detail's parent installment is live, or if a live installment uses
                    // it as its prepayment receive.
                    if (db.InstallmentDetails.Any(w => w.InstallmentDetail_ReciveID == RecieveID && (w.Installment.Installment_Recycle == false || w.Installment.Installment_Recycle == null)) || db.Installments.Any(w => w.Installment_idRecivePrePayment == RecieveID && (w.Installment_Recycle == false || w.Installment_Recycle == null)))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return false;
        }
        /// <summary>
        /// گرفتن اطلاعات ویزیتور
        /// </summary>
        public Customer GetVisitorCodingPercent(int VisitorID, ref double? percentvisitor)
        {
            // Reset first so the out value is 0 when the visitor is not found and when the query
            // fails.
            percentvisitor = 0;
            try
            {
                using (var db = new GetContaxt().GetContaxta(_Read.OpertionContax) as AccountingDataContextDataContext)
                {
                    Visitor _visitor = db.Visitors.Where(w => ((w.Visitor_Recycle == false || w.Visitor_Recycle == null) && w.Visitor_Id == VisitorID)).FirstOrDefault();
                    // The percent is copied before the customer lookup, so it is set even when the
                    // linked customer turns out to be missing. It may be null if the visitor's
                    // sales percent is null.
                    percentvisitor = _visitor != null ? _visitor.Visitor_Sales_Percent : 0;
                    if (_visitor != null)
                    {
                        Customer _customer = db.Customers.Where(w => ((w.Customer_Recycle == false || w.Customer_Recycle == null) && w.Customer_ID == _visitor.Visitor_CustomerID)).FirstOrDefault();
                        return _customer;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// گرفتن اطلاعات بانک
        /// </summary>
        public Bank GetBankCoding(int BankID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(_Read.OpertionContax) as AccountingDataContextDataContext)
                {
                    // Unlike the visitor and customer lookups, there is no Recycle filter here, so
                    // a soft-deleted bank is still returned.
                    Bank _bank = db.Banks.Where(w => ((w.Bank_ID == BankID))).FirstOrDefault();
                    return _bank;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// بررسی تکراری نبودن چک ها
        /// </summary>
        public bool GetRepeatChequ(List<csOwnerDocument> _lstownerchequ)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(_Read.OpertionContax) as AccountingDataContextDataContext)
                {
                    // One query per cheque, and it stops at the first duplicate. An empty list
                    // returns true.
                    foreach (var item in _lstownerchequ)
                    {
                        // A cheque counts as a repeat when a live check already has the same
                        // serial and bank and did not come from the RecieveCash refer type.
                        var _check = db.Checks.Where(w => w.Check_SerialID == item.SerialID && w.Check_AllBankID == item.BankID && w.Check_ReferID != (int)_ReferType.RecieveCash && (w.Check_Recycle == false || w.Check_Recycle == null)).FirstOrDefault();
                        if (_check != null)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // A failed query also returns true, the same answer as "no duplicates found".
            return true;
        }
        /// <summary>
        ///  مبلغ کل صندوق 
        /// </summary>
        public decimal? GetMojodiCash(long codingcash)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(_Read.OpertionContax) as AccountingDataContextDataContext)
                {
                    // Reads the stored remaining balance of the live account whose code equals
                    // codingcash. The result is null when no such account exists or when its
                    // balance is null.
                    decimal? _Remained = db.Codings.Where(c => c.Coding_Coding == codingcash && (c.Coding_Recycle == false || c.Coding_Recycle == null)).Select(c => c.Coding_Remained).FirstOrDefault();
                    return _Remained;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// گرفتن اطلاعات صندوق
        /// </summary>
        public Cash GetCashCoding(int CashID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(_Read.OpertionContax) as AccountingDataContextDataContext)
                {
                    // Looks up by ID only, with no Recycle filter.
                    Cash cash = db.Cashes.Where(w => ((w.Cash_ID == CashID))).FirstOrDefault();
                    return cash;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// حساب دریافت و پرداخت نقدی
        /// </summary>
        public long? GetCashRecieveAsnad(int referID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(_Read.OpertionContax) as AccountingDataContextDataContext)
                {
                    // The CodeConfig row is chosen by referID. The call site decides which
                    // configured account is meant, and this method and the next two run the same
                    // lookup.
                    CodeConfig _codeConfig = db.CodeConfigs.Where(c => c.CodeConfig_ID == referID).FirstOrDefault();
                    if (_codeConfig != null && _codeConfig.CodeConfig_Coding != null)
                    {
                        // Returns null both when the config row is missing and when it has no
                        // account code.
                        return _codeConfig.CodeConfig_Coding;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// حساب صاحب اسناد
        /// </summary>
        public long? GetCashOwnerAsnad(int referID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(_Read.OpertionContax) as AccountingDataContextDataContext)
                {
                    // Same body as GetCashRecieveAsnad; only the caller's referID picks the
                    // owner-of-documents account row.
                    CodeConfig _codeConfig = db.CodeConfigs.Where(c => c.CodeConfig_ID == referID).FirstOrDefault();
                    if (_codeConfig != null && _codeConfig.CodeConfig_Coding != null)
                    {
                        return _codeConfig.CodeConfig_Coding;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// حساب پرداختی باتحفیف
        /// </summary>
        public long? GetPayDiscount(int referID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(_Read.OpertionContax) as AccountingDataContextDataContext)
                {
                    // Same CodeConfig lookup again; the referID passed in selects the
                    // discount-payment account.
                    CodeConfig _codeConfig = db.CodeConfigs.Where(c => c.CodeConfig_ID == referID).FirstOrDefault();
                    if (_codeConfig != null && _codeConfig.CodeConfig_Coding != null)
                    {
                        return _codeConfig.CodeConfig_Coding;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// گرفتن  شماره ریکارد از شماره فاکتور
        /// </summary>
        public RecivePayment GetCheckExitID(int? _RecivePayment_ID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(_Read.OpertionContax) as AccountingDataContextDataContext)
                {
                    // Returns the record only if it is live; a soft-deleted record with this ID
                    // gives null.
                    RecivePayment _RecivePayment = db.RecivePayments.Where(c => c.RecivePayment_ID == _RecivePayment_ID && (c.RecivePayment_Recycle == null || c.RecivePayment_Recycle == false)).FirstOrDefault();
                    return _RecivePayment;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// پر کردن صفحه ویرایش پرداخت
        /// </summary>
        public void LoadPayEdit(UcProgressbar _ucprogressBar = null, int id = 0)
        {
            try
            {
                // The progress bar is optional. When given, it is moved to 90 before loading
                // starts.
                if (_ucprogressBar != null)
                    _ucprogressBar.SetProgress(90, "بروز رسانی فونت حروف  ", true, 1);
               // LoadPay is always called with a sub-coding cash ID of 0, and the id argument is
               // passed through as the refer ID.
               decimal _SubCodingCashID = 0;
               int referID = id;
                LoadPay(_SubCodingCashID, referID);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }



    }
}
