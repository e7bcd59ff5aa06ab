using System;
using System.Linq;

namespace SharedDLL.fld_Control.fld_OnDemandControl
{
    /// <summary>
    /// Maps bank operation codes to the Persian labels used in reports.
    /// </summary>
    public class ClassForReferChange
    {
        /// <summary>
        /// مقصد نوع سند بانکی- این متد جهت جستجو نوع سند بانکی تعریف شده است
        /// این عملیات جهت تهیه گزارشات مورد نیاز می باشد
        /// </summary>
        /// <param name="_ReferBankOperetion"></param>
        /// <returns></returns>
        #region متد مقصد نوع سند بانکی- این متد جهت جستجو نوع سند بانکی تعریف شده است
        public string ReferChangeBankOperation(Int32 _ReferBankOperetion)
        {
            // Codes not listed in the switch return this empty string, never null.
            string _ReferRetuen = "";
            switch(_ReferBankOperetion)
            {
                case 15:// فیش نقدی
                    _ReferRetuen="فیش نقدی";
                    break;
                case 19:// برداشت از بانک
                    _ReferRetuen = "برداشت از بانک";
                    break;
                case 8:// پرداخت از بانک
                    _ReferRetuen = "پرداخت از بانک";
                    break;
                // Codes 24 and 25 also occur in ClassReferChangeDocumentCheck with different
                // labels. The same number must be read through the method that matches where it
                // came from.
                case 25: // وصول چک
                    _ReferRetuen="وصول چک";
                    break;
                case 24: // پاس شدن چک
                    _ReferRetuen="پاس شدن چک";
                    break;
                case 11: // حواله به بانک
                    _ReferRetuen ="حواله به بانک";
                    break;
                case 12: // هزینه بانکی
                    _ReferRetuen = "هزینه بانکی";
                    break;
                // Codes 13 and 14 share one label, so the text alone does not tell a deposit from
                // a withdrawal.
                case 13:// متفرقه واریز
                case 14:// متفرقه برداشت
                    _ReferRetuen = "متفرقه";
                    break;
                // Codes 28 and 29 likewise share one label for both directions.
                case 28:// واریز- انتقالی
                case 29:// برداشت-انتقالی
                    _ReferRetuen = "انتقالی";
                    break;
                // Zero is a real code with its own label here, not a marker for a missing value.
                case 0:// سند دستی
                    _ReferRetuen = "سند دستی";
                    break;
                case 52:// هزینه ارزی
                    _ReferRetuen = "هزینه ارزی";
                    break;
            };
            return _ReferRetuen;
        }
        #endregion
    }
    /// <summary>
    /// Holds only an empty constructor. The mapping with this name lives in ClassForReferChange.
    /// </summary>
    public class ReferChangeBankOperation
    {
        #region Ctors
        public ReferChangeBankOperation()
        {

        }
        #endregion

    }
    /// <summary>
    /// Maps cheque document codes 20 to 27 to Persian labels for reports.
    /// </summary>
    public class ClassReferChangeDocumentCheck
    {
        #region متد مقصد نوع سند چک- این متد جهت جستجو نوع سند چک تعریف شده است
        /// <summary>
        /// مقصد نوع سند چک- این متد جهت جستجو نوع سند چک تعریف شده است
        /// این عملیات جهت تهیه گزارشات مورد نیاز می باشد
        /// </summary>
        /// <param name="_ReferDocumentCheck"></param>
        /// <returns></returns>
        public string ReferChangeDocumentCheck(Int32 _ReferDocumentCheck)
        {
            // Codes outside 20 to 27 return this empty string.
            string _returnRefer = "";
            switch (_ReferDocumentCheck)
            {
                case 20:// اسناد دریافتی
                    _returnRefer = "اسناد دریافتی";
                    break;
                case 21:// اسناد پرداختی مشتری
                    _returnRefer = "اسناد پرداختی مشتری";
                    break;
                case 22:// اسناد پرداختی خودمان
                    _returnRefer = "اسناد پرداختی خودمان";
                    break;
                case 23:// اسناد در جریان وصول
                    _returnRefer = "اسناد در جریان وصول";
                    break;
                case 24:// اسناد پاس شده
                    _returnRefer = "اسناد پاس شده خودمان";
                    break;
                case 25:// اسناد وصولی مشتری
                    _returnRefer = "اسناد وصولی مشتری";
                    break;
                case 26:// اسناد برگشتی مشتری
                    _returnRefer = "اسناد برگشتی مشتری";
                    break;
                case 27:// اسناد برگشتی خودمان
                    _returnRefer = "اسناد برگشتی خودمان";
                    break;
               
            }
            return _returnRefer;
        }
        #endregion
    }
    /// <summary>
    /// Private existence checks by ID. Each one opens its own data context and disposes it before
    /// returning.
    /// </summary>
    public class ControlOperation
    {
        #region Privaites

