/*
 * Describes one row of a result set with six nullable columns: a text action label, two date-time
 * values, a cash name and id, and a money amount. LINQ to SQL builds the row through the empty
 * constructor and writes each column straight into the private field named by Storage. The
 * property setters therefore run only when other code assigns values. Nothing is validated or
 * computed; every value is exactly what the database returned.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_StatusBankUserCashResult
	{
		
		private string _typeAction;
		
		private System.Nullable<System.DateTime> _RecivePayment_DateSet;
		
		private System.Nullable<System.DateTime> _RecivePayment_Date;
		
		private string _Cash_Name;
		
		private System.Nullable<int> _Cash_ID;
		
		/// <summary>
		/// Money maps to decimal, which keeps the four fractional digits of SQL money without
		/// rounding.
		/// </summary>
		private System.Nullable<decimal> _RecivePaymentDetail_Amount;
		
		public sp_StatusBankUserCashResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeAction", DbType="NVarChar(MAX)")]
		public string typeAction
		{
			get
			{
				return this._typeAction;
			}
			set
			{
				// The inequality check only skips a redundant write. With no change notification,
				// assigning an equal value or a different one leaves the same visible result.
				if ((this._typeAction != value))
				{
					this._typeAction = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> RecivePayment_DateSet
		{
			get
			{
				return this._RecivePayment_DateSet;
			}
			set
			{
				// The nullable comparison is lifted: null against a date counts as different and
				// null against null as equal, so clearing the value to null is still stored.
				if ((this._RecivePayment_DateSet != value))
				{
					this._RecivePayment_DateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> RecivePayment_Date
		{
			get
			{
				return this._RecivePayment_Date;
			}
			set
			{
				if ((this._RecivePayment_Date != value))
				{
					this._RecivePayment_Date = value;
				}
			}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_ID", DbType="Int")]
		public System.Nullable<int> Cash_ID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePaymentDetail_Amount", DbType="Money")]
		public System.Nullable<decimal> RecivePaymentDetail_Amount
		{
			get
			{
				return this._RecivePaymentDetail_Amount;
			}
			set
			{
				if ((this._RecivePaymentDetail_Amount != value))
				{
					this._RecivePaymentDetail_Amount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
