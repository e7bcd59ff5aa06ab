/*
 * Maps further database columns onto PishFactorDeatail for LINQ to SQL, and every one of them is
 * nullable: int? keys and counts, decimal? amounts and quantities, DateTime? dates, and strings.
 * The mapper fills each private field directly through its Storage name when rows are read, so
 * loading raises no notifications. Each setter compares the new value with the field and, only
 * when they differ, calls SendPropertyChanging, stores the value, then calls SendPropertyChanged
 * with the property's name. No setter touches another column, so related amounts stay in step only
 * if callers set them together.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of PishFactorDeatail that the callers use beyond the original mapping.
	/// </summary>
	public partial class PishFactorDeatail
	{
		/// <summary>
		/// PF_ID, PishFactorDetail_PishFactorID and PishFactorID are three separate int? columns.
		/// Setting one leaves the others as they were, and no association here checks that any of
		/// them names an existing row.
		/// </summary>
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
				// Lifted int? comparison: 5 over 5 and null over null are equal and raise nothing,
				// while null over 5 or 5 over null differ and notify.
				if (this._PF_ID != value)
				{
					// The changing call comes first so that its handler still sees the old value
					// in the field.
					this.SendPropertyChanging();
					this._PF_ID = value;
					// This name string must match the property name exactly; nothing ties the two
					// together at compile time.
					this.SendPropertyChanged("PF_ID");
				}
			}
		}

		private int? _PishFactorDetail_MainFactoDetailID;

		[Column(Storage="_PishFactorDetail_MainFactoDetailID")]
		public int? PishFactorDetail_MainFactoDetailID
		{
			get
			{
				return this._PishFactorDetail_MainFactoDetailID;
			}
			set
			{
				if (this._PishFactorDetail_MainFactoDetailID != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_MainFactoDetailID = value;
					this.SendPropertyChanged("PishFactorDetail_MainFactoDetailID");
				}
			}
		}

		private int? _PishFactorDetail_PishFactorID;

		[Column(Storage="_PishFactorDetail_PishFactorID")]
		public int? PishFactorDetail_PishFactorID
		{
			get
			{
				return this._PishFactorDetail_PishFactorID;
			}
			set
			{
				if (this._PishFactorDetail_PishFactorID != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_PishFactorID = value;
					this.SendPropertyChanged("PishFactorDetail_PishFactorID");
				}
			}
		}

		/// <summary>
		/// This is a string code, unlike the numeric PishFactorDetail_ReferPishFactorNum, so its
		/// comparison is ordinal and case-sensitive: "A1" over "a1" counts as a change.
		/// </summary>
		private string _PishFactorDetail_ReferFactoDetailCode;

		[Column(Storage="_PishFactorDetail_ReferFactoDetailCode")]
		public string PishFactorDetail_ReferFactoDetailCode
		{
			get
			{
				return this._PishFactorDetail_ReferFactoDetailCode;
			}
			set
			{
				if (this._PishFactorDetail_ReferFactoDetailCode != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_ReferFactoDetailCode = value;
					this.SendPropertyChanged("PishFactorDetail_ReferFactoDetailCode");
				}
			}
		}

		/// <summary>
		/// The refer dates and PishFactorDetail_FactorHDate compare by ticks only. The same instant
		/// with another DateTimeKind raises nothing, and the field keeps its previous Kind.
		/// </summary>
		private DateTime? _PishFactorDetail_ReferFactoDetailDate;

		[Column(Storage="_PishFactorDetail_ReferFactoDetailDate")]
		public DateTime? PishFactorDetail_ReferFactoDetailDate
		{
			get
			{
				return this._PishFactorDetail_ReferFactoDetailDate;
			}
			set
			{
				if (this._PishFactorDetail_ReferFactoDetailDate != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_ReferFactoDetailDate = value;
					this.SendPropertyChanged("PishFactorDetail_ReferFactoDetailDate");
				}
			}
		}

		private DateTime? _PishFactorDetail_ReferPishFactorDate;

		[Column(Storage="_PishFactorDetail_ReferPishFactorDate")]
		public DateTime? PishFactorDetail_ReferPishFactorDate
		{
			get
			{
				return this._PishFactorDetail_ReferPishFactorDate;
			}
			set
			{
				if (this._PishFactorDetail_ReferPishFactorDate != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_ReferPishFactorDate = value;
					this.SendPropertyChanged("PishFactorDetail_ReferPishFactorDate");
				}
			}
		}

		private int? _PishFactorDetail_ReferPishFactorNum;

		[Column(Storage="_PishFactorDetail_ReferPishFactorNum")]
		public int? PishFactorDetail_ReferPishFactorNum
		{
			get
			{
				return this._PishFactorDetail_ReferPishFactorNum;
			}
			set
			{
				if (this._PishFactorDetail_ReferPishFactorNum != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_ReferPishFactorNum = value;
					this.SendPropertyChanged("PishFactorDetail_ReferPishFactorNum");
				}
			}
		}

		private int? _PishFactorID;

		[Column(Storage="_PishFactorID")]
		public int? PishFactorID
		{
			get
			{
				return this._PishFactorID;
			}
			set
			{
				if (this._PishFactorID != value)
				{
					this.SendPropertyChanging();
					this._PishFactorID = value;
					this.SendPropertyChanged("PishFactorID");
				}
			}
		}

		/// <summary>
		/// Decimal equality is numeric and ignores scale: 2.0m over 2.00m compares equal, so no
		/// notification fires and the field keeps 2.0m with its single decimal place.
		/// </summary>
		private decimal? _AddedMablagh;

		[Column(Storage="_AddedMablagh")]
		public decimal? AddedMablagh
		{
			get
			{
				return this._AddedMablagh;
			}
			set
			{
				if (this._AddedMablagh != value)
				{
					this.SendPropertyChanging();
					this._AddedMablagh = value;
					this.SendPropertyChanged("AddedMablagh");
				}
			}
		}

		private int? _DetailProductEntryId;

		[Column(Storage="_DetailProductEntryId")]
		public int? DetailProductEntryId
		{
			get
			{
				return this._DetailProductEntryId;
			}
			set
			{
				if (this._DetailProductEntryId != value)
				{
					this.SendPropertyChanging();
					this._DetailProductEntryId = value;
					this.SendPropertyChanged("DetailProductEntryId");
				}
			}
		}

		private string _Idishdar;

		[Column(Storage="_Idishdar")]
		public string Idishdar
		{
			get
			{
				return this._Idishdar;
			}
			set
			{
				if (this._Idishdar != value)
				{
					this.SendPropertyChanging();
					this._Idishdar = value;
					this.SendPropertyChanged("Idishdar");
				}
			}
		}

		/// <summary>
		/// ItemEnter and ItemOut are separate decimal? quantities. Nothing here nets one against
		/// the other, so a line can hold both, either, or neither.
		/// </summary>
		private decimal? _ItemEnter;

		[Column(Storage="_ItemEnter")]
		public decimal? ItemEnter
		{
			get
			{
				return this._ItemEnter;
			}
			set
			{
				if (this._ItemEnter != value)
				{
					this.SendPropertyChanging();
					this._ItemEnter = value;
					this.SendPropertyChanged("ItemEnter");
				}
			}
		}

		private decimal? _ItemOut;

		[Column(Storage="_ItemOut")]
		public decimal? ItemOut
		{
			get
			{
				return this._ItemOut;
			}
			set
			{
				if (this._ItemOut != value)
				{
					this.SendPropertyChanging();
					this._ItemOut = value;
					this.SendPropertyChanged("ItemOut");
				}
			}
		}

		/// <summary>
		/// ItemPrice, PF_Detail_PRICE and PishFactorDetail_Price are three distinct price-named
		/// columns, each mapped to a column spelled like its property. Assigning one does not copy
		/// the value to the others.
		/// </summary>
		private decimal? _ItemPrice;

		[Column(Storage="_ItemPrice")]
		public decimal? ItemPrice
		{
			get
			{
				return this._ItemPrice;
			}
			set
			{
				if (this._ItemPrice != value)
				{
					this.SendPropertyChanging();
					this._ItemPrice = value;
					this.SendPropertyChanged("ItemPrice");
				}
			}
		}

		private string _MPC;

		[Column(Storage="_MPC")]
		public string MPC
		{
			get
			{
				return this._MPC;
			}
			set
			{
				if (this._MPC != value)
				{
					this.SendPropertyChanging();
					this._MPC = value;
					this.SendPropertyChanged("MPC");
				}
			}
		}

		/// <summary>
		/// This column is stored, not computed: PF_Detail_Khales is not derived from
		/// PF_Detail_Mablagh or PF_Detail_Takhfif here. After changing either of those, the caller
		/// must also set this one to keep it in step.
		/// </summary>
		private decimal? _PF_Detail_Khales;

		[Column(Storage="_PF_Detail_Khales")]
		public decimal? PF_Detail_Khales
		{
			get
			{
				return this._PF_Detail_Khales;
			}
			set
			{
				if (this._PF_Detail_Khales != value)
				{
					this.SendPropertyChanging();
					this._PF_Detail_Khales = value;
					this.SendPropertyChanged("PF_Detail_Khales");
				}
			}
		}

		private decimal? _PF_Detail_Mablagh;

		[Column(Storage="_PF_Detail_Mablagh")]
		public decimal? PF_Detail_Mablagh
		{
			get
			{
				return this._PF_Detail_Mablagh;
			}
			set
			{
				if (this._PF_Detail_Mablagh != value)
				{
					this.SendPropertyChanging();
					this._PF_Detail_Mablagh = value;
					this.SendPropertyChanged("PF_Detail_Mablagh");
				}
			}
		}

		/// <summary>
		/// Unlike the neighbouring decimal? amounts, this count is int?, so it cannot store a
		/// fractional quantity. Converting a decimal to it needs an explicit cast, which truncates:
		/// 2.7m becomes 2.
		/// </summary>
		private int? _PF_Detail_Num;

		[Column(Storage="_PF_Detail_Num")]
		public int? PF_Detail_Num
		{
			get
			{
				return this._PF_Detail_Num;
			}
			set
			{
				if (this._PF_Detail_Num != value)
				{
					this.SendPropertyChanging();
					this._PF_Detail_Num = value;
					this.SendPropertyChanged("PF_Detail_Num");
				}
			}
		}

		private decimal? _PF_Detail_PRICE;

		[Column(Storage="_PF_Detail_PRICE")]
		public decimal? PF_Detail_PRICE
		{
			get
			{
				return this._PF_Detail_PRICE;
			}
			set
			{
				if (this._PF_Detail_PRICE != value)
				{
					this.SendPropertyChanging();
					this._PF_Detail_PRICE = value;
					this.SendPropertyChanged("PF_Detail_PRICE");
				}
			}
		}

		/// <summary>
		/// No bounds check is applied, so a negative discount, or one larger than
		/// PF_Detail_Mablagh, is stored as given.
		/// </summary>
		private decimal? _PF_Detail_Takhfif;

		[Column(Storage="_PF_Detail_Takhfif")]
		public decimal? PF_Detail_Takhfif
		{
			get
			{
				return this._PF_Detail_Takhfif;
			}
			set
			{
				if (this._PF_Detail_Takhfif != value)
				{
					this.SendPropertyChanging();
					this._PF_Detail_Takhfif = value;
					this.SendPropertyChanged("PF_Detail_Takhfif");
				}
			}
		}

		private string _PishFactorDetail_AgreeFromSanad;

		[Column(Storage="_PishFactorDetail_AgreeFromSanad")]
		public string PishFactorDetail_AgreeFromSanad
		{
			get
			{
				return this._PishFactorDetail_AgreeFromSanad;
			}
			set
			{
				if (this._PishFactorDetail_AgreeFromSanad != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_AgreeFromSanad = value;
					this.SendPropertyChanged("PishFactorDetail_AgreeFromSanad");
				}
			}
		}

		/// <summary>
		/// This discount is held as text, so nothing here parses it or relates it to the decimal
		/// PF_Detail_Takhfif. To the mapper, the string "10" and the number 10 are unrelated.
		/// </summary>
		private string _PishFactorDetail_Discont;

		[Column(Storage="_PishFactorDetail_Discont")]
		public string PishFactorDetail_Discont
		{
			get
			{
				return this._PishFactorDetail_Discont;
			}
			set
			{
				if (this._PishFactorDetail_Discont != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_Discont = value;
					this.SendPropertyChanged("PishFactorDetail_Discont");
				}
			}
		}

		private DateTime? _PishFactorDetail_FactorHDate;

		[Column(Storage="_PishFactorDetail_FactorHDate")]
		public DateTime? PishFactorDetail_FactorHDate
		{
			get
			{
				return this._PishFactorDetail_FactorHDate;
			}
			set
			{
				if (this._PishFactorDetail_FactorHDate != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_FactorHDate = value;
					this.SendPropertyChanged("PishFactorDetail_FactorHDate");
				}
			}
		}

		private decimal? _PishFactorDetail_LastFeeBuyCast;

		[Column(Storage="_PishFactorDetail_LastFeeBuyCast")]
		public decimal? PishFactorDetail_LastFeeBuyCast
		{
			get
			{
				return this._PishFactorDetail_LastFeeBuyCast;
			}
			set
			{
				if (this._PishFactorDetail_LastFeeBuyCast != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_LastFeeBuyCast = value;
					this.SendPropertyChanged("PishFactorDetail_LastFeeBuyCast");
				}
			}
		}

		private string _PishFactorDetail_Name;

		[Column(Storage="_PishFactorDetail_Name")]
		public string PishFactorDetail_Name
		{
			get
			{
				return this._PishFactorDetail_Name;
			}
			set
			{
				if (this._PishFactorDetail_Name != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_Name = value;
					this.SendPropertyChanged("PishFactorDetail_Name");
				}
			}
		}

		private string _PishFactorDetail_Note;

		[Column(Storage="_PishFactorDetail_Note")]
		public string PishFactorDetail_Note
		{
			get
			{
				return this._PishFactorDetail_Note;
			}
			set
			{
				if (this._PishFactorDetail_Note != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_Note = value;
					this.SendPropertyChanged("PishFactorDetail_Note");
				}
			}
		}

		private string _PishFactorDetail_Ordered;

		[Column(Storage="_PishFactorDetail_Ordered")]
		public string PishFactorDetail_Ordered
		{
			get
			{
				return this._PishFactorDetail_Ordered;
			}
			set
			{
				if (this._PishFactorDetail_Ordered != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_Ordered = value;
					this.SendPropertyChanged("PishFactorDetail_Ordered");
				}
			}
		}

		private decimal? _PishFactorDetail_Price;

		[Column(Storage="_PishFactorDetail_Price")]
		public decimal? PishFactorDetail_Price
		{
			get
			{
				return this._PishFactorDetail_Price;
			}
			set
			{
				if (this._PishFactorDetail_Price != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_Price = value;
					this.SendPropertyChanged("PishFactorDetail_Price");
				}
			}
		}

		/// <summary>
		/// This cost is decimal? here but int? in PishFactor's PishFactor_ShipingCost. If a line
		/// cost is copied into that column, it needs an explicit cast that truncates: 12.75m
		/// becomes 12.
		/// </summary>
		private decimal? _PishFactorDetail_ShipingCost;

		[Column(Storage="_PishFactorDetail_ShipingCost")]
		public decimal? PishFactorDetail_ShipingCost
		{
			get
			{
				return this._PishFactorDetail_ShipingCost;
			}
			set
			{
				if (this._PishFactorDetail_ShipingCost != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_ShipingCost = value;
					this.SendPropertyChanged("PishFactorDetail_ShipingCost");
				}
			}
		}

		private decimal? _PishFactorDetail_SumCast;

		[Column(Storage="_PishFactorDetail_SumCast")]
		public decimal? PishFactorDetail_SumCast
		{
			get
			{
				return this._PishFactorDetail_SumCast;
			}
			set
			{
				if (this._PishFactorDetail_SumCast != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_SumCast = value;
					this.SendPropertyChanged("PishFactorDetail_SumCast");
				}
			}
		}

		private decimal? _PishFactorDetail_Tax;

		[Column(Storage="_PishFactorDetail_Tax")]
		public decimal? PishFactorDetail_Tax
		{
			get
			{
				return this._PishFactorDetail_Tax;
			}
			set
			{
				if (this._PishFactorDetail_Tax != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_Tax = value;
					this.SendPropertyChanged("PishFactorDetail_Tax");
				}
			}
		}

		/// <summary>
		/// PishFactorDetail_Total is its own column as well. No setter multiplies a price by a
		/// quantity or adds tax or shipping, so the total stays whatever the caller last stored.
		/// </summary>
		private decimal? _PishFactorDetail_Total;

		[Column(Storage="_PishFactorDetail_Total")]
		public decimal? PishFactorDetail_Total
		{
			get
			{
				return this._PishFactorDetail_Total;
			}
			set
			{
				if (this._PishFactorDetail_Total != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_Total = value;
					this.SendPropertyChanged("PishFactorDetail_Total");
				}
			}
		}

		/// <summary>
		/// PishFactorDetail_UnitID is separate from Unit1ID, Unit2ID and Unit3ID below, and nothing
		/// here checks that it equals one of them.
		/// </summary>
		private int? _PishFactorDetail_UnitID;

		[Column(Storage="_PishFactorDetail_UnitID")]
		public int? PishFactorDetail_UnitID
		{
			get
			{
				return this._PishFactorDetail_UnitID;
			}
			set
			{
				if (this._PishFactorDetail_UnitID != value)
				{
					this.SendPropertyChanging();
					this._PishFactorDetail_UnitID = value;
					this.SendPropertyChanged("PishFactorDetail_UnitID");
				}
			}
		}

		private string _ProductAccessory;

		[Column(Storage="_ProductAccessory")]
		public string ProductAccessory
		{
			get
			{
				return this._ProductAccessory;
			}
			set
			{
				if (this._ProductAccessory != value)
				{
					this.SendPropertyChanging();
					this._ProductAccessory = value;
					this.SendPropertyChanged("ProductAccessory");
				}
			}
		}

		/// <summary>
		/// These are plain int? keys with no association, so a ProductID that names no product is
		/// accepted here without any lookup.
		/// </summary>
		private int? _ProductBonID;

		[Column(Storage="_ProductBonID")]
		public int? ProductBonID
		{
			get
			{
				return this._ProductBonID;
			}
			set
			{
				if (this._ProductBonID != value)
				{
					this.SendPropertyChanging();
					this._ProductBonID = value;
					this.SendPropertyChanged("ProductBonID");
				}
			}
		}

		private int? _ProductID;

		[Column(Storage="_ProductID")]
		public int? ProductID
		{
			get
			{
				return this._ProductID;
			}
			set
			{
				if (this._ProductID != value)
				{
					this.SendPropertyChanging();
					this._ProductID = value;
					this.SendPropertyChanged("ProductID");
				}
			}
		}

		/// <summary>
		/// Rate is stored as given; no setter applies it to the price or amount columns.
		/// </summary>
		private decimal? _Rate;

		[Column(Storage="_Rate")]
		public decimal? Rate
		{
			get
			{
				return this._Rate;
			}
			set
			{
				if (this._Rate != value)
				{
					this.SendPropertyChanging();
					this._Rate = value;
					this.SendPropertyChanged("Rate");
				}
			}
		}

		/// <summary>
		/// The line's Serial is its own text column, independent of the header's PishFactor_Serial,
		/// so the two can differ.
		/// </summary>
		private string _Serial;

		[Column(Storage="_Serial")]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				if (this._Serial != value)
				{
					this.SendPropertyChanging();
					this._Serial = value;
					this.SendPropertyChanged("Serial");
				}
			}
		}

		/// <summary>
		/// Unit1ID/Unit1Value and Unit2ID/Unit2Value form pairs, but each field is set on its own.
		/// Changing an id does not clear or rescale its paired value, so callers must set both to
		/// keep them matching.
		/// </summary>
		private int? _Unit1ID;

		[Column(Storage="_Unit1ID")]
		public int? Unit1ID
		{
			get
			{
				return this._Unit1ID;
			}
			set
			{
				if (this._Unit1ID != value)
				{
					this.SendPropertyChanging();
					this._Unit1ID = value;
					this.SendPropertyChanged("Unit1ID");
				}
			}
		}

		private decimal? _Unit1Value;

		[Column(Storage="_Unit1Value")]
		public decimal? Unit1Value
		{
			get
			{
				return this._Unit1Value;
			}
			set
			{
				if (this._Unit1Value != value)
				{
					this.SendPropertyChanging();
					this._Unit1Value = value;
					this.SendPropertyChanged("Unit1Value");
				}
			}
		}

		private int? _Unit2ID;

		[Column(Storage="_Unit2ID")]
		public int? Unit2ID
		{
			get
			{
				return this._Unit2ID;
			}
			set
			{
				if (this._Unit2ID != value)
				{
					this.SendPropertyChanging();
					this._Unit2ID = value;
					this.SendPropertyChanged("Unit2ID");
				}
			}
		}

		private decimal? _Unit2Value;

		[Column(Storage="_Unit2Value")]
		public decimal? Unit2Value
		{
			get
			{
				return this._Unit2Value;
			}
			set
			{
				if (this._Unit2Value != value)
				{
					this.SendPropertyChanging();
					this._Unit2Value = value;
					this.SendPropertyChanged("Unit2Value");
				}
			}
		}

		/// <summary>
		/// Like the other columns, Unit3ID notifies only when the new id differs from the stored
		/// one, with null counted as a distinct value.
		/// </summary>
		private int? _Unit3ID;

		[Column(Storage="_Unit3ID")]
		public int? Unit3ID
		{
			get
			{
				return this._Unit3ID;
			}
			set
			{
				if (this._Unit3ID != value)
				{
					this.SendPropertyChanging();
					this._Unit3ID = value;
					this.SendPropertyChanged("Unit3ID");
				}
			}
		}
	}
}
