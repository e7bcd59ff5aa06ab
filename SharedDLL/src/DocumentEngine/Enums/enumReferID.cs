namespace SharedDLL.fld_ControlClass.Enums
{
    /// <summary>
    /// Refers of operations, cheque states and receipt lines, as the customer monitor reads them.
    /// Values found in the code: sale invoice 2 and sale return 32 (Factor_ReferID), sale pro-forma 33
    /// and order 46 (PishFactor_ReferID), receipt 3 and payment 4 (RecivePayment_ReferID), the
    /// settlement line 7 and the discount line 10 of a receipt/payment (SavePayment), and the cheque
    /// states 20 newly received, 21 handed on to someone, 22 our own issued cheque, 23 deposited for
    /// collection and 26 returned. For چک_دریافتی_قبلی no value is written down anywhere; it is
    /// declared first and takes the C# default numbering.
    /// </summary>
    public enum enumReferID
    {
        چک_دریافتی_قبلی,
        فاکتور_فروش = 2,
        نقدی_دریافت = 3,
        نقدی_پرداخت = 4,
        نقدی_تسویه = 7,
        نقدی = 10,
        چک_دریافتی_جدید_ = 20,
        چک_پرداختی_ = 21,
        چک_پرداختی_سند_ = 22,
        چک_واگذار_شده = 23,
        چک_مرجوعی = 26,
        فاکتور_مرجوع_از_فروش = 32,
        پیش_فاکتور_فروش = 33,
        درخواست_خرید = 46
    }
}
