namespace SharedDLL
{
    /// <summary>
    /// Refer codes of documents and receipt/payment lines named through SharedDLL.Public.
    /// </summary>
    public static class Public
    {
        /// <summary>
        /// No value of these codes is written down anywhere, so the members are declared in order
        /// of first use and take the C# default numbering.
        /// </summary>
        public enum ReferType
        {
            اسناد_بانکی,
            دریافت_پرداخت,
            نقد_پشتیبان,
            نقد,
            حواله_بانکی_دریافتی,
            حواله_بانکی_پرداختی,
            تخفیفات_دریافتی_فروش,
            تخفیفات_پرداختی_خرید,
            حواله,
            فاکتورفروش,
            فاکتورفروش_ASM,
            فاکتورفروش_TEH
        }
    }
}
