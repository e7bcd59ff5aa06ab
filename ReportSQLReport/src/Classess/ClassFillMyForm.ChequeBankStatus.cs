/*
 * Builds list data for several reports: cheque details, bank account shortfall, each user's cash,
 * deposit and cheque activity, value remaining in each store, and float codes linked to an account
 * coding. Each method calls one stored procedure on the shared data context, materializes the rows
 * with ToList, and projects each row into a display object numbered by a 1-based running Row
 * counter. Every method except GetListFloatToCoding catches any exception, passes it to
 * ClassExceptions.exeption and returns the list as it stood, which is empty if the failure came
 * before assignment. FillBankStatus also sums a Checks table query on its own context and returns
 * seven totals through out parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
using AccountingDataContext;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {



        #region نمایش لیست و مانده چک 


        /// <summary>
        /// Passes all four filter arguments unchanged to sp_GetCheck and returns one
        /// CheckShareintoAccount per result row, in the order the procedure returns them.
        /// </summary>
        public List<fld_ControlClass.OperationRegister.CheckShareintoAccount> FillGetCheque(int USID, string _SerialID, int? _ChequeID, string _RowID)
        {
            List<fld_ControlClass.OperationRegister.CheckShareintoAccount> lst = new List<fld_ControlClass.OperationRegister.CheckShareintoAccount>();
            try
            {
                // Calling ToList before projecting means the Select below runs once, in order, so
                // the captured row counter numbers the items 1, 2, 3 and so on without gaps.
                List<sp_GetCheckResult> result = SharedClassStatic.asan_dbAsan7_Shared.sp_GetCheck(USID, _SerialID, _ChequeID, _RowID).ToList();
                int row = 0;
                // Missing amounts become 0, and a missing currency ID or currency price defaults
                // to 1. Rows whose Check_ReferID equals 27 show a fixed label in place of
                // RecipientName.
                lst = result
                    .Select(p => new fld_ControlClass.OperationRegister.CheckShareintoAccount
                    {
                        Row = ++row,
                        Amount = p.Check_Amount ?? 0,
                        BankName = p.bankName,
                        Branch = p.Check_BranchName,
                        CalendarDate = p.Check_CalendarDate,
                        checking = p.Check_checking,
                        DeliveryDate = p.Check_DeliveryDate,
                        Description = p.Check_Description,
                        ReceiverName = p.Check_ReferID == 27 ? "خودمان" : p.RecipientName,
                        RecoveryDate = p.Check_RecoveryDate,
                        ReturnsDate = p.Check_ReturnsDate,
                        RowIDCheck = p.Check_RowID,
                        SerialID = p.Check_SerialID,
                        TransferDate = p.Check_TransferDate,
                        OwnerName = p.OwnerName,
                        CheckID = (int)p.Check_ID,
                        CurrencyID = p.Check_CurrencyID == null ? 1 : (int)p.Check_CurrencyID,
                        CurrencyPrice = p.Check_CurrencyPrice ?? 1,
                        CurrencyName = p.CurrencyUnit_Title
                    }).ToList();
            }
            catch (Exception exp)
            {
                // The caller gets back the empty list created above, so an empty result can mean
                // either that no cheques matched or that the call failed.
                ClassExceptions.exeption(exp, "");
            }
            return lst;
        }
        #endregion


        public decimal GerCustomerRemain(long? _codingCustomer)
        {
            decimal value = new decimal();
            try
            {
              
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return value;
        }


        #region گزارش کسری موجودی حساب ها 
        /// <summary>
        /// Each bank row's KasriMojudi is SumPayCheque minus Coding_Remained, floored at zero, with
        /// nulls read as 0. For example, cheques paid of 500 against a remaining balance of 300
        /// give 200, while a remaining balance of 700 gives 0.
        /// </summary>
        public List<fld_ControlClass.fld_Bank.csBankStatus> FillBankStatus(int USID, DateTime? _date,
            out decimal? TotalRemain, out decimal? TotalPayDoc, out decimal? TotalKasri,
            out decimal? TotalVosuli, out decimal? TotalReciveDoc, out decimal? CashRemain, out decimal? SumKasriAll)
        {
            List<fld_ControlClass.fld_Bank.csBankStatus> lst = new List<fld_ControlClass.fld_Bank.csBankStatus>();
            // Every out parameter gets a value before the try block. C# requires this, and it also
            // means that if any step below throws, the caller receives zeros rather than partial
            // totals.
            TotalRemain = 0;
            TotalPayDoc = 0;
            TotalKasri = 0;
            TotalVosuli = 0;
            TotalReciveDoc = 0;
            CashRemain = 0;
            SumKasriAll = 0;
            try
            {
                List<sp_BankStatusResult> result = SharedClassStatic.asan_dbAsan7_Shared.sp_BankStatus(USID, _date).ToList();
                int row = 0;
                lst = result
                    .Select(p => new fld_ControlClass.fld_Bank.csBankStatus
                    {
                        BankAccountNumber = p.Bank_AccountNumber,
                        BankID = p.Bank_ID,
                        BankName = p.Bank_Name + " " + p.Bank_Branch,
                        KasriMojudi = ((p.SumPayCheque ?? 0) - (p.Coding_Remained ?? 0)) > 0 ? (p.SumPayCheque ?? 0) - (p.Coding_Remained ?? 0) : 0,
                        Remain = p.Coding_Remained,
                        SumPayCheque = p.SumPayCheque,
                        SumVosuli = p.SumVosuli,
                        Row = ++row
                    }).ToList();
                // FirstOrDefault yields null when the procedure returns no row; that case is
                // turned into a CashRemain of 0 further down.
                sp_AllCashRemainResult cashRemainResult = SharedClassStatic.asan_dbAsan7_Shared.sp_AllCashRemain(USID, _date).FirstOrDefault();

                // The context is created separately from the shared one used above, and the using
                // block disposes it once the totals are computed.
                using (var Contax = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Sums the amounts of checks with Check_ReferID 20 that are dated on or before
                    // _date, or of all dates when _date is null, and whose recycle flag is false
                    // or unset. If nothing matches, the nullable Sum gives null, which ?? turns
                    // into 0.
                    decimal sumAllReciveDoc = Contax.Checks.Where(p =>
                                                                  p.Check_ReferID == 20
                                                                && (p.Check_CalendarDate <= _date || _date == null)
                                                                && (p.Check_Recycle == false || p.Check_Recycle == null)
                                                                ).Sum(p => p.Check_Amount) ?? 0;

                    // The four column totals add up the projected bank rows, treating null values
                    // as 0, so they agree with the per-row figures the report shows.
                    TotalRemain = lst.Sum(s => s.Remain ?? 0);
                    TotalPayDoc = lst.Sum(s => s.SumPayCheque ?? 0);
                    TotalKasri = lst.Sum(s => s.KasriMojudi ?? 0);
                    TotalVosuli = lst.Sum(s => s.SumVosuli ?? 0);
                    TotalReciveDoc = sumAllReciveDoc;
                    CashRemain = cashRemainResult == null ? 0 : cashRemainResult.CRemainAmount ?? 0;
                    // For example, TotalKasri 1000, TotalVosuli 200, TotalReciveDoc 300 and
                    // CashRemain 100 give 1000 - 200 - 300 - 100 = 400. Any negative result is
                    // clamped to 0 below.
                    SumKasriAll = (TotalKasri - TotalVosuli) - TotalReciveDoc - CashRemain;
                    if (SumKasriAll < 0)
                    {
                        SumKasriAll = 0;
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return lst;
        }


        #endregion



        #region گزارش عملکرد مالی هر کاربر 
        /// <summary>
        /// Returns one summary row per user for the date range. Null sums from the procedure become
        /// 0, and Users_ID is cast to int.
        /// </summary>
        public List<fld_ControlClass.fld_Bank.csBankUser> FillBankUser(DateTime startdate, DateTime enddate)
        {
            List<fld_ControlClass.fld_Bank.csBankUser> lst = new List<fld_ControlClass.fld_Bank.csBankUser>();
            try
            {
                // Remain below is computed only from cheques: received cheque amount minus paid
                // cheque amount, for example 800 - 300 = 500. Cash and bank deposits are not
                // counted in it.
                List<sp_StatusBankUserResult> result = SharedClassStatic.asan_dbAsan7_Shared.sp_StatusBankUser(startdate, enddate).ToList();
                int row = 0;
                lst = result
                    .Select(p => new fld_ControlClass.fld_Bank.csBankUser
                    {
                        Row = ++row,
                        CashAmount = p.SumCash ?? 0,
                        CountChequeRecieve = p.SumCountCheckRecieve ?? 0,
                        AmountChequeRecieve = p.SumAmoutCheckRecieve ?? 0,

                        CountChequePay = p.SumCountCheckPay ?? 0,
                        AmountChequePay = p.SumAmoutCheckPay ?? 0,

                        DepositBankAmount = p.SumDeposit ?? 0,
                        Remain = (p.SumAmoutCheckRecieve ?? 0) - (p.SumAmoutCheckPay ?? 0),

                        UserID = (int)p.Users_ID,
                        UserName = p.Users_UserName
                    }).ToList();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return lst;
        }


        /// <summary>
        /// Lists one row per cash receipt or payment detail for the given user and date range. Only
        /// the cash-related fields of csBankUser are filled, and a missing amount shows as 0.
        /// </summary>
        public List<fld_ControlClass.fld_Bank.csBankUser> FillBankUserCash(int userID, DateTime startdate, DateTime enddate)
        {
            List<fld_ControlClass.fld_Bank.csBankUser> lst = new List<fld_ControlClass.fld_Bank.csBankUser>();
            try
            {
                List<sp_StatusBankUserCashResult> result = SharedClassStatic.asan_dbAsan7_Shared.sp_StatusBankUserCash(userID, startdate, enddate).ToList();
                int row = 0;
                lst = result
                    .Select(p => new fld_ControlClass.fld_Bank.csBankUser
                    {
                        Row = ++row,
                        CashAmount = p.RecivePaymentDetail_Amount ?? 0,
                        CashID = p.Cash_ID,
                        CashName = p.Cash_Name,
                        Date = p.RecivePayment_Date,
                        DateSet = p.RecivePayment_DateSet,
                        TypeAction = p.typeAction
                    }).ToList();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return lst;
        }


        /// <summary>
        /// Lists one row per bank operation detail for the given user and date range, filling only
        /// the deposit amount, bank and date fields.
        /// </summary>
        public List<fld_ControlClass.fld_Bank.csBankUser> FillBankUserDeposit(int userID, DateTime startdate, DateTime enddate)
        {
            List<fld_ControlClass.fld_Bank.csBankUser> lst = new List<fld_ControlClass.fld_Bank.csBankUser>();
            try
            {
                List<sp_StatusBankUserDepositResult> result = SharedClassStatic.asan_dbAsan7_Shared.sp_StatusBankUserDeposit(userID, startdate, enddate).ToList();
                int row = 0;
                lst = result
                    .Select(p => new fld_ControlClass.fld_Bank.csBankUser
                    {
                        Row = ++row,
                        DepositBankAmount = p.BankOperationDetail_Amount ?? 0,
                        BankID = p.Bank_ID,
                        BankName = p.Bank_Name,
                        Date = p.BankOperation_Date,
                        DateSet = p.BankOperation_DateSet
                    }).ToList();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return lst;
        }


        /// <summary>
        /// Lists one row per cheque action for the given user and date range, including both
        /// parties and the CheckPerformance refer ID.
        /// </summary>
        public List<fld_ControlClass.fld_Bank.csBankUser> FillBankUserCheque(int userID, DateTime startdate, DateTime enddate)
        {
            List<fld_ControlClass.fld_Bank.csBankUser> lst = new List<fld_ControlClass.fld_Bank.csBankUser>();
            try
            {
                // Each party's first name and family name are joined with a space. Because C#
                // concatenation treats null as empty text, a missing first name produces a leading
                // space instead of an exception.
                List<sp_StatusBankUserChequeResult> result = SharedClassStatic.asan_dbAsan7_Shared.sp_StatusBankUserCheque(userID, startdate, enddate).ToList();
                int row = 0;
                lst = result
                    .Select(p => new fld_ControlClass.fld_Bank.csBankUser
                    {
                        Row = ++row,
                        AmountCheque = p.Check_Amount ?? 0,
                        BankID = p.AllBank_ID,
                        BankName = p.AllBank_Name,
                        Date = p.Check_CalendarDate,
                        DateSet = p.CheckPerformance_DateSet,
                        BackNumberCheque = p.Check_RowID,
                        SerialCheque = p.Check_SerialID,
                        checkingCheque = p.Check_checking,

                        CustomerPayCheque = p.customerpayname + " " + p.customerpayfamily,
                        CustomerRecieveCheque = p.customerrecivename + " " + p.customerrecievefamily,
                        ReferID = p.CheckPerformance_ReferID
                   }).ToList();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return lst;
        }
        #endregion


        #region گزارش باقی مانده قیمت تولید در هر انبار 
        /// <summary>
        /// _storeID and _date go straight to sp_StoreRemainProductAmount, and each returned store
        /// becomes one row. A null TotalAmount shows as 0, while TotalCount is copied unchanged.
        /// </summary>
        public List<fld_ControlClass.fld_Store.csStore> FillStoreRemain(int? _storeID, DateTime? _date)
        {
            List<fld_ControlClass.fld_Store.csStore> lstr = new List<fld_ControlClass.fld_Store.csStore>();

            try
            {

                List<sp_StoreRemainProductAmountResult> result = SharedClassStatic.asan_dbAsan7_Shared.sp_StoreRemainProductAmount(_storeID, _date).ToList();
                int row = 0;
                lstr = result.Select(p => new fld_ControlClass.fld_Store.csStore
                {
                    Row = ++row,
                    Amount = p.TotalAmount ?? 0,
                    Count = p.TotalCount,
                    StoreName = p.storage_name,
                    StoreID = p.StoreID
                }).ToList();

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }

            return lstr;
        }


        #endregion



        /// <summary>
        /// Unlike the other methods here, this one has no try/catch, so any failure in the
        /// procedure call or the projection reaches the caller as an exception.
        /// </summary>
        public List<fld_ControlClass.fld_AccountDocument.csFloatCode> GetListFloatToCoding(int? _USID, long? _Coding, int? _FloatID)
        {
            List<fld_ControlClass.fld_AccountDocument.csFloatCode> lst = new List<fld_ControlClass.fld_AccountDocument.csFloatCode>();
            // Rownum++ is a post-increment starting at 1, so the first item gets row 1, the same
            // numbering that ++row starting at 0 gives in the other methods.
            int Rownum = 1;

            List<sp_FloatReferWithCodingResult> result = SharedClassStatic.asan_dbAsan7_Shared.sp_FloatReferWithCoding(SharedClassStatic.USID, _Coding, _FloatID)
                        .ToList();
            lst = result.Select(p => new fld_ControlClass.fld_AccountDocument.csFloatCode
            {
                row = Rownum++,
                floatCodeID = p.floatRefer_ID,
                Coding_Coding = p.Coding_Coding,
                Coding_Title = p.Coding_Title,
                floatCodeTitle = p.floatCode_Title,
                Description = p.CodingfloatRefer_Description
            }).ToList();



            return lst;
        }





    }


}
