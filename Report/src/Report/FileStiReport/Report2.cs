#pragma warning disable 1591

namespace Report.FileStiReport
{
    using System;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    
    public partial class Report2 : Stimulsoft.Report.StiReport
    {
        public partial class PersonalTableNewBusinessObject : Stimulsoft.Report.Dictionary.StiBusinessObject
        {
            #region StiBusinessObject.BusinessObjects

            /// <summary>
            /// Builds the business object by forwarding four literal strings to the
            /// StiBusinessObject constructor. The second and third equal the class name without its
            /// suffix, and the fourth is a fixed identifier. The class declares no fields of its
            /// own, so nothing else needs initializing here, and every later read goes through the
            /// base indexer.
            /// </summary>
            public PersonalTableNewBusinessObject() : 
                    base("Table", "PersonalTableNew", "PersonalTableNew", "3a0f354254bf4dfaaa59b1a1334c8f83")
            {
            }

            #endregion

            #region StiBusinessObject.Properties
            /// <summary>
            /// The ABSENT_ group reads its columns as nullable dates, times and flags. Nothing is
            /// cached, so each access repeats both the indexer lookup and the ChangeType
            /// conversion.
            /// </summary>
            public virtual DateTime? ABSENT_DATE
            {
                get
                {
                    // The key string, not the property name, selects the column. Renaming the
                    // property leaves the lookup unchanged, while a typo in the key reads a
                    // different or missing column. The cast after ChangeType only unboxes: a null
                    // result becomes a DateTime? with HasValue false, and any boxed type other
                    // than DateTime makes the cast throw InvalidCastException.
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_DATE"], typeof(DateTime?), true)));
                }
            }

            public virtual DateTime? ABSENT_DATESET
            {
                get
                {
                    // Comparisons between two DateTime? values are lifted, so comparing this with
                    // ABSENT_SDATE yields false rather than throwing when either side is null.
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_DATESET"], typeof(DateTime?), true)));
                }
            }

            public virtual DateTime? ABSENT_EDATE
            {
                get
                {
                    // Subtracting ABSENT_SDATE from this gives a TimeSpan? that is null whenever
                    // either side is null. Callers computing a span must handle that case before
                    // touching .Value.
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_EDATE"], typeof(DateTime?), true)));
                }
            }

