namespace Design
{
    /// <summary>
    /// Codes the screens pass as plain ints: log events for ClassSettings.SaveLog, the kind of
    /// document a row refers to, user tasks for print/export settings, and attachment kinds.
    /// </summary>
    public static class SharedClass
    {
        /// <summary>
        /// Log events of the payroll and attendance menus (MainWindowsDev.cs). The code names no
        /// number for these: each has its own (2150-2185), used for no other right or event;
        /// the event seed rows carry the same ids.
        /// </summary>
        public enum LogTable
        {
            تشویقی = 2150,
            توبیخی = 2151,
            اضافه_کاری_دستی = 2152,
            غیبت_دستی = 2153,
            مجوز_اضافه_کاری = 2154,
            تخلیه_دستگاه = 2155,
            محاسبه_کاردکس_ماهیانه = 2156,
            اطلاعات_دستگاه_گردشی = 2157,
            اطلاعات_دستگاه = 2158,
            پرسنل_جدید = 2159,
            ویرایش_پرسنل = 2160,
            حکم_حقوقی_عمومی = 2161,
            حکم_حقوقی_خصوصی = 2162,
            شیفت_عمومی = 2163,
            شیفت_خصوصی = 2164,
            شیفت_گردشی_عمومی = 2165,
            شیفت_گردشی_خصوصی = 2166,
            تقویم = 2167,
            زمانبندی_روزهای_خاص_عمومی = 2168,
            زمانبندی_روزهای_خاص_خصوصی = 2169,
            مشخصات_پرسنلی = 2170,
            گزارش_مرخصی = 2171,
            گزارش_جزییات_مرخصی = 2172,
            گزارش_توبیخی = 2173,
            گزارش_تشویقی = 2174,
            گزارش_ماموریت = 2175,
            گزارش_ورود_و_خروج = 2176,
            نمودار_امار_مالی_کارکنان = 2177,
            گزارش_احکام_حقوقی_پرسنل = 2178,
            گزارش_وام_پرسنل = 2179,
            گزارش_لیست_فیش_حقوقی = 2180,
            گزارش_مجموع_لیست_فیش_حقوقی = 2181,
            گزارش_اضافه_کاری_دستی = 2182,
            گزارش_مجوز_های_اضافه_کاری = 2183,
            گزارش_تسویه_پایان_کار = 2184,
            وضعیت_اشتغال_پرسنل_از_نظر_پرداخت_حقوق = 2185
        }

        /// <summary>
        /// The kind of document a bongah cardex row refers to, the refer GetHavaleBongah gives the
        /// row: the agency entry and exit slips 34/35 and the rename pair 38/39 (Bonghah_ReferID),
        /// receipts 3 and payments 4 (RecivePayment_ReferID).
        /// </summary>
        public enum Referrer
        {
            ReceiveBongah = 34,
            PayBongah = 35,
            TransferBongah = 38,
            TransferBongah1 = 39,
            Receive = 3,
            Pay = 4
        }

        /// <summary>
        /// Tasks whose grid print and Excel export settings are kept per user, also the events the
        /// print and export check and log. The code names no number for these: each has its own
        /// (2245-2246), used for no other right or event, with its event seed row.
        /// </summary>
        public enum UsersTasks
        {
            BongahStoreCardex = 2245,
            BongahProductExpiermentCardex = 2246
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
