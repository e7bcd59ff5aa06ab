/*
 * Carries one employee's row for a tax file printout. It combines identity and employment data
 * with lookups held both as a text and as a nullable int code, plus a long set of nullable
 * monetary amounts. The full constructor takes 45 values positionally and assigns them to
 * properties, and the empty one leaves numbers null or zero. PERSON_ADDRESS, PERSON_Mobile and
 * PERSON_Email are not constructor parameters, so they stay null unless set afterwards.
 */
using DataBase;
using System;

namespace Report.Class
{
    /// <summary>
    /// چاپ فایل مالیات
    /// </summary>
    public class ClassTaxFilePrint
    {
        /// <summary>
        /// کد فردی
        /// </summary>
        public int PERSONALID { set; get; }
        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        public string PERSONAL_NPERSSONAL { set; get; }
        /// <summary>
        /// نام
        /// </summary>
        public string PERSONAL_NAME { set; get; }
        /// <summary>
        /// نام خانوادگی
        /// </summary>
        public string PERSONAL_FAMILY { set; get; }
        /// <summary>
        /// Both dates are nullable, so an absent value stays null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? PERSONAL_WBDATE { set; get; }
        public DateTime? PERSONAL_DATEENDEMPLOY { set; get; }

        /// <summary>
        /// شغل
        /// </summary>
        public string PERSONAL_JOB { set; get; }
        /// <summary>
        /// کد شغل
        /// </summary>
        public string PERSONAL_JOBCODE { set; get; }
        /// <summary>
        /// شماره بیمه
        /// </summary>
        public string PERSONAL_INSNUMBER { set; get; }
        /// <summary>
        /// کد کارگاه
        /// </summary>
        public string PERSONAL_WORKHOUSE { set; get; }

        /// <summary>
        /// گروه عملیات
        /// </summary>
        public string PERSONAL_GNAME { set; get; }

        /// <summary>
        /// کد گروه  عملیات
        /// </summary>
        public int? PERSONAL_GNAMECode { set; get; }
        /// <summary>
        /// نوع همکاری
        /// </summary>
        public string PERSONAL_TCOOPERATION { set; get; }

        /// <summary>
        /// کد نوع همکاری
        /// </summary>
        public int? PERSONAL_TCOOPERATIONCode { set; get; }
        /// <summary>
        /// نوع معافیت بیمه
        /// </summary>
        public string PERSONAL_TINSURANCE { set; get; }
        /// <summary>
        /// کد نوع معافیت بیمه
        /// </summary>
        public int? PERSONAL_TINSURANCECode { set; get; }
        /// <summary>
        /// انتخاب
        /// </summary>
        public bool CheckedSet { set; get; }
        /// <summary>
        /// کد ملی
        /// </summary>
        public string PERSON_NCODE { set; get; }
        /// <summary>
        /// نام پدر
        /// </summary>
        public string PERSON_FNAME { set; get; }
        /// <summary>
        /// شماره شناسنامه
        /// </summary>
        public string PERSON_IDNUM { set; get; }
        /// <summary>
        /// جنسیت
        /// </summary>
        public bool PERSON_GENDER { set; get; }
        /// <summary>
        /// ملیت
        /// </summary>
        public string PERSON_NATIONALITY { set; get; }

        /// <summary>
        /// کد ملیت
        /// </summary>
        public int? PERSON_NATIONALITYCode { set; get; }

