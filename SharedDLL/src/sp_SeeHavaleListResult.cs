/*
 * Carries one row of a tabular result, each public property tied to a column by a LINQ to SQL
 * ColumnAttribute whose Storage names the private field that LINQ to SQL fills directly when it
 * builds an instance from a row. DbType gives each column's SQL type, ranging over BigInt, Bit,
 * Money, DateTime, Int and NVarChar(MAX). The class declares no keys or change notification and
 * computes nothing; each setter writes its field only when the new value differs under C#
 * equality.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace SharedDLL
{
	/// <summary>
	/// Factor_FactorNum here shares its name and Money type with the property in
	/// sp_SeeFacrorsListResult, but the two classes are separate types with no shared base or code.
	/// </summary>
	public class sp_SeeHavaleListResult
	{
		
		private System.Nullable<long> _RowNum;
		
		private string _CustomerNameFamily;
		
		private System.Nullable<int> _Havale_FactorID;
		
		/// <summary>
		/// Havale_isTransfer and Havale_isReturn map Bit columns into bool?, giving three states:
		/// true, false, and null for a missing value.
		/// </summary>
		private System.Nullable<bool> _Havale_isTransfer;
		
		private System.Nullable<System.DateTime> _Havale_Date;
		
		/// <summary>
		/// Read from a Money column into decimal?, so it can carry up to four fractional digits.
		/// </summary>
		private System.Nullable<decimal> _Havale_FishID;
		
		/// <summary>
		/// The only non-nullable field here, matching the Int NOT NULL column; a new instance holds
		/// 0 until it is assigned.
		/// </summary>
		private int _Havale_ID;
		
		private System.Nullable<System.DateTime> _Havale_DateSet;
		
		private System.Nullable<int> _Havale_ReferID;
		
		private System.Nullable<int> _Havale_Recycle;
		
		private string _Havale_Description;
		
		private System.Nullable<bool> _Havale_isReturn;
		
		private System.Nullable<decimal> _Factor_FactorNum;
		
		public sp_SeeHavaleListResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowNum", DbType="BigInt")]
		public System.Nullable<long> RowNum
		{
			get
			{
				return this._RowNum;
			}
			set
			{
				// Lifted != on long?: null to a number and a number to null both count as changes,
				// while null to null does not, so no write happens in that case.
				if ((this._RowNum != value))
				{
					this._RowNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNameFamily", DbType="NVarChar(MAX)")]
		public string CustomerNameFamily
		{
			get
			{
				return this._CustomerNameFamily;
			}
			set
			{
				if ((this._CustomerNameFamily != value))
				{
					this._CustomerNameFamily = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_FactorID", DbType="Int")]
		public System.Nullable<int> Havale_FactorID
		{
			get
			{
				return this._Havale_FactorID;
			}
			set
			{
				if ((this._Havale_FactorID != value))
				{
					this._Havale_FactorID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_isTransfer", DbType="Bit")]
		public System.Nullable<bool> Havale_isTransfer
		{
			get
			{
				return this._Havale_isTransfer;
			}
			set
			{
				if ((this._Havale_isTransfer != value))
				{
					this._Havale_isTransfer = value;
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
				// Two DateTime? values compare by ticks; a pair that differs only in DateTimeKind
				// counts as equal and is not written.
				if ((this._Havale_Date != value))
				{
					this._Havale_Date = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_ID", DbType="Int NOT NULL")]
		public int Havale_ID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Havale_DateSet
		{
			get
			{
				return this._Havale_DateSet;
			}
			set
			{
				if ((this._Havale_DateSet != value))
				{
					this._Havale_DateSet = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_Recycle", DbType="Int")]
		public System.Nullable<int> Havale_Recycle
		{
			get
			{
				return this._Havale_Recycle;
			}
			set
			{
				if ((this._Havale_Recycle != value))
				{
					this._Havale_Recycle = value;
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
				// Ordinal string comparison; null and an empty description are different values
				// here, so switching between them writes the field.
				if ((this._Havale_Description != value))
				{
					this._Havale_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_isReturn", DbType="Bit")]
		public System.Nullable<bool> Havale_isReturn
		{
			get
			{
				return this._Havale_isReturn;
			}
			set
			{
				if ((this._Havale_isReturn != value))
				{
					this._Havale_isReturn = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorNum", DbType="Money")]
		public System.Nullable<decimal> Factor_FactorNum
		{
			get
			{
				return this._Factor_FactorNum;
			}
			set
			{
				if ((this._Factor_FactorNum != value))
				{
					this._Factor_FactorNum = value;
				}
			}
		}
	}
}
