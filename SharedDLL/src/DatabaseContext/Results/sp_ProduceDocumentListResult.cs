/*
 * Carries one row of a stored procedure result for LINQ to SQL, holding document header fields and
 * a linked accounting document reference. ColumnAttribute binds each column to the private field
 * named in Storage, which materialization fills directly. All seven columns are nullable. RowNum
 * arrives as BigInt and maps to long?.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_ProduceDocumentListResult
	{
		
		/// <summary>
		/// Typed int? here, while the same-named property in sp_ProduceAndConsumeProductResult is
		/// decimal? at scale 2. Matching rows across the two results needs a conversion, such as
		/// comparing (decimal)ProduceDocHeader_ID to 57.00m.
		/// </summary>
		private System.Nullable<int> _ProduceDocHeader_ID;
		
		/// <summary>
		/// NVarChar(MAX) text, so this code is held as a string and not as a number like
		/// ProduceDocHeader_AccountingDocId.
		/// </summary>
		private string _AccountingDocument_IDCode;
		
		/// <summary>
		/// Nullable int, so a header without a linked accounting document reads as null rather than
		/// 0.
		/// </summary>
		private System.Nullable<int> _ProduceDocHeader_AccountingDocId;
		
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// Decimal(18,0) holds whole numbers of up to 18 digits. Casting it to int overflows above
		/// 2,147,483,647.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocHeader_CodeDocManually;
		
		private string _ProduceDocHeader_Description;
		
		/// <summary>
		/// DateTime without NOT NULL maps to DateTime?. A NULL date stays null and does not become
		/// DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _ProduceDocHeader_Date;
		
		public sp_ProduceDocumentListResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_IDCode", DbType="NVarChar(MAX)")]
		public string AccountingDocument_IDCode
		{
			get
			{
				return this._AccountingDocument_IDCode;
			}
			set
			{
				if ((this._AccountingDocument_IDCode != value))
				{
					this._AccountingDocument_IDCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_AccountingDocId", DbType="Int")]
		public System.Nullable<int> ProduceDocHeader_AccountingDocId
		{
			get
			{
				return this._ProduceDocHeader_AccountingDocId;
			}
			set
			{
				if ((this._ProduceDocHeader_AccountingDocId != value))
				{
					this._ProduceDocHeader_AccountingDocId = value;
				}
			}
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
				if ((this._RowNum != value))
				{
					this._RowNum = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_Description", DbType="NVarChar(MAX)")]
		public string ProduceDocHeader_Description
		{
			get
			{
				return this._ProduceDocHeader_Description;
			}
			set
			{
				if ((this._ProduceDocHeader_Description != value))
				{
					this._ProduceDocHeader_Description = value;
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
	}
}
#pragma warning restore 1591
