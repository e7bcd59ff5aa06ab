/*
 * Carries one row of nullable time values, dates, strings, flags and an int as LINQ to SQL
 * column-mapped properties, with no logic beyond storage. Each private field backs the property
 * whose ColumnAttribute names it in Storage, and DbType fixes the SQL Server type used for reads
 * and writes. When LINQ to SQL loads a row it fills these fields directly by that Storage name, so
 * setter bodies run only when application code assigns a value. Every setter compares the new
 * value with the stored one and writes only on a difference, with no other side effect. No
 * property depends on another, so they can be set in any order.
 */
using System;
using System.Linq.Expressions;

namespace StandardPayroll.Class
{
    public partial class PersonalTableNew
    {
        /// <summary>
        /// Backing fields for the six properties with the SETSHIFTPRIVATE prefix. Like every
        /// nullable field here, each starts as null on a new instance and stays null until a row
        /// load or a setter gives it a value.
        /// </summary>
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTSUN1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INSUN2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INSUN1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTSAT2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTSAT1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INSAT2;
        /// <summary>
        /// The SETSHIFTPUBLIC backing fields start here. There are 28 nullable TimeSpan slots, an
        /// IN and an OUT numbered 1 and 2 for each of SAT, SUN, MON, TUE, WEN, THUR and FRI, plus
        /// the DATESET date below.
        /// </summary>
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INSAT1;
        /// <summary>
        /// Nullable, so an absent value is null rather than DateTime.MinValue. Code reading it has
        /// to test HasValue before using .Value, which throws on null.
        /// </summary>
        private System.Nullable<System.DateTime> _SETSHIFTPUBLIC_DATESET;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTFRI2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTFRI1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INFRI2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INFRI1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTTHUR2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTTHUR1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INTHUR2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INTHUR1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTWEN2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTWEN1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INWEN2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INWEN1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTTUE2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTTUE1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INTUE2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INTUE1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTMON2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTMON1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INMON2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INMON1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTSUN2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTSUN1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INSUN2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INSUN1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTSAT2;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTSAT1;
        private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INSAT2;
        /// <summary>
        /// String fields default to null, not an empty string, so a NULL column and an empty column
        /// stay distinguishable after a load.
        /// </summary>
        private string _PERSON_NCODE;
        private string _COMPANYADDRESS;
        /// <summary>
        /// The only value-type field not wrapped in Nullable. It reads 0 on a fresh instance and
        /// has no way to represent NULL, unlike the int? and bool? fields around it.
        /// </summary>
        private int _IDKARGHAH;
        private System.Nullable<System.DateTime> _PERSON_DATESET;
        private string _PERSON_PCODE;
        private string _PERSON_ARANK;
        private string _PERSON_PGRADUATION;
        private string _PERSON_HSTATUS;
        /// <summary>
        /// Three states: null, false and true. The lifted comparison in the setter treats null and
        /// false as different, so moving from null to false does write.
        /// </summary>
        private System.Nullable<bool> _PERSON_MARITAL;
        private string _PERSON_MSTATUS;
        private string _PERSON_EDUAS;
        /// <summary>
        /// Null means no value, while 0 is a real count. Because null != 0 is true, setting 0 over
        /// null writes.
        /// </summary>
        private System.Nullable<int> _PERSON_NCHILDEREN;
        private string _PERSON_EDU;
        private string _PERSON_EMAIL;
        private string _PERSON_ADDRESS;
        private string _PERSON_PLACEBD;
        private string _PERSON_PLACEB;
        private System.Nullable<bool> _PERSON_GENDER;