            /// <summary>
            /// Clock-style columns in this class are typed TimeSpan? rather than DateTime?, so they
            /// carry no calendar date. Adding one to a DateTime? yields a DateTime? that is null if
            /// either operand is null.
            /// </summary>
            public virtual TimeSpan? ABSENT_ETIME
            {
                get
                {
                    // A boxed TimeSpan unboxes here. If ChangeType hands back any other boxed
                    // type, such as a DateTime or a string, the cast throws InvalidCastException
                    // instead of converting.
                    return ((TimeSpan?)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_ETIME"], typeof(TimeSpan?), true)));
                }
            }

            public virtual DateTime? ABSENT_SDATE
            {
                get
                {
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_SDATE"], typeof(DateTime?), true)));
                }
            }

            public virtual TimeSpan? ABSENT_STIME
            {
                get
                {
                    // Subtracting this from ABSENT_ETIME gives a TimeSpan?: for example, 17:30
                    // minus 08:00 is 09:30. A null on either side gives null rather than a number.
                    return ((TimeSpan?)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_STIME"], typeof(TimeSpan?), true)));
                }
            }

            /// <summary>
            /// Flags come back as three-state bool?, and an if statement cannot take bool?
            /// directly. Writing ABSENT_TYPE == true treats null the same as false; test HasValue
            /// when null must be told apart.
            /// </summary>
            public virtual bool? ABSENT_TYPE
            {
                get
                {
                    // Unboxing to bool? succeeds only for a boxed bool or null. A numeric 0 or 1
                    // left unconverted by ChangeType would make this cast throw.
                    return ((bool?)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_TYPE"], typeof(bool?), true)));
                }
            }

            public virtual TimeSpan? ABSENT_VALUETIME
            {
                get
                {
                    // TimeSpan? addition is lifted, so summing this over rows with + gives null as
                    // soon as one row holds null. Applying GetValueOrDefault() to each term maps
                    // null to TimeSpan.Zero and keeps the total defined.
                    return ((TimeSpan?)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_VALUETIME"], typeof(TimeSpan?), true)));
                }
            }

            /// <summary>
            /// The BILL_ group is mostly double? amounts, with a few dates and one int?. Double is
            /// binary floating point, so 0.1 + 0.2 gives 0.30000000000000004; use display
            /// formatting or a tolerance where exact equality matters.
            /// </summary>
            public virtual double? BILL_AAD
            {
                get
                {
                    // Unboxing to double? accepts only a boxed double or null. A boxed decimal or
                    // int reaching this cast throws, so any numeric widening must already have
                    // happened inside ChangeType.
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_AAD"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_ABSENCE
            {
                get
                {
                    // Lifted subtraction applies here too: with BILL_ENTITLEMENT at 1000 and this
                    // null, the difference is null, not 1000. Defaulting each operand with ?? 0
                    // keeps a total numeric.
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_ABSENCE"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_ADVANCE
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_ADVANCE"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_BEN
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_BEN"], typeof(double?), true)));
                }
            }

            /// <summary>
            /// Each prefix group has its own DATESET key, read by its own getter. Reading this one
            /// says nothing about LEAVE_DATESET or FEE_DATESET on the same row.
            /// </summary>
            public virtual DateTime? BILL_DATESET
            {
                get
                {
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DATESET"], typeof(DateTime?), true)));
                }
            }

            public virtual double? BILL_DEBT
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DEBT"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_DEDUCTIONS
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DEDUCTIONS"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_DESCENDANTS
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DESCENDANTS"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_DLAW
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DLAW"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_EFFICIENCY
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_EFFICIENCY"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_ENTITLEMENT
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_ENTITLEMENT"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_FEE
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_FEE"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_FESTIVE
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_FESTIVE"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_FINE
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_FINE"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_GROCERY
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_GROCERY"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_INSLOANS
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_INSLOANS"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_LUNCH
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_LUNCH"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_MISSION
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_MISSION"], typeof(double?), true)));
                }
            }

            /// <summary>
            /// Typed as a full DateTime? despite the name, so grouping by month means taking Year
            /// and Month from .Value. Rows where this is null have no Value to group on and need
            /// their own branch.
            /// </summary>
            public virtual DateTime? BILL_MONTH
            {
                get
                {
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_MONTH"], typeof(DateTime?), true)));
                }
            }

            /// <summary>
            /// Read as double? like the amounts around it, so a whole count arrives with a
            /// fractional type. Comparing it with == against an int literal works through lifted
            /// conversion, but formatting shows decimals unless a format string trims them.
            /// </summary>
            public virtual double? BILL_NOMOUNTH
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_NOMOUNTH"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_NOPAYMENT
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_NOPAYMENT"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_NOVERTIME
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_NOVERTIME"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_NPAYMENT
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_NPAYMENT"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_OFRIDAY
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_OFRIDAY"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_OVERTIME
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_OVERTIME"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_RBPAYMENT
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_RBPAYMENT"], typeof(double?), true)));
                }
            }

            public virtual DateTime? BILL_REGDATE
            {
                get
                {
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_REGDATE"], typeof(DateTime?), true)));
                }
            }

            public virtual double? BILL_REWARD
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_REWARD"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_SHIFTS
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_SHIFTS"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_SICK
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_SICK"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_SLEAVE
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_SLEAVE"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_SPINSURNCE
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_SPINSURNCE"], typeof(double?), true)));
                }
            }

            /// <summary>
            /// The only integer in the BILL_ group, and this class gives its values no meaning. A
            /// switch over int? needs a null case distinct from every number.
            /// </summary>
            public virtual int? BILL_STATE
            {
                get
                {
                    // A boxed long or short will not unbox to int?; only a boxed int or null
                    // passes this cast.
                    return ((int?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_STATE"], typeof(int?), true)));
                }
            }

            public virtual double? BILL_TADOO
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_TADOO"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_TRANSPORTATION
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_TRANSPORTATION"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_TTABSENCE
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_TTABSENCE"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_TTOVERTIME
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_TTOVERTIME"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_WANIGHT
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_WANIGHT"], typeof(double?), true)));
                }
            }

