using System;

namespace ReportPayroll.Class
{
    /// <summary>
    /// Row shape for the final settlement report; the nullable amounts stay null when a value is
    /// not set.
    /// </summary>
    public class csTasvieHesabPayroll
    {

        /// <summary>
        /// Row number shown on the report; it is not computed here.
        /// </summary>
        public int Row { get; set; }
        /// <summary>
        /// کد پرسنلی
        /// </summary>
        public int? PersonalId { get; set; }


        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        public string PersonalNumber { get; set; }

        /// <summary>
        /// نام و نام خانوادگی فعال
        /// </summary>
        public string PersonalName { get; set; }


        /// <summary>
        /// کد ملی پرسنل
        /// </summary>
        public string NationalCode { get; set; }

        /// <summary>
        /// شماره بیمه
        /// </summary>
        public string InsuranceCode { get; set; }


        /// <summary>
        /// سمت
        /// </summary>
        public string Semat { get; set; }


        /// <summary>
        /// حق مسکن
        /// </summary>
        public double? HouseRight { get; set; }


        /// <summary>
        /// حداقل مزد
        /// </summary>
        public double? BaseIncome { get; set; }


        /// <summary>
        /// حق اولادف
        /// </summary>
        public double? ChildrenRight { get; set; }


        /// <summary>
        /// بن کارگری
        /// </summary>
        public double? GroceryRight { get; set; }

        /// <summary>
        /// پاداش
        /// </summary>
        public double? Padash { get; set; }

        /// <summary>
        /// تسویه عیدی
        /// </summary>
        public double? TasvieEidi { get; set; }


        /// <summary>
        /// تسویه سنوات
        /// </summary>
        public double? TasvieSanavat { get; set; }

        /// <summary>
        /// تسویه مرخصی
        /// </summary>
        public double? TasvieDayOff { get; set; }

        /// <summary>
        /// مرخصی بدون حقوق
        /// </summary>
        public double? DayOffNoPayment { get; set; }


        /// <summary>
        /// مانده وام
        /// </summary>
        public double? RemainLoans { get; set; }

        /// <summary>
        /// کل کسر موارد قبل از این دوره
        /// </summary>
        public double? SumKasrShodeha { get; set; }

        /// <summary>
        /// کل ازافه حقوق موارد قبل از این دوره
        /// </summary>
        public double? SumEzafeShodeha { get; set; }

        /// <summary>
        /// سایر مزایا
        /// </summary>
        public double? OtherMazaya { get; set; }

        /// <summary>
        /// سایر کسری
        /// </summary>
        public double? OtherKasri { get; set; }


        /// <summary>
        /// جمع
        /// </summary>
        public double? Mosaede { get; set; }


        /// <summary>
        /// تاریخ شروع
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// تاریخ پایا
        /// </summary>
        public DateTime? EndDate { get; set; }



        /// <summary>
        /// Text forms of StartDate and EndDate for printing; they are set separately and are not
        /// derived from the date properties, so both pairs must be filled together.
        /// </summary>
        public string StartDateString { get; set; }
        public string EndDateString { get; set; }


        /// <summary>
        /// مبلغ حق سختی کار
        /// </summary>
        public double? GravityRight { get; set; }


    }
}
