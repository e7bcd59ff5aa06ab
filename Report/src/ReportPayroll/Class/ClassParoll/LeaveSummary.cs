using System;

namespace ReportPayroll.Class.ClassParoll
{
    /// <summary>
    /// گزارش مرخصی
    /// </summary>
    public class LeaveSummary
    {
        /// <summary>
        /// ردیف
        /// </summary>
        public long? Row { get; set; }

        /// <summary>
        /// کد پرسنلی
        /// </summary>
        public int? PersonalID { get; set; }

        /// <summary>
        /// نام و نام خانوادگی فعال
        /// </summary>
        public string FullName { get; set; }


        /// <summary>
        /// تعداد مرخصی روز در ماه جاری
        /// </summary>
        public double? LeaveDay { get; set; }


        /// <summary>
        /// تعداد مرخصی ساعت در ماه جاری
        /// </summary>
        public string LeaveTime { get; set; }


        /// <summary>
        /// مجموع مرخصی بر حسب دقیقه
        /// </summary>
        public double? TotalLeaveMin { get; set; }

        /// <summary>
        /// تعداد تسویه
        /// </summary>
        public int? count_tasvie { get; set; }

        /// <summary>
        /// تاریخ شروع محاسبه
        /// </summary>
        public DateTime? date_start_calc_morkhasi { get; set; }


        /// <summary>
        /// مبزان مرخصی در ماه
        /// </summary>
        public double? default_Kol_morkhasi { get; set; }

        /// <summary>
        /// مبزان مرخصی در ماه
        /// </summary>
        public string default_Kol_morkhasi_string  => ((int? )default_Kol_morkhasi ??0).ToString()+":"+ Math.Floor((default_Kol_morkhasi.HasValue ? (decimal.Parse((default_Kol_morkhasi).ToString())) % 1 : 0)*60).ToString();

        /// <summary>
        /// وضعیت پرسنل
        /// قطع همکاری
        /// فعال
        /// </summary>
        public bool PersonalState { get; set; }


        /// <summary>
        /// تعداد مرخصی استحقاقی قابل استفاده در این سال
        /// </summary>
        public string Real_Talab_Morkhasi { get; set; }

        /// <summary>
        /// میزان مرخصی شناور در سال
        /// بر حسب دقیقه
        /// </summary>
        public double? Real_Talab_Morkhasi_in_min { get; set; }




    }
}
