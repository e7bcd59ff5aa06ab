/*
 * Holds one result row with a non-nullable identity column, two nullable Int columns, a nullable
 * BigInt and two strings. LINQ to SQL fills the private fields through each Storage value, the
 * getters return them as stored, and the setters store only changed values.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_productSerial_amar_negativeResult
	{
		
		private System.Nullable<int> _referID;
		
		private string _ProductSerial_Serial;
		
		private System.Nullable<int> _ProductSerial_ReferID;
		
		/// <summary>
		/// Plain int, so a freshly constructed instance reads 0 here until a row value is written.
		/// </summary>
		private int _ProductSerial_ID;
		
		private System.Nullable<long> _Product_Code;
		
		private string _Product_Name;
		
		public usp_productSerial_amar_negativeResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_referID", DbType="Int")]
		public System.Nullable<int> referID
		{
			get
			{
				return this._referID;
			}
			set
			{
				// Comparing Nullable<int> values: 7 versus 7 skips the store, while null versus 7
				// assigns.
				if ((this._referID != value))
				{
					this._referID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductSerial_Serial", DbType="NVarChar(MAX)")]
		public string ProductSerial_Serial
		{
			get
			{
				return this._ProductSerial_Serial;
			}
			set
			{
				if ((this._ProductSerial_Serial != value))
				{
					this._ProductSerial_Serial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductSerial_ReferID", DbType="Int")]
		public System.Nullable<int> ProductSerial_ReferID
		{
			get
			{
				return this._ProductSerial_ReferID;
			}
			set
			{
				if ((this._ProductSerial_ReferID != value))
				{
					this._ProductSerial_ReferID = value;
				}
			}
		}
		
		/// <summary>
		/// Mapped as Int NOT NULL IDENTITY, the only member here declared NOT NULL; its CLR type
		/// has no null state, which matches that column rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductSerial_ID", DbType="Int NOT NULL IDENTITY")]
		public int ProductSerial_ID
		{
			get
			{
				return this._ProductSerial_ID;
			}
			set
			{
				if ((this._ProductSerial_ID != value))
				{
					this._ProductSerial_ID = value;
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
