#pragma warning disable 1591

namespace Report.FileStiReport
{

    public partial class Report4 : Stimulsoft.Report.StiReport
    {

        public partial class PersonalTableNewBusinessObject : Stimulsoft.Report.Dictionary.StiBusinessObject
        {

            /// <summary>
            /// Hands four fixed strings to the base constructor: the category "Table", the name
            /// "PersonalTableNew" twice, and a fixed identifier string. The body is empty, so every
            /// column lookup below depends on state kept by the base type.
            /// </summary>
            public PersonalTableNewBusinessObject() : base("Table", "PersonalTableNew", "PersonalTableNew", "ec73fa0117e140f79db9ca0d91085ba3")
            {
            }

            /// <summary>
            /// All typed getters follow this pattern: index by the exact string key, let ChangeType
            /// work toward the declared type, then unbox. The string key, not the property name, is
            /// what gets looked up, so renaming the property leaves the lookup unchanged. Unboxing
            /// to DateTime? succeeds only for null or a boxed DateTime; any other boxed type throws
            /// InvalidCastException when the property is read.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ABSENT_DATE { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_DATE"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// Each prefix group (ABSENT_, BILL_, EMPLOYMENT_, FEE_, LEAVE_ and others) has its own
            /// DATESET column, read independently. No getter relates them, so ABSENT_DATESET and
            /// BILL_DATESET can differ or be empty separately.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ABSENT_DATESET { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_DATESET"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// Dates and times of day come from separate columns: the dates as DateTime? and the
            /// times as TimeSpan?. Nothing here combines them. An expression such as
            /// ABSENT_EDATE.Value + ABSENT_ETIME.Value must check HasValue on both first, because
            /// either can be empty on its own.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ABSENT_EDATE { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_EDATE"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// Example: a stored boxed TimeSpan of 02:30:00 comes back as a TimeSpan? with HasValue
            /// true and TotalHours 2.5. A null result gives HasValue false, and reading .Value on
            /// it throws InvalidOperationException.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> ABSENT_ETIME { get { return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_ETIME"], typeof(System.Nullable<System.TimeSpan>), true))); } }

            /// <summary>
            /// Read the same way as ABSENT_EDATE, so ABSENT_EDATE - ABSENT_SDATE is a lifted
            /// subtraction: it yields a TimeSpan? with no value when either date is empty, instead
            /// of throwing.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ABSENT_SDATE { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_SDATE"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// Pairs with ABSENT_ETIME. ABSENT_ETIME - ABSENT_STIME gives a duration, for example
            /// 12:30 minus 08:00 is 04:30. If the end is earlier than the start, the result is
            /// negative and is not wrapped past midnight.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> ABSENT_STIME { get { return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_STIME"], typeof(System.Nullable<System.TimeSpan>), true))); } }

