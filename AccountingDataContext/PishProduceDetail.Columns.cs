/*
 * Adds mapped columns to PishProduceDetail as nullable decimals, ints and strings, each kept in a
 * private field that its Column attribute names as Storage. LINQ to SQL writes those fields
 * directly when it loads a row, so loading raises no notifications. A caller going through a
 * setter instead triggers SendPropertyChanging, then the store, then SendPropertyChanged, and only
 * when the value really differs. PishProduceDetail_ProductAndCustomerID is also the key that the
 * SubProductAndCustomer association matches on.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of PishProduceDetail that the callers use beyond the original mapping.
	/// </summary>
	public partial class PishProduceDetail
	{
		/// <summary>
		/// Holds the value LINQ to SQL loads from and saves to the column; null stands for a
		/// database NULL.
		/// </summary>
		private decimal? _PishProduceDetailPrice;

		/// <summary>
		/// No Name is given, so the column name is the property name; Storage makes the loader set
		/// _PishProduceDetailPrice directly, skipping the setter and its notifications.
		/// </summary>
		[Column(Storage="_PishProduceDetailPrice")]
		public decimal? PishProduceDetailPrice
		{
			get
			{
				return this._PishProduceDetailPrice;
			}
			set
			{
				// Lifted decimal comparison: null equals null, and 12.50 equals 12.5, so
				// reassigning an equal amount raises nothing and keeps the stored scale; going
				// from null to 0 does count as a change.
				if (this._PishProduceDetailPrice != value)
				{
					// The changing call comes before the field is overwritten and the changed call
					// after it, so anything reacting to the first still finds the old value in the
					// field.
					this.SendPropertyChanging();
					this._PishProduceDetailPrice = value;
					this.SendPropertyChanged("PishProduceDetailPrice");
				}
			}
		}

		private decimal? _PishProduceDetail_AccDiscountMain;

		[Column(Storage="_PishProduceDetail_AccDiscountMain")]
		public decimal? PishProduceDetail_AccDiscountMain
		{
			get
			{
				return this._PishProduceDetail_AccDiscountMain;
			}
			set
			{
				if (this._PishProduceDetail_AccDiscountMain != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_AccDiscountMain = value;
					this.SendPropertyChanged("PishProduceDetail_AccDiscountMain");
				}
			}
		}

		private decimal? _PishProduceDetail_AccDiscountMainTitle;

		[Column(Storage="_PishProduceDetail_AccDiscountMainTitle")]
		public decimal? PishProduceDetail_AccDiscountMainTitle
		{
			get
			{
				return this._PishProduceDetail_AccDiscountMainTitle;
			}
			set
			{
				if (this._PishProduceDetail_AccDiscountMainTitle != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_AccDiscountMainTitle = value;
					this.SendPropertyChanged("PishProduceDetail_AccDiscountMainTitle");
				}
			}
		}

		/// <summary>
		/// A quantity held as decimal?, so fractional counts such as 2.5 are kept as given.
		/// </summary>
		private decimal? _PishProduceDetail_CountProduct;

		[Column(Storage="_PishProduceDetail_CountProduct")]
		public decimal? PishProduceDetail_CountProduct
		{
			get
			{
				return this._PishProduceDetail_CountProduct;
			}
			set
			{
				if (this._PishProduceDetail_CountProduct != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_CountProduct = value;
					this.SendPropertyChanged("PishProduceDetail_CountProduct");
				}
			}
		}

		/// <summary>
		/// Nothing here ties Discount, DiscountAmount and DiscountApply together; each setter
		/// stores its own value without recomputing the others.
		/// </summary>
		private decimal? _PishProduceDetail_Discount;

		[Column(Storage="_PishProduceDetail_Discount")]
		public decimal? PishProduceDetail_Discount
		{
			get
			{
				return this._PishProduceDetail_Discount;
			}
			set
			{
				if (this._PishProduceDetail_Discount != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_Discount = value;
					this.SendPropertyChanged("PishProduceDetail_Discount");
				}
			}
		}

		private decimal? _PishProduceDetail_DiscountAmount;

		[Column(Storage="_PishProduceDetail_DiscountAmount")]
		public decimal? PishProduceDetail_DiscountAmount
		{
			get
			{
				return this._PishProduceDetail_DiscountAmount;
			}
			set
			{
				if (this._PishProduceDetail_DiscountAmount != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_DiscountAmount = value;
					this.SendPropertyChanged("PishProduceDetail_DiscountAmount");
				}
			}
		}

		private decimal? _PishProduceDetail_DiscountApply;

		[Column(Storage="_PishProduceDetail_DiscountApply")]
		public decimal? PishProduceDetail_DiscountApply
		{
			get
			{
				return this._PishProduceDetail_DiscountApply;
			}
			set
			{
				if (this._PishProduceDetail_DiscountApply != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_DiscountApply = value;
					this.SendPropertyChanged("PishProduceDetail_DiscountApply");
				}
			}
		}

		/// <summary>
		/// Fee, Price and CountProduct are independent too: setting the count to 3 leaves Price and
		/// Fee as they were.
		/// </summary>
		private decimal? _PishProduceDetail_Fee;

		[Column(Storage="_PishProduceDetail_Fee")]
		public decimal? PishProduceDetail_Fee
		{
			get
			{
				return this._PishProduceDetail_Fee;
			}
			set
			{
				if (this._PishProduceDetail_Fee != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_Fee = value;
					this.SendPropertyChanged("PishProduceDetail_Fee");
				}
			}
		}

		private string _PishProduceDetail_MontazNotAdd;

		[Column(Storage="_PishProduceDetail_MontazNotAdd")]
		public string PishProduceDetail_MontazNotAdd
		{
			get
			{
				return this._PishProduceDetail_MontazNotAdd;
			}
			set
			{
				// String inequality compares content ordinally, so changing "A" to "a" raises both
				// notifications, and null and the empty string also count as different values.
				if (this._PishProduceDetail_MontazNotAdd != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_MontazNotAdd = value;
					this.SendPropertyChanged("PishProduceDetail_MontazNotAdd");
				}
			}
		}

		private string _PishProduceDetail_Mosavab;

		[Column(Storage="_PishProduceDetail_Mosavab")]
		public string PishProduceDetail_Mosavab
		{
			get
			{
				return this._PishProduceDetail_Mosavab;
			}
			set
			{
				if (this._PishProduceDetail_Mosavab != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_Mosavab = value;
					this.SendPropertyChanged("PishProduceDetail_Mosavab");
				}
			}
		}

		private string _PishProduceDetail_Name;

		[Column(Storage="_PishProduceDetail_Name")]
		public string PishProduceDetail_Name
		{
			get
			{
				return this._PishProduceDetail_Name;
			}
			set
			{
				if (this._PishProduceDetail_Name != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_Name = value;
					this.SendPropertyChanged("PishProduceDetail_Name");
				}
			}
		}

		/// <summary>
		/// Key read by the SubProductAndCustomer association as its ThisKey; null means the row has
		/// no related SubProductAndCustomer.
		/// </summary>
		private int? _PishProduceDetail_ProductAndCustomerID;

		[Column(Storage="_PishProduceDetail_ProductAndCustomerID")]
		public int? PishProduceDetail_ProductAndCustomerID
		{
			get
			{
				return this._PishProduceDetail_ProductAndCustomerID;
			}
			set
			{
				// Only the key changes here; this setter does not touch _SubProductAndCustomer, so
				// the held entity is not cleared or reloaded by it.
				if (this._PishProduceDetail_ProductAndCustomerID != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_ProductAndCustomerID = value;
					this.SendPropertyChanged("PishProduceDetail_ProductAndCustomerID");
				}
			}
		}

		/// <summary>
		/// Nothing here keeps row order numbers unique or gap-free; any int or null is stored.
		/// </summary>
		private int? _PishProduceDetail_RowOrder;

		[Column(Storage="_PishProduceDetail_RowOrder")]
		public int? PishProduceDetail_RowOrder
		{
			get
			{
				return this._PishProduceDetail_RowOrder;
			}
			set
			{
				if (this._PishProduceDetail_RowOrder != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_RowOrder = value;
					this.SendPropertyChanged("PishProduceDetail_RowOrder");
				}
			}
		}

		/// <summary>
		/// As with RowOrder, no uniqueness or sequence is enforced by this property.
		/// </summary>
		private int? _PishProduceDetail_SerialNo;

		[Column(Storage="_PishProduceDetail_SerialNo")]
		public int? PishProduceDetail_SerialNo
		{
			get
			{
				return this._PishProduceDetail_SerialNo;
			}
			set
			{
				if (this._PishProduceDetail_SerialNo != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_SerialNo = value;
					this.SendPropertyChanged("PishProduceDetail_SerialNo");
				}
			}
		}

		/// <summary>
		/// Stored as given with no range check, so 9 and 0.09 are both accepted and callers must
		/// agree on one form.
		/// </summary>
		private decimal? _PishProduceDetail_TaxValuePercent;

		[Column(Storage="_PishProduceDetail_TaxValuePercent")]
		public decimal? PishProduceDetail_TaxValuePercent
		{
			get
			{
				return this._PishProduceDetail_TaxValuePercent;
			}
			set
			{
				if (this._PishProduceDetail_TaxValuePercent != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_TaxValuePercent = value;
					this.SendPropertyChanged("PishProduceDetail_TaxValuePercent");
				}
			}
		}

		/// <summary>
		/// Kept as a string, so leading zeros such as "007" survive, unlike in the int? columns.
		/// </summary>
		private string _PishProduceDetail_TradeCode;

		[Column(Storage="_PishProduceDetail_TradeCode")]
		public string PishProduceDetail_TradeCode
		{
			get
			{
				return this._PishProduceDetail_TradeCode;
			}
			set
			{
				if (this._PishProduceDetail_TradeCode != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_TradeCode = value;
					this.SendPropertyChanged("PishProduceDetail_TradeCode");
				}
			}
		}

		/// <summary>
		/// The column name is exactly PishProduceDetail_Tyype because the attribute gives no Name;
		/// renaming the property without adding Name would point the mapping at a different column.
		/// </summary>
		private string _PishProduceDetail_Tyype;

		[Column(Storage="_PishProduceDetail_Tyype")]
		public string PishProduceDetail_Tyype
		{
			get
			{
				return this._PishProduceDetail_Tyype;
			}
			set
			{
				if (this._PishProduceDetail_Tyype != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_Tyype = value;
					this.SendPropertyChanged("PishProduceDetail_Tyype");
				}
			}
		}

		/// <summary>
		/// Held as a string, unlike the decimal? count, so no numeric parsing or validation happens
		/// on assignment.
		/// </summary>
		private string _PishProduceDetail_UnitCount2;

		[Column(Storage="_PishProduceDetail_UnitCount2")]
		public string PishProduceDetail_UnitCount2
		{
			get
			{
				return this._PishProduceDetail_UnitCount2;
			}
			set
			{
				if (this._PishProduceDetail_UnitCount2 != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_UnitCount2 = value;
					this.SendPropertyChanged("PishProduceDetail_UnitCount2");
				}
			}
		}

		private string _PishProduceDetail_UnitCount3;

		[Column(Storage="_PishProduceDetail_UnitCount3")]
		public string PishProduceDetail_UnitCount3
		{
			get
			{
				return this._PishProduceDetail_UnitCount3;
			}
			set
			{
				if (this._PishProduceDetail_UnitCount3 != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_UnitCount3 = value;
					this.SendPropertyChanged("PishProduceDetail_UnitCount3");
				}
			}
		}

		/// <summary>
		/// Any int or null is accepted; no range is checked.
		/// </summary>
		private int? _PishProduceDetail_UnitType;

		[Column(Storage="_PishProduceDetail_UnitType")]
		public int? PishProduceDetail_UnitType
		{
			get
			{
				return this._PishProduceDetail_UnitType;
			}
			set
			{
				if (this._PishProduceDetail_UnitType != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_UnitType = value;
					this.SendPropertyChanged("PishProduceDetail_UnitType");
				}
			}
		}

		private string _PishProduceDetail_Visorat;

		[Column(Storage="_PishProduceDetail_Visorat")]
		public string PishProduceDetail_Visorat
		{
			get
			{
				return this._PishProduceDetail_Visorat;
			}
			set
			{
				// As in every property here, an unchanged value skips both notifications.
				if (this._PishProduceDetail_Visorat != value)
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_Visorat = value;
					this.SendPropertyChanged("PishProduceDetail_Visorat");
				}
			}
		}
	}
}
