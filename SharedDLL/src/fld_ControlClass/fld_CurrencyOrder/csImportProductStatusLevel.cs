/*
 * Builds a lookup from status level number to a Persian label, filled once when an instance is
 * constructed. The public LevelFile dictionary is the only state, and every consumer of an
 * instance reads the same dictionary object.
 */
using System;
using System.Collections.Generic;
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csImportProductStatusLevel
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so LevelFile already exists when
        /// Levels adds to it.
        /// </summary>
        public Dictionary<int, string> LevelFile = new Dictionary<int, string>();
        public csImportProductStatusLevel()
        {
            // Each new instance fills its own dictionary, so callers get all 38 entries without
            // calling Levels themselves.
            Levels();
        }
        /// <summary>
        /// A second call on the same instance throws ArgumentException on the duplicate key 1; that
        /// exception is caught below, so nothing more is added and the existing entries stay as
        /// they are.
        /// </summary>
        public void Levels()
        {
            try
            {
                // Keys run contiguously from 1 to 38 with one label each, so a lookup with any key
                // outside that range, such as 0 or 39, throws KeyNotFoundException unless
                // TryGetValue is used.
                LevelFile.Add(1, "تأیید سفارش");
                LevelFile.Add(2, "دریافت پروفورم");
                LevelFile.Add(3, "انتقضای پروفورم");
                LevelFile.Add(4, "ایجاد پرونده");
                LevelFile.Add(5, "دریافت مجوز");
                LevelFile.Add(6, "ثبت سفارش");
                LevelFile.Add(7, "تاریخ اعتبار");
                LevelFile.Add(8, "درخواست تخصیص");
                LevelFile.Add(9, "تخصیص ارز");
                LevelFile.Add(10, "انقضا تخصیص");
                LevelFile.Add(11, "تاریخ دریافت بیمه");
                LevelFile.Add(12, "ارسال فرم های بانکی");
                LevelFile.Add(13, "تاریخ تأیید در سامانه نیما");
                LevelFile.Add(14, "ایجاد درخواست ارز در سامانه نیما");
                LevelFile.Add(15, "تاریخ پذیرش درخواست توسط صرافی ");
                LevelFile.Add(16, "تاریخ پرداخت");
                LevelFile.Add(17, "تاریخ سویفت");
                LevelFile.Add(18, "حمل بار");
                LevelFile.Add(19, "دریافت مدرک");
                LevelFile.Add(20, "ارسال مدرک به بانک");
                LevelFile.Add(21, "اعلام ورود");
                LevelFile.Add(22, "دریافت بازرسی");
                LevelFile.Add(23, "تحویل بازرسی به بانک");
                LevelFile.Add(24, "صدور ترخیصیه");
                LevelFile.Add(25, "تحویل مدارک به ترخیص کار");
                LevelFile.Add(26, "تاریخ برگ سبز");
                LevelFile.Add(27, "اعلام وجه توسط ترخیص کار");
                LevelFile.Add(28, "واریز وجه");
                LevelFile.Add(29, "بارگیری");
                LevelFile.Add(30, "تخلیه ی بار در بنگاه");
                LevelFile.Add(31, "برگشت کانتینر ها");
                LevelFile.Add(32, "تسویه کشتی رانی");
                LevelFile.Add(33, "دریافت رسید برگشت کانتینر");
                LevelFile.Add(34, "دریافت برگ سبز");
                LevelFile.Add(35, "ارسال برگ سبز به بانک");
                LevelFile.Add(36, "آزاد سازی تعهدات");
                LevelFile.Add(37, "کنسل شده");
                LevelFile.Add(38, "به اتمام رسیده");
            }
            catch (Exception ex)
            {
                // Exceptions from filling the dictionary are passed here instead of leaving the
                // constructor.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
