#pragma warning disable 1591

namespace Report.FileStiReport
{
    using System;
    using System.Collections.Generic;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dictionary;
    using Stimulsoft.Report.Components;
    
    
    public partial class Report3 : Stimulsoft.Report.StiReport
    {

        public partial class PersonalTableNewBusinessObject : Stimulsoft.Report.Dictionary.StiBusinessObject
        {

            /// <summary>
            /// This is the only property typed as a plain value type rather than a nullable or
            /// reference type. If ChangeType ever hands back null here, the unboxing cast to int
            /// throws a NullReferenceException instead of yielding a value, whereas every nullable
            /// and string sibling would simply return null. Keep this in mind before pointing it at
            /// a column that can be empty.
            /// </summary>
            public virtual int PERSONALID
            {
                get
                {
                    // The string key must match the column name exactly as the base object stores
                    // it. Renaming a column in the data source without updating this literal still
                    // compiles, because the name is only looked up at run time.
                    return ((int)(StiReport.ChangeType(this["PERSONALID"], typeof(int), true)));
                }
            }

            /// <summary>
            /// A three-state flag: true, false or null. Report conditions should compare
            /// explicitly, for example PERSON_GENDER == true, because a lifted comparison with null
            /// yields false rather than throwing, so a null row falls into the false branch of such
            /// a test.
            /// </summary>
            public virtual System.Nullable<bool> PERSON_GENDER
            {
                get
                {
                    // Casting the converted object to bool? succeeds when it is a boxed bool or
                    // null; a boxed value of any other runtime type would raise an
                    // InvalidCastException at this cast.
                    return ((System.Nullable<bool>)(StiReport.ChangeType(this["PERSON_GENDER"], typeof(System.Nullable<bool>), true)));
                }
            }

            /// <summary>
            /// Like every string property here, the result is a reference and may be null.
            /// Concatenating it in an expression is harmless, since string concatenation treats
            /// null as empty, but calling a method such as Trim on it directly would throw.
            /// </summary>
            public virtual string PERSON_NCODE
            {
                get
                {
                    // The cast to string passes a null through unchanged and throws
                    // InvalidCastException for any non-string object, so ChangeType must already
                    // have produced a string for a non-null value to reach the caller.
                    return ((string)(StiReport.ChangeType(this["PERSON_NCODE"], typeof(string), true)));
                }
            }

            /// <summary>
            /// PERSON_NCODE and PERSON_PCODE are exposed as strings, so leading zeros survive and
            /// values compare as text: "0123" and "123" are different, and an ordinal sort puts
            /// "10" before "9".
            /// </summary>
            public virtual string PERSON_PCODE
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_PCODE"], typeof(string), true)));
                }
            }

