/*
 * Extends HavaleDetail with nine mapped columns. LINQ to SQL loads each one straight into its
 * private field through Storage. A setter reports to change tracking only when the new value
 * differs from the stored one. It calls SendPropertyChanging before the write and
 * SendPropertyChanged with the property's name after it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of HavaleDetail that the callers use beyond the original mapping.
	/// </summary>
	public partial class HavaleDetail
	{
		private decimal? _HavaleDetail_Amount;

		[Column(Storage="_HavaleDetail_Amount")]
		public decimal? HavaleDetail_Amount
		{
			get
			{
				return this._HavaleDetail_Amount;
			}
			set
			{
				// Decimal equality ignores scale, so 1.0 and 1.00 compare equal. Assigning 1.00
				// over 1.0 raises nothing, and the stored value keeps scale 1.0. A null compared
				// with 0 is unequal, so that assignment does count as a change.
				if (this._HavaleDetail_Amount != value)
				{
					this.SendPropertyChanging();
					this._HavaleDetail_Amount = value;
					// The name passed must match the property name exactly, because
					// PropertyChanged listeners identify the changed property by this string.
					this.SendPropertyChanged("HavaleDetail_Amount");
				}
			}
		}

		private decimal? _HavaleDetail_BrokerFee;

		[Column(Storage="_HavaleDetail_BrokerFee")]
		public decimal? HavaleDetail_BrokerFee
		{
			get
			{
				return this._HavaleDetail_BrokerFee;
			}
			set
			{
				if (this._HavaleDetail_BrokerFee != value)
				{
					this.SendPropertyChanging();
					this._HavaleDetail_BrokerFee = value;
					this.SendPropertyChanged("HavaleDetail_BrokerFee");
				}
			}
		}

		private decimal? _HavaleDetail_BrokerValue;

		[Column(Storage="_HavaleDetail_BrokerValue")]
		public decimal? HavaleDetail_BrokerValue
		{
			get
			{
				return this._HavaleDetail_BrokerValue;
			}
			set
			{
				if (this._HavaleDetail_BrokerValue != value)
				{
					this.SendPropertyChanging();
					this._HavaleDetail_BrokerValue = value;
					this.SendPropertyChanged("HavaleDetail_BrokerValue");
				}
			}
		}

		private string _HavaleDetail_Change;

		[Column(Storage="_HavaleDetail_Change")]
		public string HavaleDetail_Change
		{
			get
			{
				return this._HavaleDetail_Change;
			}
			set
			{
				// String inequality compares contents ordinally. An equal string held in a
				// different instance is no change, while an empty string replacing null is one.
				if (this._HavaleDetail_Change != value)
				{
					this.SendPropertyChanging();
					this._HavaleDetail_Change = value;
					this.SendPropertyChanged("HavaleDetail_Change");
				}
			}
		}

		private decimal? _HavaleDetail_CountBack;

		[Column(Storage="_HavaleDetail_CountBack")]
		public decimal? HavaleDetail_CountBack
		{
			get
			{
				return this._HavaleDetail_CountBack;
			}
			set
			{
				if (this._HavaleDetail_CountBack != value)
				{
					this.SendPropertyChanging();
					this._HavaleDetail_CountBack = value;
					this.SendPropertyChanged("HavaleDetail_CountBack");
				}
			}
		}

		private int? _HavaleDetail_HavaleHeaderID;

		/// <summary>
		/// This is a plain int column with no association attached. Setting it changes only this id
		/// and loads no HavaleHeader object.
		/// </summary>
		[Column(Storage="_HavaleDetail_HavaleHeaderID")]
		public int? HavaleDetail_HavaleHeaderID
		{
			get
			{
				return this._HavaleDetail_HavaleHeaderID;
			}
			set
			{
				if (this._HavaleDetail_HavaleHeaderID != value)
				{
					this.SendPropertyChanging();
					this._HavaleDetail_HavaleHeaderID = value;
					this.SendPropertyChanged("HavaleDetail_HavaleHeaderID");
				}
			}
		}

		private decimal? _HavaleDetail_UnitFirstAmount;

		/// <summary>
		/// The three unit amounts are independent columns. Their setters do not recompute one from
		/// another or from HavaleDetail_Amount.
		/// </summary>
		[Column(Storage="_HavaleDetail_UnitFirstAmount")]
		public decimal? HavaleDetail_UnitFirstAmount
		{
			get
			{
				return this._HavaleDetail_UnitFirstAmount;
			}
			set
			{
				if (this._HavaleDetail_UnitFirstAmount != value)
				{
					this.SendPropertyChanging();
					this._HavaleDetail_UnitFirstAmount = value;
					this.SendPropertyChanged("HavaleDetail_UnitFirstAmount");
				}
			}
		}

		private decimal? _HavaleDetail_UnitSecondAmount;

		[Column(Storage="_HavaleDetail_UnitSecondAmount")]
		public decimal? HavaleDetail_UnitSecondAmount
		{
			get
			{
				return this._HavaleDetail_UnitSecondAmount;
			}
			set
			{
				if (this._HavaleDetail_UnitSecondAmount != value)
				{
					this.SendPropertyChanging();
					this._HavaleDetail_UnitSecondAmount = value;
					this.SendPropertyChanged("HavaleDetail_UnitSecondAmount");
				}
			}
		}

		private decimal? _HavaleDetail_UnitThirdAmount;

		[Column(Storage="_HavaleDetail_UnitThirdAmount")]
		public decimal? HavaleDetail_UnitThirdAmount
		{
			get
			{
				return this._HavaleDetail_UnitThirdAmount;
			}
			set
			{
				if (this._HavaleDetail_UnitThirdAmount != value)
				{
					this.SendPropertyChanging();
					this._HavaleDetail_UnitThirdAmount = value;
					this.SendPropertyChanged("HavaleDetail_UnitThirdAmount");
				}
			}
		}
	}
}
