#pragma warning disable 1591

namespace Report.FileStiReport {
    
    
    /// <summary>
    /// Represents the strongly typed report class.
    /// </summary>
    public partial class Report1 : Stimulsoft.Report.StiReport {
        
        /// <summary>
        /// Represents the strongly typed business object (PersonalTableNew).
        /// </summary>
        public partial class PersonalTableNewBusinessObject : Stimulsoft.Report.Dictionary.StiBusinessObject {
            
            /// <summary>
            /// Creates new instance of (PersonalTableNewBusinessObject) type.
            /// </summary>
            public PersonalTableNewBusinessObject() : 
                    base("Table", "PersonalTableNew", "PersonalTableNew", "73f4ae8fc0dc433e9616370406bf7220") {
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.absent_date column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ABSENT_DATE {
                // The indexer key must match the column name in the registered data source
                // exactly; renaming this property in the designer does not rename the key, and a
                // mismatched key fails only when the report reads the field.
                get {
                    // The cast targets Nullable<DateTime>, not DateTime, so a database NULL can
                    // come back as null instead of making the unboxing cast throw; report
                    // expressions must handle the missing-date case.
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["ABSENT_DATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.absent_dateset column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ABSENT_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["ABSENT_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.absent_edate column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ABSENT_EDATE {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["ABSENT_EDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.absent_etime column.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> ABSENT_ETIME {
                get {
                    // Nullable<TimeSpan> keeps a time-of-day column distinct from a date column,
                    // so the report can print it without a date part. A null here means no end
                    // time is stored.
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(base["ABSENT_ETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.absent_sdate column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ABSENT_SDATE {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["ABSENT_SDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.absent_stime column.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> ABSENT_STIME {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(base["ABSENT_STIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.absent_type column.
            /// </summary>
            public virtual System.Nullable<bool> ABSENT_TYPE {
                get {
                    // Nullable<bool> gives three states: true, false and null. A report condition
                    // that tests only for true treats a missing value the same as false.
                    return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(base["ABSENT_TYPE"], typeof(System.Nullable<bool>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.absent_valuetime column.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> ABSENT_VALUETIME {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(base["ABSENT_VALUETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_aad column.
            /// </summary>
            public virtual System.Nullable<double> BILL_AAD {
                get {
                    // Money and quantity columns are read as Nullable<double>, so the report can
                    // tell a NULL amount from a zero amount. Summing in a report expression should
                    // coalesce nulls first; otherwise a single missing value can drop a row from
                    // the total.
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_AAD"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_absence column.
            /// </summary>
            public virtual System.Nullable<double> BILL_ABSENCE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_ABSENCE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_advance column.
            /// </summary>
            public virtual System.Nullable<double> BILL_ADVANCE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_ADVANCE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_ben column.
            /// </summary>
            public virtual System.Nullable<double> BILL_BEN {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_BEN"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_dateset column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> BILL_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_debt column.
            /// </summary>
            public virtual System.Nullable<double> BILL_DEBT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_DEBT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_deductions column.
            /// </summary>
            public virtual System.Nullable<double> BILL_DEDUCTIONS {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_DEDUCTIONS"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_descendants column.
            /// </summary>
            public virtual System.Nullable<double> BILL_DESCENDANTS {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_DESCENDANTS"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_dlaw column.
            /// </summary>
            public virtual System.Nullable<double> BILL_DLAW {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_DLAW"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_efficiency column.
            /// </summary>
            public virtual System.Nullable<double> BILL_EFFICIENCY {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_EFFICIENCY"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_entitlement column.
            /// </summary>
            public virtual System.Nullable<double> BILL_ENTITLEMENT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_ENTITLEMENT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_fee column.
            /// </summary>
            public virtual System.Nullable<double> BILL_FEE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_FEE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_festive column.
            /// </summary>
            public virtual System.Nullable<double> BILL_FESTIVE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_FESTIVE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_fine column.
            /// </summary>
            public virtual System.Nullable<double> BILL_FINE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_FINE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_grocery column.
            /// </summary>
            public virtual System.Nullable<double> BILL_GROCERY {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_GROCERY"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_insloans column.
            /// </summary>
            public virtual System.Nullable<double> BILL_INSLOANS {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_INSLOANS"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_lunch column.
            /// </summary>
            public virtual System.Nullable<double> BILL_LUNCH {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_LUNCH"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_mission column.
            /// </summary>
            public virtual System.Nullable<double> BILL_MISSION {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_MISSION"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_month column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> BILL_MONTH {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_MONTH"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_nomounth column.
            /// </summary>
            public virtual System.Nullable<double> BILL_NOMOUNTH {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_NOMOUNTH"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_nopayment column.
            /// </summary>
            public virtual System.Nullable<double> BILL_NOPAYMENT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_NOPAYMENT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_novertime column.
            /// </summary>
            public virtual System.Nullable<double> BILL_NOVERTIME {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_NOVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_npayment column.
            /// </summary>
            public virtual System.Nullable<double> BILL_NPAYMENT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_NPAYMENT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_ofriday column.
            /// </summary>
            public virtual System.Nullable<double> BILL_OFRIDAY {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_OFRIDAY"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_overtime column.
            /// </summary>
            public virtual System.Nullable<double> BILL_OVERTIME {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_OVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_rbpayment column.
            /// </summary>
            public virtual System.Nullable<double> BILL_RBPAYMENT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_RBPAYMENT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_regdate column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> BILL_REGDATE {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_REGDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_reward column.
            /// </summary>
            public virtual System.Nullable<double> BILL_REWARD {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_REWARD"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_shifts column.
            /// </summary>
            public virtual System.Nullable<double> BILL_SHIFTS {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_SHIFTS"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_sick column.
            /// </summary>
            public virtual System.Nullable<double> BILL_SICK {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_SICK"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_sleave column.
            /// </summary>
            public virtual System.Nullable<double> BILL_SLEAVE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_SLEAVE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_spinsurnce column.
            /// </summary>
            public virtual System.Nullable<double> BILL_SPINSURNCE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_SPINSURNCE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_state column.
            /// </summary>
            public virtual System.Nullable<int> BILL_STATE {
                get {
                    // This column is read as Nullable<int>, unlike the neighbouring amounts, which
                    // are double. Keep the type in step with the column so that a stored code is
                    // not widened to a floating value.
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_STATE"], typeof(System.Nullable<int>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_tadoo column.
            /// </summary>
            public virtual System.Nullable<double> BILL_TADOO {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_TADOO"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_transportation column.
            /// </summary>
            public virtual System.Nullable<double> BILL_TRANSPORTATION {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_TRANSPORTATION"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_ttabsence column.
            /// </summary>
            public virtual System.Nullable<double> BILL_TTABSENCE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_TTABSENCE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_ttovertime column.
            /// </summary>
            public virtual System.Nullable<double> BILL_TTOVERTIME {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_TTOVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_wanight column.
            /// </summary>
            public virtual System.Nullable<double> BILL_WANIGHT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_WANIGHT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.bill_years column.
            /// </summary>
            public virtual System.Nullable<double> BILL_YEARS {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["BILL_YEARS"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.dependence_bdate column.
            /// </summary>
            public virtual object DEPENDENCE_BDATE {
                // Declared as object, so the value passes through without a target type; a report
                // expression that needs a date, number or text here has to convert or format it
                // itself.
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(base["DEPENDENCE_BDATE"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.dependence_bplace column.
            /// </summary>
            public virtual object DEPENDENCE_BPLACE {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(base["DEPENDENCE_BPLACE"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.dependence_dateset column.
            /// </summary>
            public virtual object DEPENDENCE_DATESET {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(base["DEPENDENCE_DATESET"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.dependence_depend column.
            /// </summary>
            public virtual object DEPENDENCE_DEPEND {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(base["DEPENDENCE_DEPEND"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.dependence_family column.
            /// </summary>
            public virtual object DEPENDENCE_FAMILY {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(base["DEPENDENCE_FAMILY"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.dependence_fname column.
            /// </summary>
            public virtual object DEPENDENCE_FNAME {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(base["DEPENDENCE_FNAME"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.dependence_gender column.
            /// </summary>
            public virtual object DEPENDENCE_GENDER {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(base["DEPENDENCE_GENDER"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.dependence_idnum column.
            /// </summary>
            public virtual object DEPENDENCE_IDNUM {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(base["DEPENDENCE_IDNUM"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.dependence_name column.
            /// </summary>
            public virtual object DEPENDENCE_NAME {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(base["DEPENDENCE_NAME"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.dependence_ncode column.
            /// </summary>
            public virtual object DEPENDENCE_NCODE {
                get {
                    return Stimulsoft.Report.StiReport.ChangeType(base["DEPENDENCE_NCODE"], typeof(object), true);
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.employment_asaid column.
            /// </summary>
            public virtual string EMPLOYMENT_ASAID {
                get {
                    // String columns need no value-type wrapper, because a string reference can
                    // already be null; the report should test for null and for empty text
                    // separately.
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(base["EMPLOYMENT_ASAID"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.employment_dateset column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> EMPLOYMENT_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["EMPLOYMENT_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.employment_dointerview column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> EMPLOYMENT_DOINTERVIEW {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["EMPLOYMENT_DOINTERVIEW"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.employment_erecords column.
            /// </summary>
            public virtual string EMPLOYMENT_ERECORDS {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(base["EMPLOYMENT_ERECORDS"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.employment_hintroduction column.
            /// </summary>
            public virtual string EMPLOYMENT_HINTRODUCTION {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(base["EMPLOYMENT_HINTRODUCTION"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.employment_rsalary column.
            /// </summary>
            public virtual System.Nullable<int> EMPLOYMENT_RSALARY {
                get {
                    // Read as Nullable<int>, unlike the other amounts, which are double. A stored
                    // value with a fractional part would need converting to fit this type.
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(base["EMPLOYMENT_RSALARY"], typeof(System.Nullable<int>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.employment_stappeal column.
            /// </summary>
            public virtual string EMPLOYMENT_STAPPEAL {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(base["EMPLOYMENT_STAPPEAL"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.employment_trecords column.
            /// </summary>
            public virtual string EMPLOYMENT_TRECORDS {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(base["EMPLOYMENT_TRECORDS"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.employment_wowtime column.
            /// </summary>
            public virtual string EMPLOYMENT_WOWTIME {
                get {
                    return ((string)(Stimulsoft.Report.StiReport.ChangeType(base["EMPLOYMENT_WOWTIME"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.encourageandrebuke_amount column.
            /// </summary>
            public virtual System.Nullable<double> ENCOURAGEANDREBUKE_AMOUNT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["ENCOURAGEANDREBUKE_AMOUNT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.encourageandrebuke_date column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATE {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["ENCOURAGEANDREBUKE_DATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.encourageandrebuke_dateset column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["ENCOURAGEANDREBUKE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.encourageandrebuke_type column.
            /// </summary>
            public virtual System.Nullable<bool> ENCOURAGEANDREBUKE_TYPE {
                get {
                    return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(base["ENCOURAGEANDREBUKE_TYPE"], typeof(System.Nullable<bool>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.fee_dateset column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> FEE_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["FEE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.fee_famount column.
            /// </summary>
            public virtual System.Nullable<double> FEE_FAMOUNT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["FEE_FAMOUNT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.fee_fdate column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> FEE_FDATE {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["FEE_FDATE"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.leave_dateend column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LEAVE_DATEEND {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["LEAVE_DATEEND"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.leave_dateset column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LEAVE_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["LEAVE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.leave_datestart column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LEAVE_DATESTART {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["LEAVE_DATESTART"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.leave_etime column.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEAVE_ETIME {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(base["LEAVE_ETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.leave_fulltime column.
            /// </summary>
            public virtual System.Nullable<bool> LEAVE_FULLTIME {
                get {
                    return ((System.Nullable<bool>)(Stimulsoft.Report.StiReport.ChangeType(base["LEAVE_FULLTIME"], typeof(System.Nullable<bool>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.leave_stime column.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEAVE_STIME {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(base["LEAVE_STIME"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.leave_typeleave column.
            /// </summary>
            public virtual System.Nullable<int> LEAVE_TYPELEAVE {
                get {
                    // Read as an integer code, not a flag, so that more than two values can be
                    // stored; the report decides what each code prints as.
                    return ((System.Nullable<int>)(Stimulsoft.Report.StiReport.ChangeType(base["LEAVE_TYPELEAVE"], typeof(System.Nullable<int>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_absentpercent column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ABSENTPERCENT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_ABSENTPERCENT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_adrinsurance column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ADRINSURANCE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_ADRINSURANCE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_afood column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AFOOD {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_AFOOD"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_agift column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AGIFT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_AGIFT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_ahousing column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AHOUSING {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_AHOUSING"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_ahpmounth column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AHPMOUNTH {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_AHPMOUNTH"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_alunch column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ALUNCH {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_ALUNCH"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_amission column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AMISSION {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_AMISSION"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_anwork column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ANWORK {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_ANWORK"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_apleave column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_APLEAVE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_APLEAVE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_ashift column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ASHIFT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_ASHIFT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_atdeducted column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ATDEDUCTED {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_ATDEDUCTED"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_bon column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_BON {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_BON"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_brworkrs column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_BRWORKRS {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_BRWORKRS"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_cramount column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_CRAMOUNT {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_CRAMOUNT"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_dateset column.
            /// </summary>
            public virtual System.Nullable<System.DateTime> LEGALSTATUSPRIVATE_DATESET {
                get {
                    return ((System.Nullable<System.DateTime>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_efficiency column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_EFFICIENCY {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_EFFICIENCY"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_etnshift column.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_ETNSHIFT {
                get {
                    // Start and end times of this pair are separate fields; a duration computed
                    // from them in the report must allow for either being null.
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_ETNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_faovertime column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_FAOVERTIME {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_FAOVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_madvance column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MADVANCE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_MADVANCE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_meabsenteeism column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MEABSENTEEISM {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_MEABSENTEEISM"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_mextra column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MEXTRA {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_MEXTRA"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_mfee column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MFEE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_MFEE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_mloan column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MLOAN {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_MLOAN"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_mreward column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MREWARD {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_MREWARD"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_naovertime column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_NAOVERTIME {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_NAOVERTIME"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_newhours column.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_NEWHOURS {
                get {
                    // Read as a TimeSpan, not a double, so hour totals keep their
                    // hours-and-minutes form; converting them to a number in the report needs
                    // TotalHours or a similar property.
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_NEWHOURS"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_nswhours column.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_NSWHOURS {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_NSWHOURS"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_persuasive column.
            /// </summary>
            public virtual System.Nullable<double> LEGALSTATUSPRIVATE_PERSUASIVE {
                get {
                    return ((System.Nullable<double>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_PERSUASIVE"], typeof(System.Nullable<double>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_stnshift column.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_STNSHIFT {
                get {
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_STNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
            
            /// <summary>
            /// Gets value of the PersonalTableNew.legalstatusprivate_tbthursday column.
            /// </summary>
            public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_TBTHURSDAY {
                get {
                    // This is the last mapped column. A column added to the source table reaches
                    // the report only after a getter with a matching key and type is added here.
                    return ((System.Nullable<System.TimeSpan>)(Stimulsoft.Report.StiReport.ChangeType(base["LEGALSTATUSPRIVATE_TBTHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
                }
            }
        }
    }
}

#pragma warning restore 1591
