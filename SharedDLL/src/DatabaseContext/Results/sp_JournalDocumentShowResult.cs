/*
 * Carries one row combining a text, a Money identifier, a Date, a title and two Money amounts,
 * each nullable and bound by LINQ to SQL through its ColumnAttribute Storage field. The class
 * keeps no state beyond these fields and applies no validation. Its setters only skip assignments
 * of an equal value.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_JournalDocumentShowResult
	{
		
		private string _Journal_Description;
		
		private System.Nullable<decimal> _Journal_IDCode;
		
		private System.Nullable<System.DateTime> _Journal_DateDoc;
		
		private string _Coding_Title;
		
		private System.Nullable<decimal> _JournalDocDetail_CreditorAmount;
		
		private System.Nullable<decimal> _JournalDocDetail_DebtorAmount;
		
		public sp_JournalDocumentShowResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_Description", DbType="NVarChar(MAX)")]
		public string Journal_Description
		{
			get
			{
				return this._Journal_Description;
			}
			set
			{
				if ((this._Journal_Description != value))
				{
					this._Journal_Description = value;
				}
			}
		}
		
		/// <summary>
		/// Money maps to decimal, so this identifier keeps up to four fractional digits and
		/// compares by value; for example, 12.0 equals 12.0000 in the setter check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_IDCode", DbType="Money")]
		public System.Nullable<decimal> Journal_IDCode
		{
			get
			{
				return this._Journal_IDCode;
			}
			set
			{
				if ((this._Journal_IDCode != value))
				{
					this._Journal_IDCode = value;
				}
			}
		}
		
		/// <summary>
		/// The SQL Date type has no time part, so a filled value always comes back as a DateTime
		/// with its time set to 00:00:00.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_DateDoc", DbType="Date")]
		public System.Nullable<System.DateTime> Journal_DateDoc
		{
			get
			{
				return this._Journal_DateDoc;
			}
			set
			{
				if ((this._Journal_DateDoc != value))
				{
					this._Journal_DateDoc = value;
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
		
		/// <summary>
		/// Creditor and debtor amounts arrive as separate nullable columns, so a row with only one
		/// side filled leaves the other null, not 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDocDetail_CreditorAmount", DbType="Money")]
		public System.Nullable<decimal> JournalDocDetail_CreditorAmount
		{
			get
			{
				return this._JournalDocDetail_CreditorAmount;
			}
			set
			{
				if ((this._JournalDocDetail_CreditorAmount != value))
				{
					this._JournalDocDetail_CreditorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDocDetail_DebtorAmount", DbType="Money")]
		public System.Nullable<decimal> JournalDocDetail_DebtorAmount
		{
			get
			{
				return this._JournalDocDetail_DebtorAmount;
			}
			set
			{
				if ((this._JournalDocDetail_DebtorAmount != value))
				{
					this._JournalDocDetail_DebtorAmount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