            public virtual double? BILL_YEARS
            {
                get
                {
                    // As with every double? here, reading .Value on a null result throws
                    // InvalidOperationException. GetValueOrDefault() or ?? avoids that.
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_YEARS"], typeof(double?), true)));
                }
            }

            /// <summary>
            /// Every DEPENDENCE_ property is typed object, so no cast follows the lookup in these
            /// getters. The caller receives the value untyped and must convert it itself.
            /// </summary>
            public virtual System.Object DEPENDENCE_BDATE
            {
                get
                {
                    // Even with typeof(System.Object) as the target, the value still passes
                    // through ChangeType. Calling ToString() on the result throws
                    // NullReferenceException when it is null, whereas Convert.ToString and string
                    // interpolation do not.
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_BDATE"], typeof(System.Object), true);
                }
            }

            public virtual System.Object DEPENDENCE_BPLACE
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_BPLACE"], typeof(System.Object), true);
                }
            }

            public virtual System.Object DEPENDENCE_DATESET
            {
                get
                {
                    // Unlike the other DATESET getters, this one yields object. Comparing it with
                    // a DateTime needs Convert.ToDateTime or an explicit cast first, and a direct
                    // (DateTime) cast throws if the boxed value is not a DateTime.
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_DATESET"], typeof(System.Object), true);
                }
            }

