/*
 * Defines the Stimulsoft report Report3 and a nested business object that turns named data columns
 * into typed, read-only properties. Each property getter fetches the raw value from the
 * StiBusinessObject indexer by a column key string, passes it to StiReport.ChangeType with the
 * target type, and casts the result back. The constructor builds one page holding a data band and
 * seven text components. It then registers a single PersonalTableNewBusinessObject instance in the
 * report dictionary's BusinessObjects collection. None of the properties has a setter, so values
 * only move from the business object outward.
 */
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using System;
using System.Collections.Generic;

namespace Report.FileStiReport
{
    public partial class Report3 : Stimulsoft.Report.StiReport
    {
        #region data table
        #region PersonalTableNewBusinessObject
        public partial class PersonalTableNewBusinessObject: Stimulsoft.Report.Dictionary.StiBusinessObject
        { 
            /// <summary>
            /// Every property of this nested business object has the same shape: a get-only virtual
            /// accessor with no backing field. Each read therefore goes back to the indexer and
            /// ChangeType rather than to a stored copy. Names ending in 1 and 2 come in pairs, but
            /// no code in this class relates one member of a pair to the other.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR1
            {
                get
                {
                    // The key string is written out literally in every getter and is independent
                    // of the property name. Renaming a property leaves the column it reads
                    // unchanged, and renaming a column needs the matching string edited by hand.
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTHUR1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR2
            {
                get
                {
                    // Worked case: if ChangeType returns a boxed TimeSpan of 9 hours 15 minutes,
                    // the cast unboxes it and callers see HasValue true with Value.TotalMinutes
                    // equal to 555. If it returns null, the cast gives an empty Nullable instead
                    // of throwing.
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTHUR2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE1
            {
                get
                {
                    // The cast here only unboxes; it does not convert. It succeeds just for null
                    // or a boxed TimeSpan, so turning any other stored form into a TimeSpan has to
                    // happen inside ChangeType, and any other object reaching the cast raises
                    // InvalidCastException.
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTUE1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INTUE2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INWEN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INWEN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            /// <summary>
            /// Properties appear in alphabetical order of their names rather than by day, which is
            /// why OUTFRI1 follows INWEN2. The order has no effect on how any value is read.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTFRI1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTFRI2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTMON1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTMON2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSAT1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSAT2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSUN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSUN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR1
            {
                get
                {
                    // Callers comparing OUTTHUR1 with INTHUR1 must deal with empty values first.
                    // On Nullable<TimeSpan>, the < and > operators return false when either side
                    // is empty, and subtraction gives an empty result. With both present, 17:00
                    // minus 08:30 yields 08:30.
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTHUR1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTHUR2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTUE1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTUE2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTWEN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTWEN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

//-----------SETSHIFTPUBLICTABLENEW-----------

            public virtual System.Nullable<System.DateTime> SETSHIFTPUBLIC_DATESET
            {
                // Unlike the TimeSpan members around it, this getter asks ChangeType for
                // Nullable<DateTime>. If ChangeType hands back anything other than a boxed
                // DateTime or null, the cast throws InvalidCastException.
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            /// <summary>
            /// The public group repeats the private group's name pattern under its own prefix, and
            /// every key string carries the same prefix as its property. The two groups therefore
            /// read distinct columns even where the rest of the names match.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INFRI1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INFRI2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INMON1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INMON2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            /// <summary>
            /// Each access reruns the indexer lookup and ChangeType. A report expression that reads
            /// this property several times per row pays for the conversion each time, so a caller
            /// needing it repeatedly can keep it in a local.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSAT1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSAT2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSUN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INSUN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            /// <summary>
            /// SETSHIFTPUBLIC_INTHUR1 and SETSHIFTPRIVATE_INTHUR1 are independent reads. Nothing in
            /// this class falls back from one to the other when a value is empty.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTHUR1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTHUR2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTUE1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INTUE2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INWEN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_INWEN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTFRI1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTFRI2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTMON1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTMON2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSAT1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSAT2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            /// <summary>
            /// Because every getter is virtual and keeps no state, a subclass can override just
            /// this one member, for example to return TimeSpan.FromHours(18), without touching the
            /// indexer or any other property.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSUN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSUN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTHUR1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTHUR2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTUE1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTUE2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTWEN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTWEN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

//-----------STATETABLENEW-----------

            public virtual System.Nullable<double> STATE_AMOUNTALL
            {
                // The cast unboxes only an exact double. A boxed 1250.5 passes and gives HasValue
                // true, while a boxed int or decimal of the same amount would throw, so the value
                // ChangeType returns must already be a double.
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["STATE_AMOUNTALL"], typeof(System.Nullable<double>), true)));
                }
            }
            /// <summary>
            /// Several groups carry their own DATESET column: SETSHIFTPUBLIC, STATE,
            /// TIMEENTRYANDEXIT and Tools as DateTime, and TELL as object. Each getter reads only
            /// its own key, so these members can hold different values.
            /// </summary>
            public virtual System.Nullable<System.DateTime> STATE_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["STATE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            /// <summary>
            /// Typed as a full DateTime, so extracting a month number is left to the caller;
            /// .Value.Month gives 3 for a March date. Callers must check HasValue first, because
            /// .Value on an empty Nullable throws InvalidOperationException.
            /// </summary>
            public virtual System.Nullable<System.DateTime> STATE_MONTH
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["STATE_MONTH"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            /// <summary>
            /// Arithmetic between STATE_PAYMENT and STATE_AMOUNTALL is lifted: 1000.0 combined with
            /// an empty value gives an empty result, not 1000.0. Callers that want zero for missing
            /// data must apply ?? 0 themselves.
            /// </summary>
            public virtual System.Nullable<double> STATE_PAYMENT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["STATE_PAYMENT"], typeof(System.Nullable<double>), true)));
                }
            }

//-----------TELLTABLENEW-----------

            public virtual object TELL_DATESET
            {
                // This group asks ChangeType for typeof(object) and returns its result without any
                // cast. The getter has no cast that could fail, but callers receive a plain object
                // and must test its runtime type before using it.
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["TELL_DATESET"], typeof(object), true);
                }
            }
            public virtual object TELL_TELL
            {
                // The return is untyped here as well. Comparing two such values with == compares
                // references, so two boxed values with equal content test unequal unless the
                // caller uses Equals.
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["TELL_TELL"], typeof(object), true);
                }
            }

//-----------TIMEENTRYANDEXITSTABLENEW-----------

