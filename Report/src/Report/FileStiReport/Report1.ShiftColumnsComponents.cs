/*
 * Gives Report1 a strongly typed view of the PersonalTableNew business object, then builds the
 * report's component tree. Each property of PersonalTableNewBusinessObject reads one value by its
 * string key through the business object's indexer. It converts that value with
 * StiReport.ChangeType to a nullable time, date or number, a string, or a plain object. The
 * constructor runs InitializeComponent, which creates one page, two data bands and nine texts. It
 * links each of them to its page and parent, fills the component collections and registers the
 * business object in the report dictionary. All wiring happens in the constructor, so the public
 * component fields are set before other code can reach a Report1 instance.
 */
namespace Report.FileStiReport
{
    public partial class Report1 : Stimulsoft.Report.StiReport
    {
        public partial class PersonalTableNewBusinessObject : Stimulsoft.Report.Dictionary.StiBusinessObject
        {
            /// <summary>
            /// Reads the value stored under the key "SETSHIFTPRIVATE_INTHUR1" through the indexer,
            /// lets StiReport.ChangeType convert it toward Nullable&lt;TimeSpan&gt;, and unboxes
            /// the result. The cast succeeds when ChangeType returns null, giving a TimeSpan? with
            /// no value, or a boxed TimeSpan. Any other runtime type throws InvalidCastException.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTHUR1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            /// <summary>
            /// Same pattern as the property above; the names ending in 1 and 2 use separate keys,
            /// so a value stored under one is never read through the other.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTHUR2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            /// <summary>
            /// Nothing is cached: every get goes back through the indexer and ChangeType, so two
            /// reads in one expression repeat the lookup and the conversion.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTUE1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTUE2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INWEN1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INWEN2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            /// <summary>
            /// The getters are virtual, so a derived business object can override any one of them
            /// without changing the indexer lookup the others use.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTFRI1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTFRI2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTMON1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTMON2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSAT1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSAT2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSUN1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSUN2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTHUR1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTHUR2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTUE1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTUE2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTWEN1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTWEN2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            /// <summary>
            /// Unboxed to Nullable&lt;DateTime&gt; rather than TimeSpan; this cast accepts only a
            /// boxed DateTime or null, so the conversion must produce exactly that type.
            /// </summary>
            public virtual System.Nullable<System.DateTime> SETSHIFTPUBLIC_DATESET { get { return (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_DATESET"], typeof(System.Nullable<System.DateTime>), true); } }
            
            /// <summary>
            /// The key string passed to the indexer, not the property name, decides which value is
            /// read. Renaming this property leaves the lookup unchanged, while editing the string
            /// changes what it returns.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INFRI1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INFRI2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INMON1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INMON2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSAT1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSAT2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSUN1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSUN2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTHUR1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTHUR2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTUE1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTUE2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INWEN1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INWEN2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTFRI1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTFRI2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTMON1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTMON2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSAT1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSAT2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSUN1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSUN2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            /// <summary>
            /// Callers should check HasValue before using the result; adding or subtracting a
            /// TimeSpan? that is null yields null through lifted operators rather than throwing.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTHUR1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTHUR2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTUE1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTUE2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN1 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTWEN1"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN2 { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTWEN2"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            /// <summary>
            /// Unboxed to Nullable&lt;double&gt;; the cast accepts only a boxed double or null, so
            /// a boxed float or decimal coming out of the conversion would throw instead of
            /// widening.
            /// </summary>
            public virtual System.Nullable<double> STATE_AMOUNTALL { get { return (System.Nullable<double>)Stimulsoft.Report.StiReport.ChangeType(this["STATE_AMOUNTALL"], typeof(System.Nullable<double>), true); } }
            
            public virtual System.Nullable<System.DateTime> STATE_DATESET { get { return (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["STATE_DATESET"], typeof(System.Nullable<System.DateTime>), true); } }
            
            public virtual System.Nullable<System.DateTime> STATE_MONTH { get { return (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["STATE_MONTH"], typeof(System.Nullable<System.DateTime>), true); } }
            
            public virtual System.Nullable<double> STATE_PAYMENT { get { return (System.Nullable<double>)Stimulsoft.Report.StiReport.ChangeType(this["STATE_PAYMENT"], typeof(System.Nullable<double>), true); } }
            
            /// <summary>
            /// Converted with typeof(object) and returned without a cast, so whatever runtime type
            /// ChangeType yields, null included, passes straight to the caller, who has to inspect
            /// it.
            /// </summary>
            public virtual object TELL_DATESET { get { return Stimulsoft.Report.StiReport.ChangeType(this["TELL_DATESET"], typeof(object), true); } }
            
            public virtual object TELL_TELL { get { return Stimulsoft.Report.StiReport.ChangeType(this["TELL_TELL"], typeof(object), true); } }
            
            /// <summary>
            /// The date comes from its own key and the entry and exit times from separate keys; no
            /// property here combines them, so joining time and date is left to the caller.
            /// </summary>
            public virtual System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATE { get { return (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_DATE"], typeof(System.Nullable<System.DateTime>), true); } }
            
            public virtual System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATESET { get { return (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_DATESET"], typeof(System.Nullable<System.DateTime>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_ENTRYTIME { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_ENTRYTIME"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            public virtual System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_EXTIME { get { return (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_EXTIME"], typeof(System.Nullable<System.TimeSpan>), true); } }
            
            /// <summary>
            /// The cast to string is a reference conversion: null passes through as null, and any
            /// non-string object returned by ChangeType throws InvalidCastException.
            /// </summary>
            public virtual string Tools_BackUp_DateM { get { return (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_DateM"], typeof(string), true); } }
            
            public virtual string Tools_BackUp_DateS { get { return (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_DateS"], typeof(string), true); } }
            
            public virtual System.Nullable<System.DateTime> Tools_BackUp_Day { get { return (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_Day"], typeof(System.Nullable<System.DateTime>), true); } }
            
            /// <summary>
            /// Unboxed to Nullable&lt;int&gt;; a boxed long or short would throw here, so the
            /// conversion has to yield exactly an int or null.
            /// </summary>
            public virtual System.Nullable<int> Tools_BackUp_PerDay { get { return (System.Nullable<int>)Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_PerDay"], typeof(System.Nullable<int>), true); } }
            
            /// <summary>
            /// Values typed as string in this class and those typed as DateTime? are converted
            /// independently; this class never parses a string value into a date.
            /// </summary>
            public virtual System.Nullable<System.DateTime> Tools_BackUp_TimeBackUp { get { return (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_TimeBackUp"], typeof(System.Nullable<System.DateTime>), true); } }
            
            public virtual System.Nullable<System.DateTime> Tools_BackUp_TimeSet { get { return (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_TimeSet"], typeof(System.Nullable<System.DateTime>), true); } }
            
            public virtual string Tools_ColorAbsent { get { return (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorAbsent"], typeof(string), true); } }
            
            public virtual string Tools_ColorLeave { get { return (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorLeave"], typeof(string), true); } }
            
            public virtual string Tools_ColorMission { get { return (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorMission"], typeof(string), true); } }
            
            public virtual string Tools_ColorPersent { get { return (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorPersent"], typeof(string), true); } }
            
            public virtual System.Nullable<System.DateTime> Tools_DATESET { get { return (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["Tools_DATESET"], typeof(System.Nullable<System.DateTime>), true); } }
            
            public virtual string Tools_Dictionary { get { return (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_Dictionary"], typeof(string), true); } }
            
            public virtual string Tools_Picture { get { return (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_Picture"], typeof(string), true); } }
            
            public virtual System.Nullable<System.DateTime> Tools_Recovery_TimeRec { get { return (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["Tools_Recovery_TimeRec"], typeof(System.Nullable<System.DateTime>), true); } }
            
            public virtual System.Nullable<System.DateTime> Tools_Recovery_TimeSet { get { return (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["Tools_Recovery_TimeSet"], typeof(System.Nullable<System.DateTime>), true); } }
            
            /// <summary>
            /// Last of the typed columns; like the others it reads by key on every access and gives
            /// null when the converted value is null.
            /// </summary>
            public virtual string USID { get { return (string)Stimulsoft.Report.StiReport.ChangeType(this["USID"], typeof(string), true); } }
        }
    }
}

namespace Report.FileStiReport
{
    // The rest of the strongly typed report Report1: its components, the constructor and
    // InitializeComponent, which builds the report in its plainest working form (one page,
    // the bands, texts and tables the report code fills at run time).
    public partial class Report1 : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Builds the whole component tree during construction, so every public component field
        /// below is non-null once the constructor returns. Without this call the fields would stay
        /// null and Pages would not hold PagePrimitive.
        /// </summary>
        public Report1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Holds TextTitleTest as its only child and sits directly on PagePrimitive next to
        /// DataBandValue18.
        /// </summary>
        public Stimulsoft.Report.Components.StiDataBand DataBandTitle18;
        /// <summary>
        /// Holds TextValueTest as its only child; both bands share PagePrimitive as Page and
        /// Parent.
        /// </summary>
        public Stimulsoft.Report.Components.StiDataBand DataBandValue18;
        /// <summary>
        /// The only page of the report. It is the Page of every component and the direct Parent of
        /// both bands and seven of the nine texts.
        /// </summary>
        public Stimulsoft.Report.Components.StiPage PagePrimitive;
        /// <summary>
        /// The instance InitializeComponent adds to Dictionary.BusinessObjects; its typed
        /// properties are defined in the nested class above.
        /// </summary>
        public PersonalTableNewBusinessObject PersonalTableNew;
        /// <summary>
        /// This text and TextTitleDateTo, TextTypeReport, TextValueCompany, TextValueDate,
        /// TextValueDateFrom and TextValueDateTo are children of the page itself, not of a band.
        /// </summary>
        public Stimulsoft.Report.Components.StiText TextTitleDateFrom;
        public Stimulsoft.Report.Components.StiText TextTitleDateTo;
        /// <summary>
        /// The only text whose Parent is DataBandTitle18.
        /// </summary>
        public Stimulsoft.Report.Components.StiText TextTitleTest;
        public Stimulsoft.Report.Components.StiText TextTypeReport;
        public Stimulsoft.Report.Components.StiText TextValueCompany;
        public Stimulsoft.Report.Components.StiText TextValueDate;
        public Stimulsoft.Report.Components.StiText TextValueDateFrom;
        public Stimulsoft.Report.Components.StiText TextValueDateTo;
        /// <summary>
        /// The only text whose Parent is DataBandValue18.
        /// </summary>
        public Stimulsoft.Report.Components.StiText TextValueTest;

        /// <summary>
        /// Works in five phases: create and name every component, set each one's Page and Parent,
        /// fill the Components collections of the page and both bands, replace the report's pages
        /// with PagePrimitive, and register PersonalTableNew. A component's Parent must agree with
        /// the collection it is added to, so TextTitleTest and TextValueTest appear only in their
        /// bands' collections. Clearing before each AddRange leaves exactly these members, for
        /// example nine entries on the page: two bands plus seven texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.ReportName = "Report1";
            this.ReportAlias = "Report1";
            this.DataBandTitle18 = new Stimulsoft.Report.Components.StiDataBand();
            this.DataBandTitle18.Name = "DataBandTitle18";
            this.DataBandValue18 = new Stimulsoft.Report.Components.StiDataBand();
            this.DataBandValue18.Name = "DataBandValue18";
            this.PagePrimitive = new Stimulsoft.Report.Components.StiPage();
            this.PagePrimitive.Name = "PagePrimitive";
            this.PersonalTableNew = new PersonalTableNewBusinessObject();
            this.TextTitleDateFrom = new Stimulsoft.Report.Components.StiText();
            this.TextTitleDateFrom.Name = "TextTitleDateFrom";
            this.TextTitleDateTo = new Stimulsoft.Report.Components.StiText();
            this.TextTitleDateTo.Name = "TextTitleDateTo";
            this.TextTitleTest = new Stimulsoft.Report.Components.StiText();
            this.TextTitleTest.Name = "TextTitleTest";
            this.TextTypeReport = new Stimulsoft.Report.Components.StiText();
            this.TextTypeReport.Name = "TextTypeReport";
            this.TextValueCompany = new Stimulsoft.Report.Components.StiText();
            this.TextValueCompany.Name = "TextValueCompany";
            this.TextValueDate = new Stimulsoft.Report.Components.StiText();
            this.TextValueDate.Name = "TextValueDate";
            this.TextValueDateFrom = new Stimulsoft.Report.Components.StiText();
            this.TextValueDateFrom.Name = "TextValueDateFrom";
            this.TextValueDateTo = new Stimulsoft.Report.Components.StiText();
            this.TextValueDateTo.Name = "TextValueDateTo";
            this.TextValueTest = new Stimulsoft.Report.Components.StiText();
            this.TextValueTest.Name = "TextValueTest";
            this.PagePrimitive.Report = this;
            this.DataBandTitle18.Page = this.PagePrimitive;
            this.DataBandTitle18.Parent = this.PagePrimitive;
            this.DataBandValue18.Page = this.PagePrimitive;
            this.DataBandValue18.Parent = this.PagePrimitive;
            this.TextTitleDateFrom.Page = this.PagePrimitive;
            this.TextTitleDateFrom.Parent = this.PagePrimitive;
            this.TextTitleDateTo.Page = this.PagePrimitive;
            this.TextTitleDateTo.Parent = this.PagePrimitive;
            this.TextTitleTest.Page = this.PagePrimitive;
            this.TextTitleTest.Parent = this.DataBandTitle18;
            this.TextTypeReport.Page = this.PagePrimitive;
            this.TextTypeReport.Parent = this.PagePrimitive;
            this.TextValueCompany.Page = this.PagePrimitive;
            this.TextValueCompany.Parent = this.PagePrimitive;
            this.TextValueDate.Page = this.PagePrimitive;
            this.TextValueDate.Parent = this.PagePrimitive;
            this.TextValueDateFrom.Page = this.PagePrimitive;
            this.TextValueDateFrom.Parent = this.PagePrimitive;
            this.TextValueDateTo.Page = this.PagePrimitive;
            this.TextValueDateTo.Parent = this.PagePrimitive;
            this.TextValueTest.Page = this.PagePrimitive;
            this.TextValueTest.Parent = this.DataBandValue18;
            this.PagePrimitive.Components.Clear();
            this.PagePrimitive.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.DataBandTitle18,
                    this.DataBandValue18,
                    this.TextTitleDateFrom,
                    this.TextTitleDateTo,
                    this.TextTypeReport,
                    this.TextValueCompany,
                    this.TextValueDate,
                    this.TextValueDateFrom,
                    this.TextValueDateTo});
            this.DataBandValue18.Components.Clear();
            this.DataBandValue18.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.TextValueTest});
            this.DataBandTitle18.Components.Clear();
            this.DataBandTitle18.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.TextTitleTest});
            this.Pages.Clear();
            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
                    this.PagePrimitive});
            this.Dictionary.BusinessObjects.Add(this.PersonalTableNew);
        }
    }
}
