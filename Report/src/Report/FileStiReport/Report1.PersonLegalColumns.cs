/*
 * Exposes one wide row of columns to a Stimulsoft report as read-only typed properties, grouped by
 * column-name prefixes such as LEGALSTATUSPUBLIC, LOAN, MISSION, PERSON, PERSONAL and
 * SETSHIFTPRIVATE. Every getter takes the same path. It fetches the raw value through the business
 * object's string indexer using its column name, passes that value to StiReport.ChangeType with
 * the target type, and casts the result. The class declares no fields of its own, so properties
 * can be read in any order and each read stands apart from the others. The declared type of each
 * property decides how nulls, arithmetic and comparisons behave in report expressions.
 */
namespace Report.FileStiReport
{
    using System;
    using System.Windows.Forms;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Components;
    
    public partial class Report1 : Stimulsoft.Report.StiReport
    {
        public partial class PersonalTableNewBusinessObject : Stimulsoft.Report.Dictionary.StiBusinessObject
        {
            /// <summary>
            /// Each property reads its value from the business object by the exact column name in
            /// the indexer string. Renaming a property does not change the column it reads, but
            /// renaming the string does, so the two must be changed together.
            /// </summary>
            public virtual TimeSpan? LEGALSTATUSPRIVATE_TETHURSDAY
            {
                // Getters have no setters, so the report can only read these columns through this
                // class. Each read goes through the indexer again; nothing is cached between
                // calls.
                get
                {
                    // Passing true as the last ChangeType argument asks the conversion to handle
                    // null input. For a nullable target like TimeSpan?, a missing time reaches the
                    // report as null rather than failing the cast.
                    return (TimeSpan?)StiReport.ChangeType(this["LEGALSTATUSPRIVATE_TETHURSDAY"], typeof(TimeSpan?), true);
                }
            }

            /// <summary>
            /// Money and count columns are exposed as double? so a null column stays null instead
            /// of turning into 0. Report expressions that add these values must deal with null
            /// themselves.
            /// </summary>
            public virtual double? LEGALSTATUSPRIVATE_TRANSPORTATION
            {
                get
                {
                    // The cast unboxes the object that ChangeType returns. It succeeds only for
                    // null or a boxed double; a boxed int or decimal would throw
                    // InvalidCastException here, so the conversion step has to yield exactly
                    // double.
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPRIVATE_TRANSPORTATION"], typeof(double?), true);
                }
            }

            /// <summary>
            /// Lifted arithmetic applies to this value. If the column is null, YEARS + 1 is null
            /// rather than 1, and both YEARS &gt; 0 and YEARS &lt;= 0 evaluate to false.
            /// </summary>
            public virtual double? LEGALSTATUSPRIVATE_YEARS
            {
                get
                {
                    // A stored fractional value such as 2.5 stays 2.5 here. Any rounding to whole
                    // years has to happen in the report expression.
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPRIVATE_YEARS"], typeof(double?), true);
                }
            }

            /// <summary>
            /// Nothing here scales or clamps the value. A stored 12.5 reaches the report as 12.5,
            /// and a value outside the 0 to 100 range passes through unchanged.
            /// </summary>
            public virtual double? LEGALSTATUSPUBLIC_ABSENTPERCENT
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ABSENTPERCENT"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_ADRINSURANCE
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ADRINSURANCE"], typeof(double?), true);
                }
            }

