/*
 * Holds one row of a stored procedure result for LINQ to SQL. Each ColumnAttribute ties a result
 * column, matched by name, to a private field through Storage, so materialization writes the
 * fields directly and the setters run only when application code assigns a property. Nine columns
 * are mapped, and the class keeps no state shared with other types. Warning 1591 (missing XML
 * documentation on public members) is turned off for the file and turned back on after the
 * namespace closes.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_PrintNumeratorResult
	{
		
		/// <summary>
		/// Nullable because the DateTime column has no NOT NULL, so a database NULL arrives as null
		/// rather than as DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _NumeratorPrint_PrintDate;
		
		private string _usernameprint;
		
		private string _usernamecreate;
		
		private System.Nullable<int> _Numerator_USID;
		
		/// <summary>
		/// The column is BigInt NOT NULL, so it maps to a plain long. A NULL in this column would
		/// have no representation in the field.
		/// </summary>
		private long _Numerator_Numerator;
		
		private System.Nullable<System.DateTime> _Numerator_CeateDate;
		
		private int _Numerator_ID;
		
		private int _Numerator_ProductID;
		
		private string _ProductName;
		
		public sp_PrintNumeratorResult()
		{
		}
		
		/// <summary>
		/// Storage names the backing field that LINQ to SQL fills, so renaming
		/// _NumeratorPrint_PrintDate without updating this string breaks the mapping at run time,
		/// not at compile time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeratorPrint_PrintDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> NumeratorPrint_PrintDate
		{
			get
			{
				return this._NumeratorPrint_PrintDate;
			}
			set
			{
				// Lifted != on Nullable<DateTime> treats null versus null as equal and skips the
				// store, and treats null versus a date as different. The guard only avoids a
				// redundant write, because no change notification is raised either way.
				if ((this._NumeratorPrint_PrintDate != value))
				{
					this._NumeratorPrint_PrintDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usernameprint", DbType="NVarChar(MAX)")]
		public string usernameprint
		{
			get
			{
				return this._usernameprint;
			}
			set
			{
				if ((this._usernameprint != value))
				{
					this._usernameprint = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usernamecreate", DbType="NVarChar(MAX)")]
		public string usernamecreate
		{
			get
			{
				return this._usernamecreate;
			}
			set
			{
				if ((this._usernamecreate != value))
				{
					this._usernamecreate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numerator_USID", DbType="Int")]
		public System.Nullable<int> Numerator_USID
		{
			get
			{
				return this._Numerator_USID;
			}
			set
			{
				if ((this._Numerator_USID != value))
				{
					this._Numerator_USID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numerator_Numerator", DbType="BigInt NOT NULL")]
		public long Numerator_Numerator
		{
			get
			{
				return this._Numerator_Numerator;
			}
			set
			{
				if ((this._Numerator_Numerator != value))
				{
					this._Numerator_Numerator = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numerator_CeateDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Numerator_CeateDate
		{
			get
			{
				return this._Numerator_CeateDate;
			}
			set
			{
				if ((this._Numerator_CeateDate != value))
				{
					this._Numerator_CeateDate = value;
				}
			}
		}
		
		/// <summary>
		/// IDENTITY only describes the source column. Nothing in this class generates the value; it
		/// is read from the result row like the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numerator_ID", DbType="Int NOT NULL IDENTITY")]
		public int Numerator_ID
		{
			get
			{
				return this._Numerator_ID;
			}
			set
			{
				if ((this._Numerator_ID != value))
				{
					this._Numerator_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numerator_ProductID", DbType="Int NOT NULL")]
		public int Numerator_ProductID
		{
			get
			{
				return this._Numerator_ProductID;
			}
			set
			{
				if ((this._Numerator_ProductID != value))
				{
					this._Numerator_ProductID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductName", DbType="NVarChar(MAX)")]
		public string ProductName
		{
			get
			{
				return this._ProductName;
			}
			set
			{
				if ((this._ProductName != value))
				{
					this._ProductName = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
