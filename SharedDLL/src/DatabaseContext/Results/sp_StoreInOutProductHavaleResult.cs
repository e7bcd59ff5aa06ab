/*
 * Holds one row of a LINQ to SQL query result as a plain object. LINQ to SQL builds each instance
 * with the empty constructor and writes each column straight into the private field named by
 * Storage, so the property setters run only when application code assigns a value. The fields are
 * independent of each other, with no change notification, shared state or required call order.
 * Warning 1591 (missing XML comment on a public member) is off only between here and the restore
 * after the namespace.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_StoreInOutProductHavaleResult
	{
		
		/// <summary>
		/// Nullable because the column is declared without NOT NULL, so a database NULL arrives as
		/// null rather than as DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _Havale_DateSet;
		
		private string _Havale_Description;
		
		/// <summary>
		/// A Money column keeps four decimal places, so a stored 3.5 comes back as 3.5000; decimal
		/// equality ignores scale, so 3.5 == 3.5000 is true and the setter would skip that write.
		/// </summary>
		private System.Nullable<decimal> _countF;
		
		/// <summary>
		/// The column is typed Money, not Int, so this ID-named value is read as decimal? and has
		/// to be converted before comparing it with an int key.
		/// </summary>
		private System.Nullable<decimal> _Havale_FishID;
		
		private System.Nullable<System.DateTime> _Havale_Date;
		
		private System.Nullable<int> _Havale_ReferID;
		
		private System.Nullable<int> _Havale_ID;
		
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create each row object before it
		/// fills the fields.
		/// </summary>
		public sp_StoreInOutProductHavaleResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Havale_DateSet
		{
			get
			{
				return this._Havale_DateSet;
			}
			set
			{
				// The lifted != treats null and null as equal, so assigning null over null skips
				// the write; DateTime compares ticks only, so a value that differs only in
				// DateTimeKind is also skipped and the old Kind is kept.
				if ((this._Havale_DateSet != value))
				{
					this._Havale_DateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_Description", DbType="NVarChar(MAX)")]
		public string Havale_Description
		{
			get
			{
				return this._Havale_Description;
			}
			set
			{
				if ((this._Havale_Description != value))
				{
					this._Havale_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_countF", DbType="Money")]
		public System.Nullable<decimal> countF
		{
			get
			{
				return this._countF;
			}
			set
			{
				if ((this._countF != value))
				{
					this._countF = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_FishID", DbType="Money")]
		public System.Nullable<decimal> Havale_FishID
		{
			get
			{
				return this._Havale_FishID;
			}
			set
			{
				if ((this._Havale_FishID != value))
				{
					this._Havale_FishID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Havale_Date
		{
			get
			{
				return this._Havale_Date;
			}
			set
			{
				if ((this._Havale_Date != value))
				{
					this._Havale_Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_ReferID", DbType="Int")]
		public System.Nullable<int> Havale_ReferID
		{
			get
			{
				return this._Havale_ReferID;
			}
			set
			{
				if ((this._Havale_ReferID != value))
				{
					this._Havale_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_ID", DbType="Int")]
		public System.Nullable<int> Havale_ID
		{
			get
			{
				return this._Havale_ID;
			}
			set
			{
				if ((this._Havale_ID != value))
				{
					this._Havale_ID = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to long?, so values above int.MaxValue (2,147,483,647) still fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowNum", DbType="BigInt")]
		public System.Nullable<long> RowNum
		{
			get
			{
				return this._RowNum;
			}
			set
			{
				if ((this._RowNum != value))
				{
					this._RowNum = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
