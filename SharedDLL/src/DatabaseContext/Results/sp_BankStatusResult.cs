/*
 * Carries one row of a stored-procedure result through LINQ to SQL: three nullable decimal totals,
 * a nullable int Bank_ID and three NVarChar(MAX) strings. Each column maps onto its private field
 * through ColumnAttribute.Storage, each setter writes only when the new value differs, and the
 * class holds no other logic.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_BankStatusResult
	{
		
		/// <summary>
		/// Decimal(38,2) allows far larger values than a .NET decimal, whose maximum is about
		/// 7.9e28, so a larger total cannot fit in this field and fails on read.
		/// </summary>
		private System.Nullable<decimal> _SumVosuli;
		
		private System.Nullable<decimal> _SumPayCheque;
		
		private System.Nullable<decimal> _Coding_Remained;
		
		private string _Bank_Branch;
		
		private string _Bank_Name;
		
		private System.Nullable<int> _Bank_ID;
		
		private string _Bank_AccountNumber;
		
		public sp_BankStatusResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumVosuli", DbType="Decimal(38,2)")]
		public System.Nullable<decimal> SumVosuli
		{
			get
			{
				return this._SumVosuli;
			}
			set
			{
				if ((this._SumVosuli != value))
				{
					this._SumVosuli = value;
				}
			}
		}
		
		/// <summary>
		/// SumPayCheque and Coding_Remained are Money columns with four decimal places, unlike
		/// SumVosuli's two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumPayCheque", DbType="Money")]
		public System.Nullable<decimal> SumPayCheque
		{
			get
			{
				return this._SumPayCheque;
			}
			set
			{
				if ((this._SumPayCheque != value))
				{
					this._SumPayCheque = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Remained", DbType="Money")]
		public System.Nullable<decimal> Coding_Remained
		{
			get
			{
				return this._Coding_Remained;
			}
			set
			{
				if ((this._Coding_Remained != value))
				{
					this._Coding_Remained = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bank_Branch", DbType="NVarChar(MAX)")]
		public string Bank_Branch
		{
			get
			{
				return this._Bank_Branch;
			}
			set
			{
				if ((this._Bank_Branch != value))
				{
					this._Bank_Branch = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bank_Name", DbType="NVarChar(MAX)")]
		public string Bank_Name
		{
			get
			{
				return this._Bank_Name;
			}
			set
			{
				if ((this._Bank_Name != value))
				{
					this._Bank_Name = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a row whose Bank_ID column is NULL gives null; callers must check HasValue
		/// before reading Value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bank_ID", DbType="Int")]
		public System.Nullable<int> Bank_ID
		{
			get
			{
				return this._Bank_ID;
			}
			set
			{
				// Null equals null and equal ints are skipped, so setting the same id again
				// changes nothing.
				if ((this._Bank_ID != value))
				{
					this._Bank_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bank_AccountNumber", DbType="NVarChar(MAX)")]
		public string Bank_AccountNumber
		{
			get
			{
				return this._Bank_AccountNumber;
			}
			set
			{
				if ((this._Bank_AccountNumber != value))
				{
					this._Bank_AccountNumber = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