            public virtual string PERSON_FNAME
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_FNAME"], typeof(string), true)));
                }
            }

            public virtual string PERSON_IDNUM
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_IDNUM"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Nullable date: null means no value was stored or converted. Formatting it in a text
            /// box needs a guard such as PERSON_BDATE.HasValue, because reading .Value on a null
            /// instance throws InvalidOperationException.
            /// </summary>
            public virtual System.Nullable<System.DateTime> PERSON_BDATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["PERSON_BDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            public virtual string PERSON_PLACEB
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_PLACEB"], typeof(string), true)));
                }
            }

            public virtual string PERSON_PLACEBD
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_PLACEBD"], typeof(string), true)));
                }
            }

            public virtual string PERSON_MSTATUS
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_MSTATUS"], typeof(string), true)));
                }
            }

            public virtual string PERSON_HSTATUS
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_HSTATUS"], typeof(string), true)));
                }
            }

            /// <summary>
            /// A second three-state flag of the same shape as PERSON_GENDER. GetValueOrDefault()
            /// turns null into false when a plain bool is required, which hides the difference
            /// between false and missing.
            /// </summary>
            public virtual System.Nullable<bool> PERSON_MARITAL
            {
                get
                {
                    return ((System.Nullable<bool>)(StiReport.ChangeType(this["PERSON_MARITAL"], typeof(System.Nullable<bool>), true)));
                }
            }

            public virtual string PERSON_EDU
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_EDU"], typeof(string), true)));
                }
            }

            public virtual string PERSON_EDUAS
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_EDUAS"], typeof(string), true)));
                }
            }

            public virtual string PERSON_PGRADUATION
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_PGRADUATION"], typeof(string), true)));
                }
            }

            public virtual string PERSON_ARANK
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_ARANK"], typeof(string), true)));
                }
            }

            public virtual string PERSON_EMAIL
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_EMAIL"], typeof(string), true)));
                }
            }

            public virtual string PERSON_NATIONALITY
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_NATIONALITY"], typeof(string), true)));
                }
            }

            public virtual string PERSON_ADDRESS
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_ADDRESS"], typeof(string), true)));
                }
            }

            public virtual string PERSON_RELIGION
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_RELIGION"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Several column groups carry their own DATESET value (person, personal, overtime,
            /// legal status, loan, mission, mobile, the reagent group, picture and shift). Each is
            /// read independently under its own key, so they can differ within a row and none is
            /// derived from another.
            /// </summary>
            public virtual System.Nullable<System.DateTime> PERSON_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["PERSON_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// Nullable count. Lifted arithmetic propagates null, so an expression such as
            /// PERSON_NCHILDEREN + 1 is null, not 1, when the column is empty; use
            /// GetValueOrDefault() to treat a missing value as zero.
            /// </summary>
            public virtual System.Nullable<int> PERSON_NCHILDEREN
            {
                get
                {
                    return ((System.Nullable<int>)(StiReport.ChangeType(this["PERSON_NCHILDEREN"], typeof(System.Nullable<int>), true)));
                }
            }

            public virtual string PERSON_GILDER
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSON_GILDER"], typeof(string), true)));
                }
            }

            public virtual string PERSONAL_NPERSSONAL
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSONAL_NPERSSONAL"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Every property is virtual, so a subclass can replace one getter, for example to
            /// return a defaulted value. Report expressions that call it through this type then
            /// reach the override.
            /// </summary>
            public virtual string PERSONAL_INSNUMBER
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSONAL_INSNUMBER"], typeof(string), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> PERSONAL_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["PERSONAL_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            public virtual string PERSONAL_NAME
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSONAL_NAME"], typeof(string), true)));
                }
            }

            public virtual string PERSONAL_FAMILY
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSONAL_FAMILY"], typeof(string), true)));
                }
            }

            public virtual string PERSONAL_GNAME
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSONAL_GNAME"], typeof(string), true)));
                }
            }

            public virtual string PERSONAL_ENTERPRISE
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSONAL_ENTERPRISE"], typeof(string), true)));
                }
            }

            public virtual string PERSONAL_TCOOPERATION
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSONAL_TCOOPERATION"], typeof(string), true)));
                }
            }

            public virtual string PERSONAL_TINSURANCE
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSONAL_TINSURANCE"], typeof(string), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> PERSONAL_WBDATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["PERSONAL_WBDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            public virtual string PERSONAL_JOB
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSONAL_JOB"], typeof(string), true)));
                }
            }

            public virtual string PERSONAL_TTAX
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSONAL_TTAX"], typeof(string), true)));
                }
            }

            public virtual string PERSONAL_WORKHOUSE
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSONAL_WORKHOUSE"], typeof(string), true)));
                }
            }

            public virtual string PERSONAL_PPAYMENT
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSONAL_PPAYMENT"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Nullable int: amounts above 2,147,483,647 cannot be held. In the default unchecked
            /// context, arithmetic that exceeds the range wraps silently, for example 2,000,000,000
            /// + 500,000,000 becomes -1,794,967,296, so widen to long or double before summing many
            /// rows.
            /// </summary>
            public virtual System.Nullable<int> PERSONAL_BPAYMENT
            {
                get
                {
                    return ((System.Nullable<int>)(StiReport.ChangeType(this["PERSONAL_BPAYMENT"], typeof(System.Nullable<int>), true)));
                }
            }

            /// <summary>
            /// Nullable byte, range 0 to 255. Arithmetic on byte values is done as int, so 200 +
            /// 100 yields int 300; only casting that back to byte in an unchecked context wraps it,
            /// to 44 (300 - 256).
            /// </summary>
            public virtual System.Nullable<byte> PERSONAL_AMOUNTWHPM
            {
                get
                {
                    return ((System.Nullable<byte>)(StiReport.ChangeType(this["PERSONAL_AMOUNTWHPM"], typeof(System.Nullable<byte>), true)));
                }
            }

            /// <summary>
            /// A1NUMBER and A2NUMBER are separate text columns. An empty string and null are
            /// distinct here, so a test for a missing value should use string.IsNullOrEmpty rather
            /// than == null.
            /// </summary>
            public virtual string PERSONAL_A1NUMBER
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSONAL_A1NUMBER"], typeof(string), true)));
                }
            }

            public virtual string PERSONAL_A2NUMBER
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["PERSONAL_A2NUMBER"], typeof(string), true)));
                }
            }

            /// <summary>
            /// OVERTIME_ETIME and OVERTIME_STIME are separate nullable TimeSpans. Subtracting them
            /// uses the lifted operator: 18:30 minus 16:00 gives 02:30, while null on either side
            /// gives null instead of throwing.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> OVERTIME_ETIME
            {
                get
                {
                    // Each call converts afresh, so an expression that uses this value several
                    // times repeats the lookup and conversion; storing it in a variable saves the
                    // repeated work.
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["OVERTIME_ETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            public virtual System.Nullable<System.TimeSpan> OVERTIME_STIME
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["OVERTIME_STIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            /// <summary>
            /// OVERTIME_VALUETIME is read from its own column and is not computed from
            /// OVERTIME_ETIME and OVERTIME_STIME here, so nothing in this class keeps the three
            /// consistent.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> OVERTIME_VALUETIME
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["OVERTIME_VALUETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> OVERTIME_DATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["OVERTIME_DATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> OVERTIME_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["OVERTIME_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// A TimeSpan can exceed 24 hours or be negative, so nothing at this level guarantees a
            /// value between 00:00 and 23:59 even where the column holds a clock time.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_TETHURSDAY
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["LEGALSTATUSPRIVATE_TETHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            /// <summary>
            /// Nullable double. Binary floating point cannot represent most decimal fractions
            /// exactly, e.g. 0.1 + 0.2 evaluates to 0.30000000000000004, so totals built from these
            /// properties need rounding before display or comparison.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_TRANSPORTATION
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPRIVATE_TRANSPORTATION"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// YEARS is double? rather than int?, so fractional values such as 2.5 can be carried;
            /// truncating to whole units needs an explicit (int) cast, which turns 2.9 into 2.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_YEARS
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPRIVATE_YEARS"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// Like the other LEGALSTATUSPUBLIC values, this is a plain double with no range check.
            /// Both 12.5 and 0.125 are accepted, so the scale is whatever the source stores.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ABSENTPERCENT
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ABSENTPERCENT"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ADRINSURANCE
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ADRINSURANCE"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AFOOD
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AFOOD"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AGIFT
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AGIFT"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AHOUSING
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AHOUSING"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AHPMOUNTH
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AHPMOUNTH"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ALUNCH
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ALUNCH"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_AMISSION
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AMISSION"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ANWORK
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ANWORK"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_APLEAVE
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_APLEAVE"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ASHIFT
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ASHIFT"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_ATDEDUCTED
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ATDEDUCTED"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_BON
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_BON"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_BRWORKRS
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_BRWORKRS"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_CRAMOUNT
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_CRAMOUNT"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> LEGALSTATUSPUBLIC_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_EFFICIENCY
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_EFFICIENCY"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// ETNSHIFT and STNSHIFT come from separate columns. When the end-side value is
            /// smaller, as across midnight, a plain subtraction goes negative: 06:00 minus 22:00
            /// gives -16:00, and adding TimeSpan.FromDays(1) gives 08:00.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_ETNSHIFT
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ETNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            /// <summary>
            /// Doubles that print identically can still differ in their last bits, so equality
            /// between values such as FAOVERTIME and NAOVERTIME should use a tolerance, e.g.
            /// Math.Abs(a - b) &lt; 0.005 for two decimal places.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_FAOVERTIME
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_FAOVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MADVANCE
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MADVANCE"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MEABSENTEEISM
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MEABSENTEEISM"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MEXTRA
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MEXTRA"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MFEE
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MFEE"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// Like the other double? amounts, a null here is not zero. A total such as
            /// LEGALSTATUSPUBLIC_MFEE - LEGALSTATUSPUBLIC_MLOAN becomes null if either is missing,
            /// so apply GetValueOrDefault() to each term first.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MLOAN
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MLOAN"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_MREWARD
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MREWARD"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_NAOVERTIME
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NAOVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// Nullable TimeSpan amounts. TotalHours converts to a double for multiplication by a
            /// rate: 7:30 gives 7.5, and 1.02:00:00 gives 26, because the days component counts.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_NEWHOURS
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NEWHOURS"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_NSWHOURS
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NSWHOURS"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_PERSUASIVE
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_PERSUASIVE"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_STNSHIFT
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_STNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_TBTHURSDAY
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TBTHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            /// <summary>
            /// LEGALSTATUSPUBLIC_TETHURSDAY and LEGALSTATUSPRIVATE_TETHURSDAY share a suffix but
            /// are distinct columns read under their own keys, so the two can hold different
            /// values.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_TETHURSDAY
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TETHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            /// <summary>
            /// The public and private variants of TRANSPORTATION and YEARS are separate columns of
            /// the same type. Neither getter falls back to the other when its value is null.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_TRANSPORTATION
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TRANSPORTATION"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPUBLIC_YEARS
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LEGALSTATUSPUBLIC_YEARS"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> LOAN_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["LOAN_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// The loan group mixes numeric types: LOAN_INSAMOUNT is double? while LOAN_LAMOUNT and
            /// LOAN_INSARECEIVED are int?. Combining them promotes to double?, so 1000 divided by
            /// 250.0 gives 4.0, whereas dividing two int? values truncates, so 1000 / 300 gives 3.
            /// </summary>
            public virtual System.Nullable<double> LOAN_INSAMOUNT
            {
                get
                {
                    return ((System.Nullable<double>)(StiReport.ChangeType(this["LOAN_INSAMOUNT"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<int> LOAN_INSARECEIVED
            {
                get
                {
                    return ((System.Nullable<int>)(StiReport.ChangeType(this["LOAN_INSARECEIVED"], typeof(System.Nullable<int>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> LOAN_INSBDATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["LOAN_INSBDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// Because LOAN_LAMOUNT is int?, a fractional part in the source cannot appear here.
            /// How a fractional source value becomes an int is decided inside ChangeType, not by
            /// this getter.
            /// </summary>
            public virtual System.Nullable<int> LOAN_LAMOUNT
            {
                get
                {
                    return ((System.Nullable<int>)(StiReport.ChangeType(this["LOAN_LAMOUNT"], typeof(System.Nullable<int>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> LOAN_LRDATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["LOAN_LRDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// MISSION_SDATE and MISSION_EDATE are independent nullable dates. Subtracting them
            /// gives a nullable TimeSpan: an end one day and six hours after the start yields
            /// 1.06:00:00, and .Days reads 1, not 2, because partial days are dropped.
            /// </summary>
            public virtual System.Nullable<System.DateTime> MISSION_SDATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["MISSION_SDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> MISSION_EDATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["MISSION_EDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// The entry and exit times are kept apart from the date columns. Combining them into
            /// one point in time takes something like MISSION_SDATE.Value.Date +
            /// MISSION_TENTRY.Value, which throws InvalidOperationException if either is null.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> MISSION_TENTRY
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["MISSION_TENTRY"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            public virtual System.Nullable<System.TimeSpan> MISSION_TEXIT
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["MISSION_TEXIT"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> MISSION_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["MISSION_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// These properties are typed as object, so report expressions get no compile-time
            /// type. The value arrives with whatever runtime type the conversion leaves it, and
            /// callers must test or convert it, e.g. with ToString() after a null check.
            /// </summary>
            public virtual object MOBILE_MOBILE
            {
                get
                {
                    // ChangeType is still called, but with typeof(object) as the target, so no
                    // specific type is enforced. Any cast to a concrete type happens in the
                    // calling expression.
                    return StiReport.ChangeType(this["MOBILE_MOBILE"], typeof(object), true);
                }
            }

            public virtual object MOBILE_DATESET
            {
                get
                {
                    return StiReport.ChangeType(this["MOBILE_DATESET"], typeof(object), true);
                }
            }

            public virtual object REAGENTANDTHESPONSOR_TITLE
            {
                get
                {
                    return StiReport.ChangeType(this["REAGENTANDTHESPONSOR_TITLE"], typeof(object), true);
                }
            }

            public virtual object REAGENTANDTHESPONSOR_NAME
            {
                get
                {
                    // Unlike its neighbours, this getter returns the indexer value directly,
                    // without ChangeType, so whatever object is stored under the key reaches the
                    // caller as it is.
                    return this["REAGENTANDTHESPONSOR_NAME"];
                }
            }

            public virtual object REAGENTANDTHESPONSOR_FAMILY
            {
                get
                {
                    return StiReport.ChangeType(this["REAGENTANDTHESPONSOR_FAMILY"], typeof(object), true);
                }
            }

            public virtual object REAGENTANDTHESPONSOR_TELL
            {
                get
                {
                    return StiReport.ChangeType(this["REAGENTANDTHESPONSOR_TELL"], typeof(object), true);
                }
            }

            public virtual object REAGENTANDTHESPONSOR_DATESET
            {
                get
                {
                    return StiReport.ChangeType(this["REAGENTANDTHESPONSOR_DATESET"], typeof(object), true);
                }
            }

            /// <summary>
            /// System.Data.Linq.Binary wraps a byte sequence. ToArray() on a non-null value yields
            /// a byte array for image use, but a null value must be checked first, because calling
            /// ToArray on it throws NullReferenceException.
            /// </summary>
            public virtual System.Data.Linq.Binary PICTURE_PICTURE
            {
                get
                {
                    return ((System.Data.Linq.Binary)(StiReport.ChangeType(this["PICTURE_PICTURE"], typeof(System.Data.Linq.Binary), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> PICTURE_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["PICTURE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> SETSHIFTPRIVATE_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(StiReport.ChangeType(this["SETSHIFTPRIVATE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// The shift columns come in pairs numbered 1 and 2 per suffix. Each getter reads and
            /// converts on its own, so one member of a pair can be null while the other has a
            /// value, and nothing here orders them.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSAT1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["SETSHIFTPRIVATE_INSAT1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSAT2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["SETSHIFTPRIVATE_INSAT2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSUN1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["SETSHIFTPRIVATE_INSUN1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSUN2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["SETSHIFTPRIVATE_INSUN2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INMON1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["SETSHIFTPRIVATE_INMON1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INMON2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["SETSHIFTPRIVATE_INMON2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INFRI1
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["SETSHIFTPRIVATE_INFRI1"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            /// <summary>
            /// Same nullable TimeSpan pattern as the other shift pairs. When comparing the 2 value
            /// with the 1 value, check HasValue first, because a lifted comparison such as a &lt; b
            /// is false whenever either side is null.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INFRI2
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(StiReport.ChangeType(this["SETSHIFTPRIVATE_INFRI2"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
        }
    }
}
#pragma warning restore 1591
