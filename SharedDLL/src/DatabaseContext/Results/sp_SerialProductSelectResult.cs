/*
 * Holds one result row that combines product serial columns with product, customer, factor, havale
 * and production-document columns, twenty-one values in all. LINQ to SQL creates it with the
 * parameterless constructor and writes each column into the private field named by Storage,
 * bypassing the setters. ProductSerial_ID is the only non-nullable member, so its column must be
 * non-NULL in every row. Every other column may be NULL, which lets the factor, havale and
 * production-document groups each be empty in a given row.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_SerialProductSelectResult
	{
		
		/// <summary>
		/// Factor_ID, Factor_FactorDate and Factor_FactorNum are independent nullables. A row may
		/// carry some of them and not others, so check each one before use.
		/// </summary>
		private System.Nullable<int> _Factor_ID;
		
		/// <summary>
		/// ProductSerial_ProduceDetailID and ProductSerial_FactorDetailID are separate int?
		/// columns; either, both or neither may be null in a row.
		/// </summary>
		private System.Nullable<int> _ProductSerial_ProduceDetailID;
		
		private System.Nullable<int> _ProductSerial_FactorDetailID;
		
		private System.Nullable<int> _ProductSerial_ReferID;
		
		private string _Product_Name;
		
		/// <summary>
		/// Customer_family and Customer_Name are separate strings that may each be null. String
		/// concatenation with + turns a null operand into no text.
		/// </summary>
		private string _Customer_family;
		
		private string _Customer_Name;
		
		/// <summary>
		/// BigInt customer code loaded as long?, so codes above int.MaxValue fit.
		/// </summary>
		private System.Nullable<long> _Customer_CustomerCode;
		
		private System.Nullable<int> _Customer_ID;
		
		/// <summary>
		/// Three nullable dates that come from different columns. Each one loads with
		/// DateTimeKind.Unspecified.
		/// </summary>
		private System.Nullable<System.DateTime> _ProduceDocHeader_Date;
		
		private System.Nullable<System.DateTime> _Havale_Date;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private System.Nullable<int> _Havale_ID;
		
		private System.Nullable<int> _ProduceDocHeader_ID;
		
		/// <summary>
		/// Decimal(18,0) holds whole numbers of up to 18 digits, which decimal stores exactly. A
		/// scale of 0 means no fractional part comes from the column.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocHeader_CodeDocManually;
		
		/// <summary>
		/// Factor_FactorNum and Havale_FishID come from Money columns and therefore load as
		/// decimal?, not int?.
		/// </summary>
		private System.Nullable<decimal> _Factor_FactorNum;
		
		private System.Nullable<decimal> _Havale_FishID;
		
		private System.Nullable<int> _Product_ID;
		
		private System.Nullable<long> _Product_Code;
		
		/// <summary>
		/// The serial text is NVarChar(MAX), so the mapping sets no length limit.
		/// </summary>
		private string _ProductSerial_Serial;
		
		/// <summary>
		/// Non-nullable int that reads 0 until a row is loaded.
		/// </summary>
		private int _ProductSerial_ID;
		
		/// <summary>
		/// LINQ to SQL requires this parameterless constructor to create the row. It leaves every
		/// field at its default.
		/// </summary>
		public sp_SerialProductSelectResult()
		{
		}
		
		/// <summary>
		/// The column is matched by the name Factor_ID, and Storage makes loading skip the setter
		/// and its change check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ID", DbType="Int")]
		public System.Nullable<int> Factor_ID
		{
			get
			{
				return this._Factor_ID;
			}
			set
			{
				// Lifted int? comparison: assigning null over a number stores null, while
				// assigning null over null does nothing.
				if ((this._Factor_ID != value))
				{
					this._Factor_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductSerial_ProduceDetailID", DbType="Int")]
		public System.Nullable<int> ProductSerial_ProduceDetailID
		{
			get
			{
				return this._ProductSerial_ProduceDetailID;
			}
			set
			{
				if ((this._ProductSerial_ProduceDetailID != value))
				{
					this._ProductSerial_ProduceDetailID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductSerial_FactorDetailID", DbType="Int")]
		public System.Nullable<int> ProductSerial_FactorDetailID
		{
			get
			{
				return this._ProductSerial_FactorDetailID;
			}
			set
			{
				if ((this._ProductSerial_FactorDetailID != value))
				{
					this._ProductSerial_FactorDetailID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_family", DbType="NVarChar(MAX)")]
		public string Customer_family
		{
			get
			{
				return this._Customer_family;
			}
			set
			{
				if ((this._Customer_family != value))
				{
					this._Customer_family = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Name", DbType="NVarChar(MAX)")]
		public string Customer_Name
		{
			get
			{
				return this._Customer_Name;
			}
			set
			{
				if ((this._Customer_Name != value))
				{
					this._Customer_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerCode", DbType="BigInt")]
		public System.Nullable<long> Customer_CustomerCode
		{
			get
			{
				return this._Customer_CustomerCode;
			}
			set
			{
				if ((this._Customer_CustomerCode != value))
				{
					this._Customer_CustomerCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ID", DbType="Int")]
		public System.Nullable<int> Customer_ID
		{
			get
			{
				return this._Customer_ID;
			}
			set
			{
				if ((this._Customer_ID != value))
				{
					this._Customer_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceDocHeader_Date
		{
			get
			{
				return this._ProduceDocHeader_Date;
			}
			set
			{
				if ((this._ProduceDocHeader_Date != value))
				{
					this._ProduceDocHeader_Date = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Factor_FactorDate
		{
			get
			{
				return this._Factor_FactorDate;
			}
			set
			{
				if ((this._Factor_FactorDate != value))
				{
					this._Factor_FactorDate = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_ID", DbType="Int")]
		public System.Nullable<int> ProduceDocHeader_ID
		{
			get
			{
				return this._ProduceDocHeader_ID;
			}
			set
			{
				if ((this._ProduceDocHeader_ID != value))
				{
					this._ProduceDocHeader_ID = value;
				}
			}
		}
		
		/// <summary>
		/// The DbType text describes the column for LINQ to SQL. The setter applies no precision or
		/// scale check, so a fractional value assigned in code is kept.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_CodeDocManually", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> ProduceDocHeader_CodeDocManually
		{
			get
			{
				return this._ProduceDocHeader_CodeDocManually;
			}
			set
			{
				if ((this._ProduceDocHeader_CodeDocManually != value))
				{
					this._ProduceDocHeader_CodeDocManually = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ID", DbType="Int")]
		public System.Nullable<int> Product_ID
		{
			get
			{
				return this._Product_ID;
			}
			set
			{
				if ((this._Product_ID != value))
				{
					this._Product_ID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductSerial_Serial", DbType="NVarChar(MAX)")]
		public string ProductSerial_Serial
		{
			get
			{
				return this._ProductSerial_Serial;
			}
			set
			{
				// String != compares contents, so equal serial text from another instance does not
				// replace the stored reference.
				if ((this._ProductSerial_Serial != value))
				{
					this._ProductSerial_Serial = value;
				}
			}
		}
		
		/// <summary>
		/// NOT NULL IDENTITY marks this as a required column. A NULL value for it in a result row
		/// makes materialization throw, because an int cannot hold null.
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
				// Plain int comparison, so reassigning the loaded ID does nothing.
				if ((this._ProductSerial_ID != value))
				{
					this._ProductSerial_ID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
