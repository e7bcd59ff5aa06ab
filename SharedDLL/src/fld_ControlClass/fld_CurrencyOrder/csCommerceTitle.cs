/*
 * Defines the fixed set of commerce types. Each csCommerceTitle pairs a numeric code with Persian
 * and English text, and csCommerceTitleModel holds 13 of them, codes 1 to 13, in a static list
 * filled when the class is first used. csCommerceDefineManagement matches a stored Commerce_Type
 * against CommerceId to find the text to show.
 */
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    /// <summary>
    /// CommerceId is the value stored as Commerce_Type in the Commerces table.
    /// </summary>
    public class csCommerceTitle
    {
        public int CommerceId { get; set; }
        public string CommercetypePersian { get; set; }
        public string CommercetypeEnglish { get; set; }

        /// <summary>
        /// Controls and string formatting that fall back to ToString show the Persian text.
        /// </summary>
        public override string ToString()
        {
            return CommercetypePersian;
        }
    }
    public static class csCommerceTitleModel
    {
        /// <summary>
        /// The field initializer runs before the static constructor body, so the list exists when
        /// itemsCommerceTitle adds to it. It is a public mutable field, so any code can add or
        /// remove entries.
        /// </summary>
        public static List<csCommerceTitle> CommerceTitles = new List<csCommerceTitle>();
        static csCommerceTitleModel()
        {
            itemsCommerceTitle();
        }
        /// <summary>
        /// Appends the 13 entries in code order. The method is public, so a second call adds
        /// another 13, and FirstOrDefault lookups still return the first copy.
        /// </summary>
        public static void itemsCommerceTitle()
        {
            CommerceTitles.Add(new csCommerceTitle
               {CommerceId = 1, CommercetypePersian="نوع مجوز",CommercetypeEnglish="Type license" });

            CommerceTitles.Add(new csCommerceTitle
               {CommerceId = 2, CommercetypePersian="نام خط کشتی رانی",CommercetypeEnglish="Shipping line name"});

            CommerceTitles.Add(new csCommerceTitle
               {CommerceId = 3, CommercetypePersian="نام نمایندگی کشتی رانی",CommercetypeEnglish="Name representation of the shippingline" });

            CommerceTitles.Add(new csCommerceTitle
               {CommerceId = 4, CommercetypePersian="وضعیت تسویه با کشتیرانی" ,CommercetypeEnglish="Shipping Status"});

            CommerceTitles.Add(new csCommerceTitle
               {CommerceId = 5, CommercetypePersian="ترخیص کار" ,CommercetypeEnglish="Job clearance"});

            CommerceTitles.Add(new csCommerceTitle
               {CommerceId = 6, CommercetypePersian="وضعیت کسر تخلیه",CommercetypeEnglish="Drain fraction status"});

            CommerceTitles.Add(new csCommerceTitle
               {CommerceId = 7, CommercetypePersian="وضعیت بیش بود" ,CommercetypeEnglish="The situation is over"});

            CommerceTitles.Add(new csCommerceTitle
               {CommerceId = 8, CommercetypePersian="شرکت بیمه" ,CommercetypeEnglish="Insurance Company"});

            CommerceTitles.Add(new csCommerceTitle
               {CommerceId = 9, CommercetypePersian="شرکت بازرسی" ,CommercetypeEnglish="Inspection Company"});

            CommerceTitles.Add(new csCommerceTitle
               {CommerceId = 10, CommercetypePersian="صرافی عامل" ,CommercetypeEnglish="Operating currency exchange"});

            CommerceTitles.Add(new csCommerceTitle
               {CommerceId = 11, CommercetypePersian="نوع درخواست تهیه ارز" ,CommercetypeEnglish="Type of request"});

            CommerceTitles.Add(new csCommerceTitle
               {CommerceId = 12, CommercetypePersian="نوع ارز تخصیص یافته" ,CommercetypeEnglish="Assigned Currency Type"});

            CommerceTitles.Add(new csCommerceTitle
               {CommerceId = 13, CommercetypePersian="وضعیت مانده حساب" ,CommercetypeEnglish="Account balance status"});
        }
    }
}
