#pragma warning disable 1591

namespace Report.FileStiReport
{
    
    
    /// <summary>
    /// The main class to generate the report.
    /// </summary>
    public partial class Report2 : Stimulsoft.Report.StiReport
    {
        public partial class PersonalTableNewBusinessObject : Stimulsoft.Report.Dictionary.StiBusinessObject
        {
            
            /// <summary>
            /// Each property is read-only and virtual, so a derived business object can override
            /// the lookup, but report code can only read the column value and never write it. There
            /// is no backing field: the value lives in the base object and is fetched through the
            /// string indexer on every access.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_TETHURSDAY
            {
                get
                {
                    // The key string has to match the property name letter for letter. Nothing
                    // links the two except this literal, so renaming the property without also
                    // changing the key, or the reverse, silently reads a different column. The
                    // outer cast unboxes the object returned by ChangeType: a null result becomes
                    // a TimeSpan? with no value, while a boxed TimeSpan such as 08:30:00 comes
                    // back unchanged.
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_TETHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// This is the first double-typed column. Like every sibling, it converts on each read
            /// instead of storing a result, so reading it twice in one expression does the
            /// conversion twice.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_TRANSPORTATION
            {
                get
                {
                    // The cast to double? is an unboxing conversion, so it only succeeds when
                    // ChangeType returns a boxed double or null. A null result reads as an empty
                    // double?. A boxed value of another numeric type, for example a float 12.5f,
                    // would fail with InvalidCastException here rather than being widened.
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_TRANSPORTATION"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// The YEARS column is typed double?, not int?, so fractional values survive. A stored
            /// 2.5 reads back as 2.5, where an int? property would have required a whole number.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_YEARS
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_YEARS"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// From here the keys switch from the LEGALSTATUSPRIVATE_ prefix to LEGALSTATUSPUBLIC_.
            /// The prefix is part of the key text only; the getters treat both groups in exactly
            /// the same way.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ABSENTPERCENT
            {
                get
                {
                    // The value comes back as the raw converted number with no scaling or range
                    // check. Whatever double is stored, for example 7.25, is returned as 7.25, and
                    // any percentage arithmetic is left to the report expressions that read it.
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ABSENTPERCENT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ADRINSURANCE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ADRINSURANCE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// The LEGALSTATUSPUBLIC_ double columns that follow all repeat this getter shape,
            /// differing only in the key literal. A new column of the same kind is added by copying
            /// one property and changing both the name and the key together.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AFOOD
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AFOOD"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AGIFT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AGIFT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AHOUSING
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AHOUSING"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AHPMOUNTH
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AHPMOUNTH"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ALUNCH
            {
                get
                {
                    // Each of these getters is independent. A null in one column, read as an empty
                    // double?, does not affect any neighbouring column read from the same row.
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ALUNCH"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AMISSION
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AMISSION"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ANWORK
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ANWORK"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_APLEAVE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_APLEAVE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ASHIFT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ASHIFT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ATDEDUCTED
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ATDEDUCTED"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// The shortest key in the group, BON, is read exactly like the longer ones. The
            /// indexer compares the whole literal, so a key of any length works as long as it
            /// matches the column name.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_BON
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_BON"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_BRWORKRS
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_BRWORKRS"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_CRAMOUNT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_CRAMOUNT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// This is the first DateTime? column. The cast succeeds only for a boxed DateTime or
            /// null, so a date reaches the report as a DateTime value, or as an empty DateTime?
            /// when the conversion yields null.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LEGALSTATUSPUBLIC_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_EFFICIENCY
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_EFFICIENCY"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// This TimeSpan? column sits among the LEGALSTATUSPUBLIC_ doubles. The property order
            /// does not group columns by type, so check the declared type of each property before
            /// using it in an expression.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_ETNSHIFT
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ETNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// A double? like its neighbours. Of the overtime-related values, only the OVERTIME_
            /// columns further down are typed as DateTime? and TimeSpan?.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_FAOVERTIME
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_FAOVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MADVANCE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MADVANCE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MEABSENTEEISM
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MEABSENTEEISM"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MEXTRA
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MEXTRA"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MFEE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MFEE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MLOAN
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MLOAN"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MREWARD
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MREWARD"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_NAOVERTIME
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NAOVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// NEWHOURS and the next property, NSWHOURS, are TimeSpan? rather than double?, so any
            /// arithmetic on them uses TimeSpan operations. Adding 01:30:00 to 02:00:00, for
            /// example, gives 03:30:00, not 3.5.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_NEWHOURS
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NEWHOURS"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_NSWHOURS
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NSWHOURS"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// Another double? column read through the same indexer-then-ChangeType path; an empty
            /// source yields an empty double?.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_PERSUASIVE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_PERSUASIVE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_STNSHIFT
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_STNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// TBTHURSDAY and the next property, TETHURSDAY, form a TimeSpan? pair read
            /// independently. Nothing here checks that one is earlier than the other, so a report
            /// that subtracts them must handle a negative or null difference itself.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_TBTHURSDAY
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TBTHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_TETHURSDAY
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TETHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_TRANSPORTATION
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TRANSPORTATION"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// This is the last of the LEGALSTATUSPUBLIC_ columns. Its double? type matches
            /// LEGALSTATUSPRIVATE_YEARS, so the two can be compared or combined directly once both
            /// have values.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_YEARS
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPUBLIC_YEARS"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// LOAN_ columns begin here. Their declared types differ from one another, so each one
            /// must be treated on its own terms.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LOAN_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual System.Nullable<double> LOAN_INSAMOUNT
            {
                get
                {
                    // LOAN_INSAMOUNT is double?, so a value like 1500.75 keeps its fraction. The
                    // next two numeric LOAN_ columns, LOAN_INSARECEIVED and LOAN_LAMOUNT, are int?
                    // and hold whole numbers only.
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_INSAMOUNT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            public virtual System.Nullable<int> LOAN_INSARECEIVED
            {
                get
                {
                    // This unboxes to int?, which succeeds only when ChangeType returns a boxed
                    // int or null. The range is −2,147,483,648 to 2,147,483,647.
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_INSARECEIVED"], typeof(System.Nullable<int>), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> LOAN_INSBDATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_INSBDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual System.Nullable<int> LOAN_LAMOUNT
            {
                get
                {
                    // Mixing this int? with the double? LOAN_INSAMOUNT in a report expression
                    // promotes the result to double?. For example, 3 and 1500.75 combine as double
                    // values, and a null on either side makes the lifted result null.
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_LAMOUNT"], typeof(System.Nullable<int>), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> LOAN_LRDATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LOAN_LRDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// The MISSION_ group pairs DateTime? columns (DATESET, EDATE, SDATE) with TimeSpan?
            /// columns (TENTRY, TEXIT). A full point in time therefore comes from combining a date
            /// with a time read separately; no property combines them.
            /// </summary>
            public virtual System.Nullable<System.DateTime> MISSION_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> MISSION_EDATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_EDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> MISSION_SDATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_SDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> MISSION_TENTRY
            {
                get
                {
                    // TENTRY and TEXIT are converted independently. If either is null, any
                    // TimeSpan arithmetic between them in a report expression yields null rather
                    // than throwing, because nullable arithmetic is lifted.
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_TENTRY"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> MISSION_TEXIT
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["MISSION_TEXIT"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// The target type is object, so no cast follows the conversion. Whatever ChangeType
            /// returns, including null, reaches the caller unchanged, so the caller must check the
            /// runtime type. Unlike the other DATESET columns, this one is not declared as
            /// DateTime?.
            /// </summary>
            public virtual object MOBILE_DATESET
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["MOBILE_DATESET"], typeof(object), true);
                }
            }
            
            public virtual object MOBILE_MOBILE
            {
                get
                {
                    // This uses the same object-typed conversion as MOBILE_DATESET. With no typed
                    // result, comparisons or formatting in the report operate on object, so a text
                    // or a number here is only as useful as the runtime type it happens to carry.
                    return Stimulsoft.Report.StiReport.ChangeType(this["MOBILE_MOBILE"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// The OVERTIME_ group mixes DateTime? columns (DATE, DATESET) with TimeSpan? columns
            /// (ETIME, STIME, VALUETIME). Each column is read on its own, and no relation between
            /// start, end and value is enforced.
            /// </summary>
            public virtual System.Nullable<System.DateTime> OVERTIME_DATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_DATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> OVERTIME_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> OVERTIME_ETIME
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_ETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> OVERTIME_STIME
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_STIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// VALUETIME is read independently of STIME and ETIME. Nothing recomputes it from them,
            /// so if the source holds 09:00 to 11:00 with a VALUETIME of 01:00, the report shows
            /// all three as stored.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> OVERTIME_VALUETIME
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["OVERTIME_VALUETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual string PERSON_ADDRESS
            {
                get
                {
                    // The cast to string is a reference conversion. A null result stays null and
                    // is returned as such, so report expressions that call string methods on
                    // PERSON_ADDRESS must allow for null. A non-string object would raise
                    // InvalidCastException.
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_ADDRESS"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_ARANK
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_ARANK"], typeof(string), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> PERSON_BDATE
            {
                get
                {
                    // This is a DateTime? column inside the otherwise mostly string PERSON_ group.
                    // It follows the same unboxing rule as the other dates: a boxed DateTime or
                    // null.
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_BDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> PERSON_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual string PERSON_EDU
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_EDU"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_EDUAS
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_EDUAS"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_EMAIL
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_EMAIL"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_FNAME
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_FNAME"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// A bool? gives three states: true, false, and no value when the converted result is
            /// null. PERSON_MARITAL below uses the same three-state type, so a test such as == true
            /// treats the no-value case as not true.
            /// </summary>
            public virtual System.Nullable<bool> PERSON_GENDER
            {
                get
                {
                    return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_GENDER"], typeof(System.Nullable<bool>), true)));
                }
            }
            
            public virtual string PERSON_GILDER
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_GILDER"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_HSTATUS
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_HSTATUS"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_IDNUM
            {
                get
                {
                    // Identity-style columns such as IDNUM, NCODE and PCODE are typed string, not
                    // a number. Leading zeros in a value such as 0012 are therefore kept, and
                    // comparisons are textual.
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_IDNUM"], typeof(string), true)));
                }
            }
            
            public virtual System.Nullable<bool> PERSON_MARITAL
            {
                get
                {
                    return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_MARITAL"], typeof(System.Nullable<bool>), true)));
                }
            }
            
            public virtual string PERSON_MSTATUS
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_MSTATUS"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_NATIONALITY
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_NATIONALITY"], typeof(string), true)));
                }
            }
            
            public virtual System.Nullable<int> PERSON_NCHILDEREN
            {
                get
                {
                    // The count column is int?, so a stored 3 reads as 3 and an empty source reads
                    // as no value rather than 0. Report totals that sum it need a null-aware
                    // aggregate or an explicit default.
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_NCHILDEREN"], typeof(System.Nullable<int>), true)));
                }
            }
            
            public virtual string PERSON_NCODE
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_NCODE"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_PCODE
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_PCODE"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_PGRADUATION
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_PGRADUATION"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_PLACEB
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_PLACEB"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_PLACEBD
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_PLACEBD"], typeof(string), true)));
                }
            }
            
            public virtual string PERSON_RELIGION
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSON_RELIGION"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// The PERSONAL_ group starts here. Most of its columns are strings, with a few numeric
            /// and date columns mixed in.
            /// </summary>
            public virtual string PERSONAL_A1NUMBER
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_A1NUMBER"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_A2NUMBER
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_A2NUMBER"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// This is the narrowest numeric type in the class. byte? holds only 0 to 255, and the
            /// unboxing cast needs a boxed byte or null. A boxed int, even one within range such as
            /// 200, would raise InvalidCastException.
            /// </summary>
            public virtual System.Nullable<byte> PERSONAL_AMOUNTWHPM
            {
                get
                {
                    return ((System.Nullable<byte>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_AMOUNTWHPM"], typeof(System.Nullable<byte>), true)));
                }
            }
            
            public virtual System.Nullable<int> PERSONAL_BPAYMENT
            {
                get
                {
                    // This is int?, while PERSONAL_PPAYMENT a few properties below is a string.
                    // The two cannot be added directly without parsing the string first.
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_BPAYMENT"], typeof(System.Nullable<int>), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> PERSONAL_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual string PERSONAL_ENTERPRISE
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_ENTERPRISE"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_FAMILY
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_FAMILY"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_GNAME
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_GNAME"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_INSNUMBER
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_INSNUMBER"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_JOB
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_JOB"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_NAME
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_NAME"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_NPERSSONAL
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_NPERSSONAL"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// This value is typed string, so any numeric use in a report requires parsing, and a
            /// parse will fail on text that is not a number.
            /// </summary>
            public virtual string PERSONAL_PPAYMENT
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_PPAYMENT"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_TCOOPERATION
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_TCOOPERATION"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_TINSURANCE
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_TINSURANCE"], typeof(string), true)));
                }
            }
            
            public virtual string PERSONAL_TTAX
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_TTAX"], typeof(string), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> PERSONAL_WBDATE
            {
                get
                {
                    // This is a DateTime? column in the PERSONAL_ group, read with the same
                    // indexer-and-convert path as every other date here.
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_WBDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual string PERSONAL_WORKHOUSE
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONAL_WORKHOUSE"], typeof(string), true)));
                }
            }
            
            public virtual int PERSONALID
            {
                get
                {
                    // This is the only property with a non-nullable value type. Its cast unboxes
                    // straight to int, so a null result from ChangeType raises
                    // NullReferenceException in this getter instead of yielding an empty value.
                    // Every row read through PERSONALID therefore needs a value in that column.
                    return ((int)(Stimulsoft.Report.StiReport.ChangeType(this["PERSONALID"], typeof(int), true)));
                }
            }
            
            public virtual System.Nullable<System.DateTime> PICTURE_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["PICTURE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            public virtual System.Data.Linq.Binary PICTURE_PICTURE
            {
                get
                {
                    // System.Data.Linq.Binary is a reference type, so the cast passes null through
                    // unchanged. Code that reads the image bytes should test for null before
                    // calling ToArray or reading Length.
                    return ((System.Data.Linq.Binary)(Stimulsoft.Report.StiReport.ChangeType(this["PICTURE_PICTURE"], typeof(System.Data.Linq.Binary), true)));
                }
            }
            
            public virtual object REAGENTANDTHESPONSOR_DATESET
            {
                get
                {
                    // The REAGENTANDTHESPONSOR_ group is typed object throughout, so the
                    // conversion runs with object as the target and no cast. The caller receives
                    // whatever runtime type results, or null.
                    return Stimulsoft.Report.StiReport.ChangeType(this["REAGENTANDTHESPONSOR_DATESET"], typeof(object), true);
                }
            }
            
            public virtual object REAGENTANDTHESPONSOR_FAMILY
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["REAGENTANDTHESPONSOR_FAMILY"], typeof(object), true);
                }
            }
            
            public virtual object REAGENTANDTHESPONSOR_NAME
            {
                get
                {
                    // Unlike every other getter, this one returns the indexer value directly and
                    // skips ChangeType entirely. The object is exactly what the indexer holds for
                    // that key, with no conversion step applied.
                    return this["REAGENTANDTHESPONSOR_NAME"];
                }
            }
            
            public virtual object REAGENTANDTHESPONSOR_TELL
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["REAGENTANDTHESPONSOR_TELL"], typeof(object), true);
                }
            }
            
            public virtual object REAGENTANDTHESPONSOR_TITLE
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["REAGENTANDTHESPONSOR_TITLE"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// SETSHIFTPRIVATE_DATESET is a DateTime? date column. The shift times below it are
            /// TimeSpan? columns, read independently of this date.
            /// </summary>
            public virtual System.Nullable<System.DateTime> SETSHIFTPRIVATE_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// The SETSHIFTPRIVATE_ time columns come in pairs suffixed 1 and 2 for each of INFRI,
            /// INMON, INSAT and INSUN. Each member of a pair is read and converted on its own, so
            /// one can hold a value such as 08:00:00 while its partner is null.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INFRI1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INFRI1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INFRI2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INFRI2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INMON1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INMON1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INMON2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INMON2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSAT1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INSAT1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSAT2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INSAT2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSUN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INSUN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// This is the last property in the class. It follows the same pattern as its pair,
            /// INSUN1, and like every column here it offers only a getter, so the row's values
            /// cannot be changed through this object.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSUN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["SETSHIFTPRIVATE_INSUN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
        }
    }
}

#pragma warning restore 1591
