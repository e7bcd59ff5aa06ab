/*
 * Exposes a group of PersonalTableNew properties, each tied by a LINQ to SQL Column attribute to a
 * database column and backed by the private field named in its Storage setting. Every getter
 * returns its field as it is. Every setter writes the field only when the incoming value differs
 * from the stored one. The comparison used depends on the type: a null-aware value test for
 * nullable numbers, dates and times, string equality for text, and reference equality for lists.
 * The properties do not read or write one another's fields, so they can be set in any order.
 */
namespace Clock.Class
{
    public partial class PersonalTableNew
    {
        /// <summary>
        /// Nullable double held in a Float column. Because Storage names the backing field, LINQ to
        /// SQL fills that field directly when it loads a row, without going through this setter.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_LEGALSTATUSPUBLIC_ANWORK", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPUBLIC_ANWORK
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_ANWORK;
            }
            set
            {
                System.Nullable<double> v = this._LEGALSTATUSPUBLIC_ANWORK;
                // The HasValue test is needed because GetValueOrDefault turns null into 0. Going
                // from null to 0.0 gives 0 == 0, but HasValue goes from false to true, so the
                // write still happens.
                if ((v.GetValueOrDefault() != value.GetValueOrDefault() || (v.HasValue != value.HasValue)))
                {
                    this._LEGALSTATUSPUBLIC_ANWORK = value;
                }
            }
        }
        
        /// <summary>
        /// Float-mapped nullable double. The setter changes nothing else, so calling it has no side
        /// effect beyond the field assignment.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_LEGALSTATUSPUBLIC_FAOVERTIME", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPUBLIC_FAOVERTIME
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_FAOVERTIME;
            }
            set
            {
                System.Nullable<double> v = this._LEGALSTATUSPUBLIC_FAOVERTIME;
                // Setting 1.5 over a stored 1.5 fails both tests and is skipped. A NaN over a
                // stored NaN still writes, because NaN != NaN is true for doubles.
                if ((v.GetValueOrDefault() != value.GetValueOrDefault() || (v.HasValue != value.HasValue)))
                {
                    this._LEGALSTATUSPUBLIC_FAOVERTIME = value;
                }
            }
        }
        
        /// <summary>
        /// Another nullable double on a Float column. The getter returns null until a value is
        /// loaded or assigned.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_LEGALSTATUSPUBLIC_NAOVERTIME", DbType = "Float")]
        public System.Nullable<double> LEGALSTATUSPUBLIC_NAOVERTIME
        {
            get
            {
                return this._LEGALSTATUSPUBLIC_NAOVERTIME;
            }
            set
            {
                System.Nullable<double> v = this._LEGALSTATUSPUBLIC_NAOVERTIME;
                // Clearing a stored 3.0 to null writes the field: 3.0 != 0 is already true, and
                // the HasValue test would also catch it.
                if ((v.GetValueOrDefault() != value.GetValueOrDefault() || (v.HasValue != value.HasValue)))
                {
                    this._LEGALSTATUSPUBLIC_NAOVERTIME = value;
                }
            }
        }
        
        /// <summary>
        /// List of nullable dates kept in one field. The getter hands back the stored list instance
        /// itself, so a caller that adds or removes items changes this object's data without
        /// calling the setter.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_MOBILE_DATESET", DbType = "Date")]
        public System.Collections.Generic.List<System.Nullable<System.DateTime>> MOBILE_DATESET
        {
            get
            {
                return this._MOBILE_DATESET;
            }
            set
            {
                // For List<T>, != compares references. Assigning a new list with the same items
                // replaces the field, while passing back the same instance after changing it is a
                // no-op.
                if ((_MOBILE_DATESET != value))
                {
                    this._MOBILE_DATESET = value;
                }
            }
        }
        
        /// <summary>
        /// Text property for an NVarChar(50) column. The setter does not check length, so longer
        /// strings are held in memory as given.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_LOAN_NAME", DbType = "NVarChar(50)")]
        public string LOAN_NAME
        {
            get
            {
                return this._LOAN_NAME;
            }
            set
            {
                // String != compares by character content, not by instance. An equal copy is
                // skipped, "Abc" over "abc" is written, and "" over null is written, since null
                // and "" are unequal.
                if ((_LOAN_NAME != value))
                {
                    this._LOAN_NAME = value;
                }
            }
        }
        
        /// <summary>
        /// List of strings held by reference. The column's NVarChar(20) size is not applied to the
        /// elements here; the setter never looks inside the list.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_MOBILE_MOBILE", DbType = "NVarChar(20)")]
        public System.Collections.Generic.List<string> MOBILE_MOBILE
        {
            get
            {
                return this._MOBILE_MOBILE;
            }
            set
            {
                // Only the list reference is compared. Assigning null over a non-null list, or the
                // other way round, counts as a change and is stored.
                if ((_MOBILE_MOBILE != value))
                {
                    this._MOBILE_MOBILE = value;
                }
            }
        }
        
        /// <summary>
        /// List-valued property of strings. Nothing in this code keeps it the same length as, or
        /// lined up with, the other REAGENTANDTHESPONSOR lists.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_REAGENTANDTHESPONSOR_NAME", DbType = "NVarChar(30)")]
        public System.Collections.Generic.List<string> REAGENTANDTHESPONSOR_NAME
        {
            get
            {
                return this._REAGENTANDTHESPONSOR_NAME;
            }
            set
            {
                // Same reference test as the other lists. Two distinct lists holding identical
                // names still count as different.
                if ((_REAGENTANDTHESPONSOR_NAME != value))
                {
                    this._REAGENTANDTHESPONSOR_NAME = value;
                }
            }
        }
        
        /// <summary>
        /// List of strings. Its setter follows the reference-equality rule, and its getter shares
        /// the stored instance with callers.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_REAGENTANDTHESPONSOR_FAMILY", DbType = "NVarChar(50)")]
        public System.Collections.Generic.List<string> REAGENTANDTHESPONSOR_FAMILY
        {
            get
            {
                return this._REAGENTANDTHESPONSOR_FAMILY;
            }
            set
            {
                // Replacing the list with itself does nothing. Any edits made through the getter
                // have already taken effect on that instance.
                if ((_REAGENTANDTHESPONSOR_FAMILY != value))
                {
                    this._REAGENTANDTHESPONSOR_FAMILY = value;
                }
            }
        }
        
        /// <summary>
        /// List of nullable shorts for a SmallInt column. Null elements are allowed, and the setter
        /// does not examine them.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_REAGENTANDTHESPONSOR_TITLE", DbType = "SmallInt")]
        public System.Collections.Generic.List<System.Nullable<short>> REAGENTANDTHESPONSOR_TITLE
        {
            get
            {
                return this._REAGENTANDTHESPONSOR_TITLE;
            }
            set
            {
                // Reference comparison only. A list containing {1, null} assigned over another
                // list containing {1, null} is still stored, since the instances differ.
                if ((_REAGENTANDTHESPONSOR_TITLE != value))
                {
                    this._REAGENTANDTHESPONSOR_TITLE = value;
                }
            }
        }
        
        /// <summary>
        /// List of strings for an NVarChar(30) column. As with the other lists, element lengths are
        /// not checked.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_REAGENTANDTHESPONSOR_TELL", DbType = "NVarChar(30)")]
        public System.Collections.Generic.List<string> REAGENTANDTHESPONSOR_TELL
        {
            get
            {
                return this._REAGENTANDTHESPONSOR_TELL;
            }
            set
            {
                // The swap happens only when the new reference differs from the stored one. Null
                // is a valid value to store.
                if ((_REAGENTANDTHESPONSOR_TELL != value))
                {
                    this._REAGENTANDTHESPONSOR_TELL = value;
                }
            }
        }
        
        /// <summary>
        /// List of nullable dates for a Date column. The getter exposes the live list, so callers
        /// share it with this object.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_REAGENTANDTHESPONSOR_DATESET", DbType = "Date")]
        public System.Collections.Generic.List<System.Nullable<System.DateTime>> REAGENTANDTHESPONSOR_DATESET
        {
            get
            {
                return this._REAGENTANDTHESPONSOR_DATESET;
            }
            set
            {
                // Same reference test. Sorting the list obtained from the getter and assigning it
                // back changes nothing further.
                if ((_REAGENTANDTHESPONSOR_DATESET != value))
                {
                    this._REAGENTANDTHESPONSOR_DATESET = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable DateTime on a Date column. Its setter uses a longer but equivalent form of the
        /// null-aware change test.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_STATE_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> STATE_DATESET
        {
            get
            {
                return this._STATE_DATESET;
            }
            set
            {
                System.Nullable<System.DateTime> v = this._STATE_DATESET;
                // The first branch covers both values being present and differing. The second
                // covers exactly one being null. When both are null, HasValue matches but
                // v.HasValue is false, so nothing is written. A date moving to a later date hits
                // the first branch and is stored.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._STATE_DATESET = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable double on a Float column, using the short comparison form.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_STATE_PAYMENT", DbType = "Float")]
        public System.Nullable<double> STATE_PAYMENT
        {
            get
            {
                return this._STATE_PAYMENT;
            }
            set
            {
                System.Nullable<double> v = this._STATE_PAYMENT;
                // A payment going from 100.0 to 100.0 is skipped. From 100.0 to 99.5 it is stored.
                // From null to 0.0 it is stored through the HasValue test.
                if ((v.GetValueOrDefault() != value.GetValueOrDefault() || (v.HasValue != value.HasValue)))
                {
                    this._STATE_PAYMENT = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable double. Any non-null value, including negatives and infinities, is stored
        /// without a range check.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_STATE_AMOUNTALL", DbType = "Float")]
        public System.Nullable<double> STATE_AMOUNTALL
        {
            get
            {
                return this._STATE_AMOUNTALL;
            }
            set
            {
                System.Nullable<double> v = this._STATE_AMOUNTALL;
                // A stored -1.0 replaced by null is written, since -1 differs from the default 0.
                if ((v.GetValueOrDefault() != value.GetValueOrDefault() || (v.HasValue != value.HasValue)))
                {
                    this._STATE_AMOUNTALL = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable DateTime on a Date column. The setter compares full DateTime values, so it sees
        /// time of day even though the column type is Date.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_STATE_MONTH", DbType = "Date")]
        public System.Nullable<System.DateTime> STATE_MONTH
        {
            get
            {
                return this._STATE_MONTH;
            }
            set
            {
                System.Nullable<System.DateTime> v = this._STATE_MONTH;
                // DateTime equality compares ticks and ignores Kind. A Utc and a Local value with
                // the same ticks count as equal, and the second assignment is skipped.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._STATE_MONTH = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable DateTime using the null-aware change test.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_TIMEENTRYANDEXIT_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATESET
        {
            get
            {
                return this._TIMEENTRYANDEXIT_DATESET;
            }
            set
            {
                System.Nullable<System.DateTime> v = this._TIMEENTRYANDEXIT_DATESET;
                // The same calendar day at 10:00 and at 11:00 counts as a change here, because the
                // comparison includes the time part.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._TIMEENTRYANDEXIT_DATESET = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable DateTime on a Date column. The getter returns null until something sets or
        /// loads it.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_TIMEENTRYANDEXIT_DATE", DbType = "Date")]
        public System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATE
        {
            get
            {
                return this._TIMEENTRYANDEXIT_DATE;
            }
            set
            {
                System.Nullable<System.DateTime> v = this._TIMEENTRYANDEXIT_DATE;
                // Setting null over null skips the write. Setting any date over null writes
                // through the HasValue-mismatch branch.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._TIMEENTRYANDEXIT_DATE = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan on a Time column. The setter accepts any TimeSpan, including negative
        /// values or spans longer than a day.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_TIMEENTRYANDEXIT_EXTIME_1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_EXTIME_1
        {
            get
            {
                return this._TIMEENTRYANDEXIT_EXTIME_1;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._TIMEENTRYANDEXIT_EXTIME_1;
                // TimeSpan equality is by ticks. TimeSpan.FromHours(8) over new TimeSpan(8, 0, 0)
                // is skipped, but a one-tick difference is stored.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._TIMEENTRYANDEXIT_EXTIME_1 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan. It is compared and stored in the same way as the other Time-mapped
        /// properties.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_TIMEENTRYANDEXIT_ENTRYTIME_1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_ENTRYTIME_1
        {
            get
            {
                return this._TIMEENTRYANDEXIT_ENTRYTIME_1;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._TIMEENTRYANDEXIT_ENTRYTIME_1;
                // Both-null and equal-value cases fall through without writing. Only a presence
                // change or a tick difference updates the field.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._TIMEENTRYANDEXIT_ENTRYTIME_1 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan. Nothing here relates its value to TIMEENTRYANDEXIT_ENTRYTIME_2 or
        /// checks their order.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_TIMEENTRYANDEXIT_EXTIME_2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_EXTIME_2
        {
            get
            {
                return this._TIMEENTRYANDEXIT_EXTIME_2;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._TIMEENTRYANDEXIT_EXTIME_2;
                // Going from 17:30 to null is stored, since one side has a value and the other
                // does not.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._TIMEENTRYANDEXIT_EXTIME_2 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan paired by name with TIMEENTRYANDEXIT_EXTIME_2, but stored
        /// independently of it.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_TIMEENTRYANDEXIT_ENTRYTIME_2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_ENTRYTIME_2
        {
            get
            {
                return this._TIMEENTRYANDEXIT_ENTRYTIME_2;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._TIMEENTRYANDEXIT_ENTRYTIME_2;
                // Setting 09:00 over a stored 09:00 is skipped. Setting 09:15 is stored.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._TIMEENTRYANDEXIT_ENTRYTIME_2 = value;
                }
            }
        }
        
        /// <summary>
        /// Text for an NVarChar(50) column. No format is enforced on the string.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_ColorPersent", DbType = "NVarChar(50)")]
        public string Tools_ColorPersent
        {
            get
            {
                return this._Tools_ColorPersent;
            }
            set
            {
                // A case-sensitive, content-based comparison decides the write.
                if ((_Tools_ColorPersent != value))
                {
                    this._Tools_ColorPersent = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable DateTime using the null-aware change test.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> Tools_DATESET
        {
            get
            {
                return this._Tools_DATESET;
            }
            set
            {
                System.Nullable<System.DateTime> v = this._Tools_DATESET;
                // A date equal in ticks to the stored one is ignored, whatever its DateTimeKind.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._Tools_DATESET = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable DateTime on a Date column. The setter compares full DateTime values, including
        /// time of day.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_Recovery_TimeRec", DbType = "Date")]
        public System.Nullable<System.DateTime> Tools_Recovery_TimeRec
        {
            get
            {
                return this._Tools_Recovery_TimeRec;
            }
            set
            {
                System.Nullable<System.DateTime> v = this._Tools_Recovery_TimeRec;
                // From null to a date the mismatch branch writes. From a date to the same date
                // nothing is written.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._Tools_Recovery_TimeRec = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable DateTime. It is independent of Tools_Recovery_TimeRec; neither setter reads the
        /// other field.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_Recovery_TimeSet", DbType = "Date")]
        public System.Nullable<System.DateTime> Tools_Recovery_TimeSet
        {
            get
            {
                return this._Tools_Recovery_TimeSet;
            }
            set
            {
                System.Nullable<System.DateTime> v = this._Tools_Recovery_TimeSet;
                // When both values are present and the ticks differ, the first branch stores the
                // new date.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._Tools_Recovery_TimeSet = value;
                }
            }
        }
        
        /// <summary>
        /// String for an NVarChar(MAX) column, so there is no declared length limit. The setter
        /// stores the text as given without parsing it.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_BackUp_DateS", DbType = "NVarChar(MAX)")]
        public string Tools_BackUp_DateS
        {
            get
            {
                return this._Tools_BackUp_DateS;
            }
            set
            {
                // An equal string is skipped. A null over a stored value is written.
                if ((_Tools_BackUp_DateS != value))
                {
                    this._Tools_BackUp_DateS = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(MAX) string. It is held as an opaque value with no format check.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_BackUp_DateM", DbType = "NVarChar(MAX)")]
        public string Tools_BackUp_DateM
        {
            get
            {
                return this._Tools_BackUp_DateM;
            }
            set
            {
                // The content comparison means that rebuilding an identical string does not count
                // as a change.
                if ((_Tools_BackUp_DateM != value))
                {
                    this._Tools_BackUp_DateM = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable DateTime on a Date column, using the null-aware change test.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_BackUp_TimeBackUp", DbType = "Date")]
        public System.Nullable<System.DateTime> Tools_BackUp_TimeBackUp
        {
            get
            {
                return this._Tools_BackUp_TimeBackUp;
            }
            set
            {
                System.Nullable<System.DateTime> v = this._Tools_BackUp_TimeBackUp;
                // Only a change in presence or in ticks updates the field.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._Tools_BackUp_TimeBackUp = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable DateTime. No check ties it to Tools_BackUp_TimeBackUp or Tools_BackUp_Day.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_BackUp_TimeSet", DbType = "Date")]
        public System.Nullable<System.DateTime> Tools_BackUp_TimeSet
        {
            get
            {
                return this._Tools_BackUp_TimeSet;
            }
            set
            {
                System.Nullable<System.DateTime> v = this._Tools_BackUp_TimeSet;
                // A null assigned over a stored date is written through the HasValue mismatch.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._Tools_BackUp_TimeSet = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable int on an Int column. Zero and negative counts are accepted as given.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_BackUp_PerDay", DbType = "Int")]
        public System.Nullable<int> Tools_BackUp_PerDay
        {
            get
            {
                return this._Tools_BackUp_PerDay;
            }
            set
            {
                System.Nullable<int> v = this._Tools_BackUp_PerDay;
                // From null to 0 the write happens through the HasValue test, even though both
                // GetValueOrDefault calls return 0. From 3 to 3 it is skipped.
                if ((v.GetValueOrDefault() != value.GetValueOrDefault() || (v.HasValue != value.HasValue)))
                {
                    this._Tools_BackUp_PerDay = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable DateTime on a Date column. The comparison includes the time part of the value.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_BackUp_Day", DbType = "Date")]
        public System.Nullable<System.DateTime> Tools_BackUp_Day
        {
            get
            {
                return this._Tools_BackUp_Day;
            }
            set
            {
                System.Nullable<System.DateTime> v = this._Tools_BackUp_Day;
                // Both null means no write. One null means a write. Both present with different
                // ticks means a write.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._Tools_BackUp_Day = value;
                }
            }
        }
        
        /// <summary>
        /// String for an NVarChar(50) column. Its content is not validated.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_Picture", DbType = "NVarChar(50)")]
        public string Tools_Picture
        {
            get
            {
                return this._Tools_Picture;
            }
            set
            {
                // The field changes only when the text differs by character content.
                if ((_Tools_Picture != value))
                {
                    this._Tools_Picture = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(50) string, stored without any length or content check.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_Dictionary", DbType = "NVarChar(50)")]
        public string Tools_Dictionary
        {
            get
            {
                return this._Tools_Dictionary;
            }
            set
            {
                // "" and null are unequal here, so switching between them is recorded.
                if ((_Tools_Dictionary != value))
                {
                    this._Tools_Dictionary = value;
                }
            }
        }
        
        /// <summary>
        /// String for an NVarChar(50) column. Any text, including null, is accepted.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_ColorMission", DbType = "NVarChar(50)")]
        public string Tools_ColorMission
        {
            get
            {
                return this._Tools_ColorMission;
            }
            set
            {
                // String equality is case-sensitive, so "Red" over "red" is stored.
                if ((_Tools_ColorMission != value))
                {
                    this._Tools_ColorMission = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(50) string, handled like the other Tools text properties.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_ColorLeave", DbType = "NVarChar(50)")]
        public string Tools_ColorLeave
        {
            get
            {
                return this._Tools_ColorLeave;
            }
            set
            {
                // Assigning an identical copy leaves the field unchanged.
                if ((_Tools_ColorLeave != value))
                {
                    this._Tools_ColorLeave = value;
                }
            }
        }
        
        /// <summary>
        /// String for an NVarChar(50) column. It is independent of the other Tools_Color
        /// properties.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tools_ColorAbsent", DbType = "NVarChar(50)")]
        public string Tools_ColorAbsent
        {
            get
            {
                return this._Tools_ColorAbsent;
            }
            set
            {
                // The write happens only when the content differs or exactly one side is null.
                if ((_Tools_ColorAbsent != value))
                {
                    this._Tools_ColorAbsent = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan on a Time column. No check ties it to any OUT value or orders it
        /// before one.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_INSAT1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSAT1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INSAT1;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_INSAT1;
                // 08:00 over 08:00 is skipped. 08:00 over null is stored.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_INSAT1 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable DateTime on a Date column, using the same change test as the other dates.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> SETSHIFTPRIVATE_DATESET
        {
            get
            {
                return this._SETSHIFTPRIVATE_DATESET;
            }
            set
            {
                System.Nullable<System.DateTime> v = this._SETSHIFTPRIVATE_DATESET;
                // Time of day is part of the comparison, so two values on the same date can still
                // count as different.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_DATESET = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan. The setter does not check that it is later than
        /// SETSHIFTPRIVATE_INFRI2.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_OUTFRI2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI2
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTFRI2;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_OUTFRI2;
                // A presence change or any tick difference updates the field. An equal value is
                // ignored.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_OUTFRI2 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan. It is stored independently of SETSHIFTPRIVATE_INFRI1.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_OUTFRI1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI1
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTFRI1;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_OUTFRI1;
                // From 16:00 to null the value is written, because HasValue differs.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_OUTFRI1 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan. Values beyond 24 hours are not rejected here.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_INFRI2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INFRI2
        {
            get
            {
                return this._SETSHIFTPRIVATE_INFRI2;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_INFRI2;
                // Both null leaves the field untouched. Both present and equal in ticks does the
                // same.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_INFRI2 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan on a Time column, with no range or ordering check.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_INFRI1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INFRI1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INFRI1;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_INFRI1;
                // new TimeSpan(0, 480, 0) equals 08:00 in ticks, so it is skipped over a stored
                // 08:00.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_INFRI1 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan, independent of SETSHIFTPRIVATE_INTHUR2.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_OUTTHUR2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR2
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTTHUR2;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_OUTTHUR2;
                // Only a change in presence or in ticks triggers the assignment.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_OUTTHUR2 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan. Negative spans are accepted.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_OUTTHUR1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR1
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTTHUR1;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_OUTTHUR1;
                // From 12:00 to 12:30 the first branch fires and the new value is stored.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_OUTTHUR1 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan on a Time column. It is paired by name with SETSHIFTPRIVATE_OUTTHUR2,
        /// but no code links the two.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_INTHUR2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR2
        {
            get
            {
                return this._SETSHIFTPRIVATE_INTHUR2;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_INTHUR2;
                // Setting the same TimeSpan again does not write.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_INTHUR2 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan, stored as given without validation.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_INTHUR1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INTHUR1;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_INTHUR1;
                // From null to 07:45 the HasValue-mismatch branch stores the value.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_INTHUR1 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan. Nothing checks it against SETSHIFTPRIVATE_INWEN2.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_OUTWEN2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN2
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTWEN2;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_OUTWEN2;
                // Equal ticks skip the write. Different ticks store it.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_OUTWEN2 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan on a Time column, independent of the other weekday fields.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_OUTWEN1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN1
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTWEN1;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_OUTWEN1;
                // From 13:00 to null the value is written, because one side lacks a value.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_OUTWEN1 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan. Any TimeSpan is accepted, including ones over a day long.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_INWEN2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN2
        {
            get
            {
                return this._SETSHIFTPRIVATE_INWEN2;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_INWEN2;
                // Both present and different means a write. Both absent means no write.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_INWEN2 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan, with no ordering against SETSHIFTPRIVATE_OUTWEN1.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_INWEN1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INWEN1;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_INWEN1;
                // The same value, given again in any form with equal ticks, is ignored.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_INWEN1 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan on a Time column, handled like the other OUT values.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_OUTTUE2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE2
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTTUE2;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_OUTTUE2;
                // Going from 18:00 to 18:00:01 is a tick difference, so the new value is stored.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_OUTTUE2 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan. It is independent of SETSHIFTPRIVATE_INTUE1.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_OUTTUE1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE1
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTTUE1;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_OUTTUE1;
                // Clearing to null from a stored time writes the field.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_OUTTUE1 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan on a Time column, with no range check.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_INTUE2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE2
        {
            get
            {
                return this._SETSHIFTPRIVATE_INTUE2;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_INTUE2;
                // Only a presence change or differing ticks leads to the assignment.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_INTUE2 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable TimeSpan. Nothing orders it against SETSHIFTPRIVATE_OUTTUE1 or links it to any
        /// other field.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_SETSHIFTPRIVATE_INTUE1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INTUE1;
            }
            set
            {
                System.Nullable<System.TimeSpan> v = this._SETSHIFTPRIVATE_INTUE1;
                // From null to 08:30 the mismatch branch stores the value. Assigning 08:30 again
                // is skipped.
                if (((v.HasValue == value.HasValue) 
                            && ((v.HasValue == true) 
                            && (v.GetValueOrDefault() != value.GetValueOrDefault())))
                            || (v.HasValue != value.HasValue))
                {
                    this._SETSHIFTPRIVATE_INTUE1 = value;
                }
            }
        }
    }
}
