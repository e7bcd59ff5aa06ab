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
            /// Each property re-reads the indexer on every access and keeps no cache, so its value
            /// follows whichever row the business object is positioned on when the report evaluates
            /// it. The key string must match the data column name exactly. Renaming the property
            /// leaves the key unchanged, and a mismatched key breaks only this one field. The final
            /// true is ChangeType's convertNulls argument, and the target type is nullable so an
            /// empty cell reads as null rather than zero.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_INTHUR1"], typeof(System.Nullable<System.TimeSpan>), true);
            /// <summary>
            /// Same pattern as above. The 1 and 2 suffixes make separate columns, so each needs its
            /// own property and key.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_INTHUR2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_INTUE1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_INTUE2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_INWEN1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_INWEN2"], typeof(System.Nullable<System.TimeSpan>), true);
            /// <summary>
            /// The OUT group mirrors the IN group key for key. Adding a day or slot to one group
            /// without the other leaves the report with an unmatched time.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_OUTFRI1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_OUTFRI2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_OUTMON1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_OUTMON2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_OUTSAT1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_OUTSAT2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_OUTSUN1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_OUTSUN2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_OUTTHUR1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_OUTTHUR2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_OUTTUE1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_OUTTUE2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_OUTWEN1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPRIVATE_OUTWEN2"], typeof(System.Nullable<System.TimeSpan>), true);
            /// <summary>
            /// This is a date and time, unlike the TimeSpan shift fields around it, so it converts
            /// to Nullable&lt;DateTime&gt;.
            /// </summary>
            public virtual System.Nullable<System.DateTime> SETSHIFTPUBLIC_DATESET => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_DATESET"], typeof(System.Nullable<System.DateTime>), true);
            /// <summary>
            /// The PUBLIC block repeats the PRIVATE block with the same suffixes. A layout change
            /// in one set has to be copied to the other for the two to line up in the report.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_INFRI1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_INFRI2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_INMON1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_INMON2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_INSAT1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_INSAT2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_INSUN1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_INSUN2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_INTHUR1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_INTHUR2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_INTUE1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_INTUE2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_INWEN1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_INWEN2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_OUTFRI1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_OUTFRI2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_OUTMON1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_OUTMON2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_OUTSAT1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_OUTSAT2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_OUTSUN1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_OUTSUN2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_OUTTHUR1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_OUTTHUR2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_OUTTUE1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_OUTTUE2"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN1 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_OUTWEN1"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN2 => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["SETSHIFTPUBLIC_OUTWEN2"], typeof(System.Nullable<System.TimeSpan>), true);
            /// <summary>
            /// Money amounts convert to double?, not decimal. Totals summed in report expressions
            /// carry binary floating-point rounding, so format them before display.
            /// </summary>
            public virtual double? STATE_AMOUNTALL => (double?)Stimulsoft.Report.StiReport.ChangeType((object)this["STATE_AMOUNTALL"], typeof(double?), true);
            /// <summary>
            /// These convert to DateTime? while neighbouring fields use
            /// System.Nullable&lt;System.DateTime&gt;. Both spell the same type, so either form
            /// gives the same conversion.
            /// </summary>
            public virtual DateTime? STATE_DATESET => (DateTime?)Stimulsoft.Report.StiReport.ChangeType((object)this["STATE_DATESET"], typeof(DateTime?), true);
            public virtual DateTime? STATE_MONTH => (DateTime?)Stimulsoft.Report.StiReport.ChangeType((object)this["STATE_MONTH"], typeof(DateTime?), true);
            public virtual double? STATE_PAYMENT => (double?)Stimulsoft.Report.StiReport.ChangeType((object)this["STATE_PAYMENT"], typeof(double?), true);
            /// <summary>
            /// The target type is object, so the value is returned without a typed conversion.
            /// Expressions that use it must cast it themselves, and the run-time type depends on
            /// what the source column holds.
            /// </summary>
            public virtual object TELL_DATESET => Stimulsoft.Report.StiReport.ChangeType((object)this["TELL_DATESET"], typeof(System.Object), true);
            /// <summary>
            /// Same as TELL_DATESET, left as object. Any text formatting in the report has to
            /// handle whatever type arrives.
            /// </summary>
            public virtual object TELL_TELL => Stimulsoft.Report.StiReport.ChangeType((object)this["TELL_TELL"], typeof(System.Object), true);
            /// <summary>
            /// Of the attendance fields, only this date is a DateTime. Entry and exit below are
            /// TimeSpans, so a full timestamp comes from combining the two in a report expression.
            /// </summary>
            public virtual System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATE => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType((object)this["TIMEENTRYANDEXIT_DATE"], typeof(System.Nullable<System.DateTime>), true);
            public virtual System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATESET => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType((object)this["TIMEENTRYANDEXIT_DATESET"], typeof(System.Nullable<System.DateTime>), true);
            /// <summary>
            /// A missing entry or exit time stays null. Arithmetic between the two in an expression
            /// gives null rather than throwing when either is absent.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_ENTRYTIME => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["TIMEENTRYANDEXIT_ENTRYTIME"], typeof(System.Nullable<System.TimeSpan>), true);
            public virtual System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_EXTIME => (System.Nullable<System.TimeSpan>)Stimulsoft.Report.StiReport.ChangeType((object)this["TIMEENTRYANDEXIT_EXTIME"], typeof(System.Nullable<System.TimeSpan>), true);
            /// <summary>
            /// These two are kept as strings, not dates. Any ordering or comparison on them is
            /// textual unless an expression parses them first.
            /// </summary>
            public virtual string Tools_BackUp_DateM => (string)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_BackUp_DateM"], typeof(string), true);
            public virtual string Tools_BackUp_DateS => (string)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_BackUp_DateS"], typeof(string), true);
            public virtual System.Nullable<System.DateTime> Tools_BackUp_Day => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_BackUp_Day"], typeof(System.Nullable<System.DateTime>), true);
            /// <summary>
            /// This is the only integer field here. Null means no value was stored, which is
            /// distinct from zero.
            /// </summary>
            public virtual System.Nullable<System.Int32> Tools_BackUp_PerDay => (System.Nullable<System.Int32>)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_BackUp_PerDay"], typeof(System.Nullable<System.Int32>), true);
            /// <summary>
            /// The backup times are full DateTime values, not TimeSpan like the shift fields, so
            /// they carry a date part as well.
            /// </summary>
            public virtual System.Nullable<System.DateTime> Tools_BackUp_TimeBackUp => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_BackUp_TimeBackUp"], typeof(System.Nullable<System.DateTime>), true);
            public virtual System.Nullable<System.DateTime> Tools_BackUp_TimeSet => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_BackUp_TimeSet"], typeof(System.Nullable<System.DateTime>), true);
            /// <summary>
            /// Colours arrive as plain strings and are not converted to a colour type here.
            /// Whatever uses them must parse the text itself, and a null string reaches that code
            /// unchanged.
            /// </summary>
            public virtual string Tools_ColorAbsent => (string)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_ColorAbsent"], typeof(string), true);
            public virtual string Tools_ColorLeave => (string)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_ColorLeave"], typeof(string), true);
            public virtual string Tools_ColorMission => (string)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_ColorMission"], typeof(string), true);
            /// <summary>
            /// The name is used as it stands and must keep matching the column key exactly.
            /// </summary>
            public virtual string Tools_ColorPersent => (string)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_ColorPersent"], typeof(string), true);
            public virtual System.Nullable<System.DateTime> Tools_DATESET => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_DATESET"], typeof(System.Nullable<System.DateTime>), true);
            /// <summary>
            /// This is delivered as text with no conversion beyond string, so any structure inside
            /// it is interpreted elsewhere.
            /// </summary>
            public virtual string Tools_Dictionary => (string)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_Dictionary"], typeof(string), true);
            /// <summary>
            /// The picture value is a string, not image bytes. An image component bound to it has
            /// to treat the text as whatever the source column stores.
            /// </summary>
            public virtual string Tools_Picture => (string)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_Picture"], typeof(string), true);
            /// <summary>
            /// Recovery times follow the same DateTime? pattern as the backup times above.
            /// </summary>
            public virtual System.Nullable<System.DateTime> Tools_Recovery_TimeRec => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_Recovery_TimeRec"], typeof(System.Nullable<System.DateTime>), true);
            public virtual System.Nullable<System.DateTime> Tools_Recovery_TimeSet => (System.Nullable<System.DateTime>)Stimulsoft.Report.StiReport.ChangeType((object)this["Tools_Recovery_TimeSet"], typeof(System.Nullable<System.DateTime>), true);
            /// <summary>
            /// This is a string key field. Null is passed through unchanged when the column is
            /// empty, so expressions joining on it must allow for null.
            /// </summary>
            public virtual string USID => (string)Stimulsoft.Report.StiReport.ChangeType((object)this["USID"], typeof(string), true);
        }
    }
}
