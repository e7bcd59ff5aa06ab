/*
 * Gives the Stimulsoft report Report2 typed access to its data and builds its layout. The nested
 * PersonalTableNewBusinessObject exposes each data column as a read-only virtual property. Each
 * getter looks the column up by its name string through the business object's indexer, converts
 * the raw value with StiReport.ChangeType and casts the result to the property's type. The Report2
 * constructor runs InitializeComponent, which creates one instance of that business object,
 * registers it in the report dictionary and builds a single page holding one table and seven text
 * components. Every component field is assigned there, so all of them are set once construction
 * finishes.
 */
namespace Report.FileStiReport
{
    
    
    /// <summary>
    /// Класс, описывающий отчет Stimulsoft Reports.
    /// </summary>
    public partial class Report2 : Stimulsoft.Report.StiReport
    {
        
        #region Classes.DataSource
        public partial class PersonalTableNewBusinessObject : Stimulsoft.Report.Dictionary.StiBusinessObject
        {
            #region Properties.DataColumns
            /// <summary>
            /// First of the SETSHIFTPRIVATE_ group of TimeSpan? columns. Each name in the group
            /// combines IN or OUT, a day token such as THUR or WEN, and a trailing slot digit 1 or
            /// 2. Every getter in the group repeats the same lookup, convert and cast steps and
            /// differs only in its key string.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR1
            {
                // There is no setter, so report code can read a column through this property but
                // never assign one. Each read fetches and converts the value anew, because nothing
                // is cached between calls.
                get
                {
                    // The indexer key "SETSHIFTPRIVATE_INTHUR1" is what selects the column;
                    // renaming the property leaves the lookup unchanged, while editing this string
                    // points it at another column. The cast accepts only null or a boxed TimeSpan.
                    // A returned 08:30:00 unboxes to a TimeSpan? with HasValue true and
                    // TotalMinutes 510, a returned null gives HasValue false, and any other boxed
                    // type throws InvalidCastException.
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTHUR1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// Second slot of the INTHUR pair. The two keys differ only in their last digit, so a
            /// slip in either digit makes both properties read the same column without any error.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTHUR2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// Same TimeSpan? pattern for the TUE token. Because the property is virtual, a class
            /// derived from this business object can override it, and callers reading through a
            /// base-typed reference then get the override's value.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTUE1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// Second TUE slot; like its neighbours, it shares no state with slot 1, so the two
            /// values come from two independent indexer lookups.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTUE2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// Whenever ChangeType returns null here, the result is a TimeSpan? with no value
            /// rather than TimeSpan.Zero. Lifted arithmetic keeps that absence: adding 01:00:00 to
            /// it gives null, not 01:00:00, so check HasValue before treating the result as a
            /// duration.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INWEN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// Last of the private IN keys in this group; the IN keys above run INTHUR, INTUE,
            /// INWEN, which is alphabetical by token rather than weekday order.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INWEN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// The private OUT keys begin here and are also listed alphabetically (OUTFRI, OUTMON,
            /// OUTSAT, OUTSUN, OUTTHUR, OUTTUE, OUTWEN), so find a property by its name, not by its
            /// position in the class.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTFRI1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTFRI2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// OUTMON1 and OUTMON2 form a pair by slot digit; reading both for one row performs two
            /// separate lookups and two conversions.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTMON1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTMON2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// OUTSAT slot 1; the conversion target typeof(TimeSpan?) and the cast type must stay
            /// the same, since a cast to any other type fails on the boxed TimeSpan ChangeType
            /// returns for this target.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSAT1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSAT2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// OUTSUN slot 1. Like all TimeSpan? properties here, reading .Value on an empty result
            /// throws InvalidOperationException, while GetValueOrDefault() returns TimeSpan.Zero
            /// instead.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSUN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSUN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// The THUR token has four letters while TUE and WEN have three; key strings must be
            /// copied exactly as they stand for the lookup to reach the column.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTHUR1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTHUR2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTUE1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTUE2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// Closing OUT pair of the private group; OUTWEN1 and OUTWEN2 follow the same
            /// null-or-TimeSpan cast rule as every property above.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTWEN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTWEN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// Start of the SETSHIFTPUBLIC_ group. This one column is converted to DateTime?
            /// instead of TimeSpan?, so its cast accepts only a boxed DateTime or null. The rest of
            /// the public group has IN and OUT keys for all seven day tokens, each with slots 1 and
            /// 2, which makes 28 TimeSpan? properties.
            /// </summary>
            public virtual System.Nullable<System.DateTime> SETSHIFTPUBLIC_DATESET
            {
                get
                {
                    // A returned boxed DateTime unboxes directly. On an empty result, .Value
                    // throws InvalidOperationException and GetValueOrDefault() gives
                    // DateTime.MinValue.
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// The public IN keys start with INFRI and, like the private ones, are ordered
            /// alphabetically by day token.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INFRI1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INFRI2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// INMON1 reads its own column only; nothing links it to the private keys of the same
            /// token, and the two prefixes are separate key strings.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INMON1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INMON2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// INSAT slot 1; a null result and a zero span are distinct here, since HasValue
            /// separates them.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSAT1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSAT2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// INSUN slot 1, with the same null-or-boxed-TimeSpan cast rule as all the IN keys.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSUN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSUN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// The public INTHUR pair uses the same four-letter THUR token as the private keys.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTHUR1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTHUR2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTUE1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTUE2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// INWEN slot 1, the last public IN token in alphabetical order before its slot-2
            /// partner.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INWEN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INWEN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// The public OUT keys begin here, again in alphabetical order of day token, each with
            /// slots 1 and 2.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTFRI1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTFRI2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// OUTMON slot 1 of the public group; its value is independent of the matching IN key,
            /// as no getter compares or combines columns.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTMON1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTMON2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSAT1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSAT2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// OUTSUN slot 1; the virtual modifier applies here too, so an override may change what
            /// this key returns.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSUN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSUN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTHUR1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTHUR2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// OUTTUE slot 1; the key string alone decides which column is read.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTUE1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTUE2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTWEN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// Last public key; with it the public group holds 29 properties: one DateTime? and 28
            /// TimeSpan?.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTWEN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// The STATE_ columns mix two double? amounts with two DateTime? values. Unboxing
            /// demands the exact type, so the cast passes only a boxed double or null; a boxed int
            /// 1250 would throw rather than widen to 1250.0. ChangeType is handed typeof(double?)
            /// as its target.
            /// </summary>
            public virtual System.Nullable<double> STATE_AMOUNTALL
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["STATE_AMOUNTALL"], typeof(System.Nullable<double>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.DateTime> STATE_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["STATE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// STATE_MONTH is typed as a full DateTime? rather than a number, so a month number
            /// must be taken from it, for example through .Value.Month once HasValue is checked.
            /// </summary>
            public virtual System.Nullable<System.DateTime> STATE_MONTH
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["STATE_MONTH"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// Second double? column; an empty result makes lifted arithmetic yield null, so adding
            /// 10.0 to it gives null, not 10.0.
            /// </summary>
            public virtual System.Nullable<double> STATE_PAYMENT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["STATE_PAYMENT"], typeof(System.Nullable<double>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// The two TELL_ columns are requested as object and returned without a cast, so they
            /// carry no fixed type. TELL_DATESET, unlike the other DATESET keys, is not a DateTime?
            /// here, and callers must test or convert the runtime type themselves.
            /// </summary>
            public virtual object TELL_DATESET
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["TELL_DATESET"], typeof(object), true);
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// TELL_TELL also comes back as object; comparing it with == against a string compares
            /// references, so compare with Equals or convert the value first.
            /// </summary>
            public virtual object TELL_TELL
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["TELL_TELL"], typeof(object), true);
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// The TIMEENTRYANDEXIT_ columns keep dates and times apart. DATE and DATESET are
            /// DateTime?, while ENTRYTIME and EXTIME are TimeSpan?.
            /// </summary>
            public virtual System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_DATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_ENTRYTIME
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_ENTRYTIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// Read independently of ENTRYTIME; nothing here checks that both values are present or
            /// that one precedes the other.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_EXTIME
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_EXTIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// The Tools_ keys use mixed case, unlike the upper-case keys above. This one is typed
            /// string, and the reference cast accepts a string or null but throws
            /// InvalidCastException for any other returned type.
            /// </summary>
            public virtual string Tools_BackUp_DateM
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_DateM"], typeof(string), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual string Tools_BackUp_DateS
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_DateS"], typeof(string), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// Day is DateTime?, while the DateM and DateS keys above are typed string, so this
            /// group mixes typed and textual values.
            /// </summary>
            public virtual System.Nullable<System.DateTime> Tools_BackUp_Day
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_Day"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// Only a boxed int or null passes this cast; a returned boxed long 3 would throw.
            /// GetValueOrDefault() on an empty result gives 0.
            /// </summary>
            public virtual System.Nullable<int> Tools_BackUp_PerDay
            {
                get
                {
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_PerDay"], typeof(System.Nullable<int>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// TimeBackUp and TimeSet are both DateTime?; each is fetched separately, with no
            /// relation between them enforced here.
            /// </summary>
            public virtual System.Nullable<System.DateTime> Tools_BackUp_TimeBackUp
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_TimeBackUp"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.DateTime> Tools_BackUp_TimeSet
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_TimeSet"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// The four Tools_Color keys are plain strings. This code returns them as text and does
            /// no parsing.
            /// </summary>
            public virtual string Tools_ColorAbsent
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorAbsent"], typeof(string), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual string Tools_ColorLeave
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorLeave"], typeof(string), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual string Tools_ColorMission
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorMission"], typeof(string), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual string Tools_ColorPersent
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorPersent"], typeof(string), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.DateTime> Tools_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// Tools_Dictionary and Tools_Picture are returned as raw strings; nothing here
            /// interprets their content.
            /// </summary>
            public virtual string Tools_Dictionary
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_Dictionary"], typeof(string), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual string Tools_Picture
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_Picture"], typeof(string), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// The Tools_Recovery_ pair are DateTime? values with the same null-or-boxed-DateTime
            /// cast rule as the other date columns.
            /// </summary>
            public virtual System.Nullable<System.DateTime> Tools_Recovery_TimeRec
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_Recovery_TimeRec"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            public virtual System.Nullable<System.DateTime> Tools_Recovery_TimeSet
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_Recovery_TimeSet"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            #endregion
            #region Properties.DataColumns
            /// <summary>
            /// USID is read as a string like the Tools_ keys, with no trimming or checking here.
            /// </summary>
            public virtual string USID
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["USID"], typeof(string), true)));
                }
            }
            #endregion
        }
        #endregion
    }
}
#pragma warning restore 1591

namespace Report.FileStiReport
{
    // The rest of the strongly typed report Report2: its components, the constructor and
    // InitializeComponent, which builds the report in its plainest working form (one page,
    // the bands, texts and tables the report code fills at run time).
    public partial class Report2 : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Runs InitializeComponent so that every component field and the dictionary registration
        /// exist before the caller receives the instance.
        /// </summary>
        public Report2()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The single page of the report. InitializeComponent sets its Report back-reference and
        /// makes it the only entry in Pages.
        /// </summary>
        public Stimulsoft.Report.Components.StiPage PagePrimitive;
        /// <summary>
        /// The one business-object instance. It is created in InitializeComponent and added to
        /// Dictionary.BusinessObjects, and its typed column properties are reached through this
        /// field.
        /// </summary>
        public PersonalTableNewBusinessObject PersonalTableNew;
        /// <summary>
        /// Table component attached directly to PagePrimitive as both its Page and its Parent, not
        /// nested inside another container.
        /// </summary>
        public Stimulsoft.Report.Components.Table.StiTable TableTitileAndValue36;
        /// <summary>
        /// The seven StiText fields from here on are all children of PagePrimitive, and
        /// InitializeComponent gives each a Name equal to its field name.
        /// </summary>
        public Stimulsoft.Report.Components.StiText TextTitleDateFrom;
        public Stimulsoft.Report.Components.StiText TextTitleDateTo;
        public Stimulsoft.Report.Components.StiText TextTypeReport;
        public Stimulsoft.Report.Components.StiText TextValueCompany;
        public Stimulsoft.Report.Components.StiText TextValueDate;
        public Stimulsoft.Report.Components.StiText TextValueDateFrom;
        public Stimulsoft.Report.Components.StiText TextValueDateTo;

