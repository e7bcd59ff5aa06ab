/*
 * Holds one row of a LINQ to SQL result set pairing a document date with a code, its title, and
 * creditor and debtor totals. All five columns are nullable, and the setters store only changed
 * values with no notification.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_HeaderAccountDocumentSummeryResult
	{
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;
		
		/// <summary>
		/// BigInt code, so values beyond int range, such as 3000000000, still fit in the long.
		/// </summary>
		private System.Nullable<long> _Coding_Coding;
		
		private string _Coding_Title;
		
		/// <summary>
		/// Money totals here are decimals, unlike the Int amounts in sp_CustomerCardexDetailResult,
		/// so fractions are kept.
		/// </summary>
		private System.Nullable<decimal> _CreditorAmount;
		
		private System.Nullable<decimal> _DebtorAmount;
		
		public sp_HeaderAccountDocumentSummeryResult()
		{
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Title", DbType="NVarChar(MAX)")]
		public string Coding_Title
		{
			get
			{
				return this._Coding_Title;
			}
			set
			{
				if ((this._Coding_Title != value))
				{
					this._Coding_Title = value;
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
				// A null total differs from zero: assigning 0 over null stores 0 and makes
				// HasValue true.
				if ((this._CreditorAmount != value))
				{
					this._CreditorAmount = value;
				}
			}
		}
		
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
	}
}
#pragma warning restore 1591
