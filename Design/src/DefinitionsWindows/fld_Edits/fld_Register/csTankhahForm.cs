namespace Design.DefinitionsWindows.fld_Edits.fld_Register
{
    /// <summary>
    /// Access codes of the bank operation edit screen (edit and delete of each operation kind and
    /// the print), passed to ClassSettings.CheckAccessUser. The edit and delete codes are the event
    /// pairs the customer cardex and the document search hand this screen for each bank refer
    /// (8 paid from the bank 220/228, 11 received 221/229, 25 cheque pass 222/230, 24 pass at the
    /// cash desk 223/231, the draft 224/232, 12 cost 225/233, 13/14 miscellaneous 226/234, 18
    /// transfer 227/235). The print has no number in the code: its own (2149), used for no other
    /// right or event; the event seed rows carry the same ids.
    /// </summary>
    public enum csTankhahForm
    {
        ویرایش_پرداخت_از_بانک = 220,
        حذف_پرداخت_از_بانک = 228,
        ویرایش_دریافت_از_بانک = 221,
        حذف_دریافت_از_بانک = 229,
        ویرایش_پاس_کردن_چک = 222,
        حذف_پاس_کردن_چک = 230,
        ویرایش_پاس_کردن_چک_صندوق = 223,
        حذف_پاس_کردن_چک_صندوق = 231,
        ویرایش_هزینه = 225,
        حذف_هزینه = 233,
        ویرایش_تغییر_محل_صرف_هزینه = 226,
        حذف_تغییر_محل_صرف_هزینه = 234,
        ویرایش_انتقال_بین_2_بانک = 227,
        حذف_انتقال_بین_2_بانک = 235,
        ویرایش_حواله = 224,
        حذف_حواله = 232,
        دسترسی_چاپ_عملیات_بانکی = 2149
    }
}
