/*
 * Carries one row of six nullable columns read through LINQ to SQL: three NVarChar(MAX) strings, a
 * DateTime, and two decimals mapped from different SQL types. Each property pairs a private field
 * with a getter and a setter. The setter's inequality check skips the assignment when the value is
 * unchanged, and no change notification is raised.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_JournalChequeOperationResult
	{
		
		private string _UserNameFamily;
		
		private string _Users_UserName;
		
		private string _Desctiption;
		
		private System.Nullable<System.DateTime> _CheckPerformance_PerformanceDate;
		
		private System.Nullable<decimal> _AccountingDocument_Number;
		
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		public sp_JournalChequeOperationResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserNameFamily", DbType="NVarChar(MAX)")]
		public string UserNameFamily
		{
			get
			{
				return this._UserNameFamily;
			}
			set
			{
				// String != compares content ordinally, so null and an empty string count as
				// different and either one is stored.
				if ((this._UserNameFamily != value))
				{
					this._UserNameFamily = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_UserName", DbType="NVarChar(MAX)")]
		public string Users_UserName
		{
			get
			{
				return this._Users_UserName;
			}
			set
			{
				if ((this._Users_UserName != value))
				{
					this._Users_UserName = value;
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
				// For nullable types the lifted != treats null against null as equal and null
				// against any date as unequal, so clearing a set value to null does assign.
				if ((this._CheckPerformance_PerformanceDate != value))
				{
					this._CheckPerformance_PerformanceDate = value;
				}
			}
		}
		
		/// <summary>
		/// A Decimal(18,2) column stores two fractional digits, against four for the Money column
		/// in the next property; both land in a C# decimal, which holds either scale without loss.
		/// </summary>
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
	}
}
#pragma warning restore 1591
