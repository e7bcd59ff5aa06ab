#pragma warning disable 1591

namespace Report.FileStiReport {
    
    
    public partial class Report4 : Stimulsoft.Report.StiReport {
        
        public partial class PersonalTableNewBusinessObject : Stimulsoft.Report.Dictionary.StiBusinessObject {
            
            /// <summary>
            /// This is the only numeric member typed as a plain int rather than a nullable one. The
            /// cast unboxes ChangeType's result straight to int, so a null result throws
            /// NullReferenceException instead of giving a missing value. A value of another boxed
            /// type throws InvalidCastException.
            /// </summary>
            public virtual int PERSONALID {
                get {
                    // The key string must match the column name the data source registers.
                    // Renaming the property is harmless to the lookup, but editing this string
                    // changes which value is read, and the same pairing holds for every getter
                    // below.
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONALID"], typeof(int), true)));
                }
            }

            /// <summary>
            /// Nullable&lt;int&gt; lets a missing value come back as null. Casting a null object to
            /// int? succeeds and yields a value whose HasValue is false. Arithmetic on it is
            /// lifted: PERSON_NCHILDEREN + 1 is null when the value is null, and 3 when it is 2.
            /// </summary>
            public virtual System.Nullable<int> PERSON_NCHILDEREN {
                get {
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_NCHILDEREN"], typeof(System.Nullable<int>), true)));
                }
            }
            