        private System.Nullable<bool> _PERSON_STATE;
        /// <summary>
        /// Storage makes LINQ to SQL read and write _SETSHIFTPRIVATE_OUTSUN1 directly, so the
        /// setter below is skipped while rows are loaded; only code that assigns the property runs
        /// it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTSUN1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTSUN1
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTSUN1;
            }
            set
            {
                // Lifted comparison of TimeSpan? values: null against null counts as equal and
                // skips the write, while null against 08:00 is unequal and assigns.
                if ((this._SETSHIFTPRIVATE_OUTSUN1 != value))
                {

                    this._SETSHIFTPRIVATE_OUTSUN1 = value;
                }
            }
        }
        /// <summary>
        /// DbType Time accepts only 00:00:00 through 23:59:59.9999999. A TimeSpan such as
        /// 1.02:00:00 (26 hours), or any negative value, is valid in .NET but cannot be stored in
        /// this column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INSUN2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INSUN2
        {
            get
            {
                return this._SETSHIFTPRIVATE_INSUN2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INSUN2 != value))
                {

                    this._SETSHIFTPRIVATE_INSUN2 = value;
                }
            }
        }
        /// <summary>
        /// IN and OUT slots are independent fields: nothing here checks that INSUN1 is earlier than
        /// OUTSUN1 or that both are present.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INSUN1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INSUN1
        {
            get
            {
                return this._SETSHIFTPRIVATE_INSUN1;
            }
            set
            {
                // Assigning null clears the slot. Because null != 08:00 is true, clearing always
                // replaces a stored time.
                if ((this._SETSHIFTPRIVATE_INSUN1 != value))
                {

                    this._SETSHIFTPRIVATE_INSUN1 = value;
                }
            }
        }
        /// <summary>
        /// Arithmetic on these values stays nullable: OUTSAT2 - INSAT2 yields null if either side
        /// is null, and 17:00 - 13:00 yields 04:00.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTSAT2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTSAT2
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTSAT2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTSAT2 != value))
                {

                    this._SETSHIFTPRIVATE_OUTSAT2 = value;
                }
            }
        }
        /// <summary>
        /// TimeSpan.Zero (00:00) is a real time of day here and differs from null, so a slot set to
        /// midnight reads back as a value, not as null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_OUTSAT1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_OUTSAT1
        {
            get
            {
                return this._SETSHIFTPRIVATE_OUTSAT1;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_OUTSAT1 != value))
                {

                    this._SETSHIFTPRIVATE_OUTSAT1 = value;
                }
            }
        }
        /// <summary>
        /// Last of the six SETSHIFTPRIVATE properties. Each maps to its own column through its own
        /// Storage field, separate from the SETSHIFTPUBLIC properties that follow.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPRIVATE_INSAT2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPRIVATE_INSAT2
        {
            get
            {
                return this._SETSHIFTPRIVATE_INSAT2;
            }
            set
            {
                if ((this._SETSHIFTPRIVATE_INSAT2 != value))
                {

                    this._SETSHIFTPRIVATE_INSAT2 = value;
                }
            }
        }
        /// <summary>
        /// With no Name in the ColumnAttribute, LINQ to SQL binds this property to a column named
        /// SETSHIFTPUBLIC_INSAT1, taken from the member name. Renaming the property therefore
        /// changes the column it binds to.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INSAT1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INSAT1
        {
            get
            {
                return this._SETSHIFTPUBLIC_INSAT1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INSAT1 != value))
                {

                    this._SETSHIFTPUBLIC_INSAT1 = value;
                }
            }
        }
        /// <summary>
        /// DbType Date keeps only the calendar day in SQL Server, so a value whose time is 14:30
        /// comes back with a time of 00:00 after it is saved and reloaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_DATESET", DbType = "Date")]
        public global::System.Nullable<global::System.DateTime> SETSHIFTPUBLIC_DATESET
        {
            get
            {
                return this._SETSHIFTPUBLIC_DATESET;
            }
            set
            {
                // This comparison covers the full DateTime, so 09:00 and 00:00 on the same day
                // count as different here, even though the Date column stores them alike.
                if ((this._SETSHIFTPUBLIC_DATESET != value))
                {
                  
                    this._SETSHIFTPUBLIC_DATESET = value;
                }
            }
        }
        /// <summary>
        /// Storage is resolved by name at run time. If _SETSHIFTPUBLIC_OUTFRI2 is renamed without
        /// changing this string, the compiler accepts it and the failure shows up when LINQ to SQL
        /// builds its mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTFRI2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTFRI2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTFRI2;
            }
            set
            {
                // TimeSpan equality compares ticks, so 08:00:00 and 08:00:00.0000001 differ and
                // the write goes ahead.
                if ((this._SETSHIFTPUBLIC_OUTFRI2 != value))
                {

                    this._SETSHIFTPUBLIC_OUTFRI2 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTFRI1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTFRI1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTFRI1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTFRI1 != value))
                {

                    this._SETSHIFTPUBLIC_OUTFRI1 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INFRI2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INFRI2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INFRI2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INFRI2 != value))
                {
   
                    this._SETSHIFTPUBLIC_INFRI2 = value;
                }
            }
        }
        /// <summary>
        /// INFRI1 and INFRI2 are independent: slot 2 can hold a time while slot 1 is null, and
        /// nothing here orders slot 1 before slot 2.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INFRI1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INFRI1
        {
            get
            {
                return this._SETSHIFTPUBLIC_INFRI1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INFRI1 != value))
                {

                    this._SETSHIFTPUBLIC_INFRI1 = value;
                }
            }
        }
        /// <summary>
        /// A pair that crosses midnight, such as IN 22:00 and OUT 06:00, is stored as is. OUT minus
        /// IN then gives -16:00, and nothing here adjusts it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTTHUR2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTTHUR2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTTHUR2 != value))
                {
     
                    this._SETSHIFTPUBLIC_OUTTHUR2 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTTHUR1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTTHUR1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTTHUR1 != value))
                {
       
                    this._SETSHIFTPUBLIC_OUTTHUR1 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INTHUR2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INTHUR2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INTHUR2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INTHUR2 != value))
                {
          
                    this._SETSHIFTPUBLIC_INTHUR2 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INTHUR1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INTHUR1
        {
            get
            {
                return this._SETSHIFTPUBLIC_INTHUR1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INTHUR1 != value))
                {

                    this._SETSHIFTPUBLIC_INTHUR1 = value;
                }
            }
        }
        /// <summary>
        /// Nullable&lt;TimeSpan&gt; is a struct that is copied on read and on assignment, so
        /// changing a value obtained from this getter never alters the stored field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTWEN2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTWEN2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTWEN2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTWEN2 != value))
                {
   
                    this._SETSHIFTPUBLIC_OUTWEN2 = value;
                }
            }
        }
        /// <summary>
        /// Each instance owns its fields, and none of them is static, so two instances never share
        /// shift values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTWEN1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTWEN1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTWEN1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTWEN1 != value))
                {

                    this._SETSHIFTPUBLIC_OUTWEN1 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INWEN2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INWEN2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INWEN2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INWEN2 != value))
                {

                    this._SETSHIFTPUBLIC_INWEN2 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INWEN1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INWEN1
        {
            get
            {
                return this._SETSHIFTPUBLIC_INWEN1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INWEN1 != value))
                {
           
                    this._SETSHIFTPUBLIC_INWEN1 = value;
                }
            }
        }
        /// <summary>
        /// The getter does no conversion or defaulting: a slot that was never loaded or set returns
        /// null, not 00:00.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTTUE2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTTUE2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTTUE2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTTUE2 != value))
                {
            
                    this._SETSHIFTPUBLIC_OUTTUE2 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTTUE1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTTUE1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTTUE1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTTUE1 != value))
                {

                    this._SETSHIFTPUBLIC_OUTTUE1 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INTUE2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INTUE2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INTUE2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INTUE2 != value))
                {
       
                    this._SETSHIFTPUBLIC_INTUE2 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INTUE1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INTUE1
        {
            get
            {
                return this._SETSHIFTPUBLIC_INTUE1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INTUE1 != value))
                {
        
                    this._SETSHIFTPUBLIC_INTUE1 = value;
                }
            }
        }
        /// <summary>
        /// Seconds and fractions are kept in .NET, and a Time column without an explicit precision
        /// keeps seven fractional digits, so 08:00:30.5 round-trips unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTMON2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTMON2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTMON2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTMON2 != value))
                {
 
                    this._SETSHIFTPUBLIC_OUTMON2 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTMON1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTMON1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTMON1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTMON1 != value))
                {
        
                    this._SETSHIFTPUBLIC_OUTMON1 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INMON2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INMON2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INMON2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INMON2 != value))
                {
    
                    this._SETSHIFTPUBLIC_INMON2 = value;
                }
            }
        }
        /// <summary>
        /// Slot 1 and slot 2 IN/OUT values for a day are four separate columns, not a list, so
        /// another slot would need new fields and properties.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INMON1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INMON1
        {
            get
            {
                return this._SETSHIFTPUBLIC_INMON1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INMON1 != value))
                {
 
                    this._SETSHIFTPUBLIC_INMON1 = value;
                }
            }
        }
        /// <summary>
        /// SUN appears under both prefixes. SETSHIFTPUBLIC_OUTSUN2 and SETSHIFTPRIVATE_OUTSUN1 map
        /// to different columns, and setting one leaves the other untouched.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTSUN2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTSUN2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTSUN2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTSUN2 != value))
                {
     
                    this._SETSHIFTPUBLIC_OUTSUN2 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTSUN1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTSUN1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTSUN1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTSUN1 != value))
                {
     
                    this._SETSHIFTPUBLIC_OUTSUN1 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INSUN2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INSUN2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INSUN2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INSUN2 != value))
                {
    
                    this._SETSHIFTPUBLIC_INSUN2 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INSUN1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INSUN1
        {
            get
            {
                return this._SETSHIFTPUBLIC_INSUN1;
            }
            set
            {
                // Writing the same value twice leaves things as they were: the second assignment
                // finds the values equal and skips the write.
                if ((this._SETSHIFTPUBLIC_INSUN1 != value))
                {

                    this._SETSHIFTPUBLIC_INSUN1 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTSAT2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTSAT2
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTSAT2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTSAT2 != value))
                {
       
                    this._SETSHIFTPUBLIC_OUTSAT2 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_OUTSAT1", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_OUTSAT1
        {
            get
            {
                return this._SETSHIFTPUBLIC_OUTSAT1;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_OUTSAT1 != value))
                {
           
                    this._SETSHIFTPUBLIC_OUTSAT1 = value;
                }
            }
        }
        /// <summary>
        /// Last SETSHIFTPUBLIC slot. The properties after it map string, date, int and bit columns
        /// instead of Time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFTPUBLIC_INSAT2", DbType = "Time")]
        public global::System.Nullable<global::System.TimeSpan> SETSHIFTPUBLIC_INSAT2
        {
            get
            {
                return this._SETSHIFTPUBLIC_INSAT2;
            }
            set
            {
                if ((this._SETSHIFTPUBLIC_INSAT2 != value))
                {
  
                    this._SETSHIFTPUBLIC_INSAT2 = value;
                }
            }
        }
        /// <summary>
        /// NVarChar(20) holds up to 20 UTF-16 code units. A longer string is accepted by this
        /// setter, but SQL Server rejects it by default when the row is saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_NCODE", DbType = "NVarChar(20)")]
        public string PERSON_NCODE
        {
            get
            {
                return this._PERSON_NCODE;
            }
            set
            {
                // String != compares content ordinally, so 'ABC' and 'abc' differ and a case
                // change is written. A different reference to an equal string skips the write.
                if ((this._PERSON_NCODE != value))
                {
         
                    this._PERSON_NCODE = value;
                }
            }
        }
        /// <summary>
        /// NVarChar(MAX) sets no small length limit, unlike the fixed sizes on the other string
        /// columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_COMPANYADDRESS", DbType = "NVarChar(MAX)")]
        public string COMPANYADDRESS
        {
            get
            {
                return this._COMPANYADDRESS;
            }
            set
            {
                if ((this._COMPANYADDRESS != value))
                {

                    this._COMPANYADDRESS = value;
                }
            }
        }
        /// <summary>
        /// DbType int with a non-nullable property: a new instance starts at 0, and a NULL in the
        /// column cannot be held here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IDKARGHAH", DbType = "int")]
        public int IDKARGHAH
        {
            get
            {
                return this._IDKARGHAH;
            }
            set
            {
                // Plain int comparison, so assigning 0 to a fresh instance matches the default and
                // does not write.
                if ((this._IDKARGHAH != value))
                {
 
                    this._IDKARGHAH = value;
                }
            }
        }
        /// <summary>
        /// Same Date mapping as SETSHIFTPUBLIC_DATESET. Any time part is dropped in the column,
        /// while the in-memory value keeps it until the next load.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_DATESET", DbType = "Date")]
        public global::System.Nullable<global::System.DateTime> PERSON_DATESET
        {
            get
            {
                return this._PERSON_DATESET;
            }
            set
            {
                if ((this._PERSON_DATESET != value))
                {
  
                    this._PERSON_DATESET = value;
                }
            }
        }
        /// <summary>
        /// NChar(10) is fixed-length, so SQL Server pads shorter values with spaces. '12345' comes
        /// back followed by five spaces, and assigning the unpadded '12345' afterwards counts as a
        /// change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_PCODE", DbType = "NChar(10)")]
        public string PERSON_PCODE
        {
            get
            {
                return this._PERSON_PCODE;
            }
            set
            {
                if ((this._PERSON_PCODE != value))
                {
       
                    this._PERSON_PCODE = value;
                }
            }
        }
        /// <summary>
        /// NVarChar(30): a 31-character value passes the setter and fails only when the row is
        /// saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_ARANK", DbType = "NVarChar(30)")]
        public string PERSON_ARANK
        {
            get
            {
                return this._PERSON_ARANK;
            }
            set
            {
                if ((this._PERSON_ARANK != value))
                {

                    this._PERSON_ARANK = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_PGRADUATION", DbType = "NVarChar(20)")]
        public string PERSON_PGRADUATION
        {
            get
            {
                return this._PERSON_PGRADUATION;
            }
            set
            {
                if ((this._PERSON_PGRADUATION != value))
                {

                    this._PERSON_PGRADUATION = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_HSTATUS", DbType = "NVarChar(20)")]
        public string PERSON_HSTATUS
        {
            get
            {
                return this._PERSON_HSTATUS;
            }
            set
            {
                if ((this._PERSON_HSTATUS != value))
                {

                    this._PERSON_HSTATUS = value;
                }
            }
        }
        /// <summary>
        /// Bit stores true as 1 and false as 0, while null maps to a NULL column, a third state
        /// callers must handle separately.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_MARITAL", DbType = "Bit")]
        public global::System.Nullable<bool> PERSON_MARITAL
        {
            get
            {
                return this._PERSON_MARITAL;
            }
            set
            {
                if ((this._PERSON_MARITAL != value))
                {

                    this._PERSON_MARITAL = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_MSTATUS", DbType = "NVarChar(30)")]
        public string PERSON_MSTATUS
        {
            get
            {
                return this._PERSON_MSTATUS;
            }
            set
            {
                if ((this._PERSON_MSTATUS != value))
                {
     
                    this._PERSON_MSTATUS = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_EDUAS", DbType = "NVarChar(30)")]
        public string PERSON_EDUAS
        {
            get
            {
                return this._PERSON_EDUAS;
            }
            set
            {
                if ((this._PERSON_EDUAS != value))
                {
       
                    this._PERSON_EDUAS = value;
                }
            }
        }
        /// <summary>
        /// Int covers the full Int32 range, and nothing here rejects a negative count such as -1.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_NCHILDEREN", DbType = "Int")]
        public global::System.Nullable<int> PERSON_NCHILDEREN
        {
            get
            {
                return this._PERSON_NCHILDEREN;
            }
            set
            {
                // Lifted int? comparison: 2 against 2 skips the write, while null against 0 and 0
                // against null both write.
                if ((this._PERSON_NCHILDEREN != value))
                {

                    this._PERSON_NCHILDEREN = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_EDU", DbType = "NVarChar(30)")]
        public string PERSON_EDU
        {
            get
            {
                return this._PERSON_EDU;
            }
            set
            {
                if ((this._PERSON_EDU != value))
                {

                    this._PERSON_EDU = value;
                }
            }
        }
        /// <summary>
        /// Stored as plain text up to 50 characters, and the value is not checked for any format in
        /// this setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_EMAIL", DbType = "NVarChar(50)")]
        public string PERSON_EMAIL
        {
            get
            {
                return this._PERSON_EMAIL;
            }
            set
            {
                if ((this._PERSON_EMAIL != value))
                {
   
                    this._PERSON_EMAIL = value;
                }
            }
        }
        /// <summary>
        /// NVarChar(MAX) like COMPANYADDRESS. The two are independent columns, and nothing copies
        /// one into the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_ADDRESS", DbType = "NVarChar(MAX)")]
        public string PERSON_ADDRESS
        {
            get
            {
                return this._PERSON_ADDRESS;
            }
            set
            {
                if ((this._PERSON_ADDRESS != value))
                {

                    this._PERSON_ADDRESS = value;
                }
            }
        }
        /// <summary>
        /// PERSON_PLACEBD allows 20 characters and PERSON_PLACEB below only 10, so a 15-character
        /// value fits here but would be rejected on save there.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_PLACEBD", DbType = "NVarChar(20)")]
        public string PERSON_PLACEBD
        {
            get
            {
                return this._PERSON_PLACEBD;
            }
            set
            {
                if ((this._PERSON_PLACEBD != value))
                {
    
                    this._PERSON_PLACEBD = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_PLACEB", DbType = "NVarChar(10)")]
        public string PERSON_PLACEB
        {
            get
            {
                return this._PERSON_PLACEB;
            }
            set
            {
                if ((this._PERSON_PLACEB != value))
                {
         
                    this._PERSON_PLACEB = value;
                }
            }
        }
        /// <summary>
        /// Bit column read as bool?, and this code assigns no meaning to true or false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_GENDER", DbType = "Bit")]
        public global::System.Nullable<bool> PERSON_GENDER
        {
            get
            {
                return this._PERSON_GENDER;
            }
            set
            {
                if ((this._PERSON_GENDER != value))
                {
      
                    this._PERSON_GENDER = value;
                }
            }
        }
        /// <summary>
        /// Last mapped flag. Like PERSON_MARITAL and PERSON_GENDER, it stores null, false and true
        /// as three separate states.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PERSON_STATE", DbType = "Bit")]
        public global::System.Nullable<bool> PERSON_STATE
        {
            get
            {
                return this._PERSON_STATE;
            }
            set
            {
                // As in every setter here, the only effect of a difference is the assignment: no
                // event, flag or related property is updated.
                if ((this._PERSON_STATE != value))
                {
            
                    this._PERSON_STATE = value;
                }
            }
        }
    }
}