        /// <summary>
        /// بررسی صحت طرف حساب - این متد بر روی انواع طرف حساب ها اجرا میگردد
        /// </summary>
        /// <param name="_CustomerID"></param>
        /// <returns></returns>
        private bool CustomerExist(Int32? _CustomerID)
        {

            // This stays false when any exception occurs. The error goes to
            // ClassExceptions.exeption rather than to the caller, so false means either not found
            // or the lookup failed.
            bool Result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext _DtaBs = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // This first lookup ignores the recycle flag. Only the filtered query below
                    // decides the result.
                    var _Query = _DtaBs.Customers.Where(p => p.Customer_ID == _CustomerID).FirstOrDefault();
                    ControlValidation.is_Customer_alive(_Query);
                    // A null recycle flag counts as not recycled, so rows whose flag was never set
                    // still count as existing.
                    var Customer = _DtaBs.Customers.Where(w => w.Customer_ID == _CustomerID && (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                    if (Customer != null)
                    {
                        Result = true;
                    }
                }
            }
            catch (System.Exception _Err)
            {

                ClassExceptions.exeption(_Err, "");
            }


            return Result;
        }
        /// <summary>
        /// بررسی صحت ویزیتور -  - این متد بر روی انواع طرف حساب ها اجرا میگردد
        /// /// </summary>
        /// <param name="_VisitorID"></param>
        /// <returns></returns>
        private bool VisitorExist(Int32? _VisitorID)
        {
            bool Result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext _DtaBs = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {

                    // Same rule as for customers: a false or null recycle flag counts as existing.
                    var Visitor = _DtaBs.Visitors.Where(w => w.Visitor_Id == _VisitorID && (w.Visitor_Recycle == false || w.Visitor_Recycle == null)).FirstOrDefault();
                    if (Visitor != null)
                    {
                        Result = true;
                    }
                }
            }
            catch (System.Exception _Err)
            {
                ClassExceptions.exeption(_Err, "");
            }
            return Result;
        }
        /// <summary>
        /// بررسی صحت بانک -این متد بر روی انواع طرف حساب ها اجرا میگردد
        /// ///
        /// </summary>
        /// <param name="_BankID"></param>
        /// <returns></returns>
        private bool BankExist(Int32? _BankID)
        {
            bool Result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext _DtaBs = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Unlike customers, visitors and cheques, no recycle flag is checked here, so
                    // any row with the ID counts.
                    var Bank = _DtaBs.Banks.Where(w => w.Bank_ID == _BankID).FirstOrDefault();
                    if (Bank != null)
                    {
                        Result = true;
                    }
                }
            }
            catch (System.Exception _Err)
            {
                ClassExceptions.exeption(_Err, "");
            }
            return Result;
        }
        /// <summary>
        /// بررسی صحت صندوق -این متد بر روی انواع طرف حساب ها اجرا میگردد
        /// /// </summary>
        /// <param name="_CashID"></param>
        /// <returns></returns>
        private bool CashExist(Int32? _CashID)
        {

            bool Result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext _DtaBs = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // As with banks, the match is on the ID alone, with no recycle condition.
                    var Cash = _DtaBs.Cashes.Where(w => w.Cash_ID == _CashID).FirstOrDefault();
                    if (Cash != null)
                    {
                        Result = true;
                    }
                }
            }
            catch (System.Exception _Err)
            {

                ClassExceptions.exeption(_Err, "");
            }
            return Result;
        }
        /// <summary>
        /// بررسی صحت چک - این متد بر روی انواع طرف حساب ها اجرا میگردد
        /// /// </summary>
        /// <param name="_CheckID"></param>
        /// <returns></returns>
        private bool CheckExist(Int32? _CheckID)
        {
            bool Result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext _DtaBs = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Cheques follow the customer rule: only rows whose recycle flag is false or
                    // null are found.
                    var Check = _DtaBs.Checks.Where(w => w.Check_ID == _CheckID && (w.Check_Recycle == false || w.Check_Recycle == null)).FirstOrDefault();
                    if (Check != null)
                    {
                        Result = true;
                    }
                }
            }
            catch (System.Exception _Err)
            {
                ClassExceptions.exeption(_Err, "");
            }
            return Result;
        }
        #endregion
    }
}
