/*
 * Decides whether a requested cheque operation must be stopped, by querying the Checks table and
 * returning a ResultMessage. Result set to true with a Message means stop; a result left as
 * constructed means no blocking row was found. Can_Do_it is the only public entry: it first
 * confirms the target cheque still has a live row, meaning Check_Recycle is false or null, and
 * then switches on ChequeOperation to one private check per operation. Each check has two
 * identical branches: one opens its own context through GetContaxt().GetContaxta(1) in a using
 * block, the other queries the caller's dbConNew and leaves it open. The two receive checks also
 * read general settings into the instance field Generalset, which persists across calls.
 */
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using System.Data.Linq.SqlClient;
using SharedDLL.classes;
using DevExpress.Xpf.Grid;
using System.Linq.Dynamic;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.OperationRegister;

namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    /// <summary>
    /// Generalset is never cleared, so an instance reused for several receive checks keeps
    /// appending settings. FirstOrDefault still returns the earliest entry for a code, so the value
    /// read on the first call stays in force for later calls on the same instance.
    /// </summary>
    public class csCheque_CanDoIt
    {
        /// <summary>
        /// Cache of general settings filled by Can_Receive_it and by the CheckID 0 path of
        /// Can_Receive_Edit_it. Entries are only added here, never removed.
        /// </summary>
        private List<SettingsGeneral> Generalset = new List<SettingsGeneral>();
        /// <summary>
        /// Source of the GetGeneralSetting lookups; each lookup is done fresh before its result is
        /// appended to Generalset.
        /// </summary>
        private ClassSettings settingClass = new ClassSettings();
        /// <summary>
        /// عملیات چک
        /// </summary>
        public ResultMessage Can_Do_it(csListCheckDocument ChequeNumber,
                                       csCustomerDocumnet chequeCustomerPay,
                                       csOwnerDocument ChequeOwner,
                                       CheckShareintoAccount Cheque,
                                       int Checks,
                                       CheckShareintoAccount ReternCheque,
                                       ChequeOperation chequeOP,
                                       AccountingDataContextDataContext dbConNew = null)
        {

            // Returned unchanged when chequeOP matches no case, so an unknown operation is never
            // blocked.
            ResultMessage Result = new ResultMessage();
            // Without a caller context, the live-row pre-check depends on Cheque; with one, it
            // depends on ChequeNumber. So which argument must be non-null depends on whether
            // dbConNew is passed.
            if (dbConNew == null)
            {
                // Operations such as receiving or paying may pass a null Cheque; they skip the
                // pre-check and go straight to the switch.
                if (Cheque != null)
                {
                    // The context is disposed at the end of the block, before the switch runs.
                    // Each private check then opens its own context because dbConNew is null here.
                    using (var dbcon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        // Stops when no live row carries this id. Example: if Cheque.CheckID is 15
                        // and its only row has Check_Recycle true, Any returns false and the
                        // method returns Result true before any operation check.
                        if (!dbcon.Checks.Where(p => p.Check_ID == Cheque.CheckID && (p.Check_Recycle == false || p.Check_Recycle == null)).Any())
                        {
                            Result.Result = true;
                            Result.Message = "این چک ویرایش شده است ، دوباره صفحه را باز نمایید";
                            return Result;
                        }
                    }

                }
                // Each operation reads a different argument: ChequeNumber, chequeCustomerPay,
                // ChequeOwner, Cheque, Checks or ReternCheque. Arguments unused by the chosen case
                // may be null.
                switch (chequeOP)
                {
                    case ChequeOperation.Daryaf:
                        Result = Can_Receive_it(ChequeNumber, dbConNew);
                        break;
                    case ChequeOperation.pardakhtCustomer:
                        Result = Can_Pay_Customer_it(chequeCustomerPay, dbConNew);
                        break;
                    case ChequeOperation.pardakhtKhodeman:
                        Result = Can_Pay_Khodeman_it(ChequeOwner, dbConNew);
                        break;
                    case ChequeOperation.virayeshdaryaft:
                        Result = Can_Receive_Edit_it(ChequeNumber, dbConNew);
                        break;
                    case ChequeOperation.virayeshpardakhtcustomer:
                        Result = Can_Pay_Edit_Customer_it(chequeCustomerPay, dbConNew);
                        break;
                    case ChequeOperation.virayeshpardakhtowner:
                        Result = Can_Pay_Edit_Khodeman_it(ChequeOwner, dbConNew);
                        break;
                    case ChequeOperation.be_hesab_gozashtan:
                        Result = Can_Be_Hesab_Gozashtan(Cheque, dbConNew);
                        break;
                    case ChequeOperation.vosol_kardan:
                        // Checks is used directly as a Check_ID here and in the pass case below,
                        // not as an object.
                        Result = Can_Vosol_Kardan(Checks, dbConNew);
                        break;
                    case ChequeOperation.pass_kardan:
                        Result = Can_Pass_Kardan(Checks, dbConNew);
                        break;
                    case ChequeOperation.bargasht_zadan:
                        Result = Can_Bargasht_Zadan(ReternCheque, dbConNew);
                        break;
                    case ChequeOperation.Naghd_Kardan:
                        Result = Can_Naghd_Kardan(ReternCheque, dbConNew);
                        break;
                    // No operation-specific check runs, and Result keeps whatever the new
                    // ResultMessage holds.
                    default:
                        break;
                }
            }
            else
            {
                // This branch reads ChequeNumber.CheckID for every operation. A caller that passes
                // dbConNew must therefore supply a non-null ChequeNumber naming a live row, even
                // for operations that otherwise read Cheque, Checks or ReternCheque.
                if (!dbConNew.Checks.Where(p => p.Check_ID == ChequeNumber.CheckID && (p.Check_Recycle == false || p.Check_Recycle == null)).Any())
                {

                    Result.Result = true;
                    Result.Message = "این چک ویرایش شده است ، دوباره صفحه را باز نمایید";
                    return Result;
                }
                // Same dispatch as above, but every check gets dbConNew, so all queries run on the
                // caller's context.
                switch (chequeOP)
                {
                    case ChequeOperation.Daryaf:
                        Result = Can_Receive_it(ChequeNumber, dbConNew);
                        break;
                    case ChequeOperation.pardakhtCustomer:
                        Result = Can_Pay_Customer_it(chequeCustomerPay, dbConNew);
                        break;
                    case ChequeOperation.pardakhtKhodeman:
                        Result = Can_Pay_Khodeman_it(ChequeOwner, dbConNew);
                        break;
                    case ChequeOperation.virayeshdaryaft:
                        Result = Can_Receive_Edit_it(ChequeNumber, dbConNew);
                        break;
                    case ChequeOperation.virayeshpardakhtcustomer:
                        Result = Can_Pay_Edit_Customer_it(chequeCustomerPay, dbConNew);
                        break;
                    case ChequeOperation.virayeshpardakhtowner:
                        Result = Can_Pay_Edit_Khodeman_it(ChequeOwner, dbConNew);
                        break;
                    case ChequeOperation.be_hesab_gozashtan:
                        Result = Can_Be_Hesab_Gozashtan(Cheque, dbConNew);
                        break;
                    case ChequeOperation.vosol_kardan:
                        Result = Can_Vosol_Kardan(Checks, dbConNew);
                        break;
                    case ChequeOperation.pass_kardan:
                        Result = Can_Pass_Kardan(Checks, dbConNew);
                        break;
                    case ChequeOperation.bargasht_zadan:
                        Result = Can_Bargasht_Zadan(ReternCheque, dbConNew);
                        break;

                    case ChequeOperation.Naghd_Kardan:
                        Result = Can_Naghd_Kardan(ReternCheque, dbConNew);
                        break;
                    default:
                        break;
                }
            }
            // The Result of the chosen check is returned as is; its Message is set only where that
            // check found a blocking row.
            return Result;
        }
        /// <summary>
        /// چک دریافتی از شخص
        /// </summary>
        private ResultMessage Can_Receive_it(csListCheckDocument cheque, AccountingDataContextDataContext dbConNew = null)
        {
            // Stays as constructed unless the setting is present and switched on, so with the
            // setting off no duplicate query runs.
            ResultMessage Result = new ResultMessage();
            // The setting is kept only if it is non-null and has a positive SettingsGeneral_ID. A
            // missing row, or one with ID 0, leaves Generalset without this code, and the
            // duplicate check below is skipped.
            var Set = settingClass.GetGeneralSetting((int)EnumSettingsGeneral.gen_ValidationCheck_CustomerReceiveCheque);
            if (Set != null)
                if (Set.SettingsGeneral_ID > 0)
                    Generalset.Add(Set);
            // The second setting is fetched and filtered the same way and appended to the shared
            // list.
            var SetPDf = settingClass.GetGeneralSetting((int)EnumSettingsGeneral.gen_NotValidationPardakhtInDoc);
            if (SetPDf != null)
                if (SetPDf.SettingsGeneral_ID > 0)
                    Generalset.Add(SetPDf);
            // Both branches apply the same rule. They differ only in whether the query uses a
            // context opened here or the caller's.
            if (dbConNew == null)
            {
                // The context is opened even when the setting turns out to be absent and no query
                // is made.
                using (var dbcon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Looks up the receive-validation setting in the cached list. The first lookup
                    // only guards against null before the value is read in the next step.
                    if (Generalset.Where(w => w.SettingsGeneral_Code == (int)EnumSettingsGeneral.gen_ValidationCheck_CustomerReceiveCheque).FirstOrDefault() != null)
                    {

                        // Only a bool value of exactly true enables the check; false or null
                        // leaves Result untouched. Because FirstOrDefault is used, the entry added
                        // on the first call to this instance decides.
                        if (Generalset.Where(w => w.SettingsGeneral_Code == (int)EnumSettingsGeneral.gen_ValidationCheck_CustomerReceiveCheque).FirstOrDefault().SettingsGeneral_boolValue == true)
                        {
                            // A duplicate is any live row with the same SerialID and RowID,
                            // whatever its Check_ReferID. Example: a new cheque with SerialID 1234
                            // and RowID 7, where such a live row already exists, gives true and
                            // sets the message.
                            Result.Result = dbcon.Checks.Any(p => p.Check_SerialID == cheque.SerialID && p.Check_RowID == cheque.RowID && (p.Check_Recycle == false || p.Check_Recycle == null));
                            if (Result.Result)
                            {
                                Result.Message = "شماره چک یا پشت نمره تکراری می باشد ";
                            }
                        }
                    }

                }
            }
            else
            {
                // Same lookup on the caller's context. The settings were still read through
                // settingClass, not through dbConNew.
                if (Generalset.Where(w => w.SettingsGeneral_Code == (int)EnumSettingsGeneral.gen_ValidationCheck_CustomerReceiveCheque).FirstOrDefault() != null)
                {
                    if (Generalset.Where(w => w.SettingsGeneral_Code == (int)EnumSettingsGeneral.gen_ValidationCheck_CustomerReceiveCheque).FirstOrDefault().SettingsGeneral_boolValue == true)
                    {
                        // Same duplicate rule as the branch above.
                        Result.Result = dbConNew.Checks.Any(p => p.Check_SerialID == cheque.SerialID && p.Check_RowID == cheque.RowID && (p.Check_Recycle == false || p.Check_Recycle == null));
                        if (Result.Result)
                        {
                            Result.Message = "شماره چک یا پشت نمره تکراری می باشد ";
                        }
                    }
                }
            }
            // False or untouched means the receive may go ahead.
            return Result;
        }
        /// <summary>
        /// ویرایش چک دریافتی از شخص
        /// </summary>
        private ResultMessage Can_Receive_Edit_it(csListCheckDocument cheque, AccountingDataContextDataContext dbConNew = null)
        {
            // Untouched when CheckID is negative, because neither the zero branch nor the positive
            // branch runs.
            ResultMessage Result = new ResultMessage();
            if (dbConNew == null)
            {
                using (var dbcon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // A CheckID of 0 is handled as a new cheque and gets the full receive
                    // duplicate rule, including the settings lookup. A positive id is handled as
                    // an existing row.
                    if (cheque.CheckID == 0)
                    {

                        // Settings are read only on this path. Editing an existing cheque never
                        // touches Generalset.
                        var Set = settingClass.GetGeneralSetting((int)EnumSettingsGeneral.gen_ValidationCheck_CustomerReceiveCheque);
                        if (Set != null)
                            if (Set.SettingsGeneral_ID > 0)
                                Generalset.Add(Set);
                        var SetPDf = settingClass.GetGeneralSetting((int)EnumSettingsGeneral.gen_NotValidationPardakhtInDoc);
                        if (SetPDf != null)
                            if (SetPDf.SettingsGeneral_ID > 0)
                                Generalset.Add(SetPDf);
                        if (Generalset.Where(w => w.SettingsGeneral_Code == (int)EnumSettingsGeneral.gen_ValidationCheck_CustomerReceiveCheque).FirstOrDefault() != null)
                        {

                            if (Generalset.Where(w => w.SettingsGeneral_Code == (int)EnumSettingsGeneral.gen_ValidationCheck_CustomerReceiveCheque).FirstOrDefault().SettingsGeneral_boolValue == true)
                            {
                                // Same SerialID and RowID rule as Can_Receive_it. Note that the
                                // row being edited is not excluded, because this path only runs
                                // when there is no id.
                                Result.Result = dbcon.Checks.Any(p => p.Check_SerialID == cheque.SerialID && p.Check_RowID == cheque.RowID && (p.Check_Recycle == false || p.Check_Recycle == null));
                                if (Result.Result)
                                {
                                    Result.Message = "شماره چک یا پشت نمره تکراری می باشد ";
                                }
                            }
                        }
                    }
                    else if (cheque.CheckID > 0)
                    {
                        // Blocks only when the row has Check_Recycle exactly true, meaning it has
                        // been recycled since the page loaded. A missing id gives false, so the
                        // edit is not blocked here.
                        Result.Result = dbcon.Checks.Any(p => p.Check_ID == cheque.CheckID && p.Check_Recycle == true);
                        if (Result.Result)
                        {
                            Result.Message = "چک قبلا ویرایش یا حذف شده است ";
                        }
                    }
                }
            }
            else
            {
                // Mirrors the branch above on the caller's context.
                if (cheque.CheckID == 0)
                {
                    var Set = settingClass.GetGeneralSetting((int)EnumSettingsGeneral.gen_ValidationCheck_CustomerReceiveCheque);
                    if (Set != null)
                        if (Set.SettingsGeneral_ID > 0)
                            Generalset.Add(Set);
                    var SetPDf = settingClass.GetGeneralSetting((int)EnumSettingsGeneral.gen_NotValidationPardakhtInDoc);
                    if (SetPDf != null)
                        if (SetPDf.SettingsGeneral_ID > 0)
                            Generalset.Add(SetPDf);
                    if (Generalset.Where(w => w.SettingsGeneral_Code == (int)EnumSettingsGeneral.gen_ValidationCheck_CustomerReceiveCheque).FirstOrDefault() != null)
                    {
                        if (Generalset.Where(w => w.SettingsGeneral_Code == (int)EnumSettingsGeneral.gen_ValidationCheck_CustomerReceiveCheque).FirstOrDefault().SettingsGeneral_boolValue == true)
                        {
                            // Same duplicate rule, run through dbConNew.
                            Result.Result = dbConNew.Checks.Any(p => p.Check_SerialID == cheque.SerialID && p.Check_RowID == cheque.RowID && (p.Check_Recycle == false || p.Check_Recycle == null));
                            if (Result.Result)
                            {
                                Result.Message = "شماره چک یا پشت نمره تکراری می باشد ";
                            }
                        }
                    }
                }
                else if (cheque.CheckID > 0)
                {
                    // Same recycled-row test, run through dbConNew.
                    Result.Result = dbConNew.Checks.Any(p => p.Check_ID == cheque.CheckID && p.Check_Recycle == true);
                    if (Result.Result)
                    {
                        Result.Message = "چک قبلا ویرایش یا حذف شده است ";
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// چک پرداختی به شخص
        /// </summary>
        private ResultMessage Can_Pay_Customer_it(csCustomerDocumnet cheque, AccountingDataContextDataContext dbConNew = null)
        {
            // Untouched when the cheque row is not live or has some other ReferID, so the payment
            // proceeds.
            ResultMessage Result = new ResultMessage();
            if (dbConNew == null)
            {
                using (var dbcon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Looks up the chosen cheque by its CheckID, not by serial. It blocks when
                    // that row is live and its Check_ReferID is Chqdryaf, Chqensherdryaf or
                    // Chqrmanedanbzam. Any other ReferID value, or no row at all, gives false.
                    Result.Result = dbcon.Checks.Any(p => p.Check_ID == cheque.CheckID && (p.Check_Recycle == null || p.Check_Recycle == false) && (p.Check_ReferID == (int)EnumCheck_ReferID.Chqdryaf
                                                                                                  || p.Check_ReferID == (int)EnumCheck_ReferID.Chqensherdryaf
                                                                                                  || p.Check_ReferID == (int)EnumCheck_ReferID.Chqrmanedanbzam));
                    if (Result.Result)
                    {
                        Result.Message = "شماره چک یا پشت نمره تکراری می باشد ";
                    }
                }
            }
            else
            {
                // Same id and three-ReferID test on the caller's context.
                Result.Result = dbConNew.Checks.Any(p => p.Check_ID == cheque.CheckID && (p.Check_Recycle == null || p.Check_Recycle == false) && (p.Check_ReferID == (int)EnumCheck_ReferID.Chqdryaf
                                                                                                  || p.Check_ReferID == (int)EnumCheck_ReferID.Chqensherdryaf
                                                                                                  || p.Check_ReferID == (int)EnumCheck_ReferID.Chqrmanedanbzam));
                if (Result.Result)
                {
                    Result.Message = "شماره چک یا پشت نمره تکراری می باشد ";
                }
            }
            return Result;
        }

        /// <summary>
        /// چک پرداختی به خودمن
        /// </summary>
        private ResultMessage Can_Pay_Khodeman_it(csOwnerDocument cheque, AccountingDataContextDataContext dbConNew = null)
        {
            // Here a duplicate must share both serial and bank, so the same serial at another bank
            // passes.
            ResultMessage Result = new ResultMessage();
            if (dbConNew == null)
            {
                using (var dbcon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Blocks when a live Chqpard row has the same SerialID and a Check_AllBankID
                    // equal to cheque.BankID. Example: serial 500 at bank 3 is blocked if such a
                    // live Chqpard row exists, while serial 500 at bank 4 passes.
                    Result.Result = dbcon.Checks.Any(p => p.Check_SerialID == cheque.SerialID && p.Check_AllBankID == cheque.BankID && (p.Check_Recycle == null || p.Check_Recycle == false) && (p.Check_ReferID == (int)EnumCheck_ReferID.Chqpard));
                    if (Result.Result)
                    {
                        Result.Message = "شماره چک تکراری می باشد ";
                    }
                }
            }
            else
            {
                // Same serial, bank and Chqpard test on the caller's context.
                Result.Result = dbConNew.Checks.Any(p => p.Check_SerialID == cheque.SerialID && p.Check_AllBankID == cheque.BankID && (p.Check_Recycle == null || p.Check_Recycle == false) && (p.Check_ReferID == (int)EnumCheck_ReferID.Chqpard));
                if (Result.Result)
                {
                    Result.Message = "شماره چک تکراری می باشد ";
                }
            }
            return Result;
        }

        /// <summary>
        /// ویرایش چک پرداختی به شخص
        /// </summary>
        private ResultMessage Can_Pay_Edit_Customer_it(csCustomerDocumnet cheque, AccountingDataContextDataContext dbConNew = null)
        {
            // IsNewCheque, not CheckID, picks between the duplicate test and the recycled test in
            // this method.
            ResultMessage Result = new ResultMessage();
            if (dbConNew == null)
            {
                using (var dbcon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // A new cheque is tested by serial and bank. The else-if below is simply the
                    // remaining case, so exactly one test runs.
                    if (cheque.IsNewCheque)
                    {
                        // Unlike Can_Pay_Customer_it, which matches by id, this matches by
                        // SerialID and AllBankID across the same three ReferID values, Chqdryaf,
                        // Chqensherdryaf and Chqrmanedanbzam.
                        Result.Result = dbcon.Checks.Any(p => p.Check_SerialID == cheque.SerialID && p.Check_AllBankID == cheque.AllBankID && (p.Check_Recycle == null || p.Check_Recycle == false) && (p.Check_ReferID == (int)EnumCheck_ReferID.Chqdryaf
                                                                                                || p.Check_ReferID == (int)EnumCheck_ReferID.Chqensherdryaf
                                                                                                || p.Check_ReferID == (int)EnumCheck_ReferID.Chqrmanedanbzam));
                        if (Result.Result)
                        {
                            Result.Message = "شماره چک یا پشت نمره تکراری می باشد ";
                        }
                    }
                    else if (!cheque.IsNewCheque)
                    {

                        // For an existing cheque, blocks only if its row has Check_Recycle true.
                        Result.Result = dbcon.Checks.Any(p => p.Check_ID == cheque.CheckID && p.Check_Recycle == true);
                        if (Result.Result)
                        {
                            Result.Message = "این چک قبلا ویرایش یا حذف شده است";
                        }
                    }
                }
            }
            else
            {
                // Mirrors the branch above on the caller's context.
                if (cheque.IsNewCheque)
                {
                    Result.Result = dbConNew.Checks.Any(p => p.Check_SerialID == cheque.SerialID && p.Check_AllBankID == cheque.AllBankID && (p.Check_Recycle == null || p.Check_Recycle == false) && (p.Check_ReferID == (int)EnumCheck_ReferID.Chqdryaf
                                                                                                                                                  || p.Check_ReferID == (int)EnumCheck_ReferID.Chqensherdryaf
                                                                                                                                                  || p.Check_ReferID == (int)EnumCheck_ReferID.Chqrmanedanbzam));
                    if (Result.Result)
                    {
                        Result.Message = "شماره چک یا پشت نمره تکراری می باشد ";
                    }
                }
                else if (!cheque.IsNewCheque)
                {

                    // Same recycled test through dbConNew.
                    Result.Result = dbConNew.Checks.Any(p => p.Check_ID == cheque.CheckID && p.Check_Recycle == true);
                    if (Result.Result)
                    {
                        Result.Message = "این چک قبلا ویرایش یا حذف شده است";
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// ویرایش چک پرداختی به خودمن
        /// </summary>
        private ResultMessage Can_Pay_Edit_Khodeman_it(csOwnerDocument cheque, AccountingDataContextDataContext dbConNew = null)
        {
            // CheckID 0 selects the duplicate test and a positive id the recycled test; a negative
            // id runs neither and returns untouched.
            ResultMessage Result = new ResultMessage();
            if (dbConNew == null)
            {
                using (var dbcon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // A zero id is handled as a cheque not yet saved.
                    if (cheque.CheckID == 0)
                    {
                        // Matches on SerialID alone, with no bank or ReferID filter, so it is
                        // broader than Can_Pay_Khodeman_it. Example: any live row with serial 500,
                        // at any bank and in any state, blocks the edit.
                        Result.Result = dbcon.Checks.Any(p => p.Check_SerialID == cheque.SerialID && (p.Check_Recycle == null || p.Check_Recycle == false));
                        if (Result.Result)
                        {
                            Result.Message = "شماره چک یا پشت نمره تکراری می باشد ";
                        }
                    }
                    else if (cheque.CheckID > 0)
                    {
                        // Blocks when the existing row has Check_Recycle exactly true.
                        Result.Result = dbcon.Checks.Any(p => p.Check_ID == cheque.CheckID && p.Check_Recycle == true);
                        if (Result.Result)
                        {
                            Result.Message = "چک قبلا ویرایش یا حذف شده است ";
                        }
                    }
                }
            }
            else
            {
                // Mirrors the branch above on the caller's context.
                if (cheque.CheckID == 0)
                {
                    // Same serial-only test through dbConNew.
                    Result.Result = dbConNew.Checks.Any(p => p.Check_SerialID == cheque.SerialID && (p.Check_Recycle == null || p.Check_Recycle == false));
                    if (Result.Result)
                    {
                        Result.Message = "شماره چک یا پشت نمره تکراری می باشد ";
                    }
                }
                else if (cheque.CheckID > 0)
                {
                    Result.Result = dbConNew.Checks.Any(p => p.Check_ID == cheque.CheckID && p.Check_Recycle == true);
                    if (Result.Result)
                    {
                        Result.Message = "چک قبلا ویرایش یا حذف شده است ";
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// به حساب گزاشتن
        /// </summary>
        private ResultMessage Can_Be_Hesab_Gozashtan(CheckShareintoAccount cheque, AccountingDataContextDataContext dbConNew = null)
        {
            // Only cheques whose live row has Check_ReferID 20 or 26 pass. Every other state
            // blocks.
            ResultMessage Result = new ResultMessage();
            if (dbConNew == null)
            {
                using (var dbcon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Any live row with this id whose Check_ReferID is neither 20 nor 26 gives
                    // true. A missing or recycled row gives false, so it does not block here.
                    Result.Result = dbcon.Checks.Any(p => p.Check_ID == cheque.CheckID && (p.Check_Recycle == null || p.Check_Recycle == false) && (p.Check_ReferID != 20
                                                                                                && p.Check_ReferID != 26));
                    if (Result.Result)
                    {
                        Result.Message = "روی این چک عملیات انجام شده است و قابل به حساب گذاشتن نیست";
                    }
                }
            }
            else
            {
                // Same test through dbConNew.
                Result.Result = dbConNew.Checks.Any(p => p.Check_ID == cheque.CheckID && (p.Check_Recycle == null || p.Check_Recycle == false) && (p.Check_ReferID != 20
                                                                                                     && p.Check_ReferID != 26));
                if (Result.Result)
                {
                    Result.Message = "روی این چک عملیات انجام شده است و قابل به حساب گذاشتن نیست";
                }
            }
            return Result;
        }

        /// <summary>
        /// وصول کردن
        /// </summary>
        private ResultMessage Can_Vosol_Kardan(int cheque, AccountingDataContextDataContext dbConNew = null)
        {
            // The cheque arrives as a plain Check_ID taken from the Checks argument of Can_Do_it.
            ResultMessage Result = new ResultMessage();
            if (dbConNew == null)
            {
                using (var dbcon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Blocks any live row whose Check_ReferID is not Chqensherdryaf. Only a cheque
                    // in that state, or one with no live row, passes.
                    Result.Result = dbcon.Checks.Any(p => p.Check_ID == cheque && (p.Check_Recycle == null || p.Check_Recycle == false) && p.Check_ReferID != (int)EnumCheck_ReferID.Chqensherdryaf);
                    if (Result.Result)
                    {
                        Result.Message = "روی این چک عملیات انجام شده است و قابل وصول کردن نیست";
                    }
                }
            }
            else
            {
                // Same test on the caller's context.
                Result.Result = dbConNew.Checks.Any(p => p.Check_ID == cheque && (p.Check_Recycle == null || p.Check_Recycle == false) && p.Check_ReferID != (int)EnumCheck_ReferID.Chqensherdryaf);
                if (Result.Result)
                {
                    Result.Message = "روی این چک عملیات انجام شده است و قابل وصول کردن نیست";
                }
            }
            return Result;
        }

        /// <summary>
        /// پاس کردن
        /// </summary>
        private ResultMessage Can_Pass_Kardan(int cheque, AccountingDataContextDataContext dbConNew = null)
        {
            // Uses the same int id as the collection check.
            ResultMessage Result = new ResultMessage();
            if (dbConNew == null)
            {
                using (var dbcon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Blocks when the live row is already Chqpard or Chqnaghdkardan. Every other
                    // ReferID, or no live row, passes.
                    Result.Result = dbcon.Checks.Any(p => p.Check_ID == cheque && (p.Check_Recycle == null || p.Check_Recycle == false) && (p.Check_ReferID == (int)EnumCheck_ReferID.Chqpard
                                                                                                   || p.Check_ReferID == (int)EnumCheck_ReferID.Chqnaghdkardan));
                    if (Result.Result)
                    {
                        Result.Message = "روی این چک عملیات انجام شده است و قابل پاس کردن نیست";
                    }
                }
            }
            else
            {
                Result.Result = dbConNew.Checks.Any(p => p.Check_ID == cheque && (p.Check_Recycle == null || p.Check_Recycle == false) && (p.Check_ReferID == (int)EnumCheck_ReferID.Chqpard
                                                                                                       || p.Check_ReferID == (int)EnumCheck_ReferID.Chqnaghdkardan));
                if (Result.Result)
                {
                    Result.Message = "روی این چک عملیات انجام شده است و قابل پاس کردن نیست";
                }
            }
            return Result;
        }

        /// <summary>
        /// برگشت زدن
        /// </summary>
        private ResultMessage Can_Bargasht_Zadan(CheckShareintoAccount cheque, AccountingDataContextDataContext dbConNew = null)
        {
            // Reads the id from ReternCheque, the same argument the cash-out check uses.
            ResultMessage Result = new ResultMessage();
            if (dbConNew == null)
            {
                using (var dbcon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Blocks when the live row is in Chqensherdryaf, Chqpard or Chqrmanedanbzam.
                    // Other states pass.
                    Result.Result = dbcon.Checks.Any(p => p.Check_ID == cheque.CheckID && (p.Check_Recycle == null || p.Check_Recycle == false) && (p.Check_ReferID == (int)EnumCheck_ReferID.Chqensherdryaf
                                                                                                   || p.Check_ReferID == (int)EnumCheck_ReferID.Chqpard
                                                                                                   || p.Check_ReferID == (int)EnumCheck_ReferID.Chqrmanedanbzam));
                    if (Result.Result)
                    {
                        Result.Message = "روی این چک عملیات انجام شده است و قابل برگشت زدن نیست";
                    }
                }
            }
            else
            {
                Result.Result = dbConNew.Checks.Any(p => p.Check_ID == cheque.CheckID && (p.Check_Recycle == null || p.Check_Recycle == false) && (p.Check_ReferID == (int)EnumCheck_ReferID.Chqensherdryaf
                                                                                                      || p.Check_ReferID == (int)EnumCheck_ReferID.Chqpard
                                                                                                      || p.Check_ReferID == (int)EnumCheck_ReferID.Chqrmanedanbzam));
                if (Result.Result)
                {
                    Result.Message = "روی این چک عملیات انجام شده است و قابل برگشت زدن نیست";
                }
            }
            return Result;
        }

        /// <summary>
        /// نقد کردن
        /// </summary>
        private ResultMessage Can_Naghd_Kardan(CheckShareintoAccount cheque, AccountingDataContextDataContext dbConNew = null)
        {
            // This check has the widest blocking set in the class.
            ResultMessage Result = new ResultMessage();
            if (dbConNew == null)
            {
                using (var dbcon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Blocks when the live row is in any of six states: Chqdryaf, Chqdryafbarresi,
                    // Chqensherdryaf, Chqpard, Chqrmanedanbzam or Chqnaghdkardan. A row in any
                    // other state passes.
                    Result.Result = dbcon.Checks.Any(p => p.Check_ID == cheque.CheckID && (p.Check_Recycle == null || p.Check_Recycle == false) && (p.Check_ReferID == (int)EnumCheck_ReferID.Chqdryaf
                                                                                                  || p.Check_ReferID == (int)EnumCheck_ReferID.Chqdryafbarresi
                                                                                                   || p.Check_ReferID == (int)EnumCheck_ReferID.Chqensherdryaf
                                                                                                   || p.Check_ReferID == (int)EnumCheck_ReferID.Chqpard
                                                                                                   || p.Check_ReferID == (int)EnumCheck_ReferID.Chqrmanedanbzam
                                                                                                   || p.Check_ReferID == (int)EnumCheck_ReferID.Chqnaghdkardan));
                    if (Result.Result)
                    {
                        Result.Message = "روی این چک عملیات انجام شده است و قابل نقد کردن نیست";
                    }
                }
            }
            else
            {
                // Same six-state test on the caller's context.
                Result.Result = dbConNew.Checks.Any(p => p.Check_ID == cheque.CheckID && (p.Check_Recycle == null || p.Check_Recycle == false) && (p.Check_ReferID == (int)EnumCheck_ReferID.Chqdryaf
                                                                                                     || p.Check_ReferID == (int)EnumCheck_ReferID.Chqdryafbarresi
                                                                                                      || p.Check_ReferID == (int)EnumCheck_ReferID.Chqensherdryaf
                                                                                                      || p.Check_ReferID == (int)EnumCheck_ReferID.Chqpard
                                                                                                      || p.Check_ReferID == (int)EnumCheck_ReferID.Chqrmanedanbzam
                                                                                                      || p.Check_ReferID == (int)EnumCheck_ReferID.Chqnaghdkardan));
                if (Result.Result)
                {
                    Result.Message = "روی این چک عملیات انجام شده است و قابل نقد کردن نیست";
                }
            }
            // True with a Message means the cash-out must not proceed.
            return Result;
        }
    }
}
