/*
 * Holds one row of a LINQ to SQL result set whose columns carry quantities, prices, fees, currency
 * and product identifiers, a unit title and a date. LINQ to SQL writes each column into the
 * private field named by its Storage setting, so the setters serve only code that assigns values
 * afterwards. Each setter stores a new value only when it differs from the current one and raises
 * no notification. Most columns are nullable; Count and currencyOrderDetailID are not and must
 * arrive with a value.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_CurrencyOrderBuycalcResult
	{
		
		private System.Nullable<int> _CurrencyOrderID;
		
		private System.Nullable<decimal> _DetailTotalAmount;
		
		private System.Nullable<decimal> _price;
		
		/// <summary>
		/// Non-nullable, unlike the nearby price and amount fields, so a NULL Count in the result
		/// set cannot be stored here.
		/// </summary>
		private decimal _Count;
		
		private System.Nullable<int> _DeliverDetail_OrderDetailID;
		
		private System.Nullable<decimal> _currencyPrice;
		
		private System.Nullable<int> _currencyID;
		
		/// <summary>
		/// Also non-nullable, so a row must supply currencyOrderDetailID to be materialized.
		/// </summary>
		private int _currencyOrderDetailID;
		
		private System.Nullable<int> _unitGoesID;
		
		/// <summary>
		/// Float maps to double, so remainCount is binary floating point. A value such as 0.1 is
		/// not held exactly and may not match the decimal amounts in this row.
		/// </summary>
		private System.Nullable<double> _remainCount;
		
		private System.Nullable<decimal> _feeorder;
		
		/// <summary>
		/// Differs from _currencyID only by letter case. The two are separate fields bound to
		/// separate columns, so reading the wrong spelling returns a different value.
		/// </summary>
		private System.Nullable<int> _CurrencyID;
		
		private System.Nullable<int> _pid;
		
		private System.Nullable<int> _Product_ID;
		
		private System.Nullable<System.DateTime> _odate;
		
		private System.Nullable<decimal> _feeBase;
		
		/// <summary>
		/// NVarChar(MAX) maps to string, so a NULL column leaves this null rather than empty.
		/// </summary>
		private string _CurrencyUnit_Title;
		
		private System.Nullable<decimal> _lastfee;
		
		public sp_CurrencyOrderBuycalcResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderID", DbType="Int")]
		public System.Nullable<int> CurrencyOrderID
		{
			get
			{
				return this._CurrencyOrderID;
			}
			set
			{
				if ((this._CurrencyOrderID != value))
				{
					this._CurrencyOrderID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailTotalAmount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> DetailTotalAmount
		{
			get
			{
				return this._DetailTotalAmount;
			}
			set
			{
				if ((this._DetailTotalAmount != value))
				{
					this._DetailTotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_price", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> price
		{
			get
			{
				return this._price;
			}
			set
			{
				if ((this._price != value))
				{
					this._price = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) keeps at most two fractional digits. A Count of 2.5 arrives as 2.50, which
		/// still equals 2.5 as a decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count", DbType="Decimal(18,2) NOT NULL")]
		public decimal Count
		{
			get
			{
				return this._Count;
			}
			set
			{
				// Decimal equality ignores trailing zeros, so assigning 3.00 over a stored 3.0
				// keeps 3.0.
				if ((this._Count != value))
				{
					this._Count = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverDetail_OrderDetailID", DbType="Int")]
		public System.Nullable<int> DeliverDetail_OrderDetailID
		{
			get
			{
				return this._DeliverDetail_OrderDetailID;
			}
			set
			{
				if ((this._DeliverDetail_OrderDetailID != value))
				{
					this._DeliverDetail_OrderDetailID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_currencyPrice", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> currencyPrice
		{
			get
			{
				return this._currencyPrice;
			}
			set
			{
				if ((this._currencyPrice != value))
				{
					this._currencyPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_currencyID", DbType="Int")]
		public System.Nullable<int> currencyID
		{
			get
			{
				return this._currencyID;
			}
			set
			{
				if ((this._currencyID != value))
				{
					this._currencyID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_currencyOrderDetailID", DbType="Int NOT NULL")]
		public int currencyOrderDetailID
		{
			get
			{
				return this._currencyOrderDetailID;
			}
			set
			{
				if ((this._currencyOrderDetailID != value))
				{
					this._currencyOrderDetailID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unitGoesID", DbType="Int")]
		public System.Nullable<int> unitGoesID
		{
			get
			{
				return this._unitGoesID;
			}
			set
			{
				if ((this._unitGoesID != value))
				{
					this._unitGoesID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remainCount", DbType="Float")]
		public System.Nullable<double> remainCount
		{
			get
			{
				return this._remainCount;
			}
			set
			{
				// For double, NaN != NaN is true, so assigning NaN always writes, even when NaN is
				// already stored.
				if ((this._remainCount != value))
				{
					this._remainCount = value;
				}
			}
		}
		
		/// <summary>
		/// Money also maps to decimal, so feeorder combines with the Decimal(18,2) fee columns
		/// without conversion.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_feeorder", DbType="Money")]
		public System.Nullable<decimal> feeorder
		{
			get
			{
				return this._feeorder;
			}
			set
			{
				if ((this._feeorder != value))
				{
					this._feeorder = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyID", DbType="Int")]
		public System.Nullable<int> CurrencyID
		{
			get
			{
				return this._CurrencyID;
			}
			set
			{
				if ((this._CurrencyID != value))
				{
					this._CurrencyID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pid", DbType="Int")]
		public System.Nullable<int> pid
		{
			get
			{
				return this._pid;
			}
			set
			{
				if ((this._pid != value))
				{
					this._pid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ID", DbType="Int")]
		public System.Nullable<int> Product_ID
		{
			get
			{
				return this._Product_ID;
			}
			set
			{
				if ((this._Product_ID != value))
				{
					this._Product_ID = value;
				}
			}
		}
		
		/// <summary>
		/// A NULL odate leaves the property null, so callers need HasValue before reading Value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_odate", DbType="DateTime")]
		public System.Nullable<System.DateTime> odate
		{
			get
			{
				return this._odate;
			}
			set
			{
				if ((this._odate != value))
				{
					this._odate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_feeBase", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> feeBase
		{
			get
			{
				return this._feeBase;
			}
			set
			{
				if ((this._feeBase != value))
				{
					this._feeBase = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyUnit_Title", DbType="NVarChar(MAX)")]
		public string CurrencyUnit_Title
		{
			get
			{
				return this._CurrencyUnit_Title;
			}
			set
			{
				// String != compares contents ordinally, so an equal string from another instance
				// is not reassigned.
				if ((this._CurrencyUnit_Title != value))
				{
					this._CurrencyUnit_Title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastfee", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> lastfee
		{
			get
			{
				return this._lastfee;
			}
			set
			{
				if ((this._lastfee != value))
				{
					this._lastfee = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