            public virtual System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATE
            {
                // Adding a TimeSpan such as ENTRYTIME to this DateTime gives a lifted result. A
                // DATE at midnight plus 07:45 gives 07:45 on that day, and an empty value on
                // either side makes the sum empty.
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_DATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            public virtual System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            public virtual System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_ENTRYTIME
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_ENTRYTIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            /// <summary>
            /// A TimeSpan difference keeps its sign: EXTIME 06:00 minus ENTRYTIME 22:00 gives minus
            /// 16 hours. Nothing in this class adjusts such values, so callers computing a span
            /// must handle negative results themselves.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_EXTIME
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["TIMEENTRYANDEXIT_EXTIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

//-----------TOOLSTABLENEW-----------

            public virtual string Tools_BackUp_DateM
            {
                // The Tools group mixes string, date and integer members. The string ones use a
                // reference cast, not ToString, so ChangeType must return text or null, and a null
                // passes straight through to callers that may then call string methods on it.
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_DateM"], typeof(string), true)));
                }
            }
            public virtual string Tools_BackUp_DateS
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_DateS"], typeof(string), true)));
                }
            }
            public virtual System.Nullable<System.DateTime> Tools_BackUp_Day
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_Day"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            /// <summary>
            /// The Nullable&lt;int&gt; cast requires exactly a boxed int. A boxed long or short
            /// would throw unless ChangeType has already produced an int, while a stored 3 comes
            /// back with HasValue true and Value 3.
            /// </summary>
            public virtual System.Nullable<int> Tools_BackUp_PerDay
            {
                get
                {
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_PerDay"], typeof(System.Nullable<int>), true)));
                }
            }
            public virtual System.Nullable<System.DateTime> Tools_BackUp_TimeBackUp
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_TimeBackUp"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            public virtual System.Nullable<System.DateTime> Tools_BackUp_TimeSet
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_BackUp_TimeSet"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            /// <summary>
            /// The color members come back as raw strings. This getter neither validates the text
            /// nor turns it into a drawing color; that is left to callers.
            /// </summary>
            public virtual string Tools_ColorAbsent
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorAbsent"], typeof(string), true)));
                }
            }
            public virtual string Tools_ColorLeave
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorLeave"], typeof(string), true)));
                }
            }
            public virtual string Tools_ColorMission
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorMission"], typeof(string), true)));
                }
            }
            public virtual string Tools_ColorPersent
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_ColorPersent"], typeof(string), true)));
                }
            }
            public virtual System.Nullable<System.DateTime> Tools_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            public virtual string Tools_Dictionary
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_Dictionary"], typeof(string), true)));
                }
            }
            /// <summary>
            /// Returned as a plain string; this class does not interpret its content.
            /// </summary>
            public virtual string Tools_Picture
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_Picture"], typeof(string), true)));
                }
            }
            public virtual System.Nullable<System.DateTime> Tools_Recovery_TimeRec
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_Recovery_TimeRec"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            public virtual System.Nullable<System.DateTime> Tools_Recovery_TimeSet
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["Tools_Recovery_TimeSet"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

//-----------USERNEW-----------

            public virtual string USID
            {
                // The last member stands outside the groups above but is read the same way. Its
                // string cast means a null from ChangeType reaches callers as null.
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["USID"], typeof(string), true)));
                }
            }
        }
        #endregion
        #endregion
    }
}

