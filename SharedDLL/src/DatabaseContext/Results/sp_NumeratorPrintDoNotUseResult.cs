/*
 * Carries one row pairing a numerator record (its ID, product ID and BigInt number) with the
 * product's serial, code and name, as LINQ to SQL maps them. The three Numerator columns are
 * declared NOT NULL and so use non-nullable types, while the product columns stay nullable.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_NumeratorPrintDoNotUseResult
	{
		
		private string _Product_PrimerySerial;
		
		private int _Numerator_ID;
		
		private int _Numerator_ProductID;
		
		private long _Numerator_Numerator;
		
		private System.Nullable<long> _Product_Code;
		
		private string _Product_Name;
		
		public sp_NumeratorPrintDoNotUseResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_PrimerySerial", DbType="NVarChar(MAX)")]
		public string Product_PrimerySerial
		{
			get
			{
				return this._Product_PrimerySerial;
			}
			set
			{
				if ((this._Product_PrimerySerial != value))
				{
					this._Product_PrimerySerial = value;
				}
			}
		}
		
		/// <summary>
		/// IDENTITY appears only in the DbType text. Without IsDbGenerated, the mapper treats this
		/// as a plain read column, and a fresh instance holds 0.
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
		
		/// <summary>
		/// BigInt NOT NULL maps to long, so values up to 9,223,372,036,854,775,807 fit. An unfilled
		/// instance reads 0 rather than null.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Code", DbType="BigInt")]
		public System.Nullable<long> Product_Code
		{
			get
			{
				return this._Product_Code;
			}
			set
			{
				if ((this._Product_Code != value))
				{
					this._Product_Code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Name", DbType="NVarChar(MAX)")]
		public string Product_Name
		{
			get
			{
				return this._Product_Name;
			}
			set
			{
				if ((this._Product_Name != value))
				{
					this._Product_Name = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
