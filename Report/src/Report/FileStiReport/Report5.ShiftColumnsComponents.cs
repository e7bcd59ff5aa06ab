/*
 * Defines the typed report class Report5 and the typed data source it reads from. The nested
 * business object exposes each data column as a read-only property. Each property looks up its
 * column by a string key, converts the value with StiReport.ChangeType, and casts it to the
 * property's type. The constructor calls InitializeComponent, which sets the report's name and
 * alias, creates and names the band, image, table, cell and text components held in public fields,
 * and finally calls InitializeComponent2. Code that runs after construction can therefore reach
 * those components through the fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using Stimulsoft.Base;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.Table;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Events;
using Stimulsoft.Report.Export;
using Stimulsoft.Report;

namespace Report.FileStiReport
{
    public partial class Report5 : Stimulsoft.Report.StiReport
    {
        public partial class PersonalTableNewBusinessObject : Stimulsoft.Report.Dictionary.StiBusinessObject
        {
            /// <summary>
            /// Each read works in three steps. The indexer returns the raw column value for the key
            /// string, ChangeType converts it toward TimeSpan?, and the cast unboxes the result.
            /// For example, a boxed TimeSpan of 08:30 comes back as 08:30, and a null result casts
            /// to a TimeSpan? with no value rather than throwing. A boxed value of any other type
            /// makes the cast throw InvalidCastException.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTHUR1"], typeof(System.Nullable<System.TimeSpan>), true);
            /// <summary>
            /// Expression-bodied properties cache nothing, so every read repeats the indexer lookup
            /// and the conversion. Callers that read a column many times in a loop pay that cost
            /// each time. The property is virtual, so a derived business object can override it per
            /// column.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTHUR2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTUE1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTUE2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INWEN1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INWEN2"], typeof(System.Nullable<System.TimeSpan>), true);
            /// <summary>
            /// The key string and the property name are separate literals that happen to match.
            /// Renaming the property leaves the lookup unchanged. Editing only the string makes the
            /// property read a different column, or a column that does not exist.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTFRI1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTFRI2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTMON1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTMON2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSAT1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSAT2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSUN1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSUN2"], typeof(System.Nullable<System.TimeSpan>), true);
            /// <summary>
            /// The suffix spellings (THUR, WEN, TUE and so on) are part of the key strings. They
            /// must match the column names in the data exactly, so they cannot be normalised here
            /// without also changing the data source.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTHUR1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTHUR2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTUE1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTUE2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTWEN1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTWEN2"], typeof(System.Nullable<System.TimeSpan>), true);
            /// <summary>
            /// This is the only DateTime? property in the SETSHIFTPUBLIC group; its neighbours are
            /// TimeSpan?. The cast target must agree with what ChangeType returns for
            /// typeof(DateTime?). A column changed to hold a time of day instead would fail the
            /// cast at read time.
            /// </summary>
            public virtual System.Nullable<System.DateTime> SETSHIFTPUBLIC_DATESET => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_DATESET"], typeof(System.Nullable<System.DateTime>), true);
            /// <summary>
            /// The SETSHIFTPUBLIC properties follow the same pattern as the SETSHIFTPRIVATE ones:
            /// IN and OUT keys for each day suffix, each with a 1 and a 2 variant. Each property
            /// reads only its own key, so no property depends on another.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INFRI1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INFRI2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INMON1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INMON2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSAT1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSAT2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSUN1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSUN2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTHUR1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTHUR2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTUE1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTUE2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INWEN1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INWEN2"], typeof(System.Nullable<System.TimeSpan>), true);
            /// <summary>
            /// Every property in this block returns null when its column value converts to null.
            /// Any arithmetic on two of them, such as subtracting an IN value from an OUT value,
            /// yields null under C# lifted operators if either side is null.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTFRI1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTFRI2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTMON1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTMON2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSAT1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSAT2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSUN1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSUN2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTHUR1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTHUR2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTUE1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTUE2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTWEN1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTWEN2"], typeof(System.Nullable<System.TimeSpan>), true);
            /// <summary>
            /// This converts to double? rather than double, so a missing amount reaches the caller
            /// as null instead of 0. Summing code must decide how to treat null rows.
            /// </summary>
            public virtual double? STATE_AMOUNTALL => (double?)Stimulsoft.Report.StiReport.ChangeType(this["STATE_AMOUNTALL"], typeof(double?), true);
            /// <summary>
            /// The value is cast to DateTime?, the C# alias for the
            /// System.Nullable&lt;System.DateTime&gt; spelled out elsewhere in this class. Both
            /// forms compile to the same type.
            /// </summary>
            public virtual DateTime? STATE_DATESET => (DateTime?)Stimulsoft.Report.StiReport.ChangeType(this["STATE_DATESET"], typeof(DateTime?), true);
            public virtual DateTime? STATE_MONTH => (DateTime?)Stimulsoft.Report.StiReport.ChangeType(this["STATE_MONTH"], typeof(DateTime?), true);
            /// <summary>
            /// Like STATE_AMOUNTALL, this stays nullable. A format expression bound to it sees
            /// null, not zero, when the column is empty.
            /// </summary>
            public virtual double? STATE_PAYMENT => (double?)Stimulsoft.Report.StiReport.ChangeType(this["STATE_PAYMENT"], typeof(double?), true);
            /// <summary>
            /// This converts to object and has no cast, so the property hands back whatever
            /// ChangeType produces without a type check. Code using it must test the runtime type
            /// itself.
            /// </summary>
            public virtual object TELL_DATESET => Stimulsoft.Report.StiReport.ChangeType(this["TELL_DATESET"], typeof(System.Object), true);
            /// <summary>
            /// This has the same untyped pass-through as TELL_DATESET. Neither property can throw
            /// InvalidCastException here, because the result is never narrowed.
            /// </summary>
            public virtual object TELL_TELL => Stimulsoft.Report.StiReport.ChangeType(this["TELL_TELL"], typeof(System.Object), true);
            public virtual System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATE => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_DATE"], typeof(System.Nullable<System.DateTime>), true);
            public virtual System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATESET => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_DATESET"], typeof(System.Nullable<System.DateTime>), true);
            public virtual System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_ENTRYTIME => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_ENTRYTIME"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_EXTIME => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_EXTIME"], typeof(System.Nullable<System.TimeSpan>), true);
            /// <summary>
            /// The value is cast to string, so a null result stays null. A non-string result from
            /// ChangeType would throw InvalidCastException on read. No date parsing happens here;
            /// the text is returned as stored.
            /// </summary>
            public virtual string Tools_BackUp_DateM => (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_DateM"], typeof(string), true);
            public virtual string Tools_BackUp_DateS => (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_DateS"], typeof(string), true);
            public virtual System.Nullable<System.DateTime> Tools_BackUp_Day => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_Day"], typeof(System.Nullable<System.DateTime>), true);
            /// <summary>
            /// This converts to int?, so an empty column reads as null rather than 0. Arithmetic
            /// such as adding days must handle the null case.
            /// </summary>
            public virtual System.Nullable<System.Int32> Tools_BackUp_PerDay => (System.Nullable<System.Int32>)Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_PerDay"], typeof(System.Nullable<System.Int32>), true);
            public virtual System.Nullable<System.DateTime> Tools_BackUp_TimeBackUp => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_TimeBackUp"], typeof(System.Nullable<System.DateTime>), true);
            public virtual System.Nullable<System.DateTime> Tools_BackUp_TimeSet => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_TimeSet"], typeof(System.Nullable<System.DateTime>), true);
            /// <summary>
            /// The colour columns are returned as plain strings and are not parsed into colours in
            /// this class. Any conversion to a brush or colour value happens where the string is
            /// used.
            /// </summary>
            public virtual string Tools_ColorAbsent => (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorAbsent"], typeof(string), true);
            public virtual string Tools_ColorLeave => (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorLeave"], typeof(string), true);
            public virtual string Tools_ColorMission => (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorMission"], typeof(string), true);
            public virtual string Tools_ColorPersent => (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorPersent"], typeof(string), true);
            public virtual System.Nullable<System.DateTime> Tools_DATESET => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["Tools_DATESET"], typeof(System.Nullable<System.DateTime>), true);
            public virtual string Tools_Dictionary => (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_Dictionary"], typeof(string), true);
            /// <summary>
            /// The value comes back as a string, exactly as ChangeType yields it. Decoding it into
            /// image data, if needed, is up to the caller.
            /// </summary>
            public virtual string Tools_Picture => (string)Stimulsoft.Report.StiReport.ChangeType(this["Tools_Picture"], typeof(string), true);
            public virtual System.Nullable<System.DateTime> Tools_Recovery_TimeRec => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["Tools_Recovery_TimeRec"], typeof(System.Nullable<System.DateTime>), true);
            public virtual System.Nullable<System.DateTime> Tools_Recovery_TimeSet => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType(this["Tools_Recovery_TimeSet"], typeof(System.Nullable<System.DateTime>), true);
            /// <summary>
            /// USID is a plain string column read the same way as the others. It uses no special
            /// handling, and a null value passes through as null.
            /// </summary>
            public virtual string USID => (string)Stimulsoft.Report.StiReport.ChangeType(this["USID"], typeof(string), true);
        }
    }
}

namespace Report.FileStiReport
{
    // The rest of the strongly typed report Report5: its components, the constructor and
    // InitializeComponent, which builds the report in its plainest working form (one page,
    // the bands, texts and tables the report code fills at run time).
    public partial class Report5 : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// All component setup happens synchronously inside the constructor. Once it returns, every
        /// field that InitializeComponent assigns already refers to a named component instance.
        /// </summary>
        public Report5()
        {
            // Before this call every component field is null. Touching DataBandHeader or any other
            // component before it runs would throw NullReferenceException.
            this.InitializeComponent();
        }

        /// <summary>
        /// Public typed fields give report code direct access to each component. Code does not need
        /// to search the report by name string, and a misspelt field fails at compile time rather
        /// than at run time.
        /// </summary>
        public Stimulsoft.Report.Components.StiDataBand DataBandHeader;
        public Stimulsoft.Report.Components.StiDataBand DataBandPrimitive;
        public Stimulsoft.Report.Components.StiDataBand DataBandSpace1;
        /// <summary>
        /// InitializeComponent does not construct EndPointPrimitive1 or StartPointPrimitive1. They
        /// are still null when it hands control to InitializeComponent2.
        /// </summary>
        public Stimulsoft.Report.Components.StiEndPointPrimitive EndPointPrimitive1;
        public Stimulsoft.Report.Components.StiImage ImageAsan;
        public Stimulsoft.Report.Components.StiImage ImagePrimitive;
        /// <summary>
        /// Item2 is constructed in InitializeComponent, but unlike most components it is not given
        /// a Name there.
        /// </summary>
        public Stimulsoft.Report.StiGlobalizationContainer Item2;
        public Stimulsoft.Report.Components.StiPage PagePrimitive;
        /// <summary>
        /// PagePrimitive_Watermark is not constructed in InitializeComponent, so it is null at the
        /// hand-over to InitializeComponent2.
        /// </summary>
        public Stimulsoft.Report.Components.StiWatermark PagePrimitive_Watermark;
        /// <summary>
        /// This holds the instance of the nested business object type. Every column property
        /// defined above is read through this field, and the field is created without a Name
        /// assignment.
        /// </summary>
        public PersonalTableNewBusinessObject PersonalTableNew;
        /// <summary>
        /// Report_PrinterSettings is not constructed in InitializeComponent, so it is still null
        /// when InitializeComponent2 starts.
        /// </summary>
        public Stimulsoft.Report.Print.StiPrinterSettings Report_PrinterSettings;
        /// <summary>
        /// RoundedRectanglePrimitivePage is not constructed in InitializeComponent and is null at
        /// the hand-over to InitializeComponent2.
        /// </summary>
        public Stimulsoft.Report.Components.StiRoundedRectanglePrimitive RoundedRectanglePrimitivePage;
        public Stimulsoft.Report.Components.StiStartPointPrimitive StartPointPrimitive1;
        /// <summary>
        /// InitializeComponent constructs and names all twenty TableDependence cells, Cell1 to
        /// Cell20, along with the table itself.
        /// </summary>
        public Stimulsoft.Report.Components.Table.StiTable TableDependence;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell1;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell2;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell3;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell4;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell5;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell6;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell7;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell8;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell9;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell10;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell11;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell12;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell13;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell14;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell15;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell16;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell17;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell18;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell19;
        public Stimulsoft.Report.Components.Table.StiTableCell TableDependence_Cell20;
        /// <summary>
        /// Of the twenty TableMAndZ cell fields, InitializeComponent constructs and names only
        /// TableMAndZ_Cell1. Cell2 to Cell20 are still null when InitializeComponent2 begins.
        /// </summary>
        public Stimulsoft.Report.Components.Table.StiTable TableMAndZ;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell1;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell2;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell3;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell4;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell5;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell6;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell7;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell8;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell9;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell10;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell11;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell12;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell13;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell14;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell15;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell16;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell17;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell18;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell19;
        public Stimulsoft.Report.Components.Table.StiTableCell TableMAndZ_Cell20;
        /// <summary>
        /// The TablePrimitive cells are split by name: the Titile fields use even numbers and the
        /// Value fields use odd numbers. InitializeComponent creates all ten, and each field's Name
        /// string repeats the field name as spelled.
        /// </summary>
        public Stimulsoft.Report.Components.Table.StiTable TablePrimitive;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveTitile_Cell2;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveTitile_Cell4;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveTitile_Cell6;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveTitile_Cell8;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveTitile_Cell10;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveValue_Cell1;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveValue_Cell3;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveValue_Cell5;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveValue_Cell7;
        public Stimulsoft.Report.Components.Table.StiTableCell TablePrimitiveValue_Cell9;
        /// <summary>
        /// Every text field below is constructed in InitializeComponent and given a Name equal to
        /// its field name.
        /// </summary>
        public Stimulsoft.Report.Components.StiText TextAsan;
        public Stimulsoft.Report.Components.StiText TextDependence;
        public Stimulsoft.Report.Components.StiText TextGod;
        public Stimulsoft.Report.Components.StiText TextMAndZ;
        public Stimulsoft.Report.Components.StiText TextPersonal;
        public Stimulsoft.Report.Components.StiText TextPrimitive;
        /// <summary>
        /// The spelling Titile is used identically in the field name and its Name string. Changing
        /// one without the other breaks any lookup of the component by name.
        /// </summary>
        public Stimulsoft.Report.Components.StiText TextTitileDate;
        public Stimulsoft.Report.Components.StiText TextTitleCompany;
        public Stimulsoft.Report.Components.StiText TextTitleDateFrom;
        public Stimulsoft.Report.Components.StiText TextTitleDateTo;
        public Stimulsoft.Report.Components.StiText TextTypeReport;
        public Stimulsoft.Report.Components.StiText TextValueCompany;
        public Stimulsoft.Report.Components.StiText TextValueDate;
        public Stimulsoft.Report.Components.StiText TextValueDateFrom;
        public Stimulsoft.Report.Components.StiText TextValueDateTo;

        /// <summary>
        /// This first sets ReportName and ReportAlias, then constructs components in alphabetical
        /// order of field name, setting each Name right after construction. InitializeComponent2 is
        /// called last, so every component created above exists before that method runs. Fields
        /// this method does not construct remain null at that point. Moving the
        /// InitializeComponent2 call earlier would leave later components null while it runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.ReportName = "Report5";
            this.ReportAlias = "Report5";
            this.DataBandHeader = new Stimulsoft.Report.Components.StiDataBand();
            this.DataBandHeader.Name = "DataBandHeader";
            this.DataBandPrimitive = new Stimulsoft.Report.Components.StiDataBand();
            this.DataBandPrimitive.Name = "DataBandPrimitive";
            this.DataBandSpace1 = new Stimulsoft.Report.Components.StiDataBand();
            this.DataBandSpace1.Name = "DataBandSpace1";
            this.ImageAsan = new Stimulsoft.Report.Components.StiImage();
            this.ImageAsan.Name = "ImageAsan";
            this.ImagePrimitive = new Stimulsoft.Report.Components.StiImage();
            this.ImagePrimitive.Name = "ImagePrimitive";
            this.Item2 = new Stimulsoft.Report.StiGlobalizationContainer();
            this.PagePrimitive = new Stimulsoft.Report.Components.StiPage();
            this.PagePrimitive.Name = "PagePrimitive";
            this.PersonalTableNew = new PersonalTableNewBusinessObject();
            this.TableDependence = new Stimulsoft.Report.Components.Table.StiTable();
            this.TableDependence.Name = "TableDependence";
            this.TableDependence_Cell1 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell1.Name = "TableDependence_Cell1";
            this.TableDependence_Cell2 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell2.Name = "TableDependence_Cell2";
            this.TableDependence_Cell3 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell3.Name = "TableDependence_Cell3";
            this.TableDependence_Cell4 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell4.Name = "TableDependence_Cell4";
            this.TableDependence_Cell5 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell5.Name = "TableDependence_Cell5";
            this.TableDependence_Cell6 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell6.Name = "TableDependence_Cell6";
            this.TableDependence_Cell7 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell7.Name = "TableDependence_Cell7";
            this.TableDependence_Cell8 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell8.Name = "TableDependence_Cell8";
            this.TableDependence_Cell9 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell9.Name = "TableDependence_Cell9";
            this.TableDependence_Cell10 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell10.Name = "TableDependence_Cell10";
            this.TableDependence_Cell11 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell11.Name = "TableDependence_Cell11";
            this.TableDependence_Cell12 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell12.Name = "TableDependence_Cell12";
            this.TableDependence_Cell13 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell13.Name = "TableDependence_Cell13";
            this.TableDependence_Cell14 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell14.Name = "TableDependence_Cell14";
            this.TableDependence_Cell15 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell15.Name = "TableDependence_Cell15";
            this.TableDependence_Cell16 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell16.Name = "TableDependence_Cell16";
            this.TableDependence_Cell17 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell17.Name = "TableDependence_Cell17";
            this.TableDependence_Cell18 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell18.Name = "TableDependence_Cell18";
            this.TableDependence_Cell19 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell19.Name = "TableDependence_Cell19";
            this.TableDependence_Cell20 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableDependence_Cell20.Name = "TableDependence_Cell20";
            this.TableMAndZ = new Stimulsoft.Report.Components.Table.StiTable();
            this.TableMAndZ.Name = "TableMAndZ";
            this.TableMAndZ_Cell1 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableMAndZ_Cell1.Name = "TableMAndZ_Cell1";
            this.TablePrimitive = new Stimulsoft.Report.Components.Table.StiTable();
            this.TablePrimitive.Name = "TablePrimitive";
            this.TablePrimitiveTitile_Cell2 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveTitile_Cell2.Name = "TablePrimitiveTitile_Cell2";
            this.TablePrimitiveTitile_Cell4 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveTitile_Cell4.Name = "TablePrimitiveTitile_Cell4";
            this.TablePrimitiveTitile_Cell6 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveTitile_Cell6.Name = "TablePrimitiveTitile_Cell6";
            this.TablePrimitiveTitile_Cell8 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveTitile_Cell8.Name = "TablePrimitiveTitile_Cell8";
            this.TablePrimitiveTitile_Cell10 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveTitile_Cell10.Name = "TablePrimitiveTitile_Cell10";
            this.TablePrimitiveValue_Cell1 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveValue_Cell1.Name = "TablePrimitiveValue_Cell1";
            this.TablePrimitiveValue_Cell3 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveValue_Cell3.Name = "TablePrimitiveValue_Cell3";
            this.TablePrimitiveValue_Cell5 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveValue_Cell5.Name = "TablePrimitiveValue_Cell5";
            this.TablePrimitiveValue_Cell7 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveValue_Cell7.Name = "TablePrimitiveValue_Cell7";
            this.TablePrimitiveValue_Cell9 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TablePrimitiveValue_Cell9.Name = "TablePrimitiveValue_Cell9";
            this.TextAsan = new Stimulsoft.Report.Components.StiText();
            this.TextAsan.Name = "TextAsan";
            this.TextDependence = new Stimulsoft.Report.Components.StiText();
            this.TextDependence.Name = "TextDependence";
            this.TextGod = new Stimulsoft.Report.Components.StiText();
            this.TextGod.Name = "TextGod";
            this.TextMAndZ = new Stimulsoft.Report.Components.StiText();
            this.TextMAndZ.Name = "TextMAndZ";
            this.TextPersonal = new Stimulsoft.Report.Components.StiText();
            this.TextPersonal.Name = "TextPersonal";
            this.TextPrimitive = new Stimulsoft.Report.Components.StiText();
            this.TextPrimitive.Name = "TextPrimitive";
            this.TextTitileDate = new Stimulsoft.Report.Components.StiText();
            this.TextTitileDate.Name = "TextTitileDate";
            this.TextTitleCompany = new Stimulsoft.Report.Components.StiText();
            this.TextTitleCompany.Name = "TextTitleCompany";
            this.TextTitleDateFrom = new Stimulsoft.Report.Components.StiText();
            this.TextTitleDateFrom.Name = "TextTitleDateFrom";
            this.TextTitleDateTo = new Stimulsoft.Report.Components.StiText();
            this.TextTitleDateTo.Name = "TextTitleDateTo";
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
            this.InitializeComponent2();
        }
    }
}
