/*
 * Maps four columns of a stored procedure result onto private fields for LINQ to SQL: an ID, an
 * active flag, a title and a set date. Materialization writes each field named in Storage
 * directly.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_ProduceHeaderListResult
	{
		
		private System.Nullable<int> _ID;
		
		/// <summary>
		/// Bit NOT NULL maps to a plain bool. A NULL in this column could not be stored, unlike the
		/// nullable ID and date.
		/// </summary>
		private bool _ProduceHeader_isActive;
		
		private string _ProduceHeader_Title;
		
		private System.Nullable<System.DateTime> _ProduceHeader_DateSet;
		
		public sp_ProduceHeaderListResult()
		{
		}
		
		/// <summary>
		/// Int without NOT NULL, so the ID may be null in a row and has to be checked before use as
		/// a key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int")]
		public System.Nullable<int> ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_isActive", DbType="Bit NOT NULL")]
		public bool ProduceHeader_isActive
		{
			get
			{
				return this._ProduceHeader_isActive;
			}
			set
			{
				if ((this._ProduceHeader_isActive != value))
				{
					this._ProduceHeader_isActive = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_Title", DbType="NVarChar(MAX)")]
		public string ProduceHeader_Title
		{
			get
			{
				return this._ProduceHeader_Title;
			}
			set
			{
				if ((this._ProduceHeader_Title != value))
				{
					this._ProduceHeader_Title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceHeader_DateSet
		{
			get
			{
				return this._ProduceHeader_DateSet;
			}
			set
			{
				if ((this._ProduceHeader_DateSet != value))
				{
					this._ProduceHeader_DateSet = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