            /// <summary>
            /// DateTime? keeps the time of day along with the date. Comparing it with a date-only
            /// value can therefore fail on the time part unless .Date is taken first. For example,
            /// a value at 10:15 does not equal the same day at midnight.
            /// </summary>
            public virtual System.Nullable<System.DateTime> PERSONAL_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// PERSON_DATESET and PERSONAL_DATESET above are separate keys. Each getter reads only
            /// its own column, so the two can hold different values for the same object.
            /// </summary>
            public virtual System.Nullable<System.DateTime> PERSON_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Date arithmetic on this value has to check HasValue first, because .Value on an
            /// empty DateTime? throws InvalidOperationException. Subtracting two DateTime? values
            /// gives a TimeSpan? that is null when either side is null.
            /// </summary>
            public virtual System.Nullable<System.DateTime> PERSON_BDATE {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_BDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// bool? has three states: true, false and null. A report condition written as
            /// PERSON_MARITAL == true treats null the same as false, while reading .Value throws
            /// when the value is null.
            /// </summary>
            public virtual System.Nullable<bool> PERSON_MARITAL {
                get {
                    return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_MARITAL"], typeof(System.Nullable<bool>), true)));
                }
            }
            
            /// <summary>
            /// The same three-state rule applies as for PERSON_MARITAL. Nothing here fixes which
            /// category true or false stands for; that comes only from the data that fills the
            /// column.
            /// </summary>
            public virtual System.Nullable<bool> PERSON_GENDER {
                get {
                    return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_GENDER"], typeof(System.Nullable<bool>), true)));
                }
            }
            
            /// <summary>
            /// Strings need no Nullable wrapper because string is a reference type. A null result
            /// from ChangeType passes the cast as null. A non-string result would make the cast
            /// throw InvalidCastException.
            /// </summary>
            public virtual string PERSON_FNAME {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_FNAME"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Concatenating string members with + in a report expression treats null as empty. For
            /// example, null + " " + "X" gives " X" rather than throwing, which makes missing text
            /// easy to overlook.
            /// </summary>
            public virtual string PERSONAL_NAME {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_NAME"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_ARANK {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_ARANK"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Read as plain text with no lookup against any list of allowed values. Whatever
            /// string the business object holds is returned unchanged apart from the ChangeType
            /// conversion.
            /// </summary>
            public virtual string PERSON_NATIONALITY {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_NATIONALITY"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// PERSON_IDNUM is typed as string rather than a number, so any leading zeros in the
            /// stored text are kept. Sorting follows character order, where "10" comes before "9".
            /// </summary>
            public virtual string PERSON_IDNUM {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_IDNUM"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_GILDER {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_GILDER"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_ADDRESS {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_ADDRESS"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Because this is text, an equality check against a numeric literal needs the literal
            /// written as a string. PERSON_PCODE == 123 does not compile, while PERSON_PCODE ==
            /// "123" compares the text.
            /// </summary>
            public virtual string PERSON_PCODE {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_PCODE"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_EMAIL {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_EMAIL"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_MSTATUS {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_MSTATUS"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// PERSON_MSTATUS and PERSON_HSTATUS differ by a single letter but are separate keys.
            /// Editing one key string must not be copied to the other.
            /// </summary>
            public virtual string PERSON_HSTATUS {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_HSTATUS"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_PGRADUATION {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_PGRADUATION"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_RELIGION {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_RELIGION"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_EDU {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_EDU"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_EDUAS {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_EDUAS"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// PERSON_PLACEB and PERSON_PLACEBD differ only by a trailing letter. Each reads its
            /// own column, so a typo that drops the D would silently read PERSON_PLACEB instead.
            /// </summary>
            public virtual string PERSON_PLACEB {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_PLACEB"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_PLACEBD {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_PLACEBD"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// This date belongs to the PICTURE_ group and is read independently of
            /// PICTURE_PICTURE. Having a date does not imply that image bytes are present, and the
            /// reverse also holds.
            /// </summary>
            public virtual System.Nullable<System.DateTime> PICTURE_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PICTURE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// System.Data.Linq.Binary wraps a byte array, and its ToArray method returns the bytes
            /// as a byte[] for an image component. A null result means no picture value for this
            /// object, and calling ToArray on it would throw NullReferenceException.
            /// </summary>
            public virtual System.Data.Linq.Binary PICTURE_PICTURE {
                get {
                    return ((System.Data.Linq.Binary)(Stimulsoft.Report.StiReport.ChangeType(this["PICTURE_PICTURE"], typeof(System.Data.Linq.Binary), true)));
                }
            }
            
            public virtual string PERSONAL_JOB {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_JOB"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_WORKHOUSE {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_WORKHOUSE"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_NCODE {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_NCODE"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// The key is spelled with a double S. The string must match the source column name
            /// exactly as written, so correcting the spelling here alone would stop the lookup from
            /// finding its value.
            /// </summary>
            public virtual string PERSONAL_NPERSSONAL {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_NPERSSONAL"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_TTAX {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_TTAX"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// int? holds at most 2,147,483,647. A source value above that cannot be represented by
            /// this property's type.
            /// </summary>
            public virtual System.Nullable<int> PERSONAL_BPAYMENT {
                get {
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_BPAYMENT"], typeof(System.Nullable<int>), true)));
                }
            }
            
            /// <summary>
            /// PERSONAL_PPAYMENT is text while PERSONAL_BPAYMENT is int?. Summing text members
            /// needs conversion first, because + on two strings concatenates: "100" + "50" gives
            /// "10050".
            /// </summary>
            public virtual string PERSONAL_PPAYMENT {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_PPAYMENT"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_TINSURANCE {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_TINSURANCE"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_INSNUMBER {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_INSNUMBER"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_GNAME {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_GNAME"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_FAMILY {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_FAMILY"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_ENTERPRISE {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_ENTERPRISE"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// byte? limits the value to 0 through 255 when present. For example, 200 fits, but 300
            /// cannot be represented by this property's type.
            /// </summary>
            public virtual System.Nullable<byte> PERSONAL_AMOUNTWHPM {
                get {
                    return ((System.Nullable<byte>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_AMOUNTWHPM"], typeof(System.Nullable<byte>), true)));
                }
            }
            
            /// <summary>
            /// Another DateTime? key, separate from the DATESET columns. It is null whenever the
            /// converted value is null.
            /// </summary>
            public virtual System.Nullable<System.DateTime> PERSONAL_WBDATE {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_WBDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual string PERSONAL_TCOOPERATION {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_TCOOPERATION"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// PERSONAL_A1NUMBER and PERSONAL_A2NUMBER are separate text keys that differ only in
            /// the digit.
            /// </summary>
            public virtual string PERSONAL_A1NUMBER {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_A1NUMBER"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_A2NUMBER {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_A2NUMBER"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Declared as object, so the result of ChangeType with typeof(object) is returned
            /// without a cast. Callers must cast or format it themselves; Convert.ToString gives an
            /// empty string for null, while calling ToString on null throws.
            /// </summary>
            public virtual object MOBILE_MOBILE {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(this["MOBILE_MOBILE"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// Unlike most _DATESET members, which are DateTime?, this one is typed object. Date
            /// comparisons or arithmetic on it need an explicit conversion first.
            /// </summary>
            public virtual object MOBILE_DATESET {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(this["MOBILE_DATESET"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// The REAGENTANDTHESPONSOR_ members are all typed object, like the MOBILE_ pair. The
            /// same casting rule applies to each of them.
            /// </summary>
            public virtual object REAGENTANDTHESPONSOR_TITLE {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(this["REAGENTANDTHESPONSOR_TITLE"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// base[...] makes a non-virtual call to the StiBusinessObject indexer, so unlike
            /// this[...] it cannot reach an indexer override declared lower in the hierarchy. The
            /// value also skips ChangeType and comes back exactly as the business object stores it.
            /// </summary>
            public virtual object REAGENTANDTHESPONSOR_NAME {
                get {
                    return base["REAGENTANDTHESPONSOR_NAME"];
                }
            }
            
            public virtual object REAGENTANDTHESPONSOR_FAMILY {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(this["REAGENTANDTHESPONSOR_FAMILY"], typeof(object), true);
                }
            }
            
            public virtual object REAGENTANDTHESPONSOR_TELL {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(this["REAGENTANDTHESPONSOR_TELL"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// Another object-typed date key. Comparing it with the DateTime? members requires
            /// converting it first.
            /// </summary>
            public virtual object REAGENTANDTHESPONSOR_DATESET {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(this["REAGENTANDTHESPONSOR_DATESET"], typeof(object), true);
                }
            }
            
            public virtual System.Nullable<System.DateTime> OVERTIME_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// OVERTIME_DATE and OVERTIME_DATESET are distinct keys, so the two dates may differ
            /// for the same object.
            /// </summary>
            public virtual System.Nullable<System.DateTime> OVERTIME_DATE {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_DATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// TimeSpan? here holds a duration that can also be used as a time of day. Lifted
            /// comparisons such as OVERTIME_STIME &lt; OVERTIME_ETIME yield false when either side
            /// is null, rather than throwing.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> OVERTIME_STIME {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_STIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> OVERTIME_ETIME {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_ETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// Read as its own column, not computed from OVERTIME_ETIME minus OVERTIME_STIME. If a
            /// difference is needed, subtracting the two TimeSpan? values gives null when either is
            /// null. For example, 17:30 minus 16:00 gives 01:30.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> OVERTIME_VALUETIME {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_VALUETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> SETSHIFTPRIVATE_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// The SETSHIFTPRIVATE_ keys come in pairs ending in 1 and 2, and each key is a
            /// separate column. Only the SAT, SUN, MON and FRI stems appear here, so adding another
            /// pair means adding two getters with matching keys.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSAT1 {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INSAT1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSAT2 {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INSAT2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSUN1 {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INSUN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSUN2 {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INSUN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// Same TimeSpan? pattern as the SAT and SUN pairs. A null in either member of a pair
            /// makes arithmetic between them null.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INMON1 {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INMON1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INMON2 {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INMON2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INFRI1 {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INFRI1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INFRI2 {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INFRI2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// The LOAN_ dates are three separate DateTime? keys, each converted independently.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LOAN_INSBDATE {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_INSBDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> LOAN_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> LOAN_LRDATE {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_LRDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// The LOAN_ amounts mix numeric types, and arithmetic between them is lifted and
            /// promoted. LOAN_LAMOUNT / LOAN_INSAMOUNT with 1000 and 250.0 gives 4.0 as double?,
            /// and null if either is missing.
            /// </summary>
            public virtual System.Nullable<int> LOAN_LAMOUNT {
                get {
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_LAMOUNT"], typeof(System.Nullable<int>), true)));
                }
            }
            
            public virtual System.Nullable<double> LOAN_INSAMOUNT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_INSAMOUNT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Both LOAN_LAMOUNT and LOAN_INSARECEIVED are int?, so dividing one by the other
            /// truncates. For example, 10 / 4 gives 2, so multiply by 1.0 first for a fractional
            /// result.
            /// </summary>
            public virtual System.Nullable<int> LOAN_INSARECEIVED {
                get {
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_INSARECEIVED"], typeof(System.Nullable<int>), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> MISSION_SDATE {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_SDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// MISSION_EDATE minus MISSION_SDATE gives a TimeSpan? counted in whole and fractional
            /// days. For example, from the 3rd at midnight to the 5th at midnight gives 2 days, and
            /// the result is null if either date is missing.
            /// </summary>
            public virtual System.Nullable<System.DateTime> MISSION_EDATE {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_EDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> MISSION_TENTRY {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_TENTRY"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// MISSION_TENTRY and MISSION_TEXIT are TimeSpan? values separate from the two dates.
            /// Combining them needs an explicit addition such as MISSION_SDATE + MISSION_TENTRY.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> MISSION_TEXIT {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_TEXIT"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> MISSION_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_TETHURSDAY {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TETHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// LEGALSTATUSPUBLIC_TETHURSDAY and LEGALSTATUSPUBLIC_TBTHURSDAY differ by one letter
            /// and read different columns.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_TBTHURSDAY {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TBTHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> LEGALSTATUSPUBLIC_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Most LEGALSTATUSPUBLIC_ numbers are double?, which is binary floating point. For
            /// example, 0.1 + 0.2 is not exactly 0.3, so equality tests on sums should round or
            /// compare within a tolerance.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_YEARS {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_YEARS"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_TRANSPORTATION {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TRANSPORTATION"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_EFFICIENCY {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_EFFICIENCY"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// No range or sign check is applied; a negative converted value is returned as is. The
            /// same holds for every double? member in this group.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_CRAMOUNT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_CRAMOUNT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ALUNCH {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ALUNCH"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AFOOD {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AFOOD"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AGIFT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AGIFT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AMISSION {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AMISSION"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ANWORK {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ANWORK"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AHPMOUNTH {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AHPMOUNTH"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AHOUSING {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AHOUSING"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ADRINSURANCE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ADRINSURANCE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Adding several of these members is lifted. For example, LEGALSTATUSPUBLIC_BON +
            /// LEGALSTATUSPUBLIC_MREWARD is null if either is null, so a total can vanish when a
            /// single column is missing.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_BON {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_BON"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MADVANCE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MADVANCE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MEABSENTEEISM {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MEABSENTEEISM"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ASHIFT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ASHIFT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MFEE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MFEE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MLOAN {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MLOAN"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MEXTRA {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MEXTRA"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MREWARD {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MREWARD"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// TimeSpan? rather than double?. Multiplying it by a rate needs TotalHours first: for
            /// example, 01:30 gives TotalHours 1.5, and 1.5 times LEGALSTATUSPUBLIC_NAOVERTIME of
            /// 2.0 gives 3.0.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_NEWHOURS {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NEWHOURS"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_NAOVERTIME {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NAOVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Another TimeSpan? member. Summing it with LEGALSTATUSPUBLIC_NEWHOURS gives a
            /// TimeSpan?, and the result is null if either is null.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_NSWHOURS {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NSWHOURS"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ATDEDUCTED {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ATDEDUCTED"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_FAOVERTIME {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_FAOVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// LEGALSTATUSPUBLIC_STNSHIFT and LEGALSTATUSPUBLIC_ETNSHIFT are two TimeSpan? values.
            /// TimeSpan does not wrap at midnight, so 06:00 minus 22:00 gives -16:00, not 08:00.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_STNSHIFT {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_STNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_ETNSHIFT {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ETNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_APLEAVE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_APLEAVE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_PERSUASIVE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_PERSUASIVE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Returned as the converted double? with no clamp. A value above 100 or below 0 passes
            /// through unchanged.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ABSENTPERCENT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ABSENTPERCENT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_BRWORKRS {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_BRWORKRS"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// The LEGALSTATUSPRIVATE_ group has only three members: TETHURSDAY, YEARS and
            /// TRANSPORTATION. They share suffixes with LEGALSTATUSPUBLIC_ members but use
            /// different keys, so the public and private values are read independently.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_TETHURSDAY {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_TETHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_YEARS {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_YEARS"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Last member, with the same double? conversion as LEGALSTATUSPUBLIC_TRANSPORTATION. A
            /// null here does not fall back to the public value.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_TRANSPORTATION {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_TRANSPORTATION"], typeof(System.Nullable<double>), true)));
                }
            }
        }
    }
}

#pragma warning restore 1591
