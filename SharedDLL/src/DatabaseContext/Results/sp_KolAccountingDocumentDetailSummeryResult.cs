/*
 * Carries one row of nine nullable columns read by LINQ to SQL: numeric identifiers of three
 * widths, a text column named kol, debtor and creditor Money amounts, and a description and
 * DateTime. Each ColumnAttribute names the private field the mapper fills, and every setter
 * assigns only when the new value differs, so the class holds data without logic or notification.
 * Other partial declarations of the class can add members without editing this one.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_KolAccountingDocumentDetailSummeryResult
	{
		
		/// <summary>
		/// Decimal(18,2) allows 16 integer digits and two fractional digits, so a value such as
		/// 1234.56 fits exactly.
		/// </summary>
		private System.Nullable<decimal> _Number;
		
		private string _kol;
		
		/// <summary>
		/// BigInt maps to long, which is wider than the int ID fields below. Storing Coding_Coding
		/// into an int needs a cast, and a checked cast fails once the value passes 2,147,483,647.
		/// </summary>
		private System.Nullable<long> _Coding_Coding;
		
		private System.Nullable<decimal> _DebtorAmount;
		
		private System.Nullable<decimal> _CreditorAmount;
		
		private System.Nullable<int> _AccountingDocument_ReferID;
		
		private System.Nullable<int> _AccountingDocument_ID;
		
		private string _AccountingDocument_Description;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;
		
		public sp_KolAccountingDocumentDetailSummeryResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				if ((this._Number != value))
				{
					this._Number = value;
				}
			}
		}
		
		/// <summary>
		/// The property keeps the lower-case name kol because, with no Name in the attribute, the
		/// mapping binds the member name as the column name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kol", DbType="NVarChar(MAX)")]
		public string kol
		{
			get
			{
				return this._kol;
			}
			set
			{
				if ((this._kol != value))
				{
					this._kol = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Coding", DbType="BigInt")]
		public System.Nullable<long> Coding_Coding
		{
			get
			{
				return this._Coding_Coding;
			}
			set
			{
				if ((this._Coding_Coding != value))
				{
					this._Coding_Coding = value;
				}
			}
		}
		
		/// <summary>
		/// Both amounts come back as null when the column is NULL. Adding them needs
		/// GetValueOrDefault(), since null + 5 in lifted decimal arithmetic yields null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtorAmount", DbType="Money")]
		public System.Nullable<decimal> DebtorAmount
		{
			get
			{
				return this._DebtorAmount;
			}
			set
			{
				if ((this._DebtorAmount != value))
				{
					this._DebtorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditorAmount", DbType="Money")]
		public System.Nullable<decimal> CreditorAmount
		{
			get
			{
				return this._CreditorAmount;
			}
			set
			{
				if ((this._CreditorAmount != value))
				{
					this._CreditorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ReferID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_ReferID
		{
			get
			{
				return this._AccountingDocument_ReferID;
			}
			set
			{
				if ((this._AccountingDocument_ReferID != value))
				{
					this._AccountingDocument_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_ID
		{
			get
			{
				return this._AccountingDocument_ID;
			}
			set
			{
				if ((this._AccountingDocument_ID != value))
				{
					this._AccountingDocument_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Description", DbType="NVarChar(MAX)")]
		public string AccountingDocument_Description
		{
			get
			{
				return this._AccountingDocument_Description;
			}
			set
			{
				if ((this._AccountingDocument_Description != value))
				{
					this._AccountingDocument_Description = value;
				}
			}
		}
		
		/// <summary>
		/// The column is typed DateTime rather than Date, so any time of day stored in it is kept.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DateDoc", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_DateDoc
		{
			get
			{
				return this._AccountingDocument_DateDoc;
			}
			set
			{
				if ((this._AccountingDocument_DateDoc != value))
				{
					this._AccountingDocument_DateDoc = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
