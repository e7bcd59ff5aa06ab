/*
 * Holds one row of a LINQ to SQL result set that joins check details with accounting document
 * data. Each row carries owner and recipient text, a serial, a document type title and number, a
 * performance date, a row number, and creditor and debtor amounts. LINQ to SQL fills the fields
 * named by each Storage setting; setters store only changed values and raise no notification.
 * Every column is nullable.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_JournalCheckResult
	{
		
		private string _CheckOwner;
		
		private string _DocumentType_Title;
		
		/// <summary>
		/// Document number typed as Decimal(18,2), so 105 arrives as 105.00 and compares equal to
		/// 105.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocument_Number;
		
		private string _Check_SerialID;
		
		private string _CheckRecive;
		
		private System.Nullable<int> _CheckPerformance_ReferID;
		
		/// <summary>
		/// BigInt maps to long; a NULL row number stays null.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// A Money-typed code mapped to decimal like the number above, but its column allows up to
		/// four fractional digits.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		/// <summary>
		/// The property keeps the spelling Desctiption, matching its Storage string, so the two
		/// must change together.
		/// </summary>
		private string _Desctiption;
		
		/// <summary>
		/// A DateTime column keeps the time of day, unlike the Date columns in sp_GetCheckResult.
		/// </summary>
		private System.Nullable<System.DateTime> _CheckPerformance_PerformanceDate;
		
		/// <summary>
		/// Decimal(18,2) amounts. With Creditor 200.50 and Debtor null, Creditor - Debtor is null
		/// under lifted arithmetic.
		/// </summary>
		private System.Nullable<decimal> _Creditor;
		
		private System.Nullable<decimal> _Debtor;
		
		public sp_JournalCheckResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckOwner", DbType="NVarChar(MAX)")]
		public string CheckOwner
		{
			get
			{
				return this._CheckOwner;
			}
			set
			{
				if ((this._CheckOwner != value))
				{
					this._CheckOwner = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentType_Title", DbType="NVarChar(MAX)")]
		public string DocumentType_Title
		{
			get
			{
				return this._DocumentType_Title;
			}
			set
			{
				if ((this._DocumentType_Title != value))
				{
					this._DocumentType_Title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Number", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> AccountingDocument_Number
		{
			get
			{
				return this._AccountingDocument_Number;
			}
			set
			{
				if ((this._AccountingDocument_Number != value))
				{
					this._AccountingDocument_Number = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_SerialID", DbType="NVarChar(MAX)")]
		public string Check_SerialID
		{
			get
			{
				return this._Check_SerialID;
			}
			set
			{
				if ((this._Check_SerialID != value))
				{
					this._Check_SerialID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckRecive", DbType="NVarChar(MAX)")]
		public string CheckRecive
		{
			get
			{
				return this._CheckRecive;
			}
			set
			{
				if ((this._CheckRecive != value))
				{
					this._CheckRecive = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckPerformance_ReferID", DbType="Int")]
		public System.Nullable<int> CheckPerformance_ReferID
		{
			get
			{
				return this._CheckPerformance_ReferID;
			}
			set
			{
				if ((this._CheckPerformance_ReferID != value))
				{
					this._CheckPerformance_ReferID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_IDCode", DbType="Money")]
		public System.Nullable<decimal> AccountingDocument_IDCode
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Desctiption", DbType="NVarChar(MAX)")]
		public string Desctiption
		{
			get
			{
				return this._Desctiption;
			}
			set
			{
				if ((this._Desctiption != value))
				{
					this._Desctiption = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckPerformance_PerformanceDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CheckPerformance_PerformanceDate
		{
			get
			{
				return this._CheckPerformance_PerformanceDate;
			}
			set
			{
				if ((this._CheckPerformance_PerformanceDate != value))
				{
					this._CheckPerformance_PerformanceDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Creditor", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Creditor
		{
			get
			{
				return this._Creditor;
			}
			set
			{
				// Decimal equality ignores scale, so assigning 200.5 over a stored 200.50 keeps
				// 200.50.
				if ((this._Creditor != value))
				{
					this._Creditor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Debtor", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Debtor
		{
			get
			{
				return this._Debtor;
			}
			set
			{
				if ((this._Debtor != value))
				{
					this._Debtor = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
