/*
 * Plain data row for one coding entry with no logic of its own: its Coding and Parent numbers,
 * titles, a remaining amount, currency, group and Mahiat fields, and further Coding_ prefixed
 * fields. Almost every property is nullable, so an unset value reads as null rather than zero.
 */
using System;

namespace SharedDLL.fld_ControlClass
{
    public class csCoding
    {
        public int? ID { get; set; }

        public long? Coding { get; set; }

        public long? Parent { get; set; }

        public string Title { get; set; }

        public decimal? Remained { get; set; }

        public int? MahiatID { get; set; }

        public string MahiatName { get; set; }

        public string GroupName { get; set; }

        public long? Group_Code { get; set; }

        public int? GroupID { get; set; }

        public decimal? RowOrder { get; set; }

        public int? CurrencyID { get; set; }

        public string CurrencyName { get; set; }

        public decimal? CurrencyPrice { get; set; }

        public string kol { get; set; }

        public string Moin { get; set; }

        public string tafzil2 { get; set; }

        public string Tafzil1 { get; set; }

        /// <summary>
        /// Each of these four nullable longs pairs with the same-named text property above it (kol,
        /// Moin, tafzil2, Tafzil1).
        /// </summary>
        public long? kol_Coding { get; set; }

        public long? Moin_Coding { get; set; }

        public long? tafzil2_Coding{ get; set; }

        public long? Tafzil1_Coding { get; set; }

        public string SimpleTitle { get; set; }

        public bool? IsSimpleTitle { get; set; }

        public int? Coding_USID { get; set; }

        public int? Coding_Company_ID { get; set; }

        public DateTime? Coding_DateSet { get; set; }

        public DateTime? Coding_ClearingDate { get; set; }

        public string Coding_TagName { get; set; }

        public int? Coding_Type { get; set; }
        public long? Customer_CustomerCode { get; set; }

        public long? CodingNew { get; set; }

        public bool? Coding_Recycle { get; set; }


        /// <summary>
        /// The only non-nullable property here, so an unset value reads as false instead of null.
        /// </summary>
        public bool isTafziliPazir { get; set; }
    }
}