            public virtual System.Object DEPENDENCE_DEPEND
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_DEPEND"], typeof(System.Object), true);
                }
            }

            public virtual System.Object DEPENDENCE_FAMILY
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_FAMILY"], typeof(System.Object), true);
                }
            }

            public virtual System.Object DEPENDENCE_FNAME
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_FNAME"], typeof(System.Object), true);
                }
            }

            public virtual System.Object DEPENDENCE_GENDER
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_GENDER"], typeof(System.Object), true);
                }
            }

            public virtual System.Object DEPENDENCE_IDNUM
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_IDNUM"], typeof(System.Object), true);
                }
            }

            /// <summary>
            /// The only getter in the class that skips ChangeType and returns the indexer value as
            /// it stands, so whatever conversion ChangeType applies for its siblings does not
            /// happen for this column.
            /// </summary>
            public virtual System.Object DEPENDENCE_NAME
            {
                get
                {
                    return this["DEPENDENCE_NAME"];
                }
            }

            public virtual System.Object DEPENDENCE_NCODE
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_NCODE"], typeof(System.Object), true);
                }
            }

            /// <summary>
            /// Strings come back through a reference cast: null stays null and a string passes
            /// through. Any other object type makes the cast throw InvalidCastException rather than
            /// being turned into text.
            /// </summary>
            public virtual string EMPLOYMENT_ASAID
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_ASAID"], typeof(string), true)));
                }
            }

            public virtual DateTime? EMPLOYMENT_DATESET
            {
                get
                {
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_DATESET"], typeof(DateTime?), true)));
                }
            }

            public virtual DateTime? EMPLOYMENT_DOINTERVIEW
            {
                get
                {
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_DOINTERVIEW"], typeof(DateTime?), true)));
                }
            }

            public virtual string EMPLOYMENT_ERECORDS
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_ERECORDS"], typeof(string), true)));
                }
            }

            public virtual string EMPLOYMENT_HINTRODUCTION
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_HINTRODUCTION"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Typed int?, unlike the double? amounts elsewhere. Mixing it with a double in
            /// arithmetic widens it, so a value of 2000 times 1.5 gives 3000.0, and null times 1.5
            /// gives null.
            /// </summary>
            public virtual int? EMPLOYMENT_RSALARY
            {
                get
                {
                    return ((int?)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_RSALARY"], typeof(int?), true)));
                }
            }

            public virtual string EMPLOYMENT_STAPPEAL
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_STAPPEAL"], typeof(string), true)));
                }
            }

            public virtual string EMPLOYMENT_TRECORDS
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_TRECORDS"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Read as string rather than TimeSpan?, so time arithmetic with it needs parsing
            /// first. TimeSpan.TryParse reports failure instead of throwing on text it cannot read.
            /// </summary>
            public virtual string EMPLOYMENT_WOWTIME
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_WOWTIME"], typeof(string), true)));
                }
            }

            /// <summary>
            /// The ENCOURAGEANDREBUKE_ group pairs an amount with dates and a bool? flag. Filtering
            /// on the flag with == true and == false leaves out rows where it is null, so the two
            /// counts together can fall short of the row count.
            /// </summary>
            public virtual double? ENCOURAGEANDREBUKE_AMOUNT
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["ENCOURAGEANDREBUKE_AMOUNT"], typeof(double?), true)));
                }
            }

            public virtual DateTime? ENCOURAGEANDREBUKE_DATE
            {
                get
                {
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["ENCOURAGEANDREBUKE_DATE"], typeof(DateTime?), true)));
                }
            }

            public virtual DateTime? ENCOURAGEANDREBUKE_DATESET
            {
                get
                {
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["ENCOURAGEANDREBUKE_DATESET"], typeof(DateTime?), true)));
                }
            }

            public virtual bool? ENCOURAGEANDREBUKE_TYPE
            {
                get
                {
                    return ((bool?)(Stimulsoft.Report.StiReport.ChangeType(this["ENCOURAGEANDREBUKE_TYPE"], typeof(bool?), true)));
                }
            }

            /// <summary>
            /// FEE_DATESET and FEE_FDATE are separate keys, so sorting by one does not order the
            /// other.
            /// </summary>
            public virtual DateTime? FEE_DATESET
            {
                get
                {
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["FEE_DATESET"], typeof(DateTime?), true)));
                }
            }

            public virtual double? FEE_FAMOUNT
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["FEE_FAMOUNT"], typeof(double?), true)));
                }
            }

            public virtual DateTime? FEE_FDATE
            {
                get
                {
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["FEE_FDATE"], typeof(DateTime?), true)));
                }
            }

            /// <summary>
            /// The LEAVE_ group keeps dates and clock times in separate columns. Combining them
            /// into one moment is left to the caller, for example LEAVE_DATESTART.Value.Date +
            /// LEAVE_STIME.Value, after checking both HasValue.
            /// </summary>
            public virtual DateTime? LEAVE_DATEEND
            {
                get
                {
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_DATEEND"], typeof(DateTime?), true)));
                }
            }

            public virtual DateTime? LEAVE_DATESET
            {
                get
                {
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_DATESET"], typeof(DateTime?), true)));
                }
            }

            public virtual DateTime? LEAVE_DATESTART
            {
                get
                {
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_DATESTART"], typeof(DateTime?), true)));
                }
            }

            public virtual TimeSpan? LEAVE_ETIME
            {
                get
                {
                    return ((TimeSpan?)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_ETIME"], typeof(TimeSpan?), true)));
                }
            }

            /// <summary>
            /// Branching with == true and == false sends null to neither branch, so a third path is
            /// needed if rows with a null flag must still appear.
            /// </summary>
            public virtual bool? LEAVE_FULLTIME
            {
                get
                {
                    return ((bool?)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_FULLTIME"], typeof(bool?), true)));
                }
            }

            public virtual TimeSpan? LEAVE_STIME
            {
                get
                {
                    return ((TimeSpan?)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_STIME"], typeof(TimeSpan?), true)));
                }
            }

            /// <summary>
            /// An integer code read as int?, with no meaning attached to its values in this class.
            /// A boxed value of any other integral type fails the unboxing cast.
            /// </summary>
            public virtual int? LEAVE_TYPELEAVE
            {
                get
                {
                    return ((int?)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_TYPELEAVE"], typeof(int?), true)));
                }
            }

            /// <summary>
            /// The LEGALSTATUSPRIVATE_ group holds mostly double? values plus one date and several
            /// TimeSpan? values. Each getter is independent, so adding a column means adding a
            /// property of the same ChangeType-and-cast shape whose key matches the source column
            /// exactly.
            /// </summary>
            public virtual double? LEGALSTATUSPRIVATE_ABSENTPERCENT
            {
                get
                {
                    // This getter applies no scaling despite the name, returning the value exactly
                    // as converted. Check the scale in the data before multiplying by it.
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ABSENTPERCENT"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_ADRINSURANCE
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ADRINSURANCE"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_AFOOD
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AFOOD"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_AGIFT
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AGIFT"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_AHOUSING
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AHOUSING"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_AHPMOUNTH
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AHPMOUNTH"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_ALUNCH
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ALUNCH"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_AMISSION
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AMISSION"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_ANWORK
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ANWORK"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_APLEAVE
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_APLEAVE"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_ASHIFT
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ASHIFT"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_ATDEDUCTED
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ATDEDUCTED"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_BON
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_BON"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_BRWORKRS
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_BRWORKRS"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_CRAMOUNT
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_CRAMOUNT"], typeof(double?), true)));
                }
            }

            public virtual DateTime? LEGALSTATUSPRIVATE_DATESET
            {
                get
                {
                    return ((DateTime?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_DATESET"], typeof(DateTime?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_EFFICIENCY
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_EFFICIENCY"], typeof(double?), true)));
                }
            }

            /// <summary>
            /// Subtracting two TimeSpan? values from this group can give a negative result: 06:00
            /// minus 22:00 is -16:00. Adding TimeSpan.FromDays(1) turns that into 08:00.
            /// </summary>
            public virtual TimeSpan? LEGALSTATUSPRIVATE_ETNSHIFT
            {
                get
                {
                    return ((TimeSpan?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ETNSHIFT"], typeof(TimeSpan?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_FAOVERTIME
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_FAOVERTIME"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_MADVANCE
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MADVANCE"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_MEABSENTEEISM
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MEABSENTEEISM"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_MEXTRA
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MEXTRA"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_MFEE
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MFEE"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_MLOAN
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MLOAN"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_MREWARD
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MREWARD"], typeof(double?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_NAOVERTIME
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_NAOVERTIME"], typeof(double?), true)));
                }
            }

            /// <summary>
            /// Hours are carried as TimeSpan?, so TotalHours on .Value gives a double: 7:30 becomes
            /// 7.5. That double can then be multiplied with the double? values of this group.
            /// </summary>
            public virtual TimeSpan? LEGALSTATUSPRIVATE_NEWHOURS
            {
                get
                {
                    return ((TimeSpan?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_NEWHOURS"], typeof(TimeSpan?), true)));
                }
            }

            public virtual TimeSpan? LEGALSTATUSPRIVATE_NSWHOURS
            {
                get
                {
                    return ((TimeSpan?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_NSWHOURS"], typeof(TimeSpan?), true)));
                }
            }

            public virtual double? LEGALSTATUSPRIVATE_PERSUASIVE
            {
                get
                {
                    return ((double?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_PERSUASIVE"], typeof(double?), true)));
                }
            }

            public virtual TimeSpan? LEGALSTATUSPRIVATE_STNSHIFT
            {
                get
                {
                    return ((TimeSpan?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_STNSHIFT"], typeof(TimeSpan?), true)));
                }
            }

            /// <summary>
            /// The last property of the class. Like the other TimeSpan? getters, it unboxes only a
            /// boxed TimeSpan or null.
            /// </summary>
            public virtual TimeSpan? LEGALSTATUSPRIVATE_TBTHURSDAY
            {
                get
                {
                    // Because the indexer is read on each call, a template that shows this field
                    // many times repeats the lookup and the conversion each time. Reading it once
                    // into a local avoids the repeats.
                    return ((TimeSpan?)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_TBTHURSDAY"], typeof(TimeSpan?), true)));
                }
            }
            #endregion
        }
    }
}

#pragma warning restore 1591
