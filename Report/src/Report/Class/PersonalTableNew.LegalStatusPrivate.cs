/*
 * Declares LINQ to SQL column mappings for the report type PersonalTableNew in three groups:
 * nullable scalar values in the alarm_personal_legalstatusprivate region, list-valued properties
 * in the alarm_dependence region, and scalar values in the alarm_employment region. Each
 * property's Storage argument names its private backing field, so LINQ to SQL can fill that field
 * directly during materialisation while ordinary code goes through the accessor. Each setter
 * stores the incoming value only when it compares unequal to the current one. Setters raise no
 * change notification. No accessor reads or writes another property, so the properties can be set
 * in any order.
 */
using DataBase;
using SharedDLL;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Windows.Controls;

namespace Report.Class
{
    public partial class PersonalTableNew
    {
        #region PersonalDataAbsPersianDBDataContext "alarm_personal_legalstatusprivate"
        /// <summary>
        /// DbType Date describes a column with no time-of-day part; null here corresponds to a
        /// database NULL rather than to any default date.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_DATESET", DbType = "Date")]
        public System.Nullable<global::System.DateTime> LEGALSTATUSPRIVATE_DATESET
        {
            get
            {
                // Returns whatever the backing field holds; no default is put in place of null,
                // and nothing is computed on read.
                return this._LEGALSTATUSPRIVATE_DATESET;
            }
            set
            {
                // This is the lifted != of Nullable<DateTime>: null against a date counts as
                // unequal, so both a first assignment and a clearing assignment write the field,
                // while two nulls or two equal dates skip the write.
                if ((this._LEGALSTATUSPRIVATE_DATESET != value))
                {
                    this._LEGALSTATUSPRIVATE_DATESET = value;
                }
            }
        }

