namespace Design.DefinitionsWindows.fld_Edits.fld_Register
{
    /// <summary>
    /// Access codes of the bank operation edit screen (edit and delete of each operation kind and
    /// the print), passed to ClassSettings.CheckAccessUser. No value is written anywhere: the
    /// members are declared in order of first use and take the C# default numbering.
    /// </summary>
    public enum csTankhahForm
    {
        ویرایش_پرداخت_از_بانک,
        حذف_پرداخت_از_بانک,
        ویرایش_دریافت_از_بانک,
        حذف_دریافت_از_بانک,
        ویرایش_پاس_کردن_چک,
        حذف_پاس_کردن_چک,
        ویرایش_پاس_کردن_چک_صندوق,
        حذف_پاس_کردن_چک_صندوق,
        ویرایش_هزینه,
        حذف_هزینه,
        ویرایش_تغییر_محل_صرف_هزینه,
        حذف_تغییر_محل_صرف_هزینه,
        ویرایش_انتقال_بین_2_بانک,
        حذف_انتقال_بین_2_بانک,
        ویرایش_حواله,
        حذف_حواله,
        دسترسی_چاپ_عملیات_بانکی
    }
}
