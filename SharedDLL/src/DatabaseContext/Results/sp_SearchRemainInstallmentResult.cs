/*
 * Holds one row of a LINQ to SQL result set describing an installment. It carries the installment
 * id, count, total and a FishID value, customer code and names, and one installment detail's
 * amount, discount, late amount, received amount and date. Loading fills the private fields
 * through each ColumnAttribute Storage entry. The public setters compare before writing and raise
 * no notification. The only non-nullable field is _Installment_ID, so every other value can arrive
 * as null and needs a HasValue check before arithmetic.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_SearchRemainInstallmentResult
	{
		
		/// <summary>
		/// The received amount maps Money and lands in a decimal?. Null means the column held NULL,
		/// not zero, so a sum over rows with Sum() skips it rather than adding 0.
		/// </summary>
		private System.Nullable<decimal> _InstallmentDetail_ReciveAmount;
		
		/// <summary>
		/// This is a plain int because the column is Int NOT NULL. A new instance reads 0 until a
		/// row is loaded.
		/// </summary>
		private int _Installment_ID;
		
		private System.Nullable<long> _Customer_CustomerCode;
		
		private System.Nullable<int> _Installment_Count;
		
		private string _Customer_family;
		
		private string _Customer_Name;
		
		/// <summary>
		/// FishID maps Money, so this value is held as decimal?, not as an integer type.
		/// </summary>
		private System.Nullable<decimal> _Installment_FishID;
		
		private System.Nullable<decimal> _InstallmentDetail_Discount;
		
		private System.Nullable<decimal> _InstallmentDetail_Amount;
		
		private System.Nullable<decimal> _InstallmentDetail_LateAmount;
		
		/// <summary>
		/// The installment date maps SQL Date, so only the day part is meaningful and the time is
		/// midnight.
		/// </summary>
		private System.Nullable<System.DateTime> _InstallmentDetail_DateInstallment;
		
		private System.Nullable<decimal> _Installment_TotalAmount;
		
		public sp_SearchRemainInstallmentResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_ReciveAmount", DbType="Money")]
		public System.Nullable<decimal> InstallmentDetail_ReciveAmount
		{
			get
			{
				return this._InstallmentDetail_ReciveAmount;
			}
			set
			{
				if ((this._InstallmentDetail_ReciveAmount != value))
				{
					this._InstallmentDetail_ReciveAmount = value;
				}
			}
		}
		
		/// <summary>
		/// IDENTITY here only describes the source column; the property remains an ordinary
		/// settable int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_ID", DbType="Int NOT NULL IDENTITY")]
		public int Installment_ID
		{
			get
			{
				return this._Installment_ID;
			}
			set
			{
				if ((this._Installment_ID != value))
				{
					this._Installment_ID = value;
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
			// long? compares with lifted !=, so a null customer code replaced by null is skipped,
			// while null replaced by 1001 is written.
			set
			{
				if ((this._Customer_CustomerCode != value))
				{
					this._Customer_CustomerCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_Count", DbType="Int")]
		public System.Nullable<int> Installment_Count
		{
			get
			{
				return this._Installment_Count;
			}
			set
			{
				if ((this._Installment_Count != value))
				{
					this._Installment_Count = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_family", DbType="NVarChar(MAX)")]
		public string Customer_family
		{
			get
			{
				return this._Customer_family;
			}
			set
			{
				if ((this._Customer_family != value))
				{
					this._Customer_family = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Name", DbType="NVarChar(MAX)")]
		public string Customer_Name
		{
			get
			{
				return this._Customer_Name;
			}
			set
			{
				if ((this._Customer_Name != value))
				{
					this._Customer_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_FishID", DbType="Money")]
		public System.Nullable<decimal> Installment_FishID
		{
			get
			{
				return this._Installment_FishID;
			}
			set
			{
				if ((this._Installment_FishID != value))
				{
					this._Installment_FishID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_Discount", DbType="Money")]
		public System.Nullable<decimal> InstallmentDetail_Discount
		{
			get
			{
				return this._InstallmentDetail_Discount;
			}
			set
			{
				if ((this._InstallmentDetail_Discount != value))
				{
					this._InstallmentDetail_Discount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_Amount", DbType="Money")]
		public System.Nullable<decimal> InstallmentDetail_Amount
		{
			get
			{
				return this._InstallmentDetail_Amount;
			}
			set
			{
				if ((this._InstallmentDetail_Amount != value))
				{
					this._InstallmentDetail_Amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_LateAmount", DbType="Money")]
		public System.Nullable<decimal> InstallmentDetail_LateAmount
		{
			get
			{
				return this._InstallmentDetail_LateAmount;
			}
			set
			{
				if ((this._InstallmentDetail_LateAmount != value))
				{
					this._InstallmentDetail_LateAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_DateInstallment", DbType="Date")]
		public System.Nullable<System.DateTime> InstallmentDetail_DateInstallment
		{
			get
			{
				return this._InstallmentDetail_DateInstallment;
			}
			set
			{
				if ((this._InstallmentDetail_DateInstallment != value))
				{
					this._InstallmentDetail_DateInstallment = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> Installment_TotalAmount
		{
			get
			{
				return this._Installment_TotalAmount;
			}
			set
			{
				if ((this._Installment_TotalAmount != value))
				{
					this._Installment_TotalAmount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
