/*
 * Carries one row of a result set, with each column bound by LINQ to SQL through the
 * ColumnAttribute on its property. Every attribute names a Storage field, so the mapper writes
 * those private fields directly when it builds an instance, and the setters run only when other
 * code assigns values. The class computes nothing: the two sums and rate are kept exactly as the
 * query returns them.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace SharedDLL
{
	public class sp_RatioSaleToReturnSaleResult
	{
		private System.Nullable<long> _radif;
		
		private int _Customer_ID;
		
		private string _fullname;
		
		private System.Nullable<long> _Customer_CustomerCode;
		
		private System.Nullable<decimal> _sumSaleFactor;
		
		private System.Nullable<decimal> _SumReturnSale;
		
		private System.Nullable<decimal> _rate;

    /// <summary>
    /// The public parameterless constructor lets LINQ to SQL create the instance before it fills
    /// the fields.
    /// </summary>
    public sp_RatioSaleToReturnSaleResult()
    {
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
				// The inequality test only skips a redundant write; the class raises no change
				// notification, so assigning the same value, or null over null, has no other
				// effect.
				if ((this._radif != value))
				{
					this._radif = value;
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL maps to a plain int, so a null in this column cannot be stored here, unlike
		/// the nullable members around it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ID", DbType="Int NOT NULL")]
		public int Customer_ID
		{
			get
			{
				return this._Customer_ID;
			}
			set
			{
				if ((this._Customer_ID != value))
				{
					this._Customer_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fullname", DbType="NVarChar(MAX)")]
		public string fullname
		{
			get
			{
				return this._fullname;
			}
			set
			{
				if ((this._fullname != value))
				{
					this._fullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerCode", DbType="BigInt")]
		public System.Nullable<long> Customer_CustomerCode
		{
			get
			{
				return this._Customer_CustomerCode;
			}
			set
			{
				if ((this._Customer_CustomerCode != value))
				{
					this._Customer_CustomerCode = value;
				}
			}
		}
		
		/// <summary>
		/// Money columns map to decimal, which keeps the column's four decimal places without
		/// binary rounding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumSaleFactor", DbType="Money")]
		public System.Nullable<decimal> sumSaleFactor
		{
			get
			{
				return this._sumSaleFactor;
			}
			set
			{
				if ((this._sumSaleFactor != value))
				{
					this._sumSaleFactor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumReturnSale", DbType="Money")]
		public System.Nullable<decimal> SumReturnSale
		{
			get
			{
				return this._SumReturnSale;
			}
			set
			{
				if ((this._SumReturnSale != value))
				{
					this._SumReturnSale = value;
				}
			}
		}
		
		/// <summary>
		/// rate is stored as received; nothing in this class relates it to sumSaleFactor or
		/// SumReturnSale.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rate", DbType="Money")]
		public System.Nullable<decimal> rate
		{
			get
			{
				return this._rate;
			}
			set
			{
				if ((this._rate != value))
				{
					this._rate = value;
				}
			}
		}
	}
}
