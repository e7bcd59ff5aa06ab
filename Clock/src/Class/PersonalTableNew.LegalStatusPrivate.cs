/*
 * Maps columns for LINQ to SQL as nullable numbers, times and dates, strings, and list-valued
 * members, grouped by the prefixes LEGALSTATUSPRIVATE, DEPENDENCE, EMPLOYMENT, FEE and NIGHTSHIFT,
 * plus one RecycleId. Every property has one shape: the getter returns a private storage field,
 * and the setter writes that field only when the new value differs from the stored one. No setter
 * here validates input, raises change notifications or touches any other property. So the
 * properties share no state with each other and can be assigned in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Clock.Class
{
    public partial class PersonalTableNew
    {
        /// <summary>
        /// The Column attribute gives no Name, so LINQ to SQL uses the property name as the column
        /// name. Storage names the field that LINQ to SQL reads and writes directly, so it must
        /// match that field's name exactly or mapping fails. DbType Float pairs with double, and
        /// the nullable double? lets a SQL NULL come back as null instead of 0.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_PERSUASIVE", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_PERSUASIVE
        {
            // The getter hands back the storage field unchanged. Because LINQ to SQL fills rows
            // through the Storage field rather than through the setter, a freshly loaded value is
            // visible here even though the setter never ran.
            get
            {
                return this._LEGALSTATUSPRIVATE_PERSUASIVE;
            }
            set
            {
                // The lifted != on double? is false only when both sides are null or both hold
                // equal numbers. For example, stored null with incoming null skips the write, and
                // stored 2.5 with incoming null writes null. NaN is never equal to itself, so
                // assigning NaN always takes the write branch. Either way the final stored value
                // is the incoming one.
                if ((this._LEGALSTATUSPRIVATE_PERSUASIVE != value))
                {
                    this._LEGALSTATUSPRIVATE_PERSUASIVE = value;
                }
            }
        }

        /// <summary>
        /// Same pattern as the other Float columns: a null stored value means the database column
        /// holds NULL. The setter places no range or sign limit on the number.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_EFFICIENCY", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_EFFICIENCY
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

        /// <summary>
        /// Another nullable Float column. Any double, including negatives and zero, passes the
        /// setter unchanged.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_ASHIFT", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_ASHIFT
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
        /// DbType Time pairs with TimeSpan?. A SQL Server time column only holds a time of day from
        /// zero up to just under 24 hours. The setter does not check that, so a negative TimeSpan
        /// or one of 24 hours or more is only caught when the value reaches the database.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_ETNSHIFT", DbType = "Time")]
        public TimeSpan? LEGALSTATUSPRIVATE_ETNSHIFT
        {
            get
            {
                return this._LEGALSTATUSPRIVATE_ETNSHIFT;
            }
            set
            {
                // Comparing two TimeSpan? values compares their tick counts. So 08:00 built from
                // hours and 08:00 built from minutes count as equal, and the write is skipped.
                if ((this._LEGALSTATUSPRIVATE_ETNSHIFT != value))
                {
                    this._LEGALSTATUSPRIVATE_ETNSHIFT = value;
                }
            }
        }

        /// <summary>
        /// Time column with the same range rule as the other Time members: only values from
        /// 00:00:00 to below 24:00:00 fit the database type.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_STNSHIFT", DbType = "Time")]
        public TimeSpan? LEGALSTATUSPRIVATE_STNSHIFT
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

        /// <summary>
        /// Float column read and written as double?; null and 0 are distinct values here and are
        /// stored differently.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_AGIFT", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_AGIFT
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
        /// Float column, so a fractional value such as 2.5 is kept as is rather than rounded.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_YEARS", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_YEARS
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

        /// <summary>
        /// Nullable Float column with the same compare-then-assign setter as its neighbours.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_AHPMOUNTH", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_AHPMOUNTH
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

        /// <summary>
        /// Float column backed by double, which is binary floating point. A value such as 0.1 is
        /// held approximately, so sums built from these columns can differ from decimal arithmetic
        /// in the last digits.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_MLOAN", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_MLOAN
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

        /// <summary>
        /// Float column; the setter stores whatever double it is given, without any bounds.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_ADRINSURANCE", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_ADRINSURANCE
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

        /// <summary>
        /// Float column; null here maps to SQL NULL, not to zero.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_CRAMOUNT", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_CRAMOUNT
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

        /// <summary>
        /// Nullable Float column following the shared getter and setter pattern.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_ALUNCH", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_ALUNCH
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
        /// Time column. Its value is a duration-style TimeSpan? that must stay below 24 hours to
        /// fit the SQL time type.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_TETHURSDAY", DbType = "Time")]
        public TimeSpan? LEGALSTATUSPRIVATE_TETHURSDAY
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
        /// Time column with the same sub-24-hour limit. Nothing relates it to any other Time
        /// member, so the setter does not compare it with another time.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_TBTHURSDAY", DbType = "Time")]
        public TimeSpan? LEGALSTATUSPRIVATE_TBTHURSDAY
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

        /// <summary>
        /// Float column; assigning the value already stored changes nothing because the != check
        /// skips the write.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_AFOOD", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_AFOOD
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


        /// <summary>
        /// Nullable Float column; the setter accepts any double, including negative ones.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_AHOUSING", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_AHOUSING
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
        /// Time column mapped to TimeSpan?; null stands for SQL NULL rather than a zero-length
        /// time.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_NEWHOURS", DbType = "Time")]
        public TimeSpan? LEGALSTATUSPRIVATE_NEWHOURS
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


        /// <summary>
        /// Time column with the same rules: compared by ticks, and limited by the database to one
        /// day.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_NSWHOURS", DbType = "Time")]
        public TimeSpan? LEGALSTATUSPRIVATE_NSWHOURS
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


        /// <summary>
        /// Float column handled like the other double? members: no validation, only a write when
        /// the value differs.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_MFEE", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_MFEE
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


        /// <summary>
        /// Float column; a new value replaces the old one and no running total is kept.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_MREWARD", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_MREWARD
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
        /// Nullable Float column in the same shape.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_MEABSENTEEISM", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_MEABSENTEEISM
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


        /// <summary>
        /// Float column; 0 and null stay distinct, and both pass the setter.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_MEXTRA", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_MEXTRA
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


        /// <summary>
        /// Float column; fractional values are kept as given.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_APLEAVE", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_APLEAVE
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


        /// <summary>
        /// Nullable Float column with the shared compare-then-assign setter.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_ATDEDUCTED", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_ATDEDUCTED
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


        /// <summary>
        /// Float column; the setter keeps no history and simply overwrites the stored value.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_AMISSION", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_AMISSION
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



        /// <summary>
        /// Nullable Float column following the same pattern.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_ANWORK", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_ANWORK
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
        /// Float column stored as double?, with no bounds applied by the setter.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_FAOVERTIME", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_FAOVERTIME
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

        /// <summary>
        /// Last of the LEGALSTATUSPRIVATE members. It is a Float column with the same null and NaN
        /// behaviour in the setter as the first one.
        /// </summary>
        [Column(Storage = "_LEGALSTATUSPRIVATE_NAOVERTIME", DbType = "Float")]
        public double? LEGALSTATUSPRIVATE_NAOVERTIME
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

        //-----------------------------------------------------------
        //Dependence 

        [Column(Storage = "_DEPENDENCE_DATESET", DbType = "Date")]
        public List<DateTime?> DEPENDENCE_DATESET
        {
            // These DEPENDENCE members are typed as lists, while each Column attribute still names
            // a single scalar DbType such as Date. Both the getter and the setter work on the list
            // reference, not on its elements.
            get
            {
                return this._DEPENDENCE_DATESET;
            }
            set
            {
                // For List types != compares references, not contents. A new list with the same
                // items as the stored one is still written. A list changed in place through Add or
                // Remove never passes through this setter at all.
                if ((this._DEPENDENCE_DATESET != value))
                {
                    this._DEPENDENCE_DATESET = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull = false and NOT NULL describe the database column only. The setter does not
        /// reject a null list or null strings inside it. For example, assigning null while a list
        /// is stored passes the != check and stores null.
        /// </summary>
        [Column(Storage = "_DEPENDENCE_NCODE", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
        public List<string> DEPENDENCE_NCODE
        {
            get
            {
                // The list object itself is returned, so a caller who edits it edits the stored
                // list directly.
                return this._DEPENDENCE_NCODE;
            }
            set
            {
                if ((this._DEPENDENCE_NCODE != value))
                {
                    this._DEPENDENCE_NCODE = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(30) sets a 30-character limit for the column. Nothing here checks the length of
        /// the strings held in the list.
        /// </summary>
        [Column(Storage = "_DEPENDENCE_NAME", DbType = "NVarChar(30)")]
        public List<string> DEPENDENCE_NAME
        {
            get
            {
                return this._DEPENDENCE_NAME;
            }
            set
            {
                if ((this._DEPENDENCE_NAME != value))
                {
                    this._DEPENDENCE_NAME = value;
                }
            }
        }

        /// <summary>
        /// The list is replaced only when the reference differs. Nothing in this code keeps its
        /// length equal to the other DEPENDENCE lists.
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
                if ((this._DEPENDENCE_FAMILY != value))
                {
                    this._DEPENDENCE_FAMILY = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(20) list member. The setter compares only the list reference, so the content
        /// and length of each entry are unchecked.
        /// </summary>
        [Column(Storage = "_DEPENDENCE_IDNUM", DbType = "NVarChar(20)")]
        public List<string> DEPENDENCE_IDNUM
        {
            get
            {
                return this._DEPENDENCE_IDNUM;
            }
            set
            {
                if ((this._DEPENDENCE_IDNUM != value))
                {
                    this._DEPENDENCE_IDNUM = value;
                }
            }
        }


        /// <summary>
        /// Same list-reference semantics as the other DEPENDENCE string members; the limit here is
        /// 20 characters.
        /// </summary>
        [Column(Storage = "_DEPENDENCE_FNAME", DbType = "NVarChar(20)")]
        public List<string> DEPENDENCE_FNAME
        {
            get
            {
                return this._DEPENDENCE_FNAME;
            }
            set
            {
                if ((this._DEPENDENCE_FNAME != value))
                {
                    this._DEPENDENCE_FNAME = value;
                }
            }
        }

        /// <summary>
        /// A Date DbType over List&lt;DateTime?&gt;. Each element may be null, and SQL date keeps
        /// only the calendar day, not any time of day.
        /// </summary>
        [Column(Storage = "_DEPENDENCE_BDATE", DbType = "Date")]
        public List<DateTime?> DEPENDENCE_BDATE
        {
            get
            {
                return this._DEPENDENCE_BDATE;
            }
            set
            {
                if ((this._DEPENDENCE_BDATE != value))
                {
                    this._DEPENDENCE_BDATE = value;
                }
            }
        }

        /// <summary>
        /// Bit pairs with bool?, so each element can be true, false or null; the setter only checks
        /// the list reference.
        /// </summary>
        [Column(Storage = "_DEPENDENCE_GENDER", DbType = "Bit")]
        public List<bool?> DEPENDENCE_GENDER
        {
            get
            {
                return this._DEPENDENCE_GENDER;
            }
            set
            {
                if ((this._DEPENDENCE_GENDER != value))
                {
                    this._DEPENDENCE_GENDER = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(10) list member. The getter returns the live list, so callers can change its
        /// entries without going through the setter.
        /// </summary>
        [Column(Storage = "_DEPENDENCE_BPLACE", DbType = "NVarChar(10)")]
        public List<string> DEPENDENCE_BPLACE
        {
            get
            {
                return this._DEPENDENCE_BPLACE;
            }
            set
            {
                if ((this._DEPENDENCE_BPLACE != value))
                {
                    this._DEPENDENCE_BPLACE = value;
                }
            }
        }


        /// <summary>
        /// Last DEPENDENCE list. As with the others, assigning the same list instance again does
        /// nothing, and a different instance always replaces it.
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
                if ((this._DEPENDENCE_DEPEND != value))
                {
                    this._DEPENDENCE_DEPEND = value;
                }
            }
        }


        //-----------------------------------------------------------------
        //Employment
        [Column(Storage = "_EMPLOYMENT_DATESET", DbType = "Date")]
        public DateTime? EMPLOYMENT_DATESET
        {
            // The EMPLOYMENT members return to single values. DbType Date keeps only the calendar
            // day, so the time part of a DateTime is not stored by the column.
            get
            {
                return this._EMPLOYMENT_DATESET;
            }
            set
            {
                // DateTime? equality compares ticks and treats two nulls as equal. So 10:00 and
                // 15:00 on the same day still differ here and trigger a write.
                if ((this._EMPLOYMENT_DATESET != value))
                {
                    this._EMPLOYMENT_DATESET = value;
                }
            }
        }

        /// <summary>
        /// Date column mapped to DateTime?; null means no date is recorded.
        /// </summary>
        [Column(Storage = "_EMPLOYMENT_DOINTERVIEW", DbType = "Date")]
        public DateTime? EMPLOYMENT_DOINTERVIEW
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
        /// For string, != compares characters, not references. Two separate strings that both read
        /// the same value count as equal, and the write is skipped. The NVarChar(20) limit is not
        /// checked in the setter.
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
        /// NVarChar(300) column. The setter accepts any string, including an empty one, which is
        /// distinct from null.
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

        /// <summary>
        /// String column with a 300-character database limit. The comparison is ordinal and
        /// case-sensitive, so a change of case alone counts as a new value.
        /// </summary>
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


        /// <summary>
        /// Another NVarChar(300) column with the same string setter semantics.
        /// </summary>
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
        /// Int pairs with int?, a 32-bit value from -2147483648 to 2147483647. Null means SQL NULL,
        /// not 0.
        /// </summary>
        [Column(Storage = "_EMPLOYMENT_RSALARY", DbType = "Int")]
        public int? EMPLOYMENT_RSALARY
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
        /// An Int column without any of the group prefixes. It behaves like the other int? members:
        /// it is written only when the value changes, and nothing constrains it.
        /// </summary>
        [Column(Storage = "_RecycleId", DbType = "Int")]
        public int? RecycleId
        {
            get
            {
                return this._RecycleId;
            }
            set
            {
                if ((this._RecycleId != value))
                {
                    this._RecycleId = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(50) string column; its length is not checked in the setter.
        /// </summary>
        [Column(Storage = "_EMPLOYMENT_STAPPEAL", DbType = "NVarChar(50)")]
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
        /// NVarChar(20) string column following the shared string comparison rule.
        /// </summary>
        [Column(Storage = "_EMPLOYMENT_HINTRODUCTION", DbType = "NVarChar(20)")]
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

        /// <summary>
        /// The FEE members follow. This is a Date column, so only the calendar day of the assigned
        /// DateTime is kept.
        /// </summary>
        [Column(Storage = "_FEE_DATESET", DbType = "Date")]
        public DateTime? FEE_DATESET
        {
            get
            {
                return this._FEE_DATESET;
            }
            set
            {
                if ((this._FEE_DATESET != value))
                {
                    this._FEE_DATESET = value;
                }
            }
        }

        /// <summary>
        /// Float column stored as double?, so amounts such as 0.1 are held approximately in binary.
        /// </summary>
        [Column(Storage = "_FEE_FAMOUNT", DbType = "Float")]
        public double? FEE_FAMOUNT
        {
            get
            {
                return this._FEE_FAMOUNT;
            }
            set
            {
                if ((this._FEE_FAMOUNT != value))
                {
                    this._FEE_FAMOUNT = value;
                }
            }
        }

        /// <summary>
        /// Date column; null stands for no date stored.
        /// </summary>
        [Column(Storage = "_FEE_FDATE", DbType = "Date")]
        public DateTime? FEE_FDATE
        {
            get
            {
                return this._FEE_FDATE;
            }
            set
            {
                if ((this._FEE_FDATE != value))
                {
                    this._FEE_FDATE = value;
                }
            }
        }

        /// <summary>
        /// The NIGHTSHIFT members follow. This Date column keeps a day only, and the Time members
        /// hold the times.
        /// </summary>
        [Column(Storage = "_NIGHTSHIFT_DATE", DbType = "Date")]
        public DateTime? NIGHTSHIFT_DATE
        {
            get
            {
                return this._NIGHTSHIFT_DATE;
            }
            set
            {
                if ((this._NIGHTSHIFT_DATE != value))
                {
                    this._NIGHTSHIFT_DATE = value;
                }
            }
        }

        /// <summary>
        /// Time column mapped to TimeSpan? and limited to under 24 hours. The setter does not order
        /// it against NIGHTSHIFT_TSTART, so an end earlier than the start is accepted as is.
        /// </summary>
        [Column(Storage = "_NIGHTSHIFT_TEND", DbType = "Time")]
        public TimeSpan? NIGHTSHIFT_TEND
        {
            get
            {
                return this._NIGHTSHIFT_TEND;
            }
            set
            {
                if ((this._NIGHTSHIFT_TEND != value))
                {
                    this._NIGHTSHIFT_TEND = value;
                }
            }
        }

        /// <summary>
        /// Time column with the same rules. A pair that spans midnight can only be stored as two
        /// separate times of day.
        /// </summary>
        [Column(Storage = "_NIGHTSHIFT_TSTART", DbType = "Time")]
        public TimeSpan? NIGHTSHIFT_TSTART
        {
            get
            {
                return this._NIGHTSHIFT_TSTART;
            }
            set
            {
                if ((this._NIGHTSHIFT_TSTART != value))
                {
                    this._NIGHTSHIFT_TSTART = value;
                }
            }
        }

    }



}