            /// <summary>
            /// A bool? has three states. ABSENT_TYPE == true is false both when the value is false
            /// and when it is missing, so check HasValue wherever those two cases must be told
            /// apart.
            /// </summary>
            public virtual System.Nullable<bool> ABSENT_TYPE { get { return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_TYPE"], typeof(System.Nullable<bool>), true))); } }

            /// <summary>
            /// TimeSpan values can exceed one day. Hours reports only the hour component, while
            /// TotalHours gives the full length. For example, 1.02:00:00 has Hours 2 but TotalHours
            /// 26.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> ABSENT_VALUETIME { get { return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_VALUETIME"], typeof(System.Nullable<System.TimeSpan>), true))); } }

            /// <summary>
            /// BILL_ numeric columns are double?. Arithmetic on them is lifted, so BILL_AAD +
            /// BILL_ABSENCE has no value when either operand is empty; it does not count the
            /// missing one as zero. Use GetValueOrDefault() when zero is wanted instead.
            /// </summary>
            public virtual System.Nullable<double> BILL_AAD { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_AAD"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same double? conversion as BILL_AAD. A report comparison such as BILL_ABSENCE &gt; 0
            /// evaluates to false, not an error, when the value is missing.
            /// </summary>
            public virtual System.Nullable<double> BILL_ABSENCE { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_ABSENCE"], typeof(System.Nullable<double>), true))); } }

            //پیش پرداخت
            public virtual System.Nullable<double> BILL_ADVANCE { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_ADVANCE"], typeof(System.Nullable<double>), true))); } }

            //بن کارگری
            public virtual System.Nullable<double> BILL_BEN { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_BEN"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Read independently of BILL_REGDATE and BILL_MONTH. The three BILL_ dates are
            /// separate columns, each of which can be empty regardless of the others.
            /// </summary>
            public virtual System.Nullable<System.DateTime> BILL_DATESET { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DATESET"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// Double arithmetic is binary floating point, so exact equality can fail on values
            /// that look equal. For example, 0.1 + 0.2 == 0.3 is false. Compare amounts with a
            /// tolerance or after rounding.
            /// </summary>
            public virtual System.Nullable<double> BILL_DEBT { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DEBT"], typeof(System.Nullable<double>), true))); } }

            //کسورات
            public virtual System.Nullable<double> BILL_DEDUCTIONS { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DEDUCTIONS"], typeof(System.Nullable<double>), true))); } }

            //حق اولاد
            public virtual System.Nullable<double> BILL_DESCENDANTS { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DESCENDANTS"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same nullable-double pattern. Converting a missing value with (double)BILL_DLAW
            /// throws InvalidOperationException, whereas BILL_DLAW ?? 0 yields 0.
            /// </summary>
            public virtual System.Nullable<double> BILL_DLAW { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DLAW"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// A negative stored value passes through unchanged, since the getter neither clamps
            /// nor validates; any range rule has to be enforced where the value is used.
            /// </summary>
            public virtual System.Nullable<double> BILL_EFFICIENCY { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_EFFICIENCY"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Follows the shared pattern. Each read repeats the indexer lookup and the ChangeType
            /// call, so heavy use in a repeated band expression repeats that work for every access.
            /// </summary>
            public virtual System.Nullable<double> BILL_ENTITLEMENT { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_ENTITLEMENT"], typeof(System.Nullable<double>), true))); } }

            //جمع حق عضویت
            public virtual System.Nullable<double> BILL_FEE { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_FEE"], typeof(System.Nullable<double>), true))); } }

            //حق جشن و سیزده نوروز
            public virtual System.Nullable<double> BILL_FESTIVE { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_FESTIVE"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same nullable-double conversion. When totalling across rows in code, Enumerable.Sum
            /// over double? values skips the missing ones, while chaining + produces no value as
            /// soon as one operand is missing.
            /// </summary>
            public virtual System.Nullable<double> BILL_FINE { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_FINE"], typeof(System.Nullable<double>), true))); } }

            //محاسبه سبد کالا
            public virtual System.Nullable<double> BILL_GROCERY { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_GROCERY"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same pattern as the other BILL_ amounts. Rounding for display is left to the
            /// report's formatting, since the getter returns the full double.
            /// </summary>
            public virtual System.Nullable<double> BILL_INSLOANS { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_INSLOANS"], typeof(System.Nullable<double>), true))); } }

            //ناهاری
            public virtual System.Nullable<double> BILL_LUNCH { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_LUNCH"], typeof(System.Nullable<double>), true))); } }

            //حق مأموریت
            public virtual System.Nullable<double> BILL_MISSION { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_MISSION"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Returns the whole stored DateTime, day and time of day included. Grouping by month
            /// must compare Year and Month, because two values in the same month compare unequal
            /// when their days differ.
            /// </summary>
            public virtual System.Nullable<System.DateTime> BILL_MONTH { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_MONTH"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// Read as a double? rather than an integer. A fractional stored value such as 2.5 is
            /// kept as is; casting it with (int) truncates to 2.
            /// </summary>
            public virtual System.Nullable<double> BILL_NOMOUNTH { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_NOMOUNTH"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same nullable-double conversion. HasValue distinguishes a recorded zero from a
            /// missing value, which ?? 0 would merge.
            /// </summary>
            public virtual System.Nullable<double> BILL_NOPAYMENT { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_NOPAYMENT"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Read as a double? and separate from BILL_TTOVERTIME and BILL_OVERTIME; each is
            /// fetched by its own key, and no getter derives one from another.
            /// </summary>
            public virtual System.Nullable<double> BILL_NOVERTIME { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_NOVERTIME"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same pattern. The key text must match the column name exactly, so BILL_NPAYMENT and
            /// BILL_NOPAYMENT are two distinct lookups.
            /// </summary>
            public virtual System.Nullable<double> BILL_NPAYMENT { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_NPAYMENT"], typeof(System.Nullable<double>), true))); } }

            //کارگر جمعه کاری
            public virtual System.Nullable<double> BILL_OFRIDAY { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_OFRIDAY"], typeof(System.Nullable<double>), true))); } }

            //- اضافه کاری
            public virtual System.Nullable<double> BILL_OVERTIME { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_OVERTIME"], typeof(System.Nullable<double>), true))); } }

            //بازه پرداخت
            public virtual System.Nullable<double> BILL_RBPAYMENT { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_RBPAYMENT"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same DateTime? conversion. Comparing it with BILL_DATESET through &lt; or &gt;
            /// returns false when either side is empty, so an ordering check must handle the
            /// missing case first.
            /// </summary>
            public virtual System.Nullable<System.DateTime> BILL_REGDATE { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_REGDATE"], typeof(System.Nullable<System.DateTime>), true))); } }

            //انعام کارگران
            public virtual System.Nullable<double> BILL_REWARD { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_REWARD"], typeof(System.Nullable<double>), true))); } }

            //نوبت کاری
            public virtual System.Nullable<double> BILL_SHIFTS { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_SHIFTS"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same nullable-double conversion. The getter performs no unit or scale change on the
            /// stored number.
            /// </summary>
            public virtual System.Nullable<double> BILL_SICK { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_SICK"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same pattern as BILL_SICK. The key string, including its exact spelling, is what the
            /// indexer receives.
            /// </summary>
            public virtual System.Nullable<double> BILL_SLEAVE { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_SLEAVE"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// The key string must stay exactly as written, since the indexer looks up this text
            /// and not the property name.
            /// </summary>
            public virtual System.Nullable<double> BILL_SPINSURNCE { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_SPINSURNCE"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Unlike the surrounding double? amounts, this is an int?. Unboxing requires
            /// ChangeType to return exactly a boxed int: a boxed long or double would throw
            /// InvalidCastException rather than narrowing. A switch on it should include a null
            /// case.
            /// </summary>
            public virtual System.Nullable<int> BILL_STATE { get { return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_STATE"], typeof(System.Nullable<int>), true))); } }

            /// <summary>
            /// Same nullable-double conversion, read independently of the other BILL_ amounts.
            /// </summary>
            public virtual System.Nullable<double> BILL_TADOO { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_TADOO"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same pattern. Formatting with ToString on a missing value gives an empty string, not
            /// "0", because Nullable&lt;T&gt;.ToString returns an empty string when there is no
            /// value.
            /// </summary>
            public virtual System.Nullable<double> BILL_TRANSPORTATION { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_TRANSPORTATION"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Separate from BILL_ABSENCE and the ABSENT_ times. Nothing here converts between
            /// these amounts and the TimeSpan columns.
            /// </summary>
            public virtual System.Nullable<double> BILL_TTABSENCE { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_TTABSENCE"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same nullable-double conversion. Dividing it by another double? that is zero gives
            /// infinity or NaN under double rules, not an exception.
            /// </summary>
            public virtual System.Nullable<double> BILL_TTOVERTIME { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_TTOVERTIME"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same pattern as the other BILL_ amounts, with no default applied when the value is
            /// empty.
            /// </summary>
            public virtual System.Nullable<double> BILL_WANIGHT { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_WANIGHT"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Read as a double?, so fractional values survive. Math.Floor or a cast is needed
            /// wherever a whole number is expected.
            /// </summary>
            public virtual System.Nullable<double> BILL_YEARS { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_YEARS"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// DEPENDENCE_ columns are typed object: ChangeType is asked for typeof(object), so
            /// callers receive whatever boxed value, or null, comes back. Expressions must cast or
            /// format it themselves, and a wrong cast fails only at run time.
            /// </summary>
            public virtual object DEPENDENCE_BDATE { get { return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_BDATE"], typeof(object), true); } }

            /// <summary>
            /// Same object-typed read. Calling ToString() on it throws NullReferenceException when
            /// the value is null; string.Format or interpolation prints null as an empty string
            /// instead.
            /// </summary>
            public virtual object DEPENDENCE_BPLACE { get { return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_BPLACE"], typeof(object), true); } }

            /// <summary>
            /// Typed object even though the other DATESET columns are DateTime?, so date members
            /// are unavailable until the value is cast. That cast throws if the boxed value is not
            /// a DateTime.
            /// </summary>
            public virtual object DEPENDENCE_DATESET { get { return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_DATESET"], typeof(object), true); } }

            /// <summary>
            /// Same object-typed read; no conversion toward a concrete type takes place in the
            /// getter.
            /// </summary>
            public virtual object DEPENDENCE_DEPEND { get { return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_DEPEND"], typeof(object), true); } }

            /// <summary>
            /// Same object-typed read as DEPENDENCE_FNAME. Equality through == on two object values
            /// compares references, not contents; use Equals to compare the values.
            /// </summary>
            public virtual object DEPENDENCE_FAMILY { get { return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_FAMILY"], typeof(object), true); } }

            /// <summary>
            /// Same object-typed read. Concatenating it with + and a string treats null as an empty
            /// string.
            /// </summary>
            public virtual object DEPENDENCE_FNAME { get { return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_FNAME"], typeof(object), true); } }

            /// <summary>
            /// Same object-typed read. Any mapping of stored values to displayed text must happen
            /// in the report expression.
            /// </summary>
            public virtual object DEPENDENCE_GENDER { get { return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_GENDER"], typeof(object), true); } }

            /// <summary>
            /// Same object-typed read. Numeric-looking values keep whatever boxed type they arrive
            /// as, so leading zeros survive only if the value is a string.
            /// </summary>
            public virtual object DEPENDENCE_IDNUM { get { return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_IDNUM"], typeof(object), true); } }

            /// <summary>
            /// Unlike its neighbours, this getter returns the indexer's value directly and skips
            /// ChangeType. Any change to how ChangeType treats values therefore reaches the other
            /// DEPENDENCE_ getters but not this one.
            /// </summary>
            public virtual object DEPENDENCE_NAME { get { return this["DEPENDENCE_NAME"]; } }

            /// <summary>
            /// Same object-typed read through ChangeType as DEPENDENCE_IDNUM.
            /// </summary>
            public virtual object DEPENDENCE_NCODE { get { return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_NCODE"], typeof(object), true); } }

            /// <summary>
            /// The cast to string is a reference conversion: null passes through as null, and any
            /// non-string result would throw InvalidCastException. Check for null before calling
            /// string members such as Length or Trim.
            /// </summary>
            public virtual string EMPLOYMENT_ASAID { get { return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_ASAID"], typeof(string), true))); } }

            /// <summary>
            /// Same DateTime? conversion as the other DATESET columns, read independently of them.
            /// </summary>
            public virtual System.Nullable<System.DateTime> EMPLOYMENT_DATESET { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_DATESET"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// Same DateTime? pattern. HasValue tells whether a date was stored at all.
            /// </summary>
            public virtual System.Nullable<System.DateTime> EMPLOYMENT_DOINTERVIEW { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_DOINTERVIEW"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// String read, as with EMPLOYMENT_ASAID. An empty string and null are distinct
            /// results, and string.IsNullOrEmpty covers both.
            /// </summary>
            public virtual string EMPLOYMENT_ERECORDS { get { return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_ERECORDS"], typeof(string), true))); } }

            /// <summary>
            /// Same string conversion. The text is returned exactly as received, with no trimming.
            /// </summary>
            public virtual string EMPLOYMENT_HINTRODUCTION { get { return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_HINTRODUCTION"], typeof(string), true))); } }

            /// <summary>
            /// An int? unboxed from ChangeType's result. It cannot be added to the double? BILL_
            /// amounts without an implicit widening, and the sum is then a double?.
            /// </summary>
            public virtual System.Nullable<int> EMPLOYMENT_RSALARY { get { return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_RSALARY"], typeof(System.Nullable<int>), true))); } }

            /// <summary>
            /// Same string conversion as the other EMPLOYMENT_ text columns.
            /// </summary>
            public virtual string EMPLOYMENT_STAPPEAL { get { return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_STAPPEAL"], typeof(string), true))); } }

            /// <summary>
            /// Same string conversion. Comparing two of these with &lt; is not possible;
            /// string.Compare gives text ordering only.
            /// </summary>
            public virtual string EMPLOYMENT_TRECORDS { get { return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_TRECORDS"], typeof(string), true))); } }

            /// <summary>
            /// Arrives as text, unlike the TimeSpan? columns, so any arithmetic or ordering against
            /// them requires parsing first. Parsing can fail on unexpected text.
            /// </summary>
            public virtual string EMPLOYMENT_WOWTIME { get { return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_WOWTIME"], typeof(string), true))); } }

            /// <summary>
            /// Same nullable-double conversion. The getter applies no sign, so a negative stored
            /// value is returned as negative.
            /// </summary>
            public virtual System.Nullable<double> ENCOURAGEANDREBUKE_AMOUNT { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["ENCOURAGEANDREBUKE_AMOUNT"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same DateTime? pattern as ENCOURAGEANDREBUKE_DATESET, but a separate column that can
            /// hold a different value.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATE { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["ENCOURAGEANDREBUKE_DATE"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// Read independently of ENCOURAGEANDREBUKE_DATE. Both can be empty.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATESET { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["ENCOURAGEANDREBUKE_DATESET"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// A three-state bool? read separately from ENCOURAGEANDREBUKE_AMOUNT. A missing value
            /// is neither true nor false, so the else branch of a test like TYPE == true also
            /// catches the empty case.
            /// </summary>
            public virtual System.Nullable<bool> ENCOURAGEANDREBUKE_TYPE { get { return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(this["ENCOURAGEANDREBUKE_TYPE"], typeof(System.Nullable<bool>), true))); } }

            /// <summary>
            /// Same DateTime? conversion as the other DATESET columns.
            /// </summary>
            public virtual System.Nullable<System.DateTime> FEE_DATESET { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["FEE_DATESET"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// Same nullable-double conversion, read independently of BILL_FEE and
            /// LEGALSTATUSPRIVATE_MFEE.
            /// </summary>
            public virtual System.Nullable<double> FEE_FAMOUNT { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["FEE_FAMOUNT"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same DateTime? pattern. Comparisons with it are false when it is empty.
            /// </summary>
            public virtual System.Nullable<System.DateTime> FEE_FDATE { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["FEE_FDATE"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// LEAVE_DATEEND - LEAVE_DATESTART yields a TimeSpan?. For example, from the 3rd to the
            /// 5th at midnight the result is 2 days, so an inclusive day count needs +1.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LEAVE_DATEEND { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_DATEEND"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// Same DateTime? conversion as the other DATESET columns.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LEAVE_DATESET { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_DATESET"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// The start date of the pair used with LEAVE_DATEEND. No getter checks that the start
            /// precedes the end.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LEAVE_DATESTART { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_DATESTART"], typeof(System.Nullable<System.DateTime>), true))); } }

            /// <summary>
            /// With LEAVE_STIME, LEAVE_ETIME - LEAVE_STIME gives a duration: 08:00 to 12:30 is
            /// 04:30, while 22:00 to 06:00 yields -16:00, because no wrap past midnight is applied.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEAVE_ETIME { get { return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_ETIME"], typeof(System.Nullable<System.TimeSpan>), true))); } }

            /// <summary>
            /// A three-state bool?. Code choosing between whole-day and time-range handling must
            /// decide what an empty value means, since it matches neither true nor false.
            /// </summary>
            public virtual System.Nullable<bool> LEAVE_FULLTIME { get { return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_FULLTIME"], typeof(System.Nullable<bool>), true))); } }

            /// <summary>
            /// Same TimeSpan? conversion as LEAVE_ETIME, with no check that it falls within one
            /// day.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEAVE_STIME { get { return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_STIME"], typeof(System.Nullable<System.TimeSpan>), true))); } }

            /// <summary>
            /// An int? unboxed exactly from ChangeType's result. A switch on it should include case
            /// null, and a boxed long would throw InvalidCastException.
            /// </summary>
            public virtual System.Nullable<int> LEAVE_TYPELEAVE { get { return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_TYPELEAVE"], typeof(System.Nullable<int>), true))); } }

            /// <summary>
            /// Read as a plain double. The getter applies no scaling, so the stored number is
            /// returned exactly as held.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ABSENTPERCENT { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ABSENTPERCENT"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same nullable-double conversion as the other LEGALSTATUSPRIVATE_ amounts.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ADRINSURANCE { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ADRINSURANCE"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AFOOD { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AFOOD"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AGIFT { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AGIFT"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AHOUSING { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AHOUSING"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AHPMOUNTH { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AHPMOUNTH"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ALUNCH { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ALUNCH"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AMISSION { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AMISSION"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ANWORK { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ANWORK"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_APLEAVE { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_APLEAVE"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ASHIFT { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ASHIFT"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ATDEDUCTED { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ATDEDUCTED"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_BON { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_BON"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_BRWORKRS { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_BRWORKRS"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Double amounts carry binary rounding, so sums of many rows can differ from decimal
            /// arithmetic in the last digits. Round before display or comparison.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_CRAMOUNT { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_CRAMOUNT"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same DateTime? conversion as the other DATESET columns, read independently of them.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LEGALSTATUSPRIVATE_DATESET { get { return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_DATESET"], typeof(System.Nullable<System.DateTime>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_EFFICIENCY { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_EFFICIENCY"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Pairs with LEGALSTATUSPRIVATE_STNSHIFT. Subtracting the start from the end goes
            /// negative when the range crosses midnight, for example 22:00 to 06:00 gives -16:00.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_ETNSHIFT { get { return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ETNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true))); } }

            //سرانه اضافه کاری
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_FAOVERTIME { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_FAOVERTIME"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MADVANCE { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MADVANCE"], typeof(System.Nullable<double>), true))); } }

            //درصد کاهش حقوق به علت غیبت
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MEABSENTEEISM { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MEABSENTEEISM"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MEXTRA { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MEXTRA"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MFEE { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MFEE"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MLOAN { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MLOAN"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MREWARD { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MREWARD"], typeof(System.Nullable<double>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_NAOVERTIME { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_NAOVERTIME"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// TimeSpan? read independently of LEGALSTATUSPRIVATE_NSWHOURS. The getters do not
            /// check their order.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_NEWHOURS { get { return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_NEWHOURS"], typeof(System.Nullable<System.TimeSpan>), true))); } }

            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_NSWHOURS { get { return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_NSWHOURS"], typeof(System.Nullable<System.TimeSpan>), true))); } }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_PERSUASIVE { get { return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_PERSUASIVE"], typeof(System.Nullable<double>), true))); } }

            /// <summary>
            /// Same TimeSpan? conversion as ETNSHIFT. A missing value makes any lifted arithmetic
            /// with it produce no value.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_STNSHIFT { get { return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_STNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true))); } }

            /// <summary>
            /// Same TimeSpan? conversion. TotalHours gives the full length where Hours alone would
            /// drop whole days.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_TBTHURSDAY { get { return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_TBTHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true))); } }

        }
    }
}
#pragma warning restore 1591