        /// <summary>
        /// PERSON_BDATE is nullable like the other dates, and PERSON_PCODE is kept as text, so
        /// leading zeros or non-digits are preserved.
        /// </summary>
        public DateTime? PERSON_BDATE { set; get; }
        public string PERSON_PCODE { set; get; }
        /// <summary>
        /// وضعیت تحصیلی
        /// </summary>
        public string PERSON_EDU { set; get; }
        /// <summary>
        ///  کدوضعیت تحصیلی
        /// </summary>
        public int? PERSON_EDUCode { set; get; }
        /// <summary>
        /// آدرس
        /// </summary>
        public string PERSON_ADDRESS { set; get; }
        /// <summary>
        /// شماره موبایل
        /// </summary>
        public string PERSON_Mobile { set; get; }
        /// <summary>
        /// ایمیل
        /// </summary>
        public string PERSON_Email { set; get; }
        /// <summary>
        /// حقوق و مزایا
        /// </summary>
        public double? Hoghog { set; get; }
        /// <summary>
        /// اضافه کل و غیره
        /// </summary>
        public double? EzafeandOther { set; get; }
        /// <summary>
        /// سایر مزایا های معاف
        /// </summary>
        public double? SayerMoavage { set; get; }
        /// <summary>
        /// مجموع پرداختی
        /// </summary>
        public double? sumPardakhti { set; get; }
        /// <summary>
        /// کسر معافیت
        /// </summary>
        public double? KasrMafiat { set; get; }
        /// <summary>
        /// مانده حقوق و مزایا
        /// </summary>
        public double? MandeHoghogMazaya { set; get; }
        /// <summary>
        /// These and the amounts above are nullable doubles, so a missing figure stays null instead
        /// of 0. The class computes none of them: totals such as sumall or sumPardakhti hold
        /// exactly what the caller passed, and nothing checks that they equal the sum of their
        /// parts.
        /// </summary>
        public double? MAblaghGayrenagdi { set; get; }
        public double? Maskan { set; get; }
        public double? Automobil { set; get; }
        public double? SumPardakhtiGayrenagd { set; get; }
        public double? mandeGhayrenagdiPasazMafiat { set; get; }
        public double? mablagheydipadash { set; get; }
        public double? mandeeydipadash { set; get; }
        public double? sumall { set; get; }
        public double? kasresayermafiat { set; get; }
        public double? mashmolmaliat { set; get; }
        public double? maliatgabelpardakht { set; get; }
        public double? maliatgabelpardakhtTosee { set; get; }
        /// <summary>
        /// For object-initializer use: every nullable stays null, CheckedSet and PERSON_GENDER stay
        /// false, and PERSONALID stays 0.
        /// </summary>
        public ClassTaxFilePrint() { }
        /// <summary>
        /// Takes 45 arguments in this exact order, which differs in places from the property
        /// declarations. _PERSONAL_TCOOPERATIONCode is a plain int while the other codes are int?,
        /// so callers cannot pass null for it.
        /// </summary>
        public ClassTaxFilePrint(int _PERSONALID, string _PERSONAL_NPERSSONAL, string _PERSONAL_NAME,
            string _PERSONAL_FAMILY, DateTime? _PERSONAL_WBDATE, DateTime? _PERSONAL_DATEENDEMPLOY, string _PERSONAL_JOB,
            string _PERSONAL_JOBCODE, string _PERSONAL_INSNUMBER, string _PERSONAL_WORKHOUSE, string _PERSONAL_GNAME, int? _PERSONAL_GNAMECode, string _PERSONAL_TCOOPERATION, int _PERSONAL_TCOOPERATIONCode, string _PERSONAL_TINSURANCE, int? _PERSONAL_TINSURANCECode, bool _CheckedSet, string _PERSON_NCODE, string _PERSON_FNAME, string _PERSON_IDNUM,
            bool _PERSON_GENDER, string _PERSON_NATIONALITY, int? _PERSON_NATIONALITYCode, DateTime? _PERSON_BDATE, string _PERSON_PCODE, string _PERSON_EDU, int? _PERSON_EDUCode, double? _Hoghog,
              double? _EzafeandOther, double? _SayerMoavage, double? _sumPardakhti,
              double? _KasrMafiat, double? _MandeHoghogMazaya, double? _MAblaghGayrenagdi, double? _Maskan,
              double? _Automobil, double? _SumPardakhtiGayrenagd, double? _mandeGhayrenagdiPasazMafiat, double? _mablagheydipadash,
              double? _mandeeydipadash, double? _sumall, double? _kasresayermafiat, double? _mashmolmaliat,
              double? _maliatgabelpardakht, double? _maliatgabelpardakhtTosee)
        {
            PERSONALID = _PERSONALID;
            PERSONAL_NPERSSONAL = _PERSONAL_NPERSSONAL;
            PERSONAL_NAME = _PERSONAL_NAME;
            PERSONAL_FAMILY = _PERSONAL_FAMILY;
            PERSONAL_WBDATE = _PERSONAL_WBDATE;
            PERSONAL_DATEENDEMPLOY = _PERSONAL_DATEENDEMPLOY;
            PERSONAL_JOB = _PERSONAL_JOB;
            PERSONAL_JOBCODE = _PERSONAL_JOBCODE;
            PERSONAL_INSNUMBER = _PERSONAL_INSNUMBER;
            PERSONAL_WORKHOUSE = _PERSONAL_WORKHOUSE;
            PERSONAL_GNAME = _PERSONAL_GNAME;
            PERSONAL_GNAMECode = _PERSONAL_GNAMECode;
            PERSONAL_TCOOPERATION = _PERSONAL_TCOOPERATION;
            // The int argument widens to int?, so after this constructor the cooperation code
            // always has a value, unlike the group, insurance, nationality and education codes.
            PERSONAL_TCOOPERATIONCode = _PERSONAL_TCOOPERATIONCode;
            PERSONAL_TINSURANCE = _PERSONAL_TINSURANCE;
            PERSONAL_TINSURANCECode = _PERSONAL_TINSURANCECode;
            // CheckedSet is a plain bool, so it is always true or false; it defaults to false
            // under the empty constructor.
            CheckedSet = _CheckedSet;
            PERSON_NCODE = _PERSON_NCODE;
            PERSON_FNAME = _PERSON_FNAME;
            PERSON_IDNUM = _PERSON_IDNUM;
            // PERSON_GENDER is likewise a plain bool with no null state.
            PERSON_GENDER = _PERSON_GENDER;
            PERSON_NATIONALITY = _PERSON_NATIONALITY;

            // Each coded lookup is stored as two independent properties, text and code, and
            // nothing keeps them in step.
            PERSON_NATIONALITYCode = _PERSON_NATIONALITYCode;
            PERSON_BDATE = _PERSON_BDATE;
            PERSON_PCODE = _PERSON_PCODE;
            PERSON_EDU = _PERSON_EDU;
            PERSON_EDUCode = _PERSON_EDUCode;

            // The amounts are assigned in a different order from the parameter list. Each property
            // is a plain auto-property with no side effects, so the order has no effect on the
            // result.
            Hoghog = _Hoghog;
            EzafeandOther = _EzafeandOther;
            SayerMoavage = _SayerMoavage;



            KasrMafiat = _KasrMafiat;
            MAblaghGayrenagdi = _MAblaghGayrenagdi;
            Maskan = _Maskan;
            Automobil = _Automobil;
            mandeGhayrenagdiPasazMafiat = _mandeGhayrenagdiPasazMafiat;
            mablagheydipadash = _mablagheydipadash;
            mandeeydipadash = _mandeeydipadash;
            sumall = _sumall;
            kasresayermafiat = _kasresayermafiat;
            mashmolmaliat = _mashmolmaliat;
            maliatgabelpardakht = _maliatgabelpardakht;
            maliatgabelpardakhtTosee = _maliatgabelpardakhtTosee;

            // These three totals are set last, and they are stored as given, not computed from the
            // amounts before them.
            sumPardakhti = _sumPardakhti;
            MandeHoghogMazaya = _MandeHoghogMazaya;
           
            SumPardakhtiGayrenagd = _SumPardakhtiGayrenagd;

        }

    }
}
