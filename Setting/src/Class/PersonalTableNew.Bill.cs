/*
 * Maps a block of nullable SQL Server columns onto public properties of the partial
 * PersonalTableNew entity so that LINQ to SQL can load and save them. Each property pairs a Column
 * attribute with a getter and a setter. The attribute's Storage names the private field that LINQ
 * to SQL reads and writes directly. The getter returns that field, and the setter assigns it only
 * when the new value differs from the stored one. No property computes anything or raises change
 * events, so each value is exactly what was last loaded or assigned. No attribute sets Name, so
 * each column name comes from its property name, and the DbType sets how each value is typed in
 * the database.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Setting.Class
{
    public partial class PersonalTableNew
    {
        /// <summary>
        /// Without a Name, the column is looked up as OVERTIME_DATE, so renaming the property also
        /// renames the column LINQ to SQL expects. DbType Date holds only a calendar day: a value
        /// set with a time such as 14:30 is stored without that time and reads back at midnight
        /// after a reload.
        /// </summary>
        [Column(Storage = "_OVERTIME_DATE", DbType = "Date")]
        public System.Nullable<System.DateTime> OVERTIME_DATE
        {
            // Returns the storage field as it is; null stands for a NULL in the row, and no
            // default is put in its place.
            get
            {
                return this._OVERTIME_DATE;
            }
            // Runs only for assignments made from code. Because Storage is set, LINQ to SQL fills
            // _OVERTIME_DATE directly when it builds an object from a row, and it does not go
            // through this setter.
            set
            {
                // Uses the lifted != on DateTime?. Comparing null with null gives false, so
                // nothing happens, while null against any date gives true and the assignment runs.
                // Two non-null dates compare by full ticks, time of day included.
                if ((this._OVERTIME_DATE != value))
                {
                    // This store is the setter's only effect; no validation, conversion or
                    // notification goes with it.
                    this._OVERTIME_DATE = value;
                }
            }
        }
        /// <summary>
        /// Another Date column; like OVERTIME_DATE, it keeps only the day part of any DateTime
        /// stored in it.
        /// </summary>
        [Column(Storage = "_BILL_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> BILL_DATESET
        {
            get
            {
                return this._BILL_DATESET;
            }
            set
            {
                if ((this._BILL_DATESET != value))
                {
                    this._BILL_DATESET = value;
                }
            }
        }

        /// <summary>
        /// Maps an Int column to int?. Worked case: if the field holds null and 0 is assigned, null
        /// != 0 is true, so the field becomes 0 and the row later carries 0 instead of NULL. The
        /// setter does not treat null and 0 as the same value.
        /// </summary>
        [Column(Storage = "_BILL_STATE", DbType = "Int")]
        public System.Nullable<int> BILL_STATE
        {
            get
            {
                return this._BILL_STATE;
            }
            set
            {
                if ((this._BILL_STATE != value))
                {
                    this._BILL_STATE = value;
                }
            }
        }
        
        /// <summary>
        /// This is the first of the Float columns. SQL Server float is an 8-byte double, so double?
        /// round-trips without rounding. Null here is a NULL column, not 0, and lifted arithmetic
        /// carries it along: 5.0 + BILL_NPAYMENT is null whenever BILL_NPAYMENT is null.
        /// </summary>
        [Column(Storage = "_BILL_NPAYMENT", DbType = "Float")]
        public System.Nullable<double> BILL_NPAYMENT
        {
            get
            {
                return this._BILL_NPAYMENT;
            }
            set
            {
                // Doubles compare exactly. With 0.3 stored, assigning 0.1 + 0.2 (which is
                // 0.30000000000000004) counts as a change and replaces the field.
                if ((this._BILL_NPAYMENT != value))
                {
                    this._BILL_NPAYMENT = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_TADOO", DbType = "Float")]
        public System.Nullable<double> BILL_TADOO
        {
            get
            {
                return this._BILL_TADOO;
            }
            set
            {
                // Because double.NaN != double.NaN is true, assigning NaN passes this check every
                // time, even when NaN is already stored.
                if ((this._BILL_TADOO != value))
                {
                    this._BILL_TADOO = value;
                }
            }
        }
        
        /// <summary>
        /// A separate Float column from BILL_OVERTIME and BILL_NOVERTIME; setting one leaves the
        /// others as they were.
        /// </summary>
        [Column(Storage = "_BILL_TTOVERTIME", DbType = "Float")]
        public System.Nullable<double> BILL_TTOVERTIME
        {
            get
            {
                return this._BILL_TTOVERTIME;
            }
            set
            {
                if ((this._BILL_TTOVERTIME != value))
                {
                    this._BILL_TTOVERTIME = value;
                }
            }
        }
        
        /// <summary>
        /// Shares a suffix with LEGALSTATUSPUBLIC_EFFICIENCY in the same class. Both are plain
        /// double? columns, and neither is computed from the other.
        /// </summary>
        [Column(Storage = "_BILL_EFFICIENCY", DbType = "Float")]
        public System.Nullable<double> BILL_EFFICIENCY
        {
            get
            {
                return this._BILL_EFFICIENCY;
            }
            set
            {
                if ((this._BILL_EFFICIENCY != value))
                {
                    this._BILL_EFFICIENCY = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_FESTIVE", DbType = "Float")]
        public System.Nullable<double> BILL_FESTIVE
        {
            get
            {
                return this._BILL_FESTIVE;
            }
            set
            {
                if ((this._BILL_FESTIVE != value))
                {
                    this._BILL_FESTIVE = value;
                }
            }
        }
        
        /// <summary>
        /// No range is enforced: negative, zero or very large values are stored exactly as given.
        /// </summary>
        [Column(Storage = "_BILL_DEDUCTIONS", DbType = "Float")]
        public System.Nullable<double> BILL_DEDUCTIONS
        {
            get
            {
                return this._BILL_DEDUCTIONS;
            }
            set
            {
                if ((this._BILL_DEDUCTIONS != value))
                {
                    this._BILL_DEDUCTIONS = value;
                }
            }
        }
        
        /// <summary>
        /// A separate column from BILL_ABSENCE and LEGALSTATUSPUBLIC_ABSENTPERCENT; each holds its
        /// own value and none is derived from another.
        /// </summary>
        [Column(Storage = "_BILL_TTABSENCE", DbType = "Float")]
        public System.Nullable<double> BILL_TTABSENCE
        {
            get
            {
                return this._BILL_TTABSENCE;
            }
            set
            {
                if ((this._BILL_TTABSENCE != value))
                {
                    this._BILL_TTABSENCE = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_INSLOANS", DbType = "Float")]
        public System.Nullable<double> BILL_INSLOANS
        {
            get
            {
                return this._BILL_INSLOANS;
            }
            set
            {
                if ((this._BILL_INSLOANS != value))
                {
                    this._BILL_INSLOANS = value;
                }
            }
        }
        
        /// <summary>
        /// Zero and null are different states here. 0.0 is a stored number, while null is a NULL
        /// column, and the setter counts a switch between them in either direction as a change.
        /// </summary>
        [Column(Storage = "_BILL_ADVANCE", DbType = "Float")]
        public System.Nullable<double> BILL_ADVANCE
        {
            get
            {
                return this._BILL_ADVANCE;
            }
            set
            {
                if ((this._BILL_ADVANCE != value))
                {
                    this._BILL_ADVANCE = value;
                }
            }
        }
        
        /// <summary>
        /// Like every setter in this class, assigning the value already held (for example 250.0
        /// over 250.0) leaves the field untouched, so repeated assignments of the same figure have
        /// no effect.
        /// </summary>
        [Column(Storage = "_BILL_DEBT", DbType = "Float")]
        public System.Nullable<double> BILL_DEBT
        {
            get
            {
                return this._BILL_DEBT;
            }
            set
            {
                if ((this._BILL_DEBT != value))
                {
                    this._BILL_DEBT = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_SPINSURNCE", DbType = "Float")]
        public System.Nullable<double> BILL_SPINSURNCE
        {
            get
            {
                return this._BILL_SPINSURNCE;
            }
            set
            {
                if ((this._BILL_SPINSURNCE != value))
                {
                    this._BILL_SPINSURNCE = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_DESCENDANTS", DbType = "Float")]
        public System.Nullable<double> BILL_DESCENDANTS
        {
            get
            {
                return this._BILL_DESCENDANTS;
            }
            set
            {
                if ((this._BILL_DESCENDANTS != value))
                {
                    this._BILL_DESCENDANTS = value;
                }
            }
        }
        
        /// <summary>
        /// A Float column with no link to the Date column OVERTIME_DATE; setting one does not fill
        /// or change the other.
        /// </summary>
        [Column(Storage = "_BILL_OVERTIME", DbType = "Float")]
        public System.Nullable<double> BILL_OVERTIME
        {
            get
            {
                return this._BILL_OVERTIME;
            }
            set
            {
                if ((this._BILL_OVERTIME != value))
                {
                    this._BILL_OVERTIME = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_RBPAYMENT", DbType = "Float")]
        public System.Nullable<double> BILL_RBPAYMENT
        {
            get
            {
                return this._BILL_RBPAYMENT;
            }
            set
            {
                if ((this._BILL_RBPAYMENT != value))
                {
                    this._BILL_RBPAYMENT = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_LUNCH", DbType = "Float")]
        public System.Nullable<double> BILL_LUNCH
        {
            get
            {
                // Returns null when the row had NULL. Reading .Value on that result throws
                // InvalidOperationException, while GetValueOrDefault() yields 0.0.
                return this._BILL_LUNCH;
            }
            set
            {
                if ((this._BILL_LUNCH != value))
                {
                    this._BILL_LUNCH = value;
                }
            }
        }
        
        /// <summary>
        /// Distinct from LEGALSTATUSPUBLIC_TRANSPORTATION further down; the two map to different
        /// columns and nothing here keeps them in step.
        /// </summary>
        [Column(Storage = "_BILL_TRANSPORTATION", DbType = "Float")]
        public System.Nullable<double> BILL_TRANSPORTATION
        {
            get
            {
                return this._BILL_TRANSPORTATION;
            }
            set
            {
                if ((this._BILL_TRANSPORTATION != value))
                {
                    this._BILL_TRANSPORTATION = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_BEN", DbType = "Float")]
        public System.Nullable<double> BILL_BEN
        {
            get
            {
                return this._BILL_BEN;
            }
            set
            {
                if ((this._BILL_BEN != value))
                {
                    this._BILL_BEN = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_SLEAVE", DbType = "Float")]
        public System.Nullable<double> BILL_SLEAVE
        {
            get
            {
                return this._BILL_SLEAVE;
            }
            set
            {
                if ((this._BILL_SLEAVE != value))
                {
                    this._BILL_SLEAVE = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_GROCERY", DbType = "Float")]
        public System.Nullable<double> BILL_GROCERY
        {
            get
            {
                return this._BILL_GROCERY;
            }
            set
            {
                if ((this._BILL_GROCERY != value))
                {
                    this._BILL_GROCERY = value;
                }
            }
        }
        
        /// <summary>
        /// Being Float, this column keeps fractional values such as 2.5. LEGALSTATUSPUBLIC_YEARS is
        /// a separate Float column with no link to this one.
        /// </summary>
        [Column(Storage = "_BILL_YEARS", DbType = "Float")]
        public System.Nullable<double> BILL_YEARS
        {
            get
            {
                return this._BILL_YEARS;
            }
            set
            {
                if ((this._BILL_YEARS != value))
                {
                    this._BILL_YEARS = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_DLAW", DbType = "Float")]
        public System.Nullable<double> BILL_DLAW
        {
            get
            {
                return this._BILL_DLAW;
            }
            set
            {
                if ((this._BILL_DLAW != value))
                {
                    this._BILL_DLAW = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_FINE", DbType = "Float")]
        public System.Nullable<double> BILL_FINE
        {
            get
            {
                return this._BILL_FINE;
            }
            set
            {
                if ((this._BILL_FINE != value))
                {
                    this._BILL_FINE = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_FEE", DbType = "Float")]
        public System.Nullable<double> BILL_FEE
        {
            get
            {
                return this._BILL_FEE;
            }
            set
            {
                if ((this._BILL_FEE != value))
                {
                    this._BILL_FEE = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_REWARD", DbType = "Float")]
        public System.Nullable<double> BILL_REWARD
        {
            get
            {
                return this._BILL_REWARD;
            }
            set
            {
                if ((this._BILL_REWARD != value))
                {
                    this._BILL_REWARD = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_ABSENCE", DbType = "Float")]
        public System.Nullable<double> BILL_ABSENCE
        {
            get
            {
                return this._BILL_ABSENCE;
            }
            set
            {
                if ((this._BILL_ABSENCE != value))
                {
                    this._BILL_ABSENCE = value;
                }
            }
        }
        
        /// <summary>
        /// BILL_NOPAYMENT and BILL_NPAYMENT differ by one letter yet map to two separate columns. A
        /// slip between the two names binds code to the other column without any compile error.
        /// </summary>
        [Column(Storage = "_BILL_NOPAYMENT", DbType = "Float")]
        public System.Nullable<double> BILL_NOPAYMENT
        {
            get
            {
                return this._BILL_NOPAYMENT;
            }
            set
            {
                if ((this._BILL_NOPAYMENT != value))
                {
                    this._BILL_NOPAYMENT = value;
                }
            }
        }

        [Column(Storage = "_BILL_SICK", DbType = "Float")]
        public System.Nullable<double> BILL_SICK
        {
            get
            {
                return this._BILL_SICK;
            }
            set
            {
                if ((this._BILL_SICK != value))
                {
                    this._BILL_SICK = value;
                }
            }
        }

        [Column(Storage = "_BILL_ENTITLEMENT", DbType = "Float")]
        public System.Nullable<double> BILL_ENTITLEMENT
        {
            get
            {
                return this._BILL_ENTITLEMENT;
            }
            set
            {
                if ((this._BILL_ENTITLEMENT != value))
                {
                    this._BILL_ENTITLEMENT = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_AAD", DbType = "Float")]
        public System.Nullable<double> BILL_AAD
        {
            get
            {
                return this._BILL_AAD;
            }
            set
            {
                if ((this._BILL_AAD != value))
                {
                    this._BILL_AAD = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_MISSION", DbType = "Float")]
        public System.Nullable<double> BILL_MISSION
        {
            get
            {
                return this._BILL_MISSION;
            }
            set
            {
                if ((this._BILL_MISSION != value))
                {
                    this._BILL_MISSION = value;
                }
            }
        }
        
        /// <summary>
        /// LEGALSTATUSPUBLIC_ASHIFT, LEGALSTATUSPUBLIC_STNSHIFT and LEGALSTATUSPUBLIC_ETNSHIFT are
        /// separate columns from this one, and two of them are Time rather than Float.
        /// </summary>
        [Column(Storage = "_BILL_SHIFTS", DbType = "Float")]
        public System.Nullable<double> BILL_SHIFTS
        {
            get
            {
                return this._BILL_SHIFTS;
            }
            set
            {
                if ((this._BILL_SHIFTS != value))
                {
                    this._BILL_SHIFTS = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_WANIGHT", DbType = "Float")]
        public System.Nullable<double> BILL_WANIGHT
        {
            get
            {
                return this._BILL_WANIGHT;
            }
            set
            {
                if ((this._BILL_WANIGHT != value))
                {
                    this._BILL_WANIGHT = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_OFRIDAY", DbType = "Float")]
        public System.Nullable<double> BILL_OFRIDAY
        {
            get
            {
                return this._BILL_OFRIDAY;
            }
            set
            {
                if ((this._BILL_OFRIDAY != value))
                {
                    this._BILL_OFRIDAY = value;
                }
            }
        }
        
        /// <summary>
        /// A column of its own, apart from BILL_OVERTIME even though the names differ by only one
        /// letter.
        /// </summary>
        [Column(Storage = "_BILL_NOVERTIME", DbType = "Float")]
        public System.Nullable<double> BILL_NOVERTIME
        {
            get
            {
                return this._BILL_NOVERTIME;
            }
            set
            {
                if ((this._BILL_NOVERTIME != value))
                {
                    this._BILL_NOVERTIME = value;
                }
            }
        }
        
        /// <summary>
        /// Although the value may look like a count, it is typed Float and compares exactly: 12.0
        /// equals 12, but 11.999999 does not.
        /// </summary>
        [Column(Storage = "_BILL_NOMOUNTH", DbType = "Float")]
        public System.Nullable<double> BILL_NOMOUNTH
        {
            get
            {
                return this._BILL_NOMOUNTH;
            }
            set
            {
                if ((this._BILL_NOMOUNTH != value))
                {
                    this._BILL_NOMOUNTH = value;
                }
            }
        }
        /// <summary>
        /// Another Date column. Like BILL_REGDATE below, it keeps only the day, so two values on
        /// the same day at different times differ in memory but store the same.
        /// </summary>
        [Column(Storage = "_BILL_MONTH", DbType = "Date")]
        public System.Nullable<System.DateTime> BILL_MONTH
        {
            get
            {
                return this._BILL_MONTH;
            }
            set
            {
                // Time of day counts in this comparison. With midnight of a day stored, assigning
                // noon of the same day is a change in memory, although the saved column value will
                // not differ.
                if ((this._BILL_MONTH != value))
                {
                    this._BILL_MONTH = value;
                }
            }
        }
        
        [Column(Storage = "_BILL_REGDATE", DbType = "Date")]
        public System.Nullable<System.DateTime> BILL_REGDATE
        {
            get
            {
                return this._BILL_REGDATE;
            }
            set
            {
                if ((this._BILL_REGDATE != value))
                {
                    this._BILL_REGDATE = value;
                }
            }
        }
        
        /// <summary>
        /// ENCOURAGEANDREBUKE_DATESET and ENCOURAGEANDREBUKE_DATE are two independent Date columns;
        /// nothing here requires one to come before the other.
        /// </summary>
        [Column(Storage = "_ENCOURAGEANDREBUKE_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATESET
        {
            get
            {
                return this._ENCOURAGEANDREBUKE_DATESET;
            }
            set
            {
                if ((this._ENCOURAGEANDREBUKE_DATESET != value))
                {
                    this._ENCOURAGEANDREBUKE_DATESET = value;
                }
            }
        }
        
        [Column(Storage = "_ENCOURAGEANDREBUKE_DATE", DbType = "Date")]
        public System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATE
        {
            get
            {
                return this._ENCOURAGEANDREBUKE_DATE;
            }
            set
            {
                if ((this._ENCOURAGEANDREBUKE_DATE != value))
                {
                    this._ENCOURAGEANDREBUKE_DATE = value;
                }
            }
        }
        
        /// <summary>
        /// Bit maps to bool?, which gives three states: true, false and null. Assigning false over
        /// null is a change, because null != false is true.
        /// </summary>
        [Column(Storage = "_ENCOURAGEANDREBUKE_TYPE", DbType = "Bit")]
        public System.Nullable<bool> ENCOURAGEANDREBUKE_TYPE
        {
            get
            {
                return this._ENCOURAGEANDREBUKE_TYPE;
            }
            set
            {
                if ((this._ENCOURAGEANDREBUKE_TYPE != value))
                {
                    this._ENCOURAGEANDREBUKE_TYPE = value;
                }
            }
        }
        
        /// <summary>
        /// This Float amount shares its prefix with the Bit column ENCOURAGEANDREBUKE_TYPE. No code
        /// here ties the sign or presence of the amount to that flag.
        /// </summary>
        [Column(Storage = "_ENCOURAGEANDREBUKE_AMOUNT", DbType = "Float")]
        public System.Nullable<double> ENCOURAGEANDREBUKE_AMOUNT
        {
            get
            {
                return this._ENCOURAGEANDREBUKE_AMOUNT;
            }
            set
            {
                if ((this._ENCOURAGEANDREBUKE_AMOUNT != value))
                {
                    this._ENCOURAGEANDREBUKE_AMOUNT = value;
                }
            }
        }
        
        [Column(Storage = "_LEGALSTATUSPUBLIC_BRWORKRS", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPUBLIC_BRWORKRS
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_BRWORKRS;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_BRWORKRS != value))
                {
                    this._LEGALSTATUSPUBLIC_BRWORKRS = value;
                }
            }
        }
        
        /// <summary>
        /// A Date column among the LEGALSTATUSPUBLIC Float columns, with the same day-only storage
        /// as the BILL dates.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPUBLIC_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> LEGALSTATUSPUBLIC_DATESET
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_DATESET;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_DATESET != value))
                {
                    this._LEGALSTATUSPUBLIC_DATESET = value;
                }
            }
        }
        
        /// <summary>
        /// A Float column holding a percentage. Nothing here limits it to 0–100 or 0–1, so its
        /// scale is whatever callers store.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPUBLIC_ABSENTPERCENT", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPUBLIC_ABSENTPERCENT
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_ABSENTPERCENT;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_ABSENTPERCENT != value))
                {
                    this._LEGALSTATUSPUBLIC_ABSENTPERCENT = value;
                }
            }
        }
        
        [Column(Storage = "_LEGALSTATUSPUBLIC_TRANSPORTATION", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPUBLIC_TRANSPORTATION
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_TRANSPORTATION;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_TRANSPORTATION != value))
                {
                    this._LEGALSTATUSPUBLIC_TRANSPORTATION = value;
                }
            }
        }
        
        [Column(Storage = "_LEGALSTATUSPUBLIC_BON", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPUBLIC_BON
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_BON;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_BON != value))
                {
                    this._LEGALSTATUSPUBLIC_BON = value;
                }
            }
        }
        
        [Column(Storage = "_LEGALSTATUSPUBLIC_MADVANCE", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPUBLIC_MADVANCE
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_MADVANCE;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_MADVANCE != value))
                {
                    this._LEGALSTATUSPUBLIC_MADVANCE = value;
                }
            }
        }
        
        [Column(Storage = "_LEGALSTATUSPUBLIC_PERSUASIVE", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPUBLIC_PERSUASIVE
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_PERSUASIVE;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_PERSUASIVE != value))
                {
                    this._LEGALSTATUSPUBLIC_PERSUASIVE = value;
                }
            }
        }
        
        [Column(Storage = "_LEGALSTATUSPUBLIC_EFFICIENCY", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPUBLIC_EFFICIENCY
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_EFFICIENCY;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_EFFICIENCY != value))
                {
                    this._LEGALSTATUSPUBLIC_EFFICIENCY = value;
                }
            }
        }
        
        [Column(Storage = "_LEGALSTATUSPUBLIC_ASHIFT", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPUBLIC_ASHIFT
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_ASHIFT;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_ASHIFT != value))
                {
                    this._LEGALSTATUSPUBLIC_ASHIFT = value;
                }
            }
        }
        
        /// <summary>
        /// Time maps to TimeSpan?. SQL Server time holds values only from 00:00:00 up to just below
        /// 24:00:00, so a negative TimeSpan, or one of a full day or more, does not fit the column.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPUBLIC_ETNSHIFT", DbType = "Time")]
        public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_ETNSHIFT
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_ETNSHIFT;
            }
            set
            {
                // TimeSpan? compares by ticks, so 8 hours and 480 minutes are equal, and assigning
                // one over the other changes nothing.
                if ((this._LEGALSTATUSPUBLIC_ETNSHIFT != value))
                {
                    this._LEGALSTATUSPUBLIC_ETNSHIFT = value;
                }
            }
        }
        
        /// <summary>
        /// A second Time column with the same rules as LEGALSTATUSPUBLIC_ETNSHIFT. No check relates
        /// the two, so either one may hold the later time.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPUBLIC_STNSHIFT", DbType = "Time")]
        public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_STNSHIFT
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_STNSHIFT;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_STNSHIFT != value))
                {
                    this._LEGALSTATUSPUBLIC_STNSHIFT = value;
                }
            }
        }
        
        [Column(Storage = "_LEGALSTATUSPUBLIC_AGIFT", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPUBLIC_AGIFT
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_AGIFT;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_AGIFT != value))
                {
                    this._LEGALSTATUSPUBLIC_AGIFT = value;
                }
            }
        }
        
        /// <summary>
        /// The last column of the block. Like the rest, it reads and writes the field named in
        /// Storage with no conversion.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPUBLIC_YEARS", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPUBLIC_YEARS
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_YEARS;
            }
            set
            {
                if ((this._LEGALSTATUSPUBLIC_YEARS != value))
                {
                    this._LEGALSTATUSPUBLIC_YEARS = value;
                }
            }
        }
    }
}
