/*
 * Maps one row of a query result onto the partial class PersonalTableNew through LINQ to SQL
 * ColumnAttribute declarations, one property per column. Each property reads and writes the
 * private field named in its Storage argument, and LINQ to SQL uses that field directly when it
 * fills an object from a result row. Most properties carry SETSHIFTPRIVATE_ or SETSHIFTPUBLIC_
 * values typed as nullable TimeSpan, followed by date, person and company columns of several SQL
 * types. The setters do nothing beyond skipping an assignment when the value is unchanged, so no
 * property depends on another or on the order in which they are set.
 */
using System;
using System.Data;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace Report.Class
{
	public partial class PersonalTableNew
	{
		/// <summary>
		/// Time columns map to nullable TimeSpan so a database NULL stays null instead of turning
		/// into TimeSpan.Zero; a stored 00:00 and a NULL are distinct values here, so readers must
		/// check HasValue before using the time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTMON2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON2
		{
			// The getter returns the stored field as is, with no default put in its place, so a
			// row that left this column NULL yields null.
			get
			{
				return this._SETSHIFTPRIVATE_OUTMON2;
			}
			set
			{
				// The comparison on nullable TimeSpan is lifted: null against null counts as equal
				// and skips the write, while null against 08:30 counts as different. With 08:30
				// stored, setting 08:30 again does nothing, and setting null clears the field. In
				// every case the field ends up equal to the assigned value, so the guard changes
				// no result.
				if ((this._SETSHIFTPRIVATE_OUTMON2 != value))
				{
					this._SETSHIFTPRIVATE_OUTMON2 = value;
				}
			}
		}
		
		/// <summary>
		/// The digit suffix is part of the column name; the properties ending in 1 and 2 are
		/// independent columns, and no code here ties one to the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTMON1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON1
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTMON1;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTMON1 != value))
				{
					this._SETSHIFTPRIVATE_OUTMON1 = value;
				}
			}
		}
		
		/// <summary>
		/// Nothing in these setters compares an IN value with its matching OUT value, so an IN time
		/// later than its OUT time is accepted as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INMON2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INMON2
		{
			get
			{
				return this._SETSHIFTPRIVATE_INMON2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_INMON2 != value))
				{
					this._SETSHIFTPRIVATE_INMON2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INMON1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INMON1
		{
			get
			{
				return this._SETSHIFTPRIVATE_INMON1;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_INMON1 != value))
				{
					this._SETSHIFTPRIVATE_INMON1 = value;
				}
			}
		}
		
		/// <summary>
		/// A TimeSpan here is an offset from midnight; values read back from a SQL Server time
		/// column lie within a single day, from 00:00:00 up to just under 24:00:00.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTSUN2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN2
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTSUN2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTSUN2 != value))
				{
					this._SETSHIFTPRIVATE_OUTSUN2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTSUN1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN1
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTSUN1;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTSUN1 != value))
				{
					this._SETSHIFTPRIVATE_OUTSUN1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INSUN2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSUN2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INSUN1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSUN1
		{
			get
			{
				return this._SETSHIFTPRIVATE_INSUN1;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_INSUN1 != value))
				{
					this._SETSHIFTPRIVATE_INSUN1 = value;
				}
			}
		}
		
		/// <summary>
		/// The OUT and IN pairs repeat the same shape for each name suffix, so adding a column
		/// means a new Storage field, a matching ColumnAttribute and the same guarded setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTSAT2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTSAT1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT1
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
		/// SETSHIFTPRIVATE_INSAT2 is the last SETSHIFTPRIVATE_ column in this part of the class;
		/// the SETSHIFTPUBLIC_ columns that follow use the same type and setter shape.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INSAT2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSAT2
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
		/// The Storage string must match a private field name exactly; LINQ to SQL resolves it by
		/// name, and the mapping fails if no such field exists.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INSAT1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT1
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
		/// A SQL date column holds no time of day, so a value read back has its time part at
		/// midnight, and the column cannot keep any time part set on this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> SETSHIFTPUBLIC_DATESET
		{
			get
			{
				return this._SETSHIFTPUBLIC_DATESET;
			}
			set
			{
				// The lifted DateTime comparison includes the time part, so two values on the same
				// day at 10:00 and at 00:00 count as different here even though a date column
				// would store them alike.
				if ((this._SETSHIFTPUBLIC_DATESET != value))
				{
					this._SETSHIFTPUBLIC_DATESET = value;
				}
			}
		}
		
		/// <summary>
		/// Like the SETSHIFTPRIVATE_ columns, each SETSHIFTPUBLIC_ time property may be null on its
		/// own; a row can have one of a 1/2 pair set and the other null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTFRI2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI2
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTFRI2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTFRI2 != value))
				{
					this._SETSHIFTPUBLIC_OUTFRI2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTFRI1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI1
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INFRI2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INFRI1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI1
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTTHUR2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTTHUR1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR1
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INTHUR2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR2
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
		
		/// <summary>
		/// The IN and OUT properties here are plain storage; any duration or overlap between them
		/// is computed elsewhere from these values, not by these accessors.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INTHUR1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR1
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTWEN2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTWEN1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN1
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INWEN2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INWEN1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN1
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTTUE2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTTUE1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE1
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INTUE2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INTUE1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE1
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
		/// The SETSHIFTPUBLIC_ MON, SUN and SAT properties below use the same nullable TimeSpan
		/// shape as their SETSHIFTPRIVATE_ counterparts above, and each keeps its own field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTMON2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTMON1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON1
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INMON2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INMON1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON1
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
		/// As with every time property here, the setter performs no range check; a TimeSpan of a
		/// day or more can be assigned even though a time column cannot hold it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTSUN2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTSUN1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN1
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INSUN2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INSUN1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN1
		{
			get
			{
				return this._SETSHIFTPUBLIC_INSUN1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INSUN1 != value))
				{
					this._SETSHIFTPUBLIC_INSUN1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTSAT2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTSAT1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT1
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INSAT2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT2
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
		/// For strings != compares contents ordinally and case-sensitively, so a value that differs
		/// only by letter case is still stored. NVarChar(20) limits the column to 20 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_NCODE", DbType="NVarChar(20)")]
		public string PERSON_NCODE
		{
			get
			{
				return this._PERSON_NCODE;
			}
			set
			{
				if ((this._PERSON_NCODE != value))
				{
					this._PERSON_NCODE = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) puts no length limit in the mapping, unlike the fixed sizes on the other
		/// string columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANYADDRESS", DbType="NVarChar(MAX)")]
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
		/// Mapped as plain int, not nullable: a NULL in this column cannot be materialized, and
		/// LINQ to SQL throws when it reads such a row into this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDKARGHAH", DbType="int")]
		public int IDKARGHAH
		{
			get
			{
				return this._IDKARGHAH;
			}
			set
			{
				// For int the guard is a plain value comparison; with 5 stored, setting 5 skips
				// the write.
				if ((this._IDKARGHAH != value))
				{
					this._IDKARGHAH = value;
				}
			}
		}
		
		/// <summary>
		/// Same Date mapping as SETSHIFTPUBLIC_DATESET: nullable, with any time of day dropped by
		/// the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> PERSON_DATESET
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
		/// NChar(10) is fixed length: SQL Server pads shorter values with trailing spaces, so a
		/// 4-character code reads back as 10 characters, and comparing it with the unpadded
		/// 4-character string, in this setter's != or elsewhere, finds a difference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_PCODE", DbType="NChar(10)")]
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
		/// NVarChar(30) limits this column to 30 characters; the property itself accepts any
		/// length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_ARANK", DbType="NVarChar(30)")]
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
		
		/// <summary>
		/// NVarChar(20); like the other string properties it may hold null when the column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_PGRADUATION", DbType="NVarChar(20)")]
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
		
		/// <summary>
		/// NVarChar(20), with the same guarded setter as the other string columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_HSTATUS", DbType="NVarChar(20)")]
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
		/// Bit maps to nullable bool, giving three states: true, false, and null for a NULL column;
		/// a test such as PERSON_MARITAL == true treats null the same as false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_MARITAL", DbType="Bit")]
		public System.Nullable<bool> PERSON_MARITAL
		{
			get
			{
				return this._PERSON_MARITAL;
			}
			set
			{
				// The lifted bool comparison treats null and false as different, so changing false
				// to null does assign.
				if ((this._PERSON_MARITAL != value))
				{
					this._PERSON_MARITAL = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(30) like PERSON_ARANK; the property holds exactly what was last assigned or
		/// read from the row, null included.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_MSTATUS", DbType="NVarChar(30)")]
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
	}
}
