/*
 * Exposes columns of a Stimulsoft business object as typed, read-only properties, so report
 * expressions can use them with .NET types instead of raw objects. Every property follows one
 * pattern. Its getter looks up the base object's string indexer with a key spelled the same as the
 * property's own name. It passes the result to StiReport.ChangeType with the target type and true,
 * then casts the returned object to that type. Nothing is cached in the class: each read goes back
 * to the indexer, the properties share no state, and they can be read in any order.
 */
namespace Report.FileStiReport
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Stimulsoft.Base;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Components;
    

    public partial class Report4 : Stimulsoft.Report.StiReport
    {
        public partial class PersonalTableNewBusinessObject : Stimulsoft.Report.Dictionary.StiBusinessObject
        {
            /// <summary>
            /// Virtual, so a derived class may override how this entry is read, and it has no
            /// setter, so report code cannot write back through it. The string key is written out
            /// separately from the property name, so renaming one without the other makes the
            /// property read a different entry.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPRIVATE_INTHUR1
            {
                get
                {
                    // This is an unboxing cast from object. A null result gives a TimeSpan? with
                    // no value, and a boxed TimeSpan such as 08:30:00 gives HasValue true with
                    // that span. Any other boxed type, for example the string "08:30", throws
                    // InvalidCastException, so any conversion from text has to happen inside
                    // ChangeType.
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_INTHUR1"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// Differs from the property above only in its trailing digit. When one of these
            /// members is copied to make a new one, both the name and the literal key must be
            /// edited, or the copy quietly reads the entry it was copied from.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPRIVATE_INTHUR2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_INTHUR2"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// The properties are kept in ordinal order of their names. The prefix groups, and the
            /// IN and OUT halves within each group, follow that order, so a new member belongs at
            /// its sorted position.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPRIVATE_INTUE1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_INTUE1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPRIVATE_INTUE2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_INTUE2"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// As with the entries above, the key literal is passed to the indexer exactly as
            /// written. The code applies no trimming or case change before the lookup.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPRIVATE_INWEN1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_INWEN1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPRIVATE_INWEN2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_INWEN2"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// Starts the OUT-named entries of this prefix. Each one reads its own key and has no
            /// link in code to the IN-named entries above, so nothing here checks one value against
            /// another.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPRIVATE_OUTFRI1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTFRI1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPRIVATE_OUTFRI2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTFRI2"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// The getter does no arithmetic of its own. The span returned is exactly the boxed
            /// value ChangeType produced, with no rounding and no wrap past a day applied here.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPRIVATE_OUTMON1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTMON1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPRIVATE_OUTMON2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTMON2"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// A missing value comes back as null, not TimeSpan.Zero. Callers adding or subtracting
            /// these spans need a null check or GetValueOrDefault, because C# lifted arithmetic
            /// turns null plus 01:00 into null, not 01:00.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPRIVATE_OUTSAT1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSAT1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPRIVATE_OUTSAT2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSAT2"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// Comparisons between these nullable spans are lifted as well. If either side is null,
            /// both &lt; and &gt; return false, so SETSHIFTPRIVATE_OUTSUN1 &lt;
            /// SETSHIFTPRIVATE_OUTSUN2 is false on a row missing either value rather than raising
            /// an error.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPRIVATE_OUTSUN1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSUN1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPRIVATE_OUTSUN2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTSUN2"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// Because the getter is evaluated on every access, an expression that reads this
            /// property several times runs the indexer, ChangeType and the cast each time. Storing
            /// it in a local reads it once.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPRIVATE_OUTTHUR1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTHUR1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPRIVATE_OUTTHUR2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTHUR2"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPRIVATE_OUTTUE1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTUE1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPRIVATE_OUTTUE2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTTUE2"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// Same rules as the other TimeSpan? members. A boxed TimeSpan or null passes the cast,
            /// and any other boxed type throws InvalidCastException at the moment the property is
            /// read.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPRIVATE_OUTWEN1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTWEN1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPRIVATE_OUTWEN2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPRIVATE_OUTWEN2"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// The one DateTime? entry under this prefix. Its cast accepts only a boxed DateTime or
            /// null, so a boxed DateTimeOffset or a string coming back from ChangeType throws
            /// InvalidCastException.
            /// </summary>
            public virtual DateTime? SETSHIFTPUBLIC_DATESET
            {
                get
                {
                    return ((DateTime?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_DATESET"], typeof(DateTime?), true)));
                }
            }
            
            /// <summary>
            /// Begins the SETSHIFTPUBLIC_ entries, which use the same suffix scheme as the
            /// SETSHIFTPRIVATE_ members above. The prefix is part of the key string, so a property
            /// here and its namesake in the other group read separate entries.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPUBLIC_INFRI1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_INFRI1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_INFRI2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_INFRI2"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_INMON1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_INMON1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_INMON2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_INMON2"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_INSAT1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_INSAT1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_INSAT2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_INSAT2"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// Like its neighbours, this is read-only and nullable. A report expression that needs
            /// a plain TimeSpan must supply its own default for rows where the value is null.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPUBLIC_INSUN1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_INSUN1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_INSUN2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_INSUN2"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_INTHUR1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_INTHUR1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_INTHUR2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_INTHUR2"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_INTUE1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_INTUE1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_INTUE2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_INTUE2"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_INWEN1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_INWEN1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_INWEN2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_INWEN2"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// OUT-named entries of the SETSHIFTPUBLIC_ group, in the same sorted order as the
            /// IN-named ones above.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPUBLIC_OUTFRI1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTFRI1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_OUTFRI2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTFRI2"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_OUTMON1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTMON1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_OUTMON2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTMON2"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_OUTSAT1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSAT1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_OUTSAT2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSAT2"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_OUTSUN1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSUN1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_OUTSUN2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTSUN2"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_OUTTHUR1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTHUR1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_OUTTHUR2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTHUR2"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_OUTTUE1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTUE1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_OUTTUE2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTTUE2"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// Every member of this group is built the same way, so a change to how one entry is
            /// converted should be made to each of them, or the group will behave unevenly.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPUBLIC_OUTWEN1
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTWEN1"], typeof(TimeSpan?), true)));
                }
            }
            
            public virtual TimeSpan? SETSHIFTPUBLIC_OUTWEN2
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["SETSHIFTPUBLIC_OUTWEN2"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// The cast to double? only succeeds for a boxed double or null. A boxed int 5 would
            /// throw InvalidCastException rather than become 5.0, because C# does not convert
            /// numeric types while unboxing, so any widening has to happen inside ChangeType.
            /// </summary>
            public virtual double? STATE_AMOUNTALL
            {
                get
                {
                    return ((double?)(StiReport.ChangeType(this["STATE_AMOUNTALL"], typeof(double?), true)));
                }
            }
            
            /// <summary>
            /// DateTime? entry with the same unboxing rules as SETSHIFTPUBLIC_DATESET. Null passes
            /// through as a DateTime? with no value.
            /// </summary>
            public virtual DateTime? STATE_DATESET
            {
                get
                {
                    return ((DateTime?)(StiReport.ChangeType(this["STATE_DATESET"], typeof(DateTime?), true)));
                }
            }
            
            public virtual DateTime? STATE_MONTH
            {
                get
                {
                    return ((DateTime?)(StiReport.ChangeType(this["STATE_MONTH"], typeof(DateTime?), true)));
                }
            }
            
            /// <summary>
            /// Arithmetic across these nullable doubles is lifted. STATE_AMOUNTALL - STATE_PAYMENT
            /// is null when either operand is null, so 100.0 minus a missing payment gives null,
            /// not 100.0.
            /// </summary>
            public virtual double? STATE_PAYMENT
            {
                get
                {
                    return ((double?)(StiReport.ChangeType(this["STATE_PAYMENT"], typeof(double?), true)));
                }
            }
            
            /// <summary>
            /// Requests typeof(object) and returns the result without a cast, so this getter cannot
            /// throw InvalidCastException. The value keeps whatever runtime type it has, and a
            /// caller must test its type before using it as anything more specific.
            /// </summary>
            public virtual object TELL_DATESET
            {
                get
                {
                    return StiReport.ChangeType(this["TELL_DATESET"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// Same untyped pattern as TELL_DATESET. Expressions comparing this value with a string
            /// or number are comparing against an object, so a type test or conversion is needed
            /// first.
            /// </summary>
            public virtual object TELL_TELL
            {
                get
                {
                    return StiReport.ChangeType(this["TELL_TELL"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// This prefix mixes DateTime? and TimeSpan? members. TIMEENTRYANDEXIT_DATE +
            /// TIMEENTRYANDEXIT_ENTRYTIME uses the lifted DateTime + TimeSpan operator: a date at
            /// midnight plus 07:45 gives that date at 07:45, and null on either side gives null.
            /// </summary>
            public virtual DateTime? TIMEENTRYANDEXIT_DATE
            {
                get
                {
                    return ((DateTime?)(StiReport.ChangeType(this["TIMEENTRYANDEXIT_DATE"], typeof(DateTime?), true)));
                }
            }
            
            public virtual DateTime? TIMEENTRYANDEXIT_DATESET
            {
                get
                {
                    return ((DateTime?)(StiReport.ChangeType(this["TIMEENTRYANDEXIT_DATESET"], typeof(DateTime?), true)));
                }
            }
            
            public virtual TimeSpan? TIMEENTRYANDEXIT_ENTRYTIME
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["TIMEENTRYANDEXIT_ENTRYTIME"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// Subtracting TIMEENTRYANDEXIT_ENTRYTIME from this value gives a lifted TimeSpan?
            /// difference. For example, 17:00 minus 08:30 is 08:30, a later entry than exit gives a
            /// negative span, and a null on either side gives null.
            /// </summary>
            public virtual TimeSpan? TIMEENTRYANDEXIT_EXTIME
            {
                get
                {
                    return ((TimeSpan?)(StiReport.ChangeType(this["TIMEENTRYANDEXIT_EXTIME"], typeof(TimeSpan?), true)));
                }
            }
            
            /// <summary>
            /// For string members the cast is a reference conversion. Null passes through
            /// unchanged, and a non-string object returned by ChangeType throws
            /// InvalidCastException.
            /// </summary>
            public virtual string Tools_BackUp_DateM
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["Tools_BackUp_DateM"], typeof(string), true)));
                }
            }
            
            public virtual string Tools_BackUp_DateS
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["Tools_BackUp_DateS"], typeof(string), true)));
                }
            }
            
            public virtual DateTime? Tools_BackUp_Day
            {
                get
                {
                    return ((DateTime?)(StiReport.ChangeType(this["Tools_BackUp_Day"], typeof(DateTime?), true)));
                }
            }
            
            /// <summary>
            /// Unboxes to int? only from a boxed int or null. A boxed long or short throws
            /// InvalidCastException, so any narrowing or widening has to happen inside ChangeType.
            /// </summary>
            public virtual int? Tools_BackUp_PerDay
            {
                get
                {
                    return ((int?)(StiReport.ChangeType(this["Tools_BackUp_PerDay"], typeof(int?), true)));
                }
            }
            
            public virtual DateTime? Tools_BackUp_TimeBackUp
            {
                get
                {
                    return ((DateTime?)(StiReport.ChangeType(this["Tools_BackUp_TimeBackUp"], typeof(DateTime?), true)));
                }
            }
            
            public virtual DateTime? Tools_BackUp_TimeSet
            {
                get
                {
                    return ((DateTime?)(StiReport.ChangeType(this["Tools_BackUp_TimeSet"], typeof(DateTime?), true)));
                }
            }
            
            /// <summary>
            /// Returned as a string with no parsing done here. Turning the text into any other type
            /// is up to the consumer, which must also handle null.
            /// </summary>
            public virtual string Tools_ColorAbsent
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["Tools_ColorAbsent"], typeof(string), true)));
                }
            }
            
            public virtual string Tools_ColorLeave
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["Tools_ColorLeave"], typeof(string), true)));
                }
            }
            
            public virtual string Tools_ColorMission
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["Tools_ColorMission"], typeof(string), true)));
                }
            }
            
            public virtual string Tools_ColorPersent
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["Tools_ColorPersent"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// DateTime? entry under the Tools_ prefix. A null from ChangeType gives a value with
            /// HasValue false.
            /// </summary>
            public virtual DateTime? Tools_DATESET
            {
                get
                {
                    return ((DateTime?)(StiReport.ChangeType(this["Tools_DATESET"], typeof(DateTime?), true)));
                }
            }
            
            public virtual string Tools_Dictionary
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["Tools_Dictionary"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Plain string getter like the other Tools_ text members. The class does not check the
            /// length or content of the text.
            /// </summary>
            public virtual string Tools_Picture
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["Tools_Picture"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Same DateTime? unboxing rules as the other date members. The lifted comparison
            /// Tools_Recovery_TimeRec &gt; Tools_Recovery_TimeSet is false when either is null.
            /// </summary>
            public virtual DateTime? Tools_Recovery_TimeRec
            {
                get
                {
                    return ((DateTime?)(StiReport.ChangeType(this["Tools_Recovery_TimeRec"], typeof(DateTime?), true)));
                }
            }
            
            public virtual DateTime? Tools_Recovery_TimeSet
            {
                get
                {
                    return ((DateTime?)(StiReport.ChangeType(this["Tools_Recovery_TimeSet"], typeof(DateTime?), true)));
                }
            }
            
            /// <summary>
            /// Last member of the class, and it follows the same string reference-cast rules. Like
            /// every property here it is read-only, so it has no setter through which to change the
            /// underlying entry.
            /// </summary>
            public virtual string USID
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["USID"], typeof(string), true)));
                }
            }
        }
    }
}
