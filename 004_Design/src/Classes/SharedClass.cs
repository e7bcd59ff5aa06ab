namespace Design
{
    /// <summary>
    /// Codes the screens pass as plain ints: log events for ClassSettings.SaveLog, the kind of
    /// document a row refers to, user tasks for print/export settings, and attachment kinds.
    /// Where no file gives the numeric values, the members are declared in order of first use, without values.
    /// </summary>
    public static class SharedClass
    {
        /// <summary>
        /// Log events of the payroll and attendance menus (MainWindowsDev.cs).
        /// </summary>
        public enum LogTable
        {
            تشویقی,
            توبیخی,
            اضافه_کاری_دستی,
            غیبت_دستی,
            مجوز_اضافه_کاری,
            تخلیه_دستگاه,
            محاسبه_کاردکس_ماهیانه,
            اطلاعات_دستگاه_گردشی,
            اطلاعات_دستگاه,
            پرسنل_جدید,
            ویرایش_پرسنل,
            حکم_حقوقی_عمومی,
            حکم_حقوقی_خصوصی,
            شیفت_عمومی,
            شیفت_خصوصی,
            شیفت_گردشی_عمومی,
            شیفت_گردشی_خصوصی,
            تقویم,
            زمانبندی_روزهای_خاص_عمومی,
            زمانبندی_روزهای_خاص_خصوصی,
            مشخصات_پرسنلی,
            گزارش_مرخصی,
            گزارش_جزییات_مرخصی,
            گزارش_توبیخی,
            گزارش_تشویقی,
            گزارش_ماموریت,
            گزارش_ورود_و_خروج,
            نمودار_امار_مالی_کارکنان,
            گزارش_احکام_حقوقی_پرسنل,
            گزارش_وام_پرسنل,
            گزارش_لیست_فیش_حقوقی,
            گزارش_مجموع_لیست_فیش_حقوقی,
            گزارش_اضافه_کاری_دستی,
            گزارش_مجوز_های_اضافه_کاری,
            گزارش_تسویه_پایان_کار,
            وضعیت_اشتغال_پرسنل_از_نظر_پرداخت_حقوق
        }

        /// <summary>
        /// The kind of document a bongah cardex row refers to.
        /// </summary>
        public enum Referrer
        {
            ReceiveBongah,
            PayBongah,
            TransferBongah,
            TransferBongah1,
            Receive,
            Pay
        }

        /// <summary>
        /// Tasks whose grid print and Excel export settings are kept per user.
        /// </summary>
        public enum UsersTasks
        {
            BongahStoreCardex,
            BongahProductExpiermentCardex
        }

        /// <summary>
        /// Kinds of attached files. The value is passed to GetContaxta as the id of the data context
        /// that holds the file (ucDetailLabelPrint reads product pictures from the attachment
        /// database), so ProductPic is SharedClassStatic.DataContax.Attachment.
        /// </summary>
        public enum attachmentType
        {
            ProductPic = 6
        }
    }
}