        /// <summary>
        /// Sets ReportName and ReportAlias both to "Report2". It creates and names every component,
        /// then points PagePrimitive.Report at this report before any child gets its Page and
        /// Parent. Components and Pages are cleared before AddRange, so the page ends up holding
        /// exactly the eight listed components in array order, and the report exactly one page,
        /// whatever they held before. Adding PersonalTableNew to Dictionary.BusinessObjects comes
        /// last.
        /// </summary>
        private void InitializeComponent()
        {
            this.ReportName = "Report2";
            this.ReportAlias = "Report2";
            this.PagePrimitive = new Stimulsoft.Report.Components.StiPage();
            this.PagePrimitive.Name = "PagePrimitive";
            this.PersonalTableNew = new PersonalTableNewBusinessObject();
            this.TableTitileAndValue36 = new Stimulsoft.Report.Components.Table.StiTable();
            this.TableTitileAndValue36.Name = "TableTitileAndValue36";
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
            this.PagePrimitive.Report = this;
            this.TableTitileAndValue36.Page = this.PagePrimitive;
            this.TableTitileAndValue36.Parent = this.PagePrimitive;
            this.TextTitleDateFrom.Page = this.PagePrimitive;
            this.TextTitleDateFrom.Parent = this.PagePrimitive;
            this.TextTitleDateTo.Page = this.PagePrimitive;
            this.TextTitleDateTo.Parent = this.PagePrimitive;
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
            this.PagePrimitive.Components.Clear();
            this.PagePrimitive.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                    this.TableTitileAndValue36,
                    this.TextTitleDateFrom,
                    this.TextTitleDateTo,
                    this.TextTypeReport,
                    this.TextValueCompany,
                    this.TextValueDate,
                    this.TextValueDateFrom,
                    this.TextValueDateTo});
            this.Pages.Clear();
            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
                    this.PagePrimitive});
            this.Dictionary.BusinessObjects.Add(this.PersonalTableNew);
        }
    }
}