        /// <summary>
        /// Float maps to double?; the setter applies no range check, so negative values or values
        /// above 100 are stored exactly as given.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_ABSENTPERCENT", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_ABSENTPERCENT
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_ABSENTPERCENT;
            }
            set
            {
                // For double?, NaN never equals itself, so assigning NaN over NaN still performs
                // the write; for any other identical value the write is skipped.
                if ((this._LEGALSTATUSPRIVATE_ABSENTPERCENT != value))
                {
                    this._LEGALSTATUSPRIVATE_ABSENTPERCENT = value;
                }
            }
        }

        /// <summary>
        /// Re-supplying the same amount leaves the field untouched; since the setter does nothing
        /// else either way, the comparison only avoids a redundant store.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_TRANSPORTATION", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_TRANSPORTATION
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_TRANSPORTATION;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_TRANSPORTATION != value))
                {
                    this._LEGALSTATUSPRIVATE_TRANSPORTATION = value;
                }
            }
        }

        /// <summary>
        /// No rounding is applied, as with the other Float columns here; 0.1 + 0.2 assigned here
        /// reads back as 0.30000000000000004, not 0.3.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_BON", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_BON
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_BON;
            }
            set
            {
                // Assigning the int 1 when the field holds 1.0 converts implicitly to 1.0,
                // compares equal, and leaves the field as it was.
                if ((this._LEGALSTATUSPRIVATE_BON != value))
                {
                    this._LEGALSTATUSPRIVATE_BON = value;
                }
            }
        }

        /// <summary>
        /// Zero and negative amounts pass through unchanged; zero is a real value distinct from
        /// null, so a field holding null becomes 0 when 0 is assigned.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_MADVANCE", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_MADVANCE
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_MADVANCE;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_MADVANCE != value))
                {
                    this._LEGALSTATUSPRIVATE_MADVANCE = value;
                }
            }
        }

        /// <summary>
        /// -0.0 and 0.0 compare equal as doubles, so switching between them does not rewrite the
        /// field, and the sign of the stored zero stays as first written.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_PERSUASIVE", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_PERSUASIVE
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_PERSUASIVE;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_PERSUASIVE != value))
                {
                    this._LEGALSTATUSPRIVATE_PERSUASIVE = value;
                }
            }
        }

        /// <summary>
        /// Infinity is accepted as well; unlike NaN it equals itself, so assigning
        /// double.PositiveInfinity twice performs only the first write.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_EFFICIENCY", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_EFFICIENCY
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_EFFICIENCY;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_EFFICIENCY != value))
                {
                    this._LEGALSTATUSPRIVATE_EFFICIENCY = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_ASHIFT", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_ASHIFT
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_ASHIFT;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_ASHIFT != value))
                {
                    this._LEGALSTATUSPRIVATE_ASHIFT = value;
                }
            }
        }

        /// <summary>
        /// Time maps to TimeSpan?; TimeSpan values compare by tick count, so TimeSpan.FromHours(8)
        /// followed by TimeSpan.FromMinutes(480) is the same value, and the second assignment is
        /// skipped.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_ETNSHIFT", DbType = "Time")]
        public System.Nullable<TimeSpan> LEGALSTATUSPRIVATE_ETNSHIFT
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_ETNSHIFT;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_ETNSHIFT != value))
                {
                    this._LEGALSTATUSPRIVATE_ETNSHIFT = value;
                }
            }
        }

        /// <summary>
        /// Nothing here relates this value to LEGALSTATUSPRIVATE_ETNSHIFT; either one can be set
        /// without the other, and no ordering between the two times is checked.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_STNSHIFT", DbType = "Time")]
        public System.Nullable<TimeSpan> LEGALSTATUSPRIVATE_STNSHIFT
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_STNSHIFT;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_STNSHIFT != value))
                {
                    this._LEGALSTATUSPRIVATE_STNSHIFT = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_AGIFT", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_AGIFT
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_AGIFT;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_AGIFT != value))
                {
                    this._LEGALSTATUSPRIVATE_AGIFT = value;
                }
            }
        }

        /// <summary>
        /// This is a double, not an integer, so fractional values such as 2.5 are kept exactly as
        /// given.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_YEARS", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_YEARS
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_YEARS;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_YEARS != value))
                {
                    this._LEGALSTATUSPRIVATE_YEARS = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_AHPMOUNTH", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_AHPMOUNTH
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_AHPMOUNTH;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_AHPMOUNTH != value))
                {
                    this._LEGALSTATUSPRIVATE_AHPMOUNTH = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_MLOAN", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_MLOAN
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_MLOAN;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_MLOAN != value))
                {
                    this._LEGALSTATUSPRIVATE_MLOAN = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_ADRINSURANCE", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_ADRINSURANCE
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_ADRINSURANCE;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_ADRINSURANCE != value))
                {
                    this._LEGALSTATUSPRIVATE_ADRINSURANCE = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_CRAMOUNT", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_CRAMOUNT
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_CRAMOUNT;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_CRAMOUNT != value))
                {
                    this._LEGALSTATUSPRIVATE_CRAMOUNT = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_ALUNCH", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_ALUNCH
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_ALUNCH;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_ALUNCH != value))
                {
                    this._LEGALSTATUSPRIVATE_ALUNCH = value;
                }
            }
        }

        /// <summary>
        /// The setter accepts any TimeSpan, including negative spans or spans of a day or more,
        /// although a SQL Server time column holds only values from midnight up to just under 24
        /// hours.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_TETHURSDAY", DbType = "Time")]
        public System.Nullable<TimeSpan> LEGALSTATUSPRIVATE_TETHURSDAY
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_TETHURSDAY;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_TETHURSDAY != value))
                {
                    this._LEGALSTATUSPRIVATE_TETHURSDAY = value;
                }
            }
        }

        /// <summary>
        /// This field is independent of LEGALSTATUSPRIVATE_TETHURSDAY; setting one to null leaves
        /// the other unchanged.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_TBTHURSDAY", DbType = "Time")]
        public System.Nullable<TimeSpan> LEGALSTATUSPRIVATE_TBTHURSDAY
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_TBTHURSDAY;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_TBTHURSDAY != value))
                {
                    this._LEGALSTATUSPRIVATE_TBTHURSDAY = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_AFOOD", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_AFOOD
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_AFOOD;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_AFOOD != value))
                {
                    this._LEGALSTATUSPRIVATE_AFOOD = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_AHOUSING", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_AHOUSING
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_AHOUSING;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_AHOUSING != value))
                {
                    this._LEGALSTATUSPRIVATE_AHOUSING = value;
                }
            }
        }

        /// <summary>
        /// Same Time mapping as the shift columns above: each TimeSpan? stands alone, and no total
        /// or difference with LEGALSTATUSPRIVATE_NSWHOURS is computed here.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_NEWHOURS", DbType = "Time")]
        public System.Nullable<TimeSpan> LEGALSTATUSPRIVATE_NEWHOURS
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_NEWHOURS;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_NEWHOURS != value))
                {
                    this._LEGALSTATUSPRIVATE_NEWHOURS = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_NSWHOURS", DbType = "Time")]
        public System.Nullable<TimeSpan> LEGALSTATUSPRIVATE_NSWHOURS
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_NSWHOURS;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_NSWHOURS != value))
                {
                    this._LEGALSTATUSPRIVATE_NSWHOURS = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_MFEE", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_MFEE
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_MFEE;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_MFEE != value))
                {
                    this._LEGALSTATUSPRIVATE_MFEE = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_MREWARD", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_MREWARD
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_MREWARD;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_MREWARD != value))
                {
                    this._LEGALSTATUSPRIVATE_MREWARD = value;
                }
            }
        }

        /// <summary>
        /// Like every Float property in this region, a null assignment over a number writes null,
        /// and a null assignment over null does nothing.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_MEABSENTEEISM", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_MEABSENTEEISM
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_MEABSENTEEISM;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_MEABSENTEEISM != value))
                {
                    this._LEGALSTATUSPRIVATE_MEABSENTEEISM = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_MEXTRA", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_MEXTRA
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_MEXTRA;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_MEXTRA != value))
                {
                    this._LEGALSTATUSPRIVATE_MEXTRA = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_APLEAVE", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_APLEAVE
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_APLEAVE;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_APLEAVE != value))
                {
                    this._LEGALSTATUSPRIVATE_APLEAVE = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_ATDEDUCTED", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_ATDEDUCTED
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_ATDEDUCTED;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_ATDEDUCTED != value))
                {
                    this._LEGALSTATUSPRIVATE_ATDEDUCTED = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_AMISSION", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_AMISSION
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_AMISSION;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_AMISSION != value))
                {
                    this._LEGALSTATUSPRIVATE_AMISSION = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_ANWORK", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_ANWORK
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_ANWORK;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_ANWORK != value))
                {
                    this._LEGALSTATUSPRIVATE_ANWORK = value;
                }
            }
        }

        /// <summary>
        /// LEGALSTATUSPRIVATE_FAOVERTIME and LEGALSTATUSPRIVATE_NAOVERTIME have separate backing
        /// fields; writing one never alters the other.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_FAOVERTIME", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_FAOVERTIME
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_FAOVERTIME;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_FAOVERTIME != value))
                {
                    this._LEGALSTATUSPRIVATE_FAOVERTIME = value;
                }
            }
        }

        [Column(Storage = "_LEGALSTATUSPRIVATE_NAOVERTIME", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPRIVATE_NAOVERTIME
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_NAOVERTIME;
            }
            set
            {
                if ((this._LEGALSTATUSPRIVATE_NAOVERTIME != value))
                {
                    this._LEGALSTATUSPRIVATE_NAOVERTIME = value;
                }
            }
        }
        #endregion

        #region "alarm_dependence"
        /// <summary>
        /// The Column attribute sits on a List rather than on a single value. The setter compares
        /// list references, not contents, so assigning the same instance is skipped, while a new
        /// list with identical items replaces the old one.
        /// </summary>
        [Column(Storage = "_DEPENDENCE_DATESET", DbType = "Date")]
        public List<Nullable<global::System.DateTime>> DEPENDENCE_DATESET
        {
            get
            {
                return this._DEPENDENCE_DATESET;
            }
            set
            {
                // Reference inequality also means that adding to or removing from the list
                // returned by the getter changes the stored list in place, without passing through
                // this setter.
                if (this._DEPENDENCE_DATESET != value)
                {
                    this._DEPENDENCE_DATESET = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull = false and NOT NULL describe the column; the setter itself still accepts a
        /// null list, so readers of DEPENDENCE_NCODE cannot rely on it being non-null from this
        /// code alone.
        /// </summary>
        [Column(Storage = "_DEPENDENCE_NCODE", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
        public List<string> DEPENDENCE_NCODE
        {
            get
            {
                return this._DEPENDENCE_NCODE;
            }
            set
            {
                if (this._DEPENDENCE_NCODE != value)
                {
                    this._DEPENDENCE_NCODE = value;
                }
            }
        }

        /// <summary>
        /// This property holds System.Windows.Controls.DataGrid elements, and it is the only member
        /// in this file that uses that namespace; its setter, like the others in the region,
        /// compares by reference.
        /// </summary>
        [Column(Storage = "_DEPENDENCE_NAME", DbType = "NVarChar(30)")]
        public List<DataGrid> DEPENDENCE_NAME
        {
            get
            {
                return this._DEPENDENCE_NAME;
            }
            set
            {
                if (this._DEPENDENCE_NAME != value)
                {
                    this._DEPENDENCE_NAME = value;
                }
            }
        }

        /// <summary>
        /// The dependence accessors keep no link between their lists, so nothing here keeps
        /// DEPENDENCE_FAMILY the same length as DEPENDENCE_NCODE or any other list in this region.
        /// </summary>
        [Column(Storage = "_DEPENDENCE_FAMILY", DbType = "NVarChar(50)")]
        public List<string> DEPENDENCE_FAMILY
        {
            get
            {
                return this._DEPENDENCE_FAMILY;
            }
            set
            {
                if (this._DEPENDENCE_FAMILY != value)
                {
                    this._DEPENDENCE_FAMILY = value;
                }
            }
        }

        [Column(Storage = "_DEPENDENCE_IDNUM", DbType = "NVarChar(20)")]
        public List<string> DEPENDENCE_IDNUM
        {
            get
            {
                return this._DEPENDENCE_IDNUM;
            }
            set
            {
                if (this._DEPENDENCE_IDNUM != value)
                {
                    this._DEPENDENCE_IDNUM = value;
                }
            }
        }

        [Column(Storage = "_DEPENDENCE_FNAME", DbType = "NVarChar(20)")]
        public List<string> DEPENDENCE_FNAME
        {
            get
            {
                return this._DEPENDENCE_FNAME;
            }
            set
            {
                if (this._DEPENDENCE_FNAME != value)
                {
                    this._DEPENDENCE_FNAME = value;
                }
            }
        }

        /// <summary>
        /// Entries are nullable, so one list can mix null dates with real ones. A null list and an
        /// empty list are different states, and the getter returns whichever was stored.
        /// </summary>
        [Column(Storage = "_DEPENDENCE_BDATE", DbType = "Date")]
        public List<Nullable<global::System.DateTime>> DEPENDENCE_BDATE
        {
            get
            {
                return this._DEPENDENCE_BDATE;
            }
            set
            {
                if (this._DEPENDENCE_BDATE != value)
                {
                    this._DEPENDENCE_BDATE = value;
                }
            }
        }

        /// <summary>
        /// Bit maps to bool?, so each entry has three states: true, false or null.
        /// </summary>
        [Column(Storage = "_DEPENDENCE_GENDER", DbType = "Bit")]
        public List<Nullable<bool>> DEPENDENCE_GENDER
        {
            get
            {
                return this._DEPENDENCE_GENDER;
            }
            set
            {
                if (this._DEPENDENCE_GENDER != value)
                {
                    this._DEPENDENCE_GENDER = value;
                }
            }
        }

        [Column(Storage = "_DEPENDENCE_BPLACE", DbType = "NVarChar(10)")]
        public List<string> DEPENDENCE_BPLACE
        {
            get
            {
                return this._DEPENDENCE_BPLACE;
            }
            set
            {
                if (this._DEPENDENCE_BPLACE != value)
                {
                    this._DEPENDENCE_BPLACE = value;
                }
            }
        }

        /// <summary>
        /// Strings inside the list are not compared by the setter; two lists holding the same
        /// strings are still different references, so the second one replaces the first.
        /// </summary>
        [Column(Storage = "_DEPENDENCE_DEPEND", DbType = "NVarChar(15)")]
        public List<string> DEPENDENCE_DEPEND
        {
            get
            {
                return this._DEPENDENCE_DEPEND;
            }
            set
            {
                if (this._DEPENDENCE_DEPEND != value)
                {
                    this._DEPENDENCE_DEPEND = value;
                }
            }
        }
        #endregion

        #region "alarm_employment"
        /// <summary>
        /// A single nullable date, unlike DEPENDENCE_DATESET, which is a list; the two have
        /// separate backing fields and are set independently.
        /// </summary>
        [Column(Storage = "_EMPLOYMENT_DATESET", DbType = "Date")]
        public System.Nullable<global::System.DateTime> EMPLOYMENT_DATESET
        {
            get
            {
                return this._EMPLOYMENT_DATESET;
            }
            set
            {
                if ((this._EMPLOYMENT_DATESET != value))
                {
                    this._EMPLOYMENT_DATESET = value;
                }
            }
        }

        [Column(Storage = "_EMPLOYMENT_DOINTERVIEW", DbType = "Date")]
        public System.Nullable<global::System.DateTime> EMPLOYMENT_DOINTERVIEW
        {
            get
            {
                return this._EMPLOYMENT_DOINTERVIEW;
            }
            set
            {
                if ((this._EMPLOYMENT_DOINTERVIEW != value))
                {
                    this._EMPLOYMENT_DOINTERVIEW = value;
                }
            }
        }

        /// <summary>
        /// String != in C# compares contents ordinally. A different string instance with the same
        /// characters skips the write, while null and the empty string count as different and do
        /// trigger it.
        /// </summary>
        [Column(Storage = "_EMPLOYMENT_WOWTIME", DbType = "NVarChar(20)")]
        public string EMPLOYMENT_WOWTIME
        {
            get
            {
                return this._EMPLOYMENT_WOWTIME;
            }
            set
            {
                if ((this._EMPLOYMENT_WOWTIME != value))
                {
                    this._EMPLOYMENT_WOWTIME = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(300) states the column width; the setter neither trims nor checks length, so a
        /// 301-character string is stored in the property unchanged.
        /// </summary>
        [Column(Storage = "_EMPLOYMENT_TRECORDS", DbType = "NVarChar(300)")]
        public string EMPLOYMENT_TRECORDS
        {
            get
            {
                return this._EMPLOYMENT_TRECORDS;
            }
            set
            {
                if ((this._EMPLOYMENT_TRECORDS != value))
                {
                    this._EMPLOYMENT_TRECORDS = value;
                }
            }
        }

        [Column(Storage = "_EMPLOYMENT_ERECORDS", DbType = "NVarChar(300)")]
        public string EMPLOYMENT_ERECORDS
        {
            get
            {
                return this._EMPLOYMENT_ERECORDS;
            }
            set
            {
                if ((this._EMPLOYMENT_ERECORDS != value))
                {
                    this._EMPLOYMENT_ERECORDS = value;
                }
            }
        }

        [Column(Storage = "_EMPLOYMENT_ASAID", DbType = "NVarChar(300)")]
        public string EMPLOYMENT_ASAID
        {
            get
            {
                return this._EMPLOYMENT_ASAID;
            }
            set
            {
                if ((this._EMPLOYMENT_ASAID != value))
                {
                    this._EMPLOYMENT_ASAID = value;
                }
            }
        }

        /// <summary>
        /// Int maps to int?; 0 and null are distinct, so assigning 0 over null writes the field,
        /// and so does assigning null over 0.
        /// </summary>
        [Column(Storage = "_BILL_ID", DbType = "Int")]
        public System.Nullable<int> BILL_ID
        {
            get
            {
                return this._BILL_ID;
            }
            set
            {
                if ((this._BILL_ID != value))
                {
                    this._BILL_ID = value;
                }
            }
        }

        /// <summary>
        /// This uses the fully qualified ColumnAttribute spelling instead of the Column shorthand
        /// used above; both name the same attribute type, so the mapping behaves identically.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EmployeGroupId", DbType = "Int")]
        public global::System.Nullable<int> EmployeGroupId
        {
            get
            {
                return this._EmployeGroupId;
            }
            set
            {
                if ((this._EmployeGroupId != value))
                {
                    this._EmployeGroupId = value;
                }
            }
        }

        /// <summary>
        /// Unlike the Float columns in the legal-status region, this one is Int, so a double such
        /// as 1500.75 cannot be assigned without an explicit cast in the calling code, and that
        /// cast truncates it to 1500.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EMPLOYMENT_RSALARY", DbType = "Int")]
        public global::System.Nullable<int> EMPLOYMENT_RSALARY
        {
            get
            {
                return this._EMPLOYMENT_RSALARY;
            }
            set
            {
                if ((this._EMPLOYMENT_RSALARY != value))
                {
                    this._EMPLOYMENT_RSALARY = value;
                }
            }
        }

        /// <summary>
        /// Same string pattern as the other NVarChar columns: an ordinal content comparison before
        /// the write, and no length check against the declared 50.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EMPLOYMENT_STAPPEAL", DbType = "NVarChar(50)")]
        public string EMPLOYMENT_STAPPEAL
        {
            get
            {
                return this._EMPLOYMENT_STAPPEAL;
            }
            set
            {
                if ((this._EMPLOYMENT_STAPPEAL != value))
                {
                    this._EMPLOYMENT_STAPPEAL = value;
                }
            }
        }

        /// <summary>
        /// The declared width is 20 characters; a longer value is kept in the property as given,
        /// and nothing here trims it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EMPLOYMENT_HINTRODUCTION", DbType = "NVarChar(20)")]
        public string EMPLOYMENT_HINTRODUCTION
        {
            get
            {
                return this._EMPLOYMENT_HINTRODUCTION;
            }
            set
            {
                if ((this._EMPLOYMENT_HINTRODUCTION != value))
                {
                    this._EMPLOYMENT_HINTRODUCTION = value;
                }
            }
        }
        #endregion
    }
}