namespace Report.FileStiReport
{
    // The rest of the strongly typed report Report3: its components, the constructor and
    // InitializeComponent, which builds the report in its plainest working form (one page,
    // the bands, texts and tables the report code fills at run time).
    public partial class Report3 : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Every component field stays null until InitializeComponent runs, and this is its only
        /// call. Each new Report3 therefore gets its own page, components and business object, none
        /// shared with other instances.
        /// </summary>
        public Report3()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// First entry in the page's component list. Both its Page and Parent point at
        /// PagePrimitive, and no component is nested inside it in InitializeComponent.
        /// </summary>
        public Stimulsoft.Report.Components.StiDataBand DataBandPrimitive;
        /// <summary>
        /// The report's only page. InitializeComponent sets its Report link to this report and
        /// clears Pages before adding it, so whatever the base constructor put in that collection
        /// is dropped.
        /// </summary>
        public Stimulsoft.Report.Components.StiPage PagePrimitive;
        /// <summary>
        /// One instance per report, created in InitializeComponent and added to
        /// Dictionary.BusinessObjects as the final step, after the page and its components are in
        /// place.
        /// </summary>
        public PersonalTableNewBusinessObject PersonalTableNew;
        /// <summary>
        /// The seven StiText fields get only a Name and their Page and Parent links in
        /// InitializeComponent; no text, size or position is assigned there.
        /// </summary>
        public Stimulsoft.Report.Components.StiText TextTitleDateFrom;
        public Stimulsoft.Report.Components.StiText TextTitleDateTo;
        public Stimulsoft.Report.Components.StiText TextTypeReport;
        /// <summary>
        /// Each Name string equals its field name, so a component found by name in the page's
        /// Components collection is the same object this field holds.
        /// </summary>
        public Stimulsoft.Report.Components.StiText TextValueCompany;
        public Stimulsoft.Report.Components.StiText TextValueDate;
        public Stimulsoft.Report.Components.StiText TextValueDateFrom;
        public Stimulsoft.Report.Components.StiText TextValueDateTo;

        /// <summary>
        /// Works in stages: it creates each component and names it, links each one to PagePrimitive
        /// through both Page and Parent, then clears and refills the page's Components and the
        /// report's Pages. Clearing before each AddRange leaves exactly eight components on the
        /// page and one page in the report, even if either collection held items before. The
        /// business object is registered last.
        /// </summary>
        private void InitializeComponent()
        {
            this.ReportName = "Report3";
            this.ReportAlias = "Report3";
            this.DataBandPrimitive = new Stimulsoft.Report.Components.StiDataBand();
            this.DataBandPrimitive.Name = "DataBandPrimitive";
            this.PagePrimitive = new Stimulsoft.Report.Components.StiPage();
            this.PagePrimitive.Name = "PagePrimitive";
            this.PersonalTableNew = new PersonalTableNewBusinessObject();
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
            this.DataBandPrimitive.Page = this.PagePrimitive;
            this.DataBandPrimitive.Parent = this.PagePrimitive;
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
                    this.DataBandPrimitive,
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
