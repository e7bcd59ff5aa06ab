/*
 * Holds one row of a result set read through LINQ to SQL: nullable decimal amounts (debtor,
 * creditor, remainDebtor, remainCreditor), a short description and a row number radif. LINQ to SQL
 * creates the object with the empty constructor and pairs each column with the property of the
 * same name. Each ColumnAttribute here names a Storage field, so LINQ to SQL writes the value
 * straight into that private field and the setter does not run.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class Currecny_journal_tafziliResult
	{
		
		private System.Nullable<decimal> _remainDebtor;
		
		private System.Nullable<decimal> _remainCreditor;
		
		private string _description;
		
		private System.Nullable<decimal> _debtor;
		
		private System.Nullable<decimal> _creditor;
		
		private System.Nullable<long> _radif;
		
		public Currecny_journal_tafziliResult()
		{
		}
		
		/// <summary>
		/// Decimal(38,2) keeps two fractional digits. A stored value above System.Decimal's limit
		/// of about 7.9e28 cannot be carried into this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remainDebtor", DbType="Decimal(38,2)")]
		public System.Nullable<decimal> remainDebtor
		{
			get
			{
				return this._remainDebtor;
			}
			set
			{
				if ((this._remainDebtor != value))
				{
					this._remainDebtor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remainCreditor", DbType="Decimal(38,2)")]
		public System.Nullable<decimal> remainCreditor
		{
			get
			{
				return this._remainCreditor;
			}
			set
			{
				if ((this._remainCreditor != value))
				{
					this._remainCreditor = value;
				}
			}
		}
		
		/// <summary>
		/// The column is non-Unicode and holds at most six characters. The setter compares strings
		/// by ordinal, case-sensitive rules, so "ab" and "AB" count as different values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(6)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this._description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_debtor", DbType="Decimal(38,2)")]
		public System.Nullable<decimal> debtor
		{
			get
			{
				return this._debtor;
			}
			set
			{
				if ((this._debtor != value))
				{
					this._debtor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_creditor", DbType="Decimal(38,2)")]
		public System.Nullable<decimal> creditor
		{
			get
			{
				return this._creditor;
			}
			set
			{
				if ((this._creditor != value))
				{
					this._creditor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_radif", DbType="BigInt")]
		public System.Nullable<long> radif
		{
			get
			{
				return this._radif;
			}
			set
			{
				if ((this._radif != value))
				{
					this._radif = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
