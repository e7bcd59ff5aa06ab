/*
 * Data rows for product serial listings: csProductSerial holds one product's counts and its list
 * of csSerialDetail rows, while csAllSerialDetailPrint puts the product fields and one detail's
 * fields into a single flat row. Both detail types turn the numeric Referid into a display label
 * through a switch in their read-only Operation property; no other logic is present.
 */
using System;
using System.Collections.Generic;


namespace SharedDLL.fld_ControlClass.Product
{
    public class classProductSerial
    {
    }
    public class csProductSerial
    {
        public int index { get;set;}

        public int productID { get; set; }

        public long ProductCode { get; set; }

        public String Serial { get; set; }

        public string ProductName { get; set; }

        public decimal ProductCount { get; set; }

        /// <summary>
        /// Holds the per-serial document rows for this product; nothing here fills it, so it stays
        /// null until a caller assigns a list.
        /// </summary>
        public List<csSerialDetail> lstSerialDetail { get; set; }

        public string ProductShortName { get; set; }

        public decimal ProductCount_hesabdari { get; set; }

        public decimal ProductCount_Diffrence { get; set; }
    }

    public class csSerialDetail
    {
        public int Row { get; set; }

        public string Serial { get; set; }

        public int Referid { get; set; }

        /// <summary>
        /// Computed on each read from Referid, so it has no setter and follows Referid whenever
        /// that changes; for example Referid 31 selects the third case label.
        /// </summary>
        public string Operation
        {
            get
            {
                switch (Referid)
                {
                    case 1:
                        return "خرید";
                    case 2:
                        return "فروش";
                    case 31:
                        return "برگشت از خرید";
                    case 32:
                        return "برگشت از فروش";
                    case 33:
                        return "پیش فاکتور";
                    case 34:
                        return "انبارداری-حواله ورود";
                    case 35:
                        return "انبارداری-حواله خروج ";

                    case 36:
                        return "برگشت از ورود";

                    case 37:
                        return "برگشت از خروج";

                    case 46:
                        return "سفارش";
                }
                // Any Referid not listed, including 0 from a new instance, yields an empty string
                // rather than null.
                return "";
            }
        }

        public decimal? FactorNum { get; set; }

        public DateTime? FactorDate { get; set; }

        public long CustomerCode { get; set; }

        public string CustomerName { get; set; }
    }

    /// <summary>
    /// Repeats the product fields of csProductSerial next to the fields of csSerialDetail, so each
    /// instance is one product and one of its detail rows in flat form.
    /// </summary>
    public class csAllSerialDetailPrint
    {
        public int productID { get; set; }

        public long ProductCode { get; set; }

        public string ProductSerial { get; set; }

        public string ProductName { get; set; }

        public decimal ProductCount { get; set; }

        public int Row { get; set; }

        public string Serial { get; set; }

        public int Referid { get; set; }

        /// <summary>
        /// Same mapping as csSerialDetail.Operation except that codes 34 and 35 return different
        /// label text here; changing one switch does not change the other.
        /// </summary>
        public string Operation
        {
            get
            {
                switch (Referid)
                {
                    case 1:
                        return "خرید";
                    case 2:
                        return "فروش";
                    case 31:
                        return "برگشت از خرید";
                    case 32:
                        return "برگشت از فروش";
                    case 33:
                        return "پیش فاکتور";
                    case 34:
                        return "ورود کالا";
                    case 35:
                        return "خروج کالا";

                        

                    case 36:
                        return "برگشت از ورود";

                    case 37:
                        return "برگشت از خروج";
                    case 46:
                        return "سفارش";
                }
                return "";
            }
        }

        public decimal? FactorNum { get; set; }

        public DateTime? FactorDate { get; set; }

        public long CustomerCode { get; set; }

        public string CustomerName { get; set; }
    }
}