            /// <summary>
            /// A sum of several of these columns, such as AFOOD + AHOUSING + ALUNCH, becomes null
            /// as soon as any one of them is null. A row holding 100, null and 50 totals null, not
            /// 150.
            /// </summary>
            public virtual double? LEGALSTATUSPUBLIC_AFOOD
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AFOOD"], typeof(double?), true);
                }
            }

            /// <summary>
            /// GetValueOrDefault() on this property gives 0 for a null column, which lets the value
            /// join a total without turning the whole sum null.
            /// </summary>
            public virtual double? LEGALSTATUSPUBLIC_AGIFT
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AGIFT"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_AHOUSING
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AHOUSING"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_AHPMOUNTH
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AHPMOUNTH"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_ALUNCH
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ALUNCH"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_AMISSION
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_AMISSION"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_ANWORK
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ANWORK"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_APLEAVE
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_APLEAVE"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_ASHIFT
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ASHIFT"], typeof(double?), true);
                }
            }

            /// <summary>
            /// A deduction of 0 and a missing deduction stay distinct values here. A test such as
            /// ATDEDUCTED == 0 is false when the column is null.
            /// </summary>
            public virtual double? LEGALSTATUSPUBLIC_ATDEDUCTED
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ATDEDUCTED"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_BON
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_BON"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_BRWORKRS
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_BRWORKRS"], typeof(double?), true);
                }
            }

            /// <summary>
            /// These are double values, so amounts carry binary floating-point rounding. For
            /// example, 0.1 + 0.2 evaluates to 0.30000000000000004, and totals compared for
            /// equality can differ in the last digits.
            /// </summary>
            public virtual double? LEGALSTATUSPUBLIC_CRAMOUNT
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_CRAMOUNT"], typeof(double?), true);
                }
            }

            /// <summary>
            /// Date columns are exposed as DateTime?, and the cast to DateTime? accepts a null
            /// result. An empty date prints blank instead of as DateTime.MinValue.
            /// </summary>
            public virtual DateTime? LEGALSTATUSPUBLIC_DATESET
            {
                // For the cast to work, ChangeType must return either a boxed DateTime or null. A
                // date carried as a string would fail this unboxing cast unless the conversion has
                // already turned it into a DateTime.
                get
                {
                    return (DateTime?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_DATESET"], typeof(DateTime?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_EFFICIENCY
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_EFFICIENCY"], typeof(double?), true);
                }
            }

            /// <summary>
            /// The shift start and end are separate TimeSpan? values. A span between them computed
            /// in the report gives a negative result when the end is earlier than the start, for
            /// example 22:00 to 06:00 gives -16 hours.
            /// </summary>
            public virtual TimeSpan? LEGALSTATUSPUBLIC_ETNSHIFT
            {
                get
                {
                    // This column pairs with LEGALSTATUSPUBLIC_STNSHIFT further down. Both are
                    // read independently, so one can be null while the other holds a time.
                    return (TimeSpan?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_ETNSHIFT"], typeof(TimeSpan?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_FAOVERTIME
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_FAOVERTIME"], typeof(double?), true);
                }
            }

            /// <summary>
            /// The M-prefixed amounts from MADVANCE to MREWARD are typed like the A-prefixed ones
            /// above, so the same null-propagation rule holds when they are added or subtracted.
            /// </summary>
            public virtual double? LEGALSTATUSPUBLIC_MADVANCE
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MADVANCE"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_MEABSENTEEISM
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MEABSENTEEISM"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_MEXTRA
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MEXTRA"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_MFEE
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MFEE"], typeof(double?), true);
                }
            }

            /// <summary>
            /// MLOAN is a double? while LOAN_LAMOUNT below is an int?. Mixing them in one
            /// expression promotes the int to double, so 250.5 + 1000 gives 1250.5.
            /// </summary>
            public virtual double? LEGALSTATUSPUBLIC_MLOAN
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MLOAN"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_MREWARD
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_MREWARD"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_NAOVERTIME
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NAOVERTIME"], typeof(double?), true);
                }
            }

            /// <summary>
            /// Hours are held as a TimeSpan?, not as a number. A value of 7 hours 30 minutes has
            /// TotalHours 7.5, while its Hours property is 7 and its Minutes property is 30.
            /// </summary>
            public virtual TimeSpan? LEGALSTATUSPUBLIC_NEWHOURS
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NEWHOURS"], typeof(TimeSpan?), true);
                }
            }

            /// <summary>
            /// Subtracting two of these spans gives a TimeSpan. If either side is null, the lifted
            /// subtraction gives null instead of throwing.
            /// </summary>
            public virtual TimeSpan? LEGALSTATUSPUBLIC_NSWHOURS
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_NSWHOURS"], typeof(TimeSpan?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_PERSUASIVE
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_PERSUASIVE"], typeof(double?), true);
                }
            }

            /// <summary>
            /// STNSHIFT holds the start and ETNSHIFT the end of the same shift. With STNSHIFT at
            /// 08:00 and ETNSHIFT at 16:30, ETNSHIFT - STNSHIFT is 8 hours 30 minutes.
            /// </summary>
            public virtual TimeSpan? LEGALSTATUSPUBLIC_STNSHIFT
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_STNSHIFT"], typeof(TimeSpan?), true);
                }
            }

            /// <summary>
            /// TBTHURSDAY and TETHURSDAY below form another pair of independent times. An
            /// expression that uses only one of them gets no check that the other is set.
            /// </summary>
            public virtual TimeSpan? LEGALSTATUSPUBLIC_TBTHURSDAY
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TBTHURSDAY"], typeof(TimeSpan?), true);
                }
            }

            public virtual TimeSpan? LEGALSTATUSPUBLIC_TETHURSDAY
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TETHURSDAY"], typeof(TimeSpan?), true);
                }
            }

            /// <summary>
            /// The public and private transportation values are separate columns with separate
            /// properties. A report that shows both does two lookups per row, and the two values
            /// can differ.
            /// </summary>
            public virtual double? LEGALSTATUSPUBLIC_TRANSPORTATION
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_TRANSPORTATION"], typeof(double?), true);
                }
            }

            public virtual double? LEGALSTATUSPUBLIC_YEARS
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LEGALSTATUSPUBLIC_YEARS"], typeof(double?), true);
                }
            }

            /// <summary>
            /// The loan group begins here. Its dates are DateTime?, so LOAN_LRDATE - LOAN_INSBDATE
            /// gives a TimeSpan? whose Days is the count of whole days between them, for example 30
            /// for the first and last day of a 31-day month.
            /// </summary>
            public virtual DateTime? LOAN_DATESET
            {
                get
                {
                    return (DateTime?)StiReport.ChangeType(this["LOAN_DATESET"], typeof(DateTime?), true);
                }
            }

            public virtual double? LOAN_INSAMOUNT
            {
                get
                {
                    return (double?)StiReport.ChangeType(this["LOAN_INSAMOUNT"], typeof(double?), true);
                }
            }

            /// <summary>
            /// This column is typed int? while LOAN_INSAMOUNT is double?. A fractional value here
            /// is converted to a whole number, not kept as a fraction.
            /// </summary>
            public virtual int? LOAN_INSARECEIVED
            {
                get
                {
                    // Division between int values truncates, so 1000 / 3 gives 333. Dividing by a
                    // zero value throws DivideByZeroException, while a null divisor gives null.
                    return (int?)StiReport.ChangeType(this["LOAN_INSARECEIVED"], typeof(int?), true);
                }
            }

            public virtual DateTime? LOAN_INSBDATE
            {
                get
                {
                    return (DateTime?)StiReport.ChangeType(this["LOAN_INSBDATE"], typeof(DateTime?), true);
                }
            }

            /// <summary>
            /// The loan amount is int?, so it holds whole amounts only, up to Int32.MaxValue, which
            /// is 2,147,483,647.
            /// </summary>
            public virtual int? LOAN_LAMOUNT
            {
                // In an unchecked context, adding 1 to Int32.MaxValue wraps to -2,147,483,648.
                // Totals built from many of these values can therefore wrap unless they are
                // widened to long or double first.
                get
                {
                    return (int?)StiReport.ChangeType(this["LOAN_LAMOUNT"], typeof(int?), true);
                }
            }

            public virtual DateTime? LOAN_LRDATE
            {
                get
                {
                    return (DateTime?)StiReport.ChangeType(this["LOAN_LRDATE"], typeof(DateTime?), true);
                }
            }

            public virtual DateTime? MISSION_DATESET
            {
                get
                {
                    return (DateTime?)StiReport.ChangeType(this["MISSION_DATESET"], typeof(DateTime?), true);
                }
            }

            /// <summary>
            /// MISSION_EDATE - MISSION_SDATE counts elapsed time, not calendar days inclusive. A
            /// mission from the 3rd to the 5th gives 2 days, and one that starts and ends on the
            /// same day gives zero.
            /// </summary>
            public virtual DateTime? MISSION_EDATE
            {
                get
                {
                    return (DateTime?)StiReport.ChangeType(this["MISSION_EDATE"], typeof(DateTime?), true);
                }
            }

            public virtual DateTime? MISSION_SDATE
            {
                get
                {
                    return (DateTime?)StiReport.ChangeType(this["MISSION_SDATE"], typeof(DateTime?), true);
                }
            }

            /// <summary>
            /// Entry and exit times are kept apart from the dates, so a full moment is
            /// MISSION_SDATE + MISSION_TENTRY. Adding a TimeSpan to a DateTime gives a DateTime; a
            /// date at midnight plus 08:15 gives that date at 08:15.
            /// </summary>
            public virtual TimeSpan? MISSION_TENTRY
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["MISSION_TENTRY"], typeof(TimeSpan?), true);
                }
            }

            public virtual TimeSpan? MISSION_TEXIT
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["MISSION_TEXIT"], typeof(TimeSpan?), true);
                }
            }

            /// <summary>
            /// Typed as object, so ChangeType does no real conversion and the raw column value
            /// passes through. Report expressions get no typed date or string here and must cast it
            /// themselves.
            /// </summary>
            public virtual object MOBILE_DATESET
            {
                // No cast follows the call, so whatever object ChangeType returns, null included,
                // is handed on. This getter has no cast that could throw InvalidCastException the
                // way the typed getters can.
                get
                {
                    return StiReport.ChangeType(this["MOBILE_DATESET"], typeof(object), true);
                }
            }

            /// <summary>
            /// Also object-typed like MOBILE_DATESET. Formatting in the report depends on whatever
            /// runtime type the column holds.
            /// </summary>
            public virtual object MOBILE_MOBILE
            {
                get
                {
                    return StiReport.ChangeType(this["MOBILE_MOBILE"], typeof(object), true);
                }
            }

            /// <summary>
            /// OVERTIME_DATE and OVERTIME_DATESET are two distinct columns, and nothing here
            /// relates one to the other.
            /// </summary>
            public virtual DateTime? OVERTIME_DATE
            {
                get
                {
                    return (DateTime?)StiReport.ChangeType(this["OVERTIME_DATE"], typeof(DateTime?), true);
                }
            }

            public virtual DateTime? OVERTIME_DATESET
            {
                get
                {
                    return (DateTime?)StiReport.ChangeType(this["OVERTIME_DATESET"], typeof(DateTime?), true);
                }
            }

            public virtual TimeSpan? OVERTIME_ETIME
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["OVERTIME_ETIME"], typeof(TimeSpan?), true);
                }
            }

            /// <summary>
            /// With OVERTIME_STIME at 17:00 and OVERTIME_ETIME at 19:45, ETIME - STIME is 2 hours
            /// 45 minutes, which is TotalHours 2.75.
            /// </summary>
            public virtual TimeSpan? OVERTIME_STIME
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["OVERTIME_STIME"], typeof(TimeSpan?), true);
                }
            }

            /// <summary>
            /// OVERTIME_VALUETIME is read as its own column and is not derived here from
            /// OVERTIME_STIME and OVERTIME_ETIME. If the report computes the span itself, its
            /// result can differ from this stored value.
            /// </summary>
            public virtual TimeSpan? OVERTIME_VALUETIME
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["OVERTIME_VALUETIME"], typeof(TimeSpan?), true);
                }
            }

            /// <summary>
            /// The person group begins here. String columns use a reference cast, which passes null
            /// through without error. Concatenation treats null as empty, so "Addr: " + null gives
            /// "Addr: ".
            /// </summary>
            public virtual string PERSON_ADDRESS
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_ADDRESS"], typeof(string), true);
                }
            }

            public virtual string PERSON_ARANK
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_ARANK"], typeof(string), true);
                }
            }

            /// <summary>
            /// Subtracting this date from another DateTime? gives a TimeSpan? counted in days, not
            /// in calendar years. Turning it into an age needs separate year arithmetic.
            /// </summary>
            public virtual DateTime? PERSON_BDATE
            {
                get
                {
                    return (DateTime?)StiReport.ChangeType(this["PERSON_BDATE"], typeof(DateTime?), true);
                }
            }

            public virtual DateTime? PERSON_DATESET
            {
                get
                {
                    return (DateTime?)StiReport.ChangeType(this["PERSON_DATESET"], typeof(DateTime?), true);
                }
            }

            public virtual string PERSON_EDU
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_EDU"], typeof(string), true);
                }
            }

            public virtual string PERSON_EDUAS
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_EDUAS"], typeof(string), true);
                }
            }

            /// <summary>
            /// The raw string comes back with no format check. An empty string and null are
            /// different results, and string.IsNullOrEmpty covers both.
            /// </summary>
            public virtual string PERSON_EMAIL
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_EMAIL"], typeof(string), true);
                }
            }

            public virtual string PERSON_FNAME
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_FNAME"], typeof(string), true);
                }
            }

            /// <summary>
            /// Gender is a bool?, so there are three states: true, false and null. Report
            /// expressions that test only true or false treat null as neither.
            /// </summary>
            public virtual bool? PERSON_GENDER
            {
                get
                {
                    // Reading .Value on a null result throws InvalidOperationException.
                    // GetValueOrDefault() returns false and so merges the null case into the false
                    // case.
                    return (bool?)StiReport.ChangeType(this["PERSON_GENDER"], typeof(bool?), true);
                }
            }

            public virtual string PERSON_GILDER
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_GILDER"], typeof(string), true);
                }
            }

            public virtual string PERSON_HSTATUS
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_HSTATUS"], typeof(string), true);
                }
            }

            /// <summary>
            /// Columns such as this one, PERSON_NCODE and PERSON_PCODE are strings, so a stored
            /// value like 0012 keeps its leading zeros, which a numeric type would drop.
            /// </summary>
            public virtual string PERSON_IDNUM
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_IDNUM"], typeof(string), true);
                }
            }

            /// <summary>
            /// Marital status is a nullable bool, like PERSON_GENDER, so a null value must be
            /// handled separately from false.
            /// </summary>
            public virtual bool? PERSON_MARITAL
            {
                get
                {
                    // PERSON_MARITAL == false is false for null, while PERSON_MARITAL != true is
                    // true for null. The two tests therefore disagree on rows that have no value.
                    return (bool?)StiReport.ChangeType(this["PERSON_MARITAL"], typeof(bool?), true);
                }
            }

            /// <summary>
            /// PERSON_MSTATUS is a separate string column read independently of PERSON_MARITAL, and
            /// nothing here keeps the two consistent.
            /// </summary>
            public virtual string PERSON_MSTATUS
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_MSTATUS"], typeof(string), true);
                }
            }

            public virtual string PERSON_NATIONALITY
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_NATIONALITY"], typeof(string), true);
                }
            }

            /// <summary>
            /// The child count is int?. A null value means the value is unknown, not zero children.
            /// </summary>
            public virtual int? PERSON_NCHILDEREN
            {
                get
                {
                    // PERSON_NCHILDEREN > 0 is false for null as well as for 0, so a filter on it
                    // drops rows with unknown counts along with rows of zero.
                    return (int?)StiReport.ChangeType(this["PERSON_NCHILDEREN"], typeof(int?), true);
                }
            }

            public virtual string PERSON_NCODE
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_NCODE"], typeof(string), true);
                }
            }

            public virtual string PERSON_PCODE
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_PCODE"], typeof(string), true);
                }
            }

            public virtual string PERSON_PGRADUATION
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_PGRADUATION"], typeof(string), true);
                }
            }

            public virtual string PERSON_PLACEB
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_PLACEB"], typeof(string), true);
                }
            }

            public virtual string PERSON_PLACEBD
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_PLACEBD"], typeof(string), true);
                }
            }

            public virtual string PERSON_RELIGION
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSON_RELIGION"], typeof(string), true);
                }
            }

            /// <summary>
            /// The personal group begins here. A1NUMBER and A2NUMBER are strings, so sorting them
            /// orders by text, which places "10" before "9".
            /// </summary>
            public virtual string PERSONAL_A1NUMBER
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSONAL_A1NUMBER"], typeof(string), true);
                }
            }

            public virtual string PERSONAL_A2NUMBER
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSONAL_A2NUMBER"], typeof(string), true);
                }
            }

            /// <summary>
            /// Typed byte?, so only values from 0 to 255 fit. A larger number in the column cannot
            /// be represented by this property.
            /// </summary>
            public virtual byte? PERSONAL_AMOUNTWHPM
            {
                get
                {
                    // Arithmetic promotes byte to int, so adding two of these values, 200 and 100,
                    // gives the int 300 rather than wrapping at 255. Only the value read from the
                    // column is limited to the byte range.
                    return (byte?)StiReport.ChangeType(this["PERSONAL_AMOUNTWHPM"], typeof(byte?), true);
                }
            }

            /// <summary>
            /// The base payment is int? while PERSONAL_PPAYMENT is a string. Arithmetic in the
            /// report works on this value only, not on PERSONAL_PPAYMENT.
            /// </summary>
            public virtual int? PERSONAL_BPAYMENT
            {
                get
                {
                    // Multiplying two int values stays int, so a large BPAYMENT times a count can
                    // pass Int32.MaxValue and wrap in an unchecked context. For example,
                    // 100,000,000 * 25 is already beyond that limit.
                    return (int?)StiReport.ChangeType(this["PERSONAL_BPAYMENT"], typeof(int?), true);
                }
            }

            public virtual DateTime? PERSONAL_DATESET
            {
                get
                {
                    return (DateTime?)StiReport.ChangeType(this["PERSONAL_DATESET"], typeof(DateTime?), true);
                }
            }

            public virtual string PERSONAL_ENTERPRISE
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSONAL_ENTERPRISE"], typeof(string), true);
                }
            }

            /// <summary>
            /// Name parts live in separate columns (PERSONAL_NAME, PERSONAL_FAMILY,
            /// PERSONAL_GNAME). Joining them with + does not skip a null part, so "A" + " " + null
            /// gives "A " with a trailing space.
            /// </summary>
            public virtual string PERSONAL_FAMILY
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSONAL_FAMILY"], typeof(string), true);
                }
            }

            public virtual string PERSONAL_GNAME
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSONAL_GNAME"], typeof(string), true);
                }
            }

            public virtual string PERSONAL_INSNUMBER
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSONAL_INSNUMBER"], typeof(string), true);
                }
            }

            public virtual string PERSONAL_JOB
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSONAL_JOB"], typeof(string), true);
                }
            }

            public virtual string PERSONAL_NAME
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSONAL_NAME"], typeof(string), true);
                }
            }

            public virtual string PERSONAL_NPERSSONAL
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSONAL_NPERSSONAL"], typeof(string), true);
                }
            }

            public virtual string PERSONAL_PPAYMENT
            {
                get
                {
                    // Because this value is text, double.Parse on it throws FormatException when
                    // the text is not a number, while double.TryParse returns false instead.
                    return (string)StiReport.ChangeType(this["PERSONAL_PPAYMENT"], typeof(string), true);
                }
            }

            public virtual string PERSONAL_TCOOPERATION
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSONAL_TCOOPERATION"], typeof(string), true);
                }
            }

            public virtual string PERSONAL_TINSURANCE
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSONAL_TINSURANCE"], typeof(string), true);
                }
            }

            public virtual string PERSONAL_TTAX
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSONAL_TTAX"], typeof(string), true);
                }
            }

            public virtual DateTime? PERSONAL_WBDATE
            {
                get
                {
                    return (DateTime?)StiReport.ChangeType(this["PERSONAL_WBDATE"], typeof(DateTime?), true);
                }
            }

            public virtual string PERSONAL_WORKHOUSE
            {
                get
                {
                    return (string)StiReport.ChangeType(this["PERSONAL_WORKHOUSE"], typeof(string), true);
                }
            }

            /// <summary>
            /// This is the only non-nullable value type in the class. The cast to int needs a
            /// non-null result from ChangeType, so report filters or joins on this key expect every
            /// row to carry an id.
            /// </summary>
            public virtual int PERSONALID
            {
                get
                {
                    // Unboxing a null result to int throws NullReferenceException. A row whose id
                    // is missing therefore stops the read with an exception rather than giving 0.
                    return (int)StiReport.ChangeType(this["PERSONALID"], typeof(int), true);
                }
            }

            public virtual DateTime? PICTURE_DATESET
            {
                get
                {
                    return (DateTime?)StiReport.ChangeType(this["PICTURE_DATESET"], typeof(DateTime?), true);
                }
            }

            /// <summary>
            /// The photo is returned as System.Data.Linq.Binary, the LINQ to SQL byte wrapper. An
            /// image component has to get the bytes through ToArray() before it can draw them, and
            /// a null value means there is no picture.
            /// </summary>
            public virtual System.Data.Linq.Binary PICTURE_PICTURE
            {
                get
                {
                    // Unlike the nullable value types, this is a reference cast, so a null result
                    // passes through and no unboxing takes place.
                    return (System.Data.Linq.Binary)StiReport.ChangeType(this["PICTURE_PICTURE"], typeof(System.Data.Linq.Binary), true);
                }
            }

            /// <summary>
            /// Sponsor columns are all exposed as object, like the MOBILE columns. Their values
            /// reach the report as they are, with no typed conversion.
            /// </summary>
            public virtual object REAGENTANDTHESPONSOR_DATESET
            {
                get
                {
                    // Because this date is typed as object, == against another object compares
                    // references, not dates. Two boxed DateTime values with equal dates can
                    // compare unequal unless both are cast to DateTime first.
                    return StiReport.ChangeType(this["REAGENTANDTHESPONSOR_DATESET"], typeof(object), true);
                }
            }

            public virtual object REAGENTANDTHESPONSOR_FAMILY
            {
                get
                {
                    return StiReport.ChangeType(this["REAGENTANDTHESPONSOR_FAMILY"], typeof(object), true);
                }
            }

            public virtual object REAGENTANDTHESPONSOR_NAME
            {
                get
                {
                    return StiReport.ChangeType(this["REAGENTANDTHESPONSOR_NAME"], typeof(object), true);
                }
            }

            public virtual object REAGENTANDTHESPONSOR_TELL
            {
                get
                {
                    // ToString() on this value gives its text form, but calling it on a null
                    // result throws NullReferenceException. Convert.ToString returns an empty
                    // string for null instead.
                    return StiReport.ChangeType(this["REAGENTANDTHESPONSOR_TELL"], typeof(object), true);
                }
            }

            public virtual object REAGENTANDTHESPONSOR_TITLE
            {
                get
                {
                    return StiReport.ChangeType(this["REAGENTANDTHESPONSOR_TITLE"], typeof(object), true);
                }
            }

            /// <summary>
            /// The private shift set is one column per weekday and slot, where 1 and 2 are the
            /// first and second entry time of that day. The day names (FRI, MON, SAT, SUN) only
            /// appear in these column names, and each needs its own property.
            /// </summary>
            public virtual DateTime? SETSHIFTPRIVATE_DATESET
            {
                get
                {
                    // Only the date of the setting is held here. The per-day slots below carry
                    // times alone, with no date attached.
                    return (DateTime?)StiReport.ChangeType(this["SETSHIFTPRIVATE_DATESET"], typeof(DateTime?), true);
                }
            }

            /// <summary>
            /// Each slot is an independent TimeSpan?, and a null value means no entry was set for
            /// that slot. Nothing here checks that slot 2 comes after slot 1.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPRIVATE_INFRI1
            {
                get
                {
                    // Slot 2 minus slot 1 gives the gap between the two entries. With 07:30 and
                    // 13:00 the gap is 5 hours 30 minutes, and with slot 2 unset the lifted
                    // subtraction gives null.
                    return (TimeSpan?)StiReport.ChangeType(this["SETSHIFTPRIVATE_INFRI1"], typeof(TimeSpan?), true);
                }
            }

            public virtual TimeSpan? SETSHIFTPRIVATE_INFRI2
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["SETSHIFTPRIVATE_INFRI2"], typeof(TimeSpan?), true);
                }
            }

            /// <summary>
            /// No SETSHIFTPRIVATE property reads any day other than FRI, MON, SAT and SUN, each
            /// through its own two slots.
            /// </summary>
            public virtual TimeSpan? SETSHIFTPRIVATE_INMON1
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["SETSHIFTPRIVATE_INMON1"], typeof(TimeSpan?), true);
                }
            }

            public virtual TimeSpan? SETSHIFTPRIVATE_INMON2
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["SETSHIFTPRIVATE_INMON2"], typeof(TimeSpan?), true);
                }
            }

            public virtual TimeSpan? SETSHIFTPRIVATE_INSAT1
            {
                get
                {
                    // Comparing slots with < or > works on TimeSpan values, and a null on either
                    // side makes the comparison false.
                    return (TimeSpan?)StiReport.ChangeType(this["SETSHIFTPRIVATE_INSAT1"], typeof(TimeSpan?), true);
                }
            }

            public virtual TimeSpan? SETSHIFTPRIVATE_INSAT2
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["SETSHIFTPRIVATE_INSAT2"], typeof(TimeSpan?), true);
                }
            }

            public virtual TimeSpan? SETSHIFTPRIVATE_INSUN1
            {
                get
                {
                    return (TimeSpan?)StiReport.ChangeType(this["SETSHIFTPRIVATE_INSUN1"], typeof(TimeSpan?), true);
                }
            }

            public virtual TimeSpan? SETSHIFTPRIVATE_INSUN2
            {
                get
                {
                    // The last slot uses the same single lookup and cast as the rest. Adding
                    // another day means a new property with its own exact column string in the
                    // indexer.
                    return (TimeSpan?)StiReport.ChangeType(this["SETSHIFTPRIVATE_INSUN2"], typeof(TimeSpan?), true);
                }
            }
        }
    }
}
