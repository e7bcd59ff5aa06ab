/*
 * Maps further database columns onto PishFactor for LINQ to SQL, each as a private storage field
 * wrapped by a public property. When rows are read, the mapper writes straight into the field
 * named by Storage, so loading raises no notifications. A write through a property first compares
 * the new value with the field; only when they differ does it call SendPropertyChanging, store the
 * value, then call SendPropertyChanged with the property's own name. Assigning an equal value
 * raises neither call, and no setter reads or changes any other column.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of PishFactor that the callers use beyond the original mapping.
	/// </summary>
	public partial class PishFactor
	{
		/// <summary>
		/// CustomerID is the only non-nullable column here, so a new PishFactor carries 0 until it
		/// is assigned, and the property cannot express a missing customer.
		/// </summary>
		private int _CustomerID;

		/// <summary>
		/// With no Name given, the Column attribute maps to a database column spelled exactly like
		/// the property, so renaming CustomerID changes the column it reads and writes. Storage
		/// must name the private field character for character.
		/// </summary>
		[Column(Storage="_CustomerID")]
		public int CustomerID
		{
			get
			{
				return this._CustomerID;
			}
			set
			{
				// Plain int comparison: assigning 7 over a stored 7 skips both notification calls.
				if (this._CustomerID != value)
				{
					// SendPropertyChanging runs while the field still holds the old value, so
					// anything it notifies can capture the state before the change; moving it
					// after the assignment would expose the new value instead.
					this.SendPropertyChanging();
					this._CustomerID = value;
					// The string passed must equal the property name, since it is the only thing
					// identifying which member changed; a misspelling still compiles but reports a
					// different property.
					this.SendPropertyChanged("CustomerID");
				}
			}
		}

		private int? _PF_ID;

		[Column(Storage="_PF_ID")]
		public int? PF_ID
		{
			get
			{
				return this._PF_ID;
			}
			set
			{
				// Lifted comparison on int?: null over null counts as equal and raises nothing,
				// while null over 0 or 0 over null counts as different. Clearing a value to null
				// therefore notifies like any other change.
				if (this._PF_ID != value)
				{
					this.SendPropertyChanging();
					this._PF_ID = value;
					this.SendPropertyChanged("PF_ID");
				}
			}
		}

		private int? _Persson_Type;

		[Column(Storage="_Persson_Type")]
		public int? Persson_Type
		{
			get
			{
				return this._Persson_Type;
			}
			set
			{
				if (this._Persson_Type != value)
				{
					this.SendPropertyChanging();
					this._Persson_Type = value;
					this.SendPropertyChanged("Persson_Type");
				}
			}
		}

		/// <summary>
		/// The amount-like columns here are int?, so they hold whole numbers only. Assigning a
		/// decimal needs an explicit cast by the caller, which truncates toward zero: 12.9m becomes
		/// 12.
		/// </summary>
		private int? _PishFactor_AmountShamol;

		[Column(Storage="_PishFactor_AmountShamol")]
		public int? PishFactor_AmountShamol
		{
			get
			{
				return this._PishFactor_AmountShamol;
			}
			set
			{
				if (this._PishFactor_AmountShamol != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_AmountShamol = value;
					this.SendPropertyChanged("PishFactor_AmountShamol");
				}
			}
		}

		private int? _PishFactor_AmountWithOutTax;

		[Column(Storage="_PishFactor_AmountWithOutTax")]
		public int? PishFactor_AmountWithOutTax
		{
			get
			{
				return this._PishFactor_AmountWithOutTax;
			}
			set
			{
				if (this._PishFactor_AmountWithOutTax != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_AmountWithOutTax = value;
					this.SendPropertyChanged("PishFactor_AmountWithOutTax");
				}
			}
		}

		/// <summary>
		/// String != compares contents ordinally and case-sensitively. A new string instance with
		/// the same characters raises nothing, "Note" over "note" counts as a change, and null
		/// against any text also counts.
		/// </summary>
		private string _PishFactor_Comment;

		[Column(Storage="_PishFactor_Comment")]
		public string PishFactor_Comment
		{
			get
			{
				return this._PishFactor_Comment;
			}
			set
			{
				if (this._PishFactor_Comment != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_Comment = value;
					this.SendPropertyChanged("PishFactor_Comment");
				}
			}
		}

		/// <summary>
		/// DateTime equality looks at ticks only. Assigning the same instant with a different
		/// DateTimeKind compares equal, raises nothing, and leaves the old Kind in the field; null
		/// against a value always differs.
		/// </summary>
		private DateTime? _PishFactor_Date;

		[Column(Storage="_PishFactor_Date")]
		public DateTime? PishFactor_Date
		{
			get
			{
				return this._PishFactor_Date;
			}
			set
			{
				if (this._PishFactor_Date != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_Date = value;
					this.SendPropertyChanged("PishFactor_Date");
				}
			}
		}

		private int? _PishFactor_Discount;

		[Column(Storage="_PishFactor_Discount")]
		public int? PishFactor_Discount
		{
			get
			{
				return this._PishFactor_Discount;
			}
			set
			{
				if (this._PishFactor_Discount != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_Discount = value;
					this.SendPropertyChanged("PishFactor_Discount");
				}
			}
		}

		/// <summary>
		/// Like each ID-named column here, PishFactor_DocID is a plain value with no association,
		/// so assigning it neither loads nor checks the row it names.
		/// </summary>
		private int? _PishFactor_DocID;

		[Column(Storage="_PishFactor_DocID")]
		public int? PishFactor_DocID
		{
			get
			{
				return this._PishFactor_DocID;
			}
			set
			{
				if (this._PishFactor_DocID != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_DocID = value;
					this.SendPropertyChanged("PishFactor_DocID");
				}
			}
		}

		private int? _PishFactor_KindPerson_ID;

		[Column(Storage="_PishFactor_KindPerson_ID")]
		public int? PishFactor_KindPerson_ID
		{
			get
			{
				return this._PishFactor_KindPerson_ID;
			}
			set
			{
				if (this._PishFactor_KindPerson_ID != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_KindPerson_ID = value;
					this.SendPropertyChanged("PishFactor_KindPerson_ID");
				}
			}
		}

		private int? _PishFactor_MaliyatAkhaz;

		[Column(Storage="_PishFactor_MaliyatAkhaz")]
		public int? PishFactor_MaliyatAkhaz
		{
			get
			{
				return this._PishFactor_MaliyatAkhaz;
			}
			set
			{
				if (this._PishFactor_MaliyatAkhaz != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_MaliyatAkhaz = value;
					this.SendPropertyChanged("PishFactor_MaliyatAkhaz");
				}
			}
		}

		private int? _PishFactor_MaliyatArzesh;

		[Column(Storage="_PishFactor_MaliyatArzesh")]
		public int? PishFactor_MaliyatArzesh
		{
			get
			{
				return this._PishFactor_MaliyatArzesh;
			}
			set
			{
				if (this._PishFactor_MaliyatArzesh != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_MaliyatArzesh = value;
					this.SendPropertyChanged("PishFactor_MaliyatArzesh");
				}
			}
		}

		private string _PishFactor_NameBackGround;

		[Column(Storage="_PishFactor_NameBackGround")]
		public string PishFactor_NameBackGround
		{
			get
			{
				return this._PishFactor_NameBackGround;
			}
			set
			{
				if (this._PishFactor_NameBackGround != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_NameBackGround = value;
					this.SendPropertyChanged("PishFactor_NameBackGround");
				}
			}
		}

		private int? _PishFactor_No;

		[Column(Storage="_PishFactor_No")]
		public int? PishFactor_No
		{
			get
			{
				return this._PishFactor_No;
			}
			set
			{
				if (this._PishFactor_No != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_No = value;
					this.SendPropertyChanged("PishFactor_No");
				}
			}
		}

		/// <summary>
		/// The setter accepts any int or null; no range or code is checked here, so validating the
		/// value is up to the caller.
		/// </summary>
		private int? _PishFactor_PayType;

		[Column(Storage="_PishFactor_PayType")]
		public int? PishFactor_PayType
		{
			get
			{
				return this._PishFactor_PayType;
			}
			set
			{
				if (this._PishFactor_PayType != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_PayType = value;
					this.SendPropertyChanged("PishFactor_PayType");
				}
			}
		}

		private int? _PishFactor_PriceWeight;

		[Column(Storage="_PishFactor_PriceWeight")]
		public int? PishFactor_PriceWeight
		{
			get
			{
				return this._PishFactor_PriceWeight;
			}
			set
			{
				if (this._PishFactor_PriceWeight != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_PriceWeight = value;
					this.SendPropertyChanged("PishFactor_PriceWeight");
				}
			}
		}

		private int? _PishFactor_ReferFactorID;

		[Column(Storage="_PishFactor_ReferFactorID")]
		public int? PishFactor_ReferFactorID
		{
			get
			{
				return this._PishFactor_ReferFactorID;
			}
			set
			{
				if (this._PishFactor_ReferFactorID != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_ReferFactorID = value;
					this.SendPropertyChanged("PishFactor_ReferFactorID");
				}
			}
		}

		private string _PishFactor_Serial;

		[Column(Storage="_PishFactor_Serial")]
		public string PishFactor_Serial
		{
			get
			{
				return this._PishFactor_Serial;
			}
			set
			{
				if (this._PishFactor_Serial != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_Serial = value;
					this.SendPropertyChanged("PishFactor_Serial");
				}
			}
		}

		private int? _PishFactor_ShipingCost;

		[Column(Storage="_PishFactor_ShipingCost")]
		public int? PishFactor_ShipingCost
		{
			get
			{
				return this._PishFactor_ShipingCost;
			}
			set
			{
				if (this._PishFactor_ShipingCost != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_ShipingCost = value;
					this.SendPropertyChanged("PishFactor_ShipingCost");
				}
			}
		}

		private int? _PishFactor_StaticsID;

		[Column(Storage="_PishFactor_StaticsID")]
		public int? PishFactor_StaticsID
		{
			get
			{
				return this._PishFactor_StaticsID;
			}
			set
			{
				if (this._PishFactor_StaticsID != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_StaticsID = value;
					this.SendPropertyChanged("PishFactor_StaticsID");
				}
			}
		}

		private int? _PishFactor_SumAmount;

		[Column(Storage="_PishFactor_SumAmount")]
		public int? PishFactor_SumAmount
		{
			get
			{
				return this._PishFactor_SumAmount;
			}
			set
			{
				if (this._PishFactor_SumAmount != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_SumAmount = value;
					this.SendPropertyChanged("PishFactor_SumAmount");
				}
			}
		}

		private int? _PishFactor_SumWeightpriceLoad;

		[Column(Storage="_PishFactor_SumWeightpriceLoad")]
		public int? PishFactor_SumWeightpriceLoad
		{
			get
			{
				return this._PishFactor_SumWeightpriceLoad;
			}
			set
			{
				if (this._PishFactor_SumWeightpriceLoad != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_SumWeightpriceLoad = value;
					this.SendPropertyChanged("PishFactor_SumWeightpriceLoad");
				}
			}
		}

		private int? _PishFactor_Takhfif;

		[Column(Storage="_PishFactor_Takhfif")]
		public int? PishFactor_Takhfif
		{
			get
			{
				return this._PishFactor_Takhfif;
			}
			set
			{
				if (this._PishFactor_Takhfif != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_Takhfif = value;
					this.SendPropertyChanged("PishFactor_Takhfif");
				}
			}
		}

		private int? _PishFactor_Tax;

		[Column(Storage="_PishFactor_Tax")]
		public int? PishFactor_Tax
		{
			get
			{
				return this._PishFactor_Tax;
			}
			set
			{
				if (this._PishFactor_Tax != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_Tax = value;
					this.SendPropertyChanged("PishFactor_Tax");
				}
			}
		}

		private int? _PishFactor_TaxVoyagePrice;

		[Column(Storage="_PishFactor_TaxVoyagePrice")]
		public int? PishFactor_TaxVoyagePrice
		{
			get
			{
				return this._PishFactor_TaxVoyagePrice;
			}
			set
			{
				if (this._PishFactor_TaxVoyagePrice != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_TaxVoyagePrice = value;
					this.SendPropertyChanged("PishFactor_TaxVoyagePrice");
				}
			}
		}

		/// <summary>
		/// PishFactor_Time is a separate DateTime? column from PishFactor_Date. Each is stored and
		/// compared in full, and setting one never updates the other.
		/// </summary>
		private DateTime? _PishFactor_Time;

		[Column(Storage="_PishFactor_Time")]
		public DateTime? PishFactor_Time
		{
			get
			{
				return this._PishFactor_Time;
			}
			set
			{
				if (this._PishFactor_Time != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_Time = value;
					this.SendPropertyChanged("PishFactor_Time");
				}
			}
		}

		private string _PishFactor_Title;

		[Column(Storage="_PishFactor_Title")]
		public string PishFactor_Title
		{
			get
			{
				return this._PishFactor_Title;
			}
			set
			{
				if (this._PishFactor_Title != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_Title = value;
					this.SendPropertyChanged("PishFactor_Title");
				}
			}
		}

		/// <summary>
		/// The totals are independent stored columns: no setter here recomputes
		/// PishFactor_TotalNet, PishFactor_Tax or PishFactor_AmountWithOutTax from the others.
		/// Callers must set each one themselves to keep them consistent.
		/// </summary>
		private int? _PishFactor_TotalNet;

		[Column(Storage="_PishFactor_TotalNet")]
		public int? PishFactor_TotalNet
		{
			get
			{
				return this._PishFactor_TotalNet;
			}
			set
			{
				if (this._PishFactor_TotalNet != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_TotalNet = value;
					this.SendPropertyChanged("PishFactor_TotalNet");
				}
			}
		}

		private string _PishFactor_TypeOfFactor;

		[Column(Storage="_PishFactor_TypeOfFactor")]
		public string PishFactor_TypeOfFactor
		{
			get
			{
				return this._PishFactor_TypeOfFactor;
			}
			set
			{
				if (this._PishFactor_TypeOfFactor != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_TypeOfFactor = value;
					this.SendPropertyChanged("PishFactor_TypeOfFactor");
				}
			}
		}

		private int? _PishFactor_VoyagePrice;

		[Column(Storage="_PishFactor_VoyagePrice")]
		public int? PishFactor_VoyagePrice
		{
			get
			{
				return this._PishFactor_VoyagePrice;
			}
			set
			{
				if (this._PishFactor_VoyagePrice != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_VoyagePrice = value;
					this.SendPropertyChanged("PishFactor_VoyagePrice");
				}
			}
		}

		private int? _PishFactor_weightLoad;

		[Column(Storage="_PishFactor_weightLoad")]
		public int? PishFactor_weightLoad
		{
			get
			{
				return this._PishFactor_weightLoad;
			}
			set
			{
				if (this._PishFactor_weightLoad != value)
				{
					this.SendPropertyChanging();
					this._PishFactor_weightLoad = value;
					this.SendPropertyChanged("PishFactor_weightLoad");
				}
			}
		}

		/// <summary>
		/// Because each setter guards with != before notifying, copying every value from one
		/// PishFactor onto another only notifies for the columns that actually differ.
		/// </summary>
		private int? _Satim_Payment;

		[Column(Storage="_Satim_Payment")]
		public int? Satim_Payment
		{
			get
			{
				return this._Satim_Payment;
			}
			set
			{
				if (this._Satim_Payment != value)
				{
					this.SendPropertyChanging();
					this._Satim_Payment = value;
					this.SendPropertyChanged("Satim_Payment");
				}
			}
		}
	}
}
