/*
 * Exposes one row of report data as a Stimulsoft business object nested inside the Report3 report
 * class, so report expressions can read its columns as typed properties. Every property is
 * read-only and reads its value from the base object's string indexer, using the property's own
 * name as the key. All but DEPENDENCE_NAME then pass that value through StiReport.ChangeType with
 * the declared type and cast the result. Nothing is cached: each read does the lookup and
 * conversion again. The class keeps no state of its own, so the values always reflect whatever the
 * base indexer returns at the moment of the read.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Stimulsoft.Report;
using System.Collections.Generic;
using Stimulsoft.Report.Components;

namespace Report.FileStiReport
{
    public partial class Report3 : Stimulsoft.Report.StiReport
    {
        public partial class PersonalTableNewBusinessObject : Stimulsoft.Report.Dictionary.StiBusinessObject
        {
            /// <summary>
            /// Hands four fixed strings to the StiBusinessObject base constructor. The second and
            /// third are the same text, and the last is a fixed identifier string; the constructor
            /// takes no arguments and sets no fields of its own.
            /// </summary>
            public PersonalTableNewBusinessObject()
                : base("Table", "PersonalTableNew", "PersonalTableNew", "ec73fa0117e140f79db9ca0d91085ba3")
            {
            }

            /// <summary>
            /// Each getter follows the same three steps: look up the column by its key, convert it
            /// with ChangeType to the declared type, then cast the object that comes back.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ABSENT_DATE
            {
                get
                {
                    // The cast is an unboxing cast to Nullable<DateTime>. It succeeds only for
                    // null, which gives a result with no value, or for a boxed DateTime; any other
                    // runtime type throws InvalidCastException.
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_DATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// Being virtual and get-only, this value can only be changed by a derived class
            /// overriding the getter; a caller reading through a base reference then sees the
            /// override.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ABSENT_DATESET
            {
                get
                {
                    // The key string must match the column name exactly; a renamed column needs
                    // both this literal and the property name changed together.
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// Like every DateTime? property here, callers should test HasValue before reading
            /// .Value, since .Value on an empty result throws InvalidOperationException.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ABSENT_EDATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_EDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// A TimeSpan? value unboxes only from a boxed TimeSpan; a boxed DateTime would make
            /// the cast throw, even though it also carries a time of day.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> ABSENT_ETIME
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_ETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            /// <summary>
            /// If a caller adds ABSENT_STIME to this date, the lifted + operator yields null when
            /// either side is null; e.g. a midnight date plus 08:30 gives 08:30 that day, but a
            /// date plus null gives null.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ABSENT_SDATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_SDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// Read together with ABSENT_ETIME, subtracting the two TimeSpan? values gives null if
            /// either is missing, and a negative span if the end is earlier, e.g. 08:00 − 17:00 =
            /// −09:00.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> ABSENT_STIME
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_STIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            /// <summary>
            /// A bool? has three states. A test such as ABSENT_TYPE == true is false for null as
            /// well as for false, so null and false are only told apart by checking HasValue.
            /// </summary>
            public virtual System.Nullable<bool> ABSENT_TYPE
            {
                get
                {
                    return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_TYPE"], typeof(System.Nullable<bool>), true)));
                }
            }

            /// <summary>
            /// The lifted arithmetic on TimeSpan? means a missing value spreads to any sum. For a
            /// present value, TotalHours turns 01:30 into 1.5.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> ABSENT_VALUETIME
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["ABSENT_VALUETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            /// <summary>
            /// The unboxing cast to double? accepts only null or a boxed double; a boxed decimal or
            /// int would throw InvalidCastException. The value must therefore already be double
            /// once ChangeType returns it.
            /// </summary>
            public virtual System.Nullable<double> BILL_AAD
            {
                get
                {
                    // Each read calls the indexer and ChangeType again; a caller using the value
                    // many times in one expression may hold it in a local instead.
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_AAD"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// When summing several BILL_ amounts, one null makes the whole lifted sum null, e.g.
            /// 100.0 + null is null. GetValueOrDefault() treats a missing amount as 0.0.
            /// </summary>
            public virtual System.Nullable<double> BILL_ABSENCE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_ABSENCE"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// A present value is returned as stored, e.g. a boxed 250000.0 unboxes to 250000.0. No
            /// rounding or scaling happens in this getter.
            /// </summary>
            public virtual System.Nullable<double> BILL_ADVANCE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_ADVANCE"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_BEN
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_BEN"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// This date is kept apart from the numeric BILL_ amounts. Comparing it with another
            /// DateTime? using &lt; or &gt; gives false whenever either side is null.
            /// </summary>
            public virtual System.Nullable<System.DateTime> BILL_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// Subtracting this amount from another double? follows the same lifting rule. 500.0 −
            /// null gives null, not 500.0.
            /// </summary>
            public virtual System.Nullable<double> BILL_DEBT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DEBT"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_DEDUCTIONS
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DEDUCTIONS"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_DESCENDANTS
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DESCENDANTS"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// Double arithmetic on amounts can show binary rounding, e.g. 0.1 + 0.2 gives
            /// 0.30000000000000004. Formatting in the report decides what is shown.
            /// </summary>
            public virtual System.Nullable<double> BILL_DLAW
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_DLAW"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// The key and the property name are kept identical here, as in every property of the
            /// class, so the indexer lookup mirrors the property the report references.
            /// </summary>
            public virtual System.Nullable<double> BILL_EFFICIENCY
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_EFFICIENCY"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_ENTITLEMENT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_ENTITLEMENT"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// Report expressions that read BILL_FEE get null rather than 0 when the conversion
            /// yields null. Totals that must count missing fees as zero need an explicit default.
            /// </summary>
            public virtual System.Nullable<double> BILL_FEE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_FEE"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_FESTIVE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_FESTIVE"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_FINE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_FINE"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// Same double? pattern as the other BILL_ amounts: a null or boxed double is accepted,
            /// and any other boxed type throws at the cast.
            /// </summary>
            public virtual System.Nullable<double> BILL_GROCERY
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_GROCERY"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_INSLOANS
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_INSLOANS"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_LUNCH
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_LUNCH"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_MISSION
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_MISSION"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// Although grouped with the numeric BILL_ fields, this one is a DateTime?. Arithmetic
            /// meant for the amounts cannot be applied to it.
            /// </summary>
            public virtual System.Nullable<System.DateTime> BILL_MONTH
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_MONTH"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// The key is used exactly as spelled in the property name, so the lookup depends on
            /// the source column carrying that same spelling.
            /// </summary>
            public virtual System.Nullable<double> BILL_NOMOUNTH
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_NOMOUNTH"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_NOPAYMENT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_NOPAYMENT"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_NOVERTIME
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_NOVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// A distinct key from BILL_NOPAYMENT above; the two differ by one letter, so each must
            /// be kept in step with its own column.
            /// </summary>
            public virtual System.Nullable<double> BILL_NPAYMENT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_NPAYMENT"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_OFRIDAY
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_OFRIDAY"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_OVERTIME
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_OVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_RBPAYMENT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_RBPAYMENT"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// A DateTime? like BILL_DATESET and BILL_MONTH. Date comparisons involving a missing
            /// value are false, and == between two nulls is true.
            /// </summary>
            public virtual System.Nullable<System.DateTime> BILL_REGDATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_REGDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_REWARD
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_REWARD"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_SHIFTS
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_SHIFTS"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// Adding this to BILL_SLEAVE or BILL_ABSENCE follows the lifted-sum rule, where any
            /// null operand makes the total null.
            /// </summary>
            public virtual System.Nullable<double> BILL_SICK
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_SICK"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_SLEAVE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_SLEAVE"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// The key keeps the spelling of the property name, so references in report expressions
            /// must use this exact spelling.
            /// </summary>
            public virtual System.Nullable<double> BILL_SPINSURNCE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_SPINSURNCE"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// Unboxing to int? needs null or a boxed int. A boxed long such as 3L would throw even
            /// though 3 fits in an int, so ChangeType must already return an int.
            /// </summary>
            public virtual System.Nullable<int> BILL_STATE
            {
                get
                {
                    // A present value is a whole number in the int range, −2,147,483,648 to
                    // 2,147,483,647. Comparing it with a constant is false when it is null.
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_STATE"], typeof(System.Nullable<int>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_TADOO
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_TADOO"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_TRANSPORTATION
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_TRANSPORTATION"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// Same double? pattern; together with BILL_TTOVERTIME it is read independently, and
            /// neither getter depends on the other.
            /// </summary>
            public virtual System.Nullable<double> BILL_TTABSENCE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_TTABSENCE"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_TTOVERTIME
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_TTOVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> BILL_WANIGHT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_WANIGHT"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// A present value is returned unchanged, e.g. 2.0 stays 2.0. Any whole-number
            /// interpretation is left to the report.
            /// </summary>
            public virtual System.Nullable<double> BILL_YEARS
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["BILL_YEARS"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// The DEPENDENCE_ properties are typed as object, so there is no cast after
            /// ChangeType. This getter cannot throw InvalidCastException itself, and callers must
            /// inspect the runtime type before using the value.
            /// </summary>
            public virtual object DEPENDENCE_BDATE
            {
                get
                {
                    // ChangeType is still called with typeof(object) as the target, unlike
                    // DEPENDENCE_NAME below, which skips the call.
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_BDATE"], typeof(object), true);
                }
            }

            public virtual object DEPENDENCE_BPLACE
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_BPLACE"], typeof(object), true);
                }
            }

            /// <summary>
            /// Despite the date-like key, the result is an object. A caller comparing dates must
            /// first check that the value is a DateTime, e.g. with a pattern such as "is DateTime
            /// d".
            /// </summary>
            public virtual object DEPENDENCE_DATESET
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_DATESET"], typeof(object), true);
                }
            }

            public virtual object DEPENDENCE_DEPEND
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_DEPEND"], typeof(object), true);
                }
            }

            public virtual object DEPENDENCE_FAMILY
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_FAMILY"], typeof(object), true);
                }
            }

            public virtual object DEPENDENCE_FNAME
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_FNAME"], typeof(object), true);
                }
            }

            /// <summary>
            /// Returned as object, so equality with a literal uses reference or boxed-value
            /// semantics. A boxed 1 compared with == against another boxed 1 as object is false;
            /// use Equals instead.
            /// </summary>
            public virtual object DEPENDENCE_GENDER
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_GENDER"], typeof(object), true);
                }
            }

            public virtual object DEPENDENCE_IDNUM
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_IDNUM"], typeof(object), true);
                }
            }

            /// <summary>
            /// The only property that returns the indexer value directly without calling
            /// ChangeType. Whatever object the base indexer yields, including null, reaches the
            /// caller unchanged.
            /// </summary>
            public virtual object DEPENDENCE_NAME
            {
                get
                {
                    return this["DEPENDENCE_NAME"];
                }
            }

            public virtual object DEPENDENCE_NCODE
            {
                get
                {
                    return Stimulsoft.Report.StiReport.ChangeType(this["DEPENDENCE_NCODE"], typeof(object), true);
                }
            }

            /// <summary>
            /// The cast to string is a reference conversion: null stays null, a string passes
            /// through, and any other runtime type throws InvalidCastException.
            /// </summary>
            public virtual string EMPLOYMENT_ASAID
            {
                get
                {
                    // A null result here is not an empty string. Calling .Length or .Trim() on it
                    // throws NullReferenceException, so callers should test for null first.
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_ASAID"], typeof(string), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> EMPLOYMENT_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> EMPLOYMENT_DOINTERVIEW
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_DOINTERVIEW"], typeof(System.Nullable<System.DateTime>), true)));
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
            /// An int? like BILL_STATE; a present value lies within the int range, so amounts above
            /// 2,147,483,647 cannot be represented by this property.
            /// </summary>
            public virtual System.Nullable<int> EMPLOYMENT_RSALARY
            {
                get
                {
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_RSALARY"], typeof(System.Nullable<int>), true)));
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

            public virtual string EMPLOYMENT_WOWTIME
            {
                get
                {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(this["EMPLOYMENT_WOWTIME"], typeof(string), true)));
                }
            }

            /// <summary>
            /// This is a double? amount, while the sibling ENCOURAGEANDREBUKE_TYPE is a bool?.
            /// Adding amounts across rows follows the lifted-sum rule, where a null amount nulls
            /// the total.
            /// </summary>
            public virtual System.Nullable<double> ENCOURAGEANDREBUKE_AMOUNT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["ENCOURAGEANDREBUKE_AMOUNT"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["ENCOURAGEANDREBUKE_DATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["ENCOURAGEANDREBUKE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// Three states again: true, false or null. In a conditional such as TYPE == true ? a :
            /// b, a null value selects b, just as false does.
            /// </summary>
            public virtual System.Nullable<bool> ENCOURAGEANDREBUKE_TYPE
            {
                get
                {
                    return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(this["ENCOURAGEANDREBUKE_TYPE"], typeof(System.Nullable<bool>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> FEE_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["FEE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// A double? whose null, if summed with other fees, turns the sum null. Using
            /// GetValueOrDefault(), e.g. null → 0.0, keeps totals defined.
            /// </summary>
            public virtual System.Nullable<double> FEE_FAMOUNT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["FEE_FAMOUNT"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> FEE_FDATE
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["FEE_FDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// If a caller subtracts LEAVE_DATESTART from this date, the lifted result is a
            /// TimeSpan? that is null when either date is missing, e.g. 12th − 10th gives
            /// 2.00:00:00.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LEAVE_DATEEND
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_DATEEND"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> LEAVE_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            public virtual System.Nullable<System.DateTime> LEAVE_DATESTART
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_DATESTART"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            /// <summary>
            /// With LEAVE_STIME, end minus start gives the span, e.g. 12:00 − 09:30 = 02:30. If
            /// both are present and the end is earlier, the result is negative.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEAVE_ETIME
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_ETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            /// <summary>
            /// The bool? sits alongside the LEAVE_ time-of-day fields. Reading it with
            /// GetValueOrDefault() maps null to false.
            /// </summary>
            public virtual System.Nullable<bool> LEAVE_FULLTIME
            {
                get
                {
                    return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_FULLTIME"], typeof(System.Nullable<bool>), true)));
                }
            }

            public virtual System.Nullable<System.TimeSpan> LEAVE_STIME
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_STIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            /// <summary>
            /// Unboxed from a boxed int only; callers branching on specific values should handle
            /// null separately, since a switch on int? needs a null case or a default.
            /// </summary>
            public virtual System.Nullable<int> LEAVE_TYPELEAVE
            {
                get
                {
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(this["LEAVE_TYPELEAVE"], typeof(System.Nullable<int>), true)));
                }
            }

            /// <summary>
            /// A double? like the other LEGALSTATUSPRIVATE_ amounts. A present value is returned as
            /// is, e.g. 12.5 stays 12.5, and no range check is applied.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ABSENTPERCENT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ABSENTPERCENT"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// Each LEGALSTATUSPRIVATE_ double follows the same lookup-convert-unbox steps, and
            /// none of them reads another property.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ADRINSURANCE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ADRINSURANCE"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AFOOD
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AFOOD"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AGIFT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AGIFT"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AHOUSING
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AHOUSING"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AHPMOUNTH
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AHPMOUNTH"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// مبلغ ناهار
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ALUNCH
            {
                // The getter repeats the indexer lookup and ChangeType on every access, like every
                // other property here.
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ALUNCH"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AMISSION
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_AMISSION"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// A double? that unboxes only from null or a boxed double; a boxed float would throw
            /// at the cast even though the conversion from float to double is widening.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ANWORK
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ANWORK"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_APLEAVE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_APLEAVE"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ASHIFT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ASHIFT"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// A null value propagates through any lifted arithmetic that includes it. Multiplying,
            /// e.g. 3.0 * null, gives null.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ATDEDUCTED
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ATDEDUCTED"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_BON
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_BON"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_BRWORKRS
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_BRWORKRS"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_CRAMOUNT
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_CRAMOUNT"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// The only DateTime? among the LEGALSTATUSPRIVATE_ fields. Comparisons against it are
            /// false when it is null.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LEGALSTATUSPRIVATE_DATESET
            {
                get
                {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_EFFICIENCY
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_EFFICIENCY"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// Paired by name with LEGALSTATUSPRIVATE_STNSHIFT. Subtracting a start of 22:00 from
            /// an end of 06:00 gives −16:00, so a caller crossing midnight must add a day itself.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_ETNSHIFT
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_ETNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            /// <summary>
            /// A double? like LEGALSTATUSPRIVATE_NAOVERTIME; the two are read independently, each
            /// from its own key.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_FAOVERTIME
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_FAOVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MADVANCE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MADVANCE"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MEABSENTEEISM
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MEABSENTEEISM"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MEXTRA
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MEXTRA"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// Same pattern; missing and zero are different results here, with null versus 0.0
            /// reaching the report unchanged.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MFEE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MFEE"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MLOAN
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MLOAN"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MREWARD
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_MREWARD"], typeof(System.Nullable<double>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_NAOVERTIME
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_NAOVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// A TimeSpan?; TotalHours turns 07:45 into 7.75. Null stays null under lifted
            /// operators.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_NEWHOURS
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_NEWHOURS"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            /// <summary>
            /// Read independently of LEGALSTATUSPRIVATE_NEWHOURS; comparing the two with &lt; or
            /// &gt; gives false if either is null.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_NSWHOURS
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_NSWHOURS"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_PERSUASIVE
            {
                get
                {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_PERSUASIVE"], typeof(System.Nullable<double>), true)));
                }
            }

            /// <summary>
            /// The start value used with LEGALSTATUSPRIVATE_ETNSHIFT; a missing start makes any
            /// lifted difference null.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_STNSHIFT
            {
                get
                {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_STNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }

            /// <summary>
            /// A TimeSpan? read like the other time fields; unboxing fails with
            /// InvalidCastException if the converted value is anything but null or a boxed
            /// TimeSpan.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_TBTHURSDAY
            {
                get
                {
                    // The last property follows the same three steps as the first; adding a column
                    // means adding another getter with its own key and target type in the same
                    // form.
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(this["LEGALSTATUSPRIVATE_TBTHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
        }
    }
}
