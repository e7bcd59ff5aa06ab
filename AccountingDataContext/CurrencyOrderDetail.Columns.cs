/*
 * Adds seven mapped columns to the order line entity, each backed by the private field named in
 * its Column attribute. Every setter stores a value only when it differs from the current one. It
 * calls SendPropertyChanging before the store and SendPropertyChanged with the property name after
 * it. UnitGoesID and CurrencyOrderDetail_UnitID are the keys behind the line's two unit
 * references.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of CurrencyOrderDetail that the callers use beyond the original mapping.
	/// </summary>
	public partial class CurrencyOrderDetail
	{
		private string _CurrencyOrderDetail_Address;

		/// <summary>
		/// Because Storage names the field, LINQ to SQL fills it directly when loading rows, so
		/// loaded values do not pass through this setter or its two calls.
		/// </summary>
		[Column(Storage="_CurrencyOrderDetail_Address")]
		public string CurrencyOrderDetail_Address
		{
			get
			{
				return this._CurrencyOrderDetail_Address;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string makes neither
				// call.
				if (this._CurrencyOrderDetail_Address != value)
				{
					// Called while the field still holds the old value; the name is passed only to
					// the call after the store.
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_Address = value;
					this.SendPropertyChanged("CurrencyOrderDetail_Address");
				}
			}
		}

		private decimal? _CurrencyOrderDetail_Amount;

		[Column(Storage="_CurrencyOrderDetail_Amount")]
		public decimal? CurrencyOrderDetail_Amount
		{
			get
			{
				return this._CurrencyOrderDetail_Amount;
			}
			set
			{
				// Lifted comparison on decimal?: null to null counts as no change and makes no
				// calls, while null to 0 is a change and makes both calls.
				if (this._CurrencyOrderDetail_Amount != value)
				{
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_Amount = value;
					this.SendPropertyChanged("CurrencyOrderDetail_Amount");
				}
			}
		}

		private decimal? _CurrencyOrderDetail_CurrencySalePrice;

		[Column(Storage="_CurrencyOrderDetail_CurrencySalePrice")]
		public decimal? CurrencyOrderDetail_CurrencySalePrice
		{
			get
			{
				return this._CurrencyOrderDetail_CurrencySalePrice;
			}
			set
			{
				if (this._CurrencyOrderDetail_CurrencySalePrice != value)
				{
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_CurrencySalePrice = value;
					this.SendPropertyChanged("CurrencyOrderDetail_CurrencySalePrice");
				}
			}
		}

		private int? _CurrencyOrderDetail_PickingID;

		[Column(Storage="_CurrencyOrderDetail_PickingID")]
		public int? CurrencyOrderDetail_PickingID
		{
			get
			{
				return this._CurrencyOrderDetail_PickingID;
			}
			set
			{
				if (this._CurrencyOrderDetail_PickingID != value)
				{
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_PickingID = value;
					this.SendPropertyChanged("CurrencyOrderDetail_PickingID");
				}
			}
		}

		private int? _CurrencyOrderDetail_PrdID;

		[Column(Storage="_CurrencyOrderDetail_PrdID")]
		public int? CurrencyOrderDetail_PrdID
		{
			get
			{
				return this._CurrencyOrderDetail_PrdID;
			}
			set
			{
				if (this._CurrencyOrderDetail_PrdID != value)
				{
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_PrdID = value;
					this.SendPropertyChanged("CurrencyOrderDetail_PrdID");
				}
			}
		}

		private int? _CurrencyOrderDetail_StoregID;

		[Column(Storage="_CurrencyOrderDetail_StoregID")]
		public int? CurrencyOrderDetail_StoregID
		{
			get
			{
				return this._CurrencyOrderDetail_StoregID;
			}
			set
			{
				if (this._CurrencyOrderDetail_StoregID != value)
				{
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_StoregID = value;
					this.SendPropertyChanged("CurrencyOrderDetail_StoregID");
				}
			}
		}

		/// <summary>
		/// Key behind the UnitGoes2 reference, matched to UnitGoes_ID. This setter writes only the
		/// number.
		/// </summary>
		private int? _CurrencyOrderDetail_UnitID;

		[Column(Storage="_CurrencyOrderDetail_UnitID")]
		public int? CurrencyOrderDetail_UnitID
		{
			get
			{
				return this._CurrencyOrderDetail_UnitID;
			}
			set
			{
				if (this._CurrencyOrderDetail_UnitID != value)
				{
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_UnitID = value;
					this.SendPropertyChanged("CurrencyOrderDetail_UnitID");
				}
			}
		}

		/// <summary>
		/// Key behind the UnitGoes reference, matched to UnitGoes_ID. As with the unit column
		/// above, only the number is written here.
		/// </summary>
		private int? _UnitGoesID;

		[Column(Storage="_UnitGoesID")]
		public int? UnitGoesID
		{
			get
			{
				return this._UnitGoesID;
			}
			set
			{
				if (this._UnitGoesID != value)
				{
					this.SendPropertyChanging();
					this._UnitGoesID = value;
					this.SendPropertyChanged("UnitGoesID");
				}
			}
		}
	}
}
