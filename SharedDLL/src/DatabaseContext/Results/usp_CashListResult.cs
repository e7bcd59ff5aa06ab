/*
 * Holds one result row of cash data: name, default flag, ID, currency unit, coding and amount.
 * LINQ to SQL builds each object with the empty constructor and fills the private fields named in
 * Storage directly. The setters only skip equal values, and no notification is raised.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_CashListResult
	{
		
		private string _Cash_Name;
		
		/// <summary>
		/// Bit maps to bool?, so the flag can be true, false or null, and the class does not
		/// enforce a single default row.
		/// </summary>
		private System.Nullable<bool> _Cash_IsDefault;
		
		private int _Cash_ID;
		
		private System.Nullable<int> _Cash_CurrencyUnit_ID;
		
		private System.Nullable<long> _Cash_Coding;
		
		private System.Nullable<decimal> _Cash_Amount;
		
		public usp_CashListResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_Name", DbType="NVarChar(MAX)")]
		public string Cash_Name
		{
			get
			{
				return this._Cash_Name;
			}
			set
			{
				if ((this._Cash_Name != value))
				{
					this._Cash_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_IsDefault", DbType="Bit")]
		public System.Nullable<bool> Cash_IsDefault
		{
			get
			{
				return this._Cash_IsDefault;
			}
			set
			{
				if ((this._Cash_IsDefault != value))
				{
					this._Cash_IsDefault = value;
				}
			}
		}
		
		/// <summary>
		/// IDENTITY in the DbType only describes the source column; here it is a plain int filled
		/// from the result, and the class never generates it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_ID", DbType="Int NOT NULL IDENTITY")]
		public int Cash_ID
		{
			get
			{
				return this._Cash_ID;
			}
			set
			{
				if ((this._Cash_ID != value))
				{
					this._Cash_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_CurrencyUnit_ID", DbType="Int")]
		public System.Nullable<int> Cash_CurrencyUnit_ID
		{
			get
			{
				return this._Cash_CurrencyUnit_ID;
			}
			set
			{
				if ((this._Cash_CurrencyUnit_ID != value))
				{
					this._Cash_CurrencyUnit_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_Coding", DbType="BigInt")]
		public System.Nullable<long> Cash_Coding
		{
			get
			{
				return this._Cash_Coding;
			}
			set
			{
				if ((this._Cash_Coding != value))
				{
					this._Cash_Coding = value;
				}
			}
		}
		
		/// <summary>
		/// Money keeps four decimal places, so an amount of 250 reads as 250.0000 but still equals
		/// 250 under decimal ==.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_Amount", DbType="Money")]
		public System.Nullable<decimal> Cash_Amount
		{
			get
			{
				return this._Cash_Amount;
			}
			set
			{
				if ((this._Cash_Amount != value))
				{
					this._Cash_Amount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
