/*
 * Exposes the columns of a personnel and payroll record to a Stimulsoft report as typed, read-only
 * properties on a business object nested inside the report class. Each getter looks up a value by
 * a column-name string through the base StiBusinessObject indexer. In all but one getter, that
 * value goes through StiReport.ChangeType with the target type and is then cast. No getter caches
 * anything, so each read repeats the lookup and the conversion. The properties share no state
 * beyond what the indexer returns, and they need no call order among themselves.
 */
namespace Report.FileStiReport
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Stimulsoft.Base;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Components;
    
    
    public partial class Report5 : Stimulsoft.Report.StiReport
    {
        
        public partial class PersonalTableNewBusinessObject : Stimulsoft.Report.Dictionary.StiBusinessObject
        {
            /// <summary>
            /// The string passed to the indexer, not the property name, decides which column is
            /// read. In this class every key equals its property name. If a column is renamed, the
            /// key and the name must change together, or report expressions will compile against a
            /// name that reads a different column.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_TETHURSDAY {
			    get {
				    // ChangeType returns object, and the outer cast unboxes it. The target is
				    // Nullable<TimeSpan>, so a null result becomes a TimeSpan? with no value
				    // instead of throwing. A report expression must check HasValue, or use
				    // GetValueOrDefault, before reading the time as a plain TimeSpan.
				    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_TETHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
			    }
		    }
            
            /// <summary>
            /// An absent value reads as null, not 0.0. C# lifts + over double?, so null + 12.5 is
            /// null. Adding this column to others in a total therefore blanks the whole total
            /// whenever this one is missing, unless each term is wrapped in GetValueOrDefault().
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_TRANSPORTATION {
			    get {
				    // Nothing is stored between calls. Reading the property twice in one
				    // expression runs the indexer and ChangeType twice.
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_TRANSPORTATION"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            /// <summary>
            /// The property is virtual and has only a getter. A subclass can override it to return
            /// a computed value, but report code cannot assign through it.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_YEARS {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_YEARS"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            /// <summary>
            /// The double type enforces no range here. Whatever value the conversion produces,
            /// including a negative one or one above 100, is passed through unchanged.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ABSENTPERCENT {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ABSENTPERCENT"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            /// <summary>
            /// This follows the same nullable-double pattern as the rest of the LEGALSTATUSPUBLIC_
            /// group. A null here is distinct from zero, so a check such as
            /// LEGALSTATUSPUBLIC_ADRINSURANCE == 0 is false when the value is missing.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ADRINSURANCE {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ADRINSURANCE"], typeof(System.Nullable<double>), true)));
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
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AHOUSING {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AHOUSING"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            /// <summary>
            /// The getter only reads and converts. Any relation this value has to other columns, or
            /// any arithmetic on it, must be written in the report's expressions.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AHPMOUNTH {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AHPMOUNTH"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ALUNCH {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ALUNCH"], typeof(System.Nullable<double>), true)));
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
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_APLEAVE {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_APLEAVE"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ASHIFT {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ASHIFT"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            /// <summary>
            /// The same null rule applies when subtracting. For example, 1000.0 -
            /// LEGALSTATUSPUBLIC_ATDEDUCTED is null if this column is null, not 1000.0.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ATDEDUCTED {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ATDEDUCTED"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_BON {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_BON"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_BRWORKRS {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_BRWORKRS"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_CRAMOUNT {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_CRAMOUNT"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            /// <summary>
            /// The date is read as DateTime?. Lifted comparisons with null are false in both
            /// directions: if this value is null, both LEGALSTATUSPUBLIC_DATESET &gt; d and
            /// LEGALSTATUSPUBLIC_DATESET &lt;= d are false. A date-range filter silently drops such
            /// rows unless it tests HasValue first.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LEGALSTATUSPUBLIC_DATESET {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
			    }
		    }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_EFFICIENCY {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_EFFICIENCY"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            /// <summary>
            /// Subtracting two of these TimeSpan? values is lifted. For example, 17:00 minus 08:30
            /// gives 08:30, while null on either side gives null.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_ETNSHIFT {
			    get {
				    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ETNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true)));
			    }
		    }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_FAOVERTIME {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_FAOVERTIME"], typeof(System.Nullable<double>), true)));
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
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MEXTRA {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MEXTRA"], typeof(System.Nullable<double>), true)));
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
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MREWARD {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MREWARD"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_NAOVERTIME {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NAOVERTIME"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            /// <summary>
            /// TimeSpan values can exceed a day. A value such as 30:00 has Days 1 and Hours 6, so
            /// TotalHours, not Hours, gives the full 30.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_NEWHOURS {
			    get {
				    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NEWHOURS"], typeof(System.Nullable<System.TimeSpan>), true)));
			    }
		    }
            
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_NSWHOURS {
			    get {
				    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NSWHOURS"], typeof(System.Nullable<System.TimeSpan>), true)));
			    }
		    }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_PERSUASIVE {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_PERSUASIVE"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            /// <summary>
            /// This is another TimeSpan? column. When two TimeSpan? values are compared with &lt;,
            /// the result is false if either is null, rather than an exception.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_STNSHIFT {
			    get {
				    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_STNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true)));
			    }
		    }
            
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_TBTHURSDAY {
			    get {
				    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TBTHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
			    }
		    }
            
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_TETHURSDAY {
			    get {
				    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TETHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
			    }
		    }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_TRANSPORTATION {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TRANSPORTATION"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_YEARS {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_YEARS"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            /// <summary>
            /// LOAN_ columns mix DateTime?, double? and int? types. Each is converted to the
            /// declared type on its own, so no getter checks that the values agree with one
            /// another.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LOAN_DATESET {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
			    }
		    }
            
            public virtual System.Nullable<double> LOAN_INSAMOUNT {
			    get {
				    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_INSAMOUNT"], typeof(System.Nullable<double>), true)));
			    }
		    }
            
            /// <summary>
            /// This column is an int?. Dividing two int? values uses integer division, so 7 / 2
            /// gives 3. Mixing an int? with the double-typed LOAN_INSAMOUNT promotes the int to
            /// double, so 7 / 2.0 gives 3.5.
            /// </summary>
            public virtual System.Nullable<int> LOAN_INSARECEIVED {
			    get {
				    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_INSARECEIVED"], typeof(System.Nullable<int>), true)));
			    }
		    }
            
            public virtual System.Nullable<System.DateTime> LOAN_INSBDATE {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_INSBDATE"], typeof(System.Nullable<System.DateTime>), true)));
			    }
		    }
            
            /// <summary>
            /// LOAN_LAMOUNT is declared int?, while LOAN_INSAMOUNT is double?. Fractional parts are
            /// not kept in this property's result, and values are limited to the int range.
            /// </summary>
            public virtual System.Nullable<int> LOAN_LAMOUNT {
			    get {
				    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_LAMOUNT"], typeof(System.Nullable<int>), true)));
			    }
		    }
            
            public virtual System.Nullable<System.DateTime> LOAN_LRDATE {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_LRDATE"], typeof(System.Nullable<System.DateTime>), true)));
			    }
		    }
            
            public virtual System.Nullable<System.DateTime> MISSION_DATESET {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
			    }
		    }
            
            /// <summary>
            /// Date columns of this group are separate properties. Computing a span between them,
            /// as MISSION_EDATE - MISSION_SDATE, yields a TimeSpan? that is null when either date
            /// is null.
            /// </summary>
            public virtual System.Nullable<System.DateTime> MISSION_EDATE {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_EDATE"], typeof(System.Nullable<System.DateTime>), true)));
			    }
		    }
            
            public virtual System.Nullable<System.DateTime> MISSION_SDATE {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_SDATE"], typeof(System.Nullable<System.DateTime>), true)));
			    }
		    }
            
            public virtual System.Nullable<System.TimeSpan> MISSION_TENTRY {
			    get {
				    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_TENTRY"], typeof(System.Nullable<System.TimeSpan>), true)));
			    }
		    }
            
            /// <summary>
            /// This is another TimeSpan? read. It has no link to the DateTime? columns beside it,
            /// so combining a date with a time of day is left to the expression that uses both.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> MISSION_TEXIT {
			    get {
				    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_TEXIT"], typeof(System.Nullable<System.TimeSpan>), true)));
			    }
		    }
            
            /// <summary>
            /// The declared type is object, so the result keeps whatever runtime type ChangeType
            /// returns for typeof(object). Expressions must cast it themselves. A null result stays
            /// null, because no unboxing takes place.
            /// </summary>
            public virtual object MOBILE_DATESET {
			    get {
				    return Stimulsoft.Report.StiReport.ChangeType(this["MOBILE_DATESET"], typeof(object), true);
			    }
		    }
            
            /// <summary>
            /// Like MOBILE_DATESET, this value is exposed as object. Comparing it to a string with
            /// == compares references unless it is cast to string first.
            /// </summary>
            public virtual object MOBILE_MOBILE {
			    get {
				    return Stimulsoft.Report.StiReport.ChangeType(this["MOBILE_MOBILE"], typeof(object), true);
			    }
		    }
            
            public virtual System.Nullable<System.DateTime> OVERTIME_DATE {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_DATE"], typeof(System.Nullable<System.DateTime>), true)));
			    }
		    }
            
            public virtual System.Nullable<System.DateTime> OVERTIME_DATESET {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
			    }
		    }
            
            public virtual System.Nullable<System.TimeSpan> OVERTIME_ETIME {
			    get {
				    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_ETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
			    }
		    }
            
            public virtual System.Nullable<System.TimeSpan> OVERTIME_STIME {
			    get {
				    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_STIME"], typeof(System.Nullable<System.TimeSpan>), true)));
			    }
		    }
            
            /// <summary>
            /// This is a TimeSpan? like OVERTIME_STIME and OVERTIME_ETIME. The getter does not
            /// compute it from those two; it is read from its own column.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> OVERTIME_VALUETIME {
			    get {
				    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_VALUETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
			    }
		    }
            
            /// <summary>
            /// The cast to string is a reference conversion, so a null from ChangeType stays null.
            /// String concatenation in C# treats null as empty, so "A" + PERSON_ADDRESS gives "A",
            /// while PERSON_ADDRESS.Length on a null value throws.
            /// </summary>
            public virtual string PERSON_ADDRESS {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_ADDRESS"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSON_ARANK {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_ARANK"], typeof(string), true)));
			    }
		    }
            
            public virtual System.Nullable<System.DateTime> PERSON_BDATE {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_BDATE"], typeof(System.Nullable<System.DateTime>), true)));
			    }
		    }
            
            public virtual System.Nullable<System.DateTime> PERSON_DATESET {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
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
            
            public virtual string PERSON_EMAIL {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_EMAIL"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSON_FNAME {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_FNAME"], typeof(string), true)));
			    }
		    }
            
            /// <summary>
            /// The bool? result has three states: true, false and null. A condition written as
            /// PERSON_GENDER == true is false for both false and null, so the two cases are only
            /// told apart by testing HasValue.
            /// </summary>
            public virtual System.Nullable<bool> PERSON_GENDER {
			    get {
				    return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_GENDER"], typeof(System.Nullable<bool>), true)));
			    }
		    }
            
            public virtual string PERSON_GILDER {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_GILDER"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSON_HSTATUS {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_HSTATUS"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSON_IDNUM {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_IDNUM"], typeof(string), true)));
			    }
		    }
            
            /// <summary>
            /// This follows the same three-state bool? rule as PERSON_GENDER. A bare if on this
            /// property does not compile without == true or GetValueOrDefault.
            /// </summary>
            public virtual System.Nullable<bool> PERSON_MARITAL {
			    get {
				    return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_MARITAL"], typeof(System.Nullable<bool>), true)));
			    }
		    }
            
            public virtual string PERSON_MSTATUS {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_MSTATUS"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSON_NATIONALITY {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_NATIONALITY"], typeof(string), true)));
			    }
		    }
            
            /// <summary>
            /// An int? where null means no value was read. Null is not the same as 0 in
            /// comparisons: PERSON_NCHILDEREN == 0 is false when it is null.
            /// </summary>
            public virtual System.Nullable<int> PERSON_NCHILDEREN {
			    get {
				    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_NCHILDEREN"], typeof(System.Nullable<int>), true)));
			    }
		    }
            
            /// <summary>
            /// Codes are exposed as strings, so leading zeros in the stored text survive. Any
            /// numeric use needs an explicit parse.
            /// </summary>
            public virtual string PERSON_NCODE {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_NCODE"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSON_PCODE {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_PCODE"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSON_PGRADUATION {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_PGRADUATION"], typeof(string), true)));
			    }
		    }
            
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
            
            public virtual string PERSON_RELIGION {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_RELIGION"], typeof(string), true)));
			    }
		    }
            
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
            /// The byte? holds 0 to 255. C# arithmetic on byte promotes to int, so 200 + 100 gives
            /// 300 as an int? rather than wrapping. A value outside 0 to 255 cannot be represented
            /// by this property.
            /// </summary>
            public virtual System.Nullable<byte> PERSONAL_AMOUNTWHPM {
			    get {
				    return ((System.Nullable<byte>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_AMOUNTWHPM"], typeof(System.Nullable<byte>), true)));
			    }
		    }
            
            /// <summary>
            /// This column is an int?. Multiplying it by a double-typed column promotes it to
            /// double, so 1500 * 1.5 gives 2250.0. Multiplying it by another int? keeps integer
            /// arithmetic.
            /// </summary>
            public virtual System.Nullable<int> PERSONAL_BPAYMENT {
			    get {
				    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_BPAYMENT"], typeof(System.Nullable<int>), true)));
			    }
		    }
            
            public virtual System.Nullable<System.DateTime> PERSONAL_DATESET {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
			    }
		    }
            
            public virtual string PERSONAL_ENTERPRISE {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_ENTERPRISE"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSONAL_FAMILY {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_FAMILY"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSONAL_GNAME {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_GNAME"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSONAL_INSNUMBER {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_INSNUMBER"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSONAL_JOB {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_JOB"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSONAL_NAME {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_NAME"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSONAL_NPERSSONAL {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_NPERSSONAL"], typeof(string), true)));
			    }
		    }
            
            /// <summary>
            /// This payment column is read as a string, unlike the int? PERSONAL_BPAYMENT. Adding
            /// it to a number concatenates text instead, so "100" + 5 gives "1005" unless it is
            /// parsed first.
            /// </summary>
            public virtual string PERSONAL_PPAYMENT {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_PPAYMENT"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSONAL_TCOOPERATION {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_TCOOPERATION"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSONAL_TINSURANCE {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_TINSURANCE"], typeof(string), true)));
			    }
		    }
            
            public virtual string PERSONAL_TTAX {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_TTAX"], typeof(string), true)));
			    }
		    }
            
            public virtual System.Nullable<System.DateTime> PERSONAL_WBDATE {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_WBDATE"], typeof(System.Nullable<System.DateTime>), true)));
			    }
		    }
            
            public virtual string PERSONAL_WORKHOUSE {
			    get {
				    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_WORKHOUSE"], typeof(string), true)));
			    }
		    }
            
            /// <summary>
            /// This is the only non-nullable value-typed property. Unboxing a null object to int
            /// throws a NullReferenceException, so this getter needs the column to hold a value for
            /// every row it is read on.
            /// </summary>
            public virtual int PERSONALID {
			    get {
				    return ((int)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONALID"], typeof(int), true)));
			    }
		    }
            
            public virtual System.Nullable<System.DateTime> PICTURE_DATESET {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PICTURE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
			    }
		    }
            
            /// <summary>
            /// System.Data.Linq.Binary wraps a byte sequence. Its bytes are obtained with ToArray
            /// and its size with Length. A null result from ChangeType stays null, so callers check
            /// for null before reading it.
            /// </summary>
            public virtual System.Data.Linq.Binary PICTURE_PICTURE {
			    get {
				    return ((System.Data.Linq.Binary)(Stimulsoft.Report.StiReport.ChangeType(this["PICTURE_PICTURE"], typeof(System.Data.Linq.Binary), true)));
			    }
		    }
            
            /// <summary>
            /// This is another object-typed property. The report sees the converted value with no
            /// compile-time type, so formatting or comparison needs a cast to the expected type.
            /// </summary>
            public virtual object REAGENTANDTHESPONSOR_DATESET {
			    get {
				    return Stimulsoft.Report.StiReport.ChangeType(this["REAGENTANDTHESPONSOR_DATESET"], typeof(object), true);
			    }
		    }
            
            public virtual object REAGENTANDTHESPONSOR_FAMILY {
			    get {
				    return Stimulsoft.Report.StiReport.ChangeType(this["REAGENTANDTHESPONSOR_FAMILY"], typeof(object), true);
			    }
		    }
            
            /// <summary>
            /// This getter returns the indexer value directly, without ChangeType. It yields
            /// exactly what the indexer returns, while its sibling REAGENTANDTHESPONSOR_ properties
            /// pass through the conversion first.
            /// </summary>
            public virtual object REAGENTANDTHESPONSOR_NAME {
			    get {
				    return this["REAGENTANDTHESPONSOR_NAME"];
			    }
		    }
            
            /// <summary>
            /// This goes through ChangeType with typeof(object), like REAGENTANDTHESPONSOR_DATESET.
            /// Treating it as text requires a cast or a ToString call that guards against null.
            /// </summary>
            public virtual object REAGENTANDTHESPONSOR_TELL {
			    get {
				    return Stimulsoft.Report.StiReport.ChangeType(this["REAGENTANDTHESPONSOR_TELL"], typeof(object), true);
			    }
		    }
            
            public virtual object REAGENTANDTHESPONSOR_TITLE {
			    get {
				    return Stimulsoft.Report.StiReport.ChangeType(this["REAGENTANDTHESPONSOR_TITLE"], typeof(object), true);
			    }
		    }
            
            /// <summary>
            /// SETSHIFTPRIVATE_DATESET is a DateTime?, while the other SETSHIFTPRIVATE_ columns are
            /// TimeSpan?. The date and the times are read independently, with no combination done
            /// in this getter.
            /// </summary>
            public virtual System.Nullable<System.DateTime> SETSHIFTPRIVATE_DATESET {
			    get {
				    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
			    }
		    }
            
            /// <summary>
            /// Columns with suffixes 1 and 2 are separate properties reading separate keys. Nothing
            /// here requires one to be earlier than the other. Comparing them with lifted
            /// operators, as INFRI1 &lt; INFRI2, is false if either is null.
            /// </summary>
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
            
            /// <summary>
            /// The same TimeSpan? pattern applies. For example, TimeSpan.FromHours(8) &lt;
            /// TimeSpan.FromHours(9) is true, but the comparison gives false rather than throwing
            /// when this value is null.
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
            
            /// <summary>
            /// This is the last SETSHIFTPRIVATE_ time column. Like the others, a null must be
            /// handled in the report expression, because the getter substitutes no default time.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSUN2 {
			    get {
				    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INSUN2"], typeof(System.Nullable<System.TimeSpan>), true)));
			    }
		    }
        }
    }
}
#pragma warning restore 1591
