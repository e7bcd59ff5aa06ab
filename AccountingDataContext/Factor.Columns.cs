/*
 * Adds the remaining columns of Factor to its LINQ to SQL mapping: identifiers, amounts, dates,
 * texts and one flag, all of them nullable so a NULL column reads as null. Each Column attribute
 * gives only Storage, so the column name is the property name and the database type follows the
 * CLR type. Materialized rows fill the private fields directly. Assignments from code pass through
 * setters that ignore equal values and otherwise call SendPropertyChanging, store the value and
 * call SendPropertyChanged with the property's name, in that order. No setter reads or updates
 * another column, so derived amounts stay consistent only if callers set each one.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of Factor that the callers use beyond the original mapping.
	/// </summary>
	public partial class Factor
	{
		/// <summary>
		/// Customer_ID, Persson_Type and Satim_Payment have no Factor_ prefix. Because no attribute
		/// here gives a Name, the property name is also the column name, so renaming a property
		/// changes the column it maps to.
		/// </summary>
		private int? _Customer_ID;

		[Column(Storage="_Customer_ID")]
		public int? Customer_ID
		{
			get
			{
				return this._Customer_ID;
			}
			set
			{
				// The int? comparison stores 7 over null or null over 7. Assigning 7 over 7, or
				// null over null, returns without any call.
				if (this._Customer_ID != value)
				{
					// This call comes before the field changes, so whatever it triggers still sees
					// the old value.
					this.SendPropertyChanging();
					this._Customer_ID = value;
					// The name is a string literal, so renaming the property needs this string
					// changed by hand to match.
					this.SendPropertyChanged("Customer_ID");
				}
			}
		}

		private decimal? _Factor_AmountShamol;

		[Column(Storage="_Factor_AmountShamol")]
		public decimal? Factor_AmountShamol
		{
			get
			{
				return this._Factor_AmountShamol;
			}
			set
			{
				// Decimal equality ignores scale. Storing 2.50 over 2.5 counts as no change, so
				// the field keeps 2.5 and neither call is made.
				if (this._Factor_AmountShamol != value)
				{
					this.SendPropertyChanging();
					this._Factor_AmountShamol = value;
					this.SendPropertyChanged("Factor_AmountShamol");
				}
			}
		}

		/// <summary>
		/// Declared decimal?, while Factor_OldAmountWithoutTax is int?. Copying this value there
		/// needs an explicit cast that truncates toward zero, so 1234.56 becomes 1234.
		/// </summary>
		private decimal? _Factor_AmountWithOutTax;

		[Column(Storage="_Factor_AmountWithOutTax")]
		public decimal? Factor_AmountWithOutTax
		{
			get
			{
				return this._Factor_AmountWithOutTax;
			}
			set
			{
				if (this._Factor_AmountWithOutTax != value)
				{
					this.SendPropertyChanging();
					this._Factor_AmountWithOutTax = value;
					this.SendPropertyChanged("Factor_AmountWithOutTax");
				}
			}
		}

		private int? _Factor_BargiriID;

		[Column(Storage="_Factor_BargiriID")]
		public int? Factor_BargiriID
		{
			get
			{
				return this._Factor_BargiriID;
			}
			set
			{
				if (this._Factor_BargiriID != value)
				{
					this.SendPropertyChanging();
					this._Factor_BargiriID = value;
					this.SendPropertyChanged("Factor_BargiriID");
				}
			}
		}

		private string _Factor_Comment;

		[Column(Storage="_Factor_Comment")]
		public string Factor_Comment
		{
			get
			{
				return this._Factor_Comment;
			}
			set
			{
				// The text is compared by value. Setting "" over null, or null over "", counts as
				// a change and raises both calls.
				if (this._Factor_Comment != value)
				{
					this.SendPropertyChanging();
					this._Factor_Comment = value;
					this.SendPropertyChanged("Factor_Comment");
				}
			}
		}

		/// <summary>
		/// This is the one long? column in this part, so codes above 2147483647 fit. Copying a
		/// value into an int? column here needs an explicit cast.
		/// </summary>
		private long? _Factor_CustomerCode;

		[Column(Storage="_Factor_CustomerCode")]
		public long? Factor_CustomerCode
		{
			get
			{
				return this._Factor_CustomerCode;
			}
			set
			{
				if (this._Factor_CustomerCode != value)
				{
					this.SendPropertyChanging();
					this._Factor_CustomerCode = value;
					this.SendPropertyChanged("Factor_CustomerCode");
				}
			}
		}

		private DateTime? _Factor_Date;

		[Column(Storage="_Factor_Date")]
		public DateTime? Factor_Date
		{
			get
			{
				return this._Factor_Date;
			}
			set
			{
				// DateTime equality compares ticks only. A value that differs from the stored one
				// only in Kind counts as unchanged, and the stored Kind stays.
				if (this._Factor_Date != value)
				{
					this.SendPropertyChanging();
					this._Factor_Date = value;
					this.SendPropertyChanged("Factor_Date");
				}
			}
		}

		private string _Factor_Desc;

		[Column(Storage="_Factor_Desc")]
		public string Factor_Desc
		{
			get
			{
				return this._Factor_Desc;
			}
			set
			{
				if (this._Factor_Desc != value)
				{
					this.SendPropertyChanging();
					this._Factor_Desc = value;
					this.SendPropertyChanged("Factor_Desc");
				}
			}
		}

		private decimal? _Factor_Discount;

		/// <summary>
		/// Nothing here ties Factor_Discount to Factor_DiscountVal. Each setter touches only its
		/// own field, so callers must keep the pair consistent.
		/// </summary>
		[Column(Storage="_Factor_Discount")]
		public decimal? Factor_Discount
		{
			get
			{
				return this._Factor_Discount;
			}
			set
			{
				if (this._Factor_Discount != value)
				{
					this.SendPropertyChanging();
					this._Factor_Discount = value;
					this.SendPropertyChanged("Factor_Discount");
				}
			}
		}

		private decimal? _Factor_DiscountVal;

		[Column(Storage="_Factor_DiscountVal")]
		public decimal? Factor_DiscountVal
		{
			get
			{
				return this._Factor_DiscountVal;
			}
			set
			{
				if (this._Factor_DiscountVal != value)
				{
					this.SendPropertyChanging();
					this._Factor_DiscountVal = value;
					this.SendPropertyChanged("Factor_DiscountVal");
				}
			}
		}

		private int? _Factor_DocID;

		[Column(Storage="_Factor_DocID")]
		public int? Factor_DocID
		{
			get
			{
				return this._Factor_DocID;
			}
			set
			{
				// The document identifier is held as int? with no link to any mapped association
				// in this part, so LINQ to SQL treats it as a plain value.
				if (this._Factor_DocID != value)
				{
					this.SendPropertyChanging();
					this._Factor_DocID = value;
					this.SendPropertyChanged("Factor_DocID");
				}
			}
		}

		private DateTime? _Factor_EditDate;

		/// <summary>
		/// Factor_EditDate and Factor_EditTime are separate DateTime? columns. Neither setter fills
		/// the other, so an edit that sets one leaves the other as it was.
		/// </summary>
		[Column(Storage="_Factor_EditDate")]
		public DateTime? Factor_EditDate
		{
			get
			{
				return this._Factor_EditDate;
			}
			set
			{
				if (this._Factor_EditDate != value)
				{
					this.SendPropertyChanging();
					this._Factor_EditDate = value;
					this.SendPropertyChanged("Factor_EditDate");
				}
			}
		}

		private string _Factor_EditDesc;

		[Column(Storage="_Factor_EditDesc")]
		public string Factor_EditDesc
		{
			get
			{
				return this._Factor_EditDesc;
			}
			set
			{
				// Edit text is stored independently of the edit date and time. Setting it does not
				// stamp either of them.
				if (this._Factor_EditDesc != value)
				{
					this.SendPropertyChanging();
					this._Factor_EditDesc = value;
					this.SendPropertyChanged("Factor_EditDesc");
				}
			}
		}

		private DateTime? _Factor_EditTime;

		[Column(Storage="_Factor_EditTime")]
		public DateTime? Factor_EditTime
		{
			get
			{
				return this._Factor_EditTime;
			}
			set
			{
				if (this._Factor_EditTime != value)
				{
					this.SendPropertyChanging();
					this._Factor_EditTime = value;
					this.SendPropertyChanged("Factor_EditTime");
				}
			}
		}

		private decimal? _Factor_ExtraCost;

		/// <summary>
		/// Factor_ExtraCost is a stored amount only. No setter adds it into Factor_FinalPrice or
		/// any other total here.
		/// </summary>
		[Column(Storage="_Factor_ExtraCost")]
		public decimal? Factor_ExtraCost
		{
			get
			{
				return this._Factor_ExtraCost;
			}
			set
			{
				if (this._Factor_ExtraCost != value)
				{
					this.SendPropertyChanging();
					this._Factor_ExtraCost = value;
					this.SendPropertyChanged("Factor_ExtraCost");
				}
			}
		}

		private decimal? _Factor_FinalPrice;

		/// <summary>
		/// Like every total in this part, Factor_FinalPrice is only stored. No setter recomputes it
		/// from Factor_Price, Factor_Discount, Factor_Tax or the costs, so a change to one of those
		/// leaves it stale until a caller writes it too.
		/// </summary>
		[Column(Storage="_Factor_FinalPrice")]
		public decimal? Factor_FinalPrice
		{
			get
			{
				return this._Factor_FinalPrice;
			}
			set
			{
				if (this._Factor_FinalPrice != value)
				{
					this.SendPropertyChanging();
					this._Factor_FinalPrice = value;
					this.SendPropertyChanged("Factor_FinalPrice");
				}
			}
		}

		private int? _Factor_ItemDiscount;

		/// <summary>
		/// Held as int? while Factor_Discount is decimal?. A fractional amount cannot be stored
		/// here without a cast, and the cast drops the fraction, so 15.9 becomes 15.
		/// </summary>
		[Column(Storage="_Factor_ItemDiscount")]
		public int? Factor_ItemDiscount
		{
			get
			{
				return this._Factor_ItemDiscount;
			}
			set
			{
				if (this._Factor_ItemDiscount != value)
				{
					this.SendPropertyChanging();
					this._Factor_ItemDiscount = value;
					this.SendPropertyChanged("Factor_ItemDiscount");
				}
			}
		}

		private int? _Factor_JobID;

		[Column(Storage="_Factor_JobID")]
		public int? Factor_JobID
		{
			get
			{
				return this._Factor_JobID;
			}
			set
			{
				if (this._Factor_JobID != value)
				{
					this.SendPropertyChanging();
					this._Factor_JobID = value;
					this.SendPropertyChanged("Factor_JobID");
				}
			}
		}

		private int? _Factor_KindPerson_ID;

		/// <summary>
		/// Factor_KindPerson_ID and Persson_Type are two separate int? columns. Setting one never
		/// changes the other.
		/// </summary>
		[Column(Storage="_Factor_KindPerson_ID")]
		public int? Factor_KindPerson_ID
		{
			get
			{
				return this._Factor_KindPerson_ID;
			}
			set
			{
				if (this._Factor_KindPerson_ID != value)
				{
					this.SendPropertyChanging();
					this._Factor_KindPerson_ID = value;
					this.SendPropertyChanged("Factor_KindPerson_ID");
				}
			}
		}

		private string _Factor_MaliyatAkhaz;

		/// <summary>
		/// Factor_MaliyatAkhaz is a string while Factor_OldMaliyatAkhaz is int?. Moving a value
		/// between them needs parsing one way and ToString the other, and int.Parse throws on text
		/// such as "" or "12.5".
		/// </summary>
		[Column(Storage="_Factor_MaliyatAkhaz")]
		public string Factor_MaliyatAkhaz
		{
			get
			{
				return this._Factor_MaliyatAkhaz;
			}
			set
			{
				if (this._Factor_MaliyatAkhaz != value)
				{
					this.SendPropertyChanging();
					this._Factor_MaliyatAkhaz = value;
					this.SendPropertyChanged("Factor_MaliyatAkhaz");
				}
			}
		}

		private string _Factor_MaliyatArzesh;

		/// <summary>
		/// The same string-versus-int? split applies to Factor_MaliyatArzesh and
		/// Factor_OldMaliyatArzesh.
		/// </summary>
		[Column(Storage="_Factor_MaliyatArzesh")]
		public string Factor_MaliyatArzesh
		{
			get
			{
				return this._Factor_MaliyatArzesh;
			}
			set
			{
				if (this._Factor_MaliyatArzesh != value)
				{
					this.SendPropertyChanging();
					this._Factor_MaliyatArzesh = value;
					this.SendPropertyChanged("Factor_MaliyatArzesh");
				}
			}
		}

		private int? _Factor_Mode;

		[Column(Storage="_Factor_Mode")]
		public int? Factor_Mode
		{
			get
			{
				return this._Factor_Mode;
			}
			set
			{
				if (this._Factor_Mode != value)
				{
					this.SendPropertyChanging();
					this._Factor_Mode = value;
					this.SendPropertyChanged("Factor_Mode");
				}
			}
		}

		private string _Factor_NameBackGround;

		[Column(Storage="_Factor_NameBackGround")]
		public string Factor_NameBackGround
		{
			get
			{
				return this._Factor_NameBackGround;
			}
			set
			{
				if (this._Factor_NameBackGround != value)
				{
					this.SendPropertyChanging();
					this._Factor_NameBackGround = value;
					this.SendPropertyChanged("Factor_NameBackGround");
				}
			}
		}

		private int? _Factor_NewDiscont;

		/// <summary>
		/// Factor_NewDiscont is a whole-number column of its own, apart from Factor_Discount,
		/// Factor_DiscountVal and Factor_ItemDiscount. None of their setters touches it.
		/// </summary>
		[Column(Storage="_Factor_NewDiscont")]
		public int? Factor_NewDiscont
		{
			get
			{
				return this._Factor_NewDiscont;
			}
			set
			{
				if (this._Factor_NewDiscont != value)
				{
					this.SendPropertyChanging();
					this._Factor_NewDiscont = value;
					this.SendPropertyChanged("Factor_NewDiscont");
				}
			}
		}

		private int? _Factor_No;

		/// <summary>
		/// Factor_No and Factor_SetNo are independent int? columns, and nothing here numbers either
		/// of them automatically. Unlike an identity key, a new Factor keeps null in both until a
		/// caller sets them.
		/// </summary>
		[Column(Storage="_Factor_No")]
		public int? Factor_No
		{
			get
			{
				return this._Factor_No;
			}
			set
			{
				if (this._Factor_No != value)
				{
					this.SendPropertyChanging();
					this._Factor_No = value;
					this.SendPropertyChanged("Factor_No");
				}
			}
		}

		private string _Factor_Off;

		/// <summary>
		/// Factor_Off is text while Factor_OffDiscountPercent is decimal?. A percentage typed into
		/// Factor_Off is not parsed into the decimal column by anything here.
		/// </summary>
		[Column(Storage="_Factor_Off")]
		public string Factor_Off
		{
			get
			{
				return this._Factor_Off;
			}
			set
			{
				if (this._Factor_Off != value)
				{
					this.SendPropertyChanging();
					this._Factor_Off = value;
					this.SendPropertyChanged("Factor_Off");
				}
			}
		}

		private decimal? _Factor_OffDiscountPercent;

		[Column(Storage="_Factor_OffDiscountPercent")]
		public decimal? Factor_OffDiscountPercent
		{
			get
			{
				return this._Factor_OffDiscountPercent;
			}
			set
			{
				if (this._Factor_OffDiscountPercent != value)
				{
					this.SendPropertyChanging();
					this._Factor_OffDiscountPercent = value;
					this.SendPropertyChanged("Factor_OffDiscountPercent");
				}
			}
		}

		private int? _Factor_OldAmountWithoutTax;

		/// <summary>
		/// The Factor_Old columns from here through Factor_OldVatItem are all int?. Their
		/// counterparts are decimal? (Factor_AmountWithOutTax, Factor_ShipingCost) or string
		/// (Factor_MaliyatAkhaz, Factor_MaliyatArzesh), so the Factor_Old columns hold whole units
		/// only.
		/// </summary>
		[Column(Storage="_Factor_OldAmountWithoutTax")]
		public int? Factor_OldAmountWithoutTax
		{
			get
			{
				return this._Factor_OldAmountWithoutTax;
			}
			set
			{
				if (this._Factor_OldAmountWithoutTax != value)
				{
					this.SendPropertyChanging();
					this._Factor_OldAmountWithoutTax = value;
					this.SendPropertyChanged("Factor_OldAmountWithoutTax");
				}
			}
		}

		private int? _Factor_OldMaliyatAkhaz;

		[Column(Storage="_Factor_OldMaliyatAkhaz")]
		public int? Factor_OldMaliyatAkhaz
		{
			get
			{
				return this._Factor_OldMaliyatAkhaz;
			}
			set
			{
				if (this._Factor_OldMaliyatAkhaz != value)
				{
					this.SendPropertyChanging();
					this._Factor_OldMaliyatAkhaz = value;
					this.SendPropertyChanged("Factor_OldMaliyatAkhaz");
				}
			}
		}

		private int? _Factor_OldMaliyatArzesh;

		[Column(Storage="_Factor_OldMaliyatArzesh")]
		public int? Factor_OldMaliyatArzesh
		{
			get
			{
				return this._Factor_OldMaliyatArzesh;
			}
			set
			{
				if (this._Factor_OldMaliyatArzesh != value)
				{
					this.SendPropertyChanging();
					this._Factor_OldMaliyatArzesh = value;
					this.SendPropertyChanged("Factor_OldMaliyatArzesh");
				}
			}
		}

		private int? _Factor_OldShipingCost;

		/// <summary>
		/// Factor_OldShipingCost is int? while Factor_ShipingCost is decimal?. A cost of 250.75
		/// copied here through a cast is stored as 250.
		/// </summary>
		[Column(Storage="_Factor_OldShipingCost")]
		public int? Factor_OldShipingCost
		{
			get
			{
				return this._Factor_OldShipingCost;
			}
			set
			{
				if (this._Factor_OldShipingCost != value)
				{
					this.SendPropertyChanging();
					this._Factor_OldShipingCost = value;
					this.SendPropertyChanged("Factor_OldShipingCost");
				}
			}
		}

		private int? _Factor_OldVatItem;

		[Column(Storage="_Factor_OldVatItem")]
		public int? Factor_OldVatItem
		{
			get
			{
				return this._Factor_OldVatItem;
			}
			set
			{
				if (this._Factor_OldVatItem != value)
				{
					this.SendPropertyChanging();
					this._Factor_OldVatItem = value;
					this.SendPropertyChanged("Factor_OldVatItem");
				}
			}
		}

		private int? _Factor_OperatorUserID;

		/// <summary>
		/// Factor_OperatorUserID and Factor_UserID are separate int? columns. Assigning one does
		/// not fill the other.
		/// </summary>
		[Column(Storage="_Factor_OperatorUserID")]
		public int? Factor_OperatorUserID
		{
			get
			{
				return this._Factor_OperatorUserID;
			}
			set
			{
				if (this._Factor_OperatorUserID != value)
				{
					this.SendPropertyChanging();
					this._Factor_OperatorUserID = value;
					this.SendPropertyChanged("Factor_OperatorUserID");
				}
			}
		}

		private int? _Factor_PayType;

		/// <summary>
		/// Factor_PayType and Factor_PaymentTypeID are two independent int? columns. Nothing here
		/// derives one from the other.
		/// </summary>
		[Column(Storage="_Factor_PayType")]
		public int? Factor_PayType
		{
			get
			{
				return this._Factor_PayType;
			}
			set
			{
				if (this._Factor_PayType != value)
				{
					this.SendPropertyChanging();
					this._Factor_PayType = value;
					this.SendPropertyChanged("Factor_PayType");
				}
			}
		}

		private int? _Factor_PaymentTypeID;

		[Column(Storage="_Factor_PaymentTypeID")]
		public int? Factor_PaymentTypeID
		{
			get
			{
				return this._Factor_PaymentTypeID;
			}
			set
			{
				if (this._Factor_PaymentTypeID != value)
				{
					this.SendPropertyChanging();
					this._Factor_PaymentTypeID = value;
					this.SendPropertyChanged("Factor_PaymentTypeID");
				}
			}
		}

		private int? _Factor_PishFactorID;

		/// <summary>
		/// This column has the same type as DistributionPishFactor.PishFactorID, so values copy
		/// between them without a cast.
		/// </summary>
		[Column(Storage="_Factor_PishFactorID")]
		public int? Factor_PishFactorID
		{
			get
			{
				return this._Factor_PishFactorID;
			}
			set
			{
				if (this._Factor_PishFactorID != value)
				{
					this.SendPropertyChanging();
					this._Factor_PishFactorID = value;
					this.SendPropertyChanged("Factor_PishFactorID");
				}
			}
		}

		private decimal? _Factor_Price;

		[Column(Storage="_Factor_Price")]
		public decimal? Factor_Price
		{
			get
			{
				return this._Factor_Price;
			}
			set
			{
				if (this._Factor_Price != value)
				{
					this.SendPropertyChanging();
					this._Factor_Price = value;
					this.SendPropertyChanged("Factor_Price");
				}
			}
		}

		private int? _Factor_PriceWeight;

		/// <summary>
		/// Factor_PriceWeight, Factor_SumWeightpriceLoad and Factor_weightLoad are all int?.
		/// Whatever sum one of them holds is written by callers, not computed here.
		/// </summary>
		[Column(Storage="_Factor_PriceWeight")]
		public int? Factor_PriceWeight
		{
			get
			{
				return this._Factor_PriceWeight;
			}
			set
			{
				if (this._Factor_PriceWeight != value)
				{
					this.SendPropertyChanging();
					this._Factor_PriceWeight = value;
					this.SendPropertyChanged("Factor_PriceWeight");
				}
			}
		}

		private int? _Factor_ReferFactorID;

		/// <summary>
		/// A reference to another row's identifier kept as int?. Nothing in this part maps it as an
		/// association, so loading a Factor does not load the referenced row.
		/// </summary>
		[Column(Storage="_Factor_ReferFactorID")]
		public int? Factor_ReferFactorID
		{
			get
			{
				return this._Factor_ReferFactorID;
			}
			set
			{
				if (this._Factor_ReferFactorID != value)
				{
					this.SendPropertyChanging();
					this._Factor_ReferFactorID = value;
					this.SendPropertyChanged("Factor_ReferFactorID");
				}
			}
		}

		private string _Factor_Serial;

		/// <summary>
		/// Factor_Serial is stored as text, so a serial with leading zeros such as "007" keeps
		/// them. Comparing "007" with "7" finds them different.
		/// </summary>
		[Column(Storage="_Factor_Serial")]
		public string Factor_Serial
		{
			get
			{
				return this._Factor_Serial;
			}
			set
			{
				if (this._Factor_Serial != value)
				{
					this.SendPropertyChanging();
					this._Factor_Serial = value;
					this.SendPropertyChanged("Factor_Serial");
				}
			}
		}

		private int? _Factor_ServiceRequestID;

		[Column(Storage="_Factor_ServiceRequestID")]
		public int? Factor_ServiceRequestID
		{
			get
			{
				return this._Factor_ServiceRequestID;
			}
			set
			{
				if (this._Factor_ServiceRequestID != value)
				{
					this.SendPropertyChanging();
					this._Factor_ServiceRequestID = value;
					this.SendPropertyChanged("Factor_ServiceRequestID");
				}
			}
		}

		private int? _Factor_SetNo;

		[Column(Storage="_Factor_SetNo")]
		public int? Factor_SetNo
		{
			get
			{
				return this._Factor_SetNo;
			}
			set
			{
				if (this._Factor_SetNo != value)
				{
					this.SendPropertyChanging();
					this._Factor_SetNo = value;
					this.SendPropertyChanged("Factor_SetNo");
				}
			}
		}

		private decimal? _Factor_ShipingCost;

		/// <summary>
		/// Factor_ShipingCost is decimal?, unlike the int? Factor_OldShipingCost and
		/// Factor_VoyagePrice.
		/// </summary>
		[Column(Storage="_Factor_ShipingCost")]
		public decimal? Factor_ShipingCost
		{
			get
			{
				return this._Factor_ShipingCost;
			}
			set
			{
				if (this._Factor_ShipingCost != value)
				{
					this.SendPropertyChanging();
					this._Factor_ShipingCost = value;
					this.SendPropertyChanged("Factor_ShipingCost");
				}
			}
		}

		private int? _Factor_StaticsID;

		[Column(Storage="_Factor_StaticsID")]
		public int? Factor_StaticsID
		{
			get
			{
				return this._Factor_StaticsID;
			}
			set
			{
				if (this._Factor_StaticsID != value)
				{
					this.SendPropertyChanging();
					this._Factor_StaticsID = value;
					this.SendPropertyChanged("Factor_StaticsID");
				}
			}
		}

		private int? _Factor_Status;

		/// <summary>
		/// Factor_Status and Factor_Vaziyat are both int? and are stored independently. Changing
		/// one never changes the other.
		/// </summary>
		[Column(Storage="_Factor_Status")]
		public int? Factor_Status
		{
			get
			{
				return this._Factor_Status;
			}
			set
			{
				if (this._Factor_Status != value)
				{
					this.SendPropertyChanging();
					this._Factor_Status = value;
					this.SendPropertyChanged("Factor_Status");
				}
			}
		}

		private int? _Factor_StoreID;

		/// <summary>
		/// Factor_StoreID and Factor_StoreinputID are distinct int? columns that are set
		/// separately.
		/// </summary>
		[Column(Storage="_Factor_StoreID")]
		public int? Factor_StoreID
		{
			get
			{
				return this._Factor_StoreID;
			}
			set
			{
				if (this._Factor_StoreID != value)
				{
					this.SendPropertyChanging();
					this._Factor_StoreID = value;
					this.SendPropertyChanged("Factor_StoreID");
				}
			}
		}

		private int? _Factor_StoreinputID;

		[Column(Storage="_Factor_StoreinputID")]
		public int? Factor_StoreinputID
		{
			get
			{
				return this._Factor_StoreinputID;
			}
			set
			{
				if (this._Factor_StoreinputID != value)
				{
					this.SendPropertyChanging();
					this._Factor_StoreinputID = value;
					this.SendPropertyChanged("Factor_StoreinputID");
				}
			}
		}

		private decimal? _Factor_SumAmount;

		/// <summary>
		/// Factor_SumAmount and Factor_SumPreFactor are stored sums. No setter here adds up detail
		/// rows to fill them.
		/// </summary>
		[Column(Storage="_Factor_SumAmount")]
		public decimal? Factor_SumAmount
		{
			get
			{
				return this._Factor_SumAmount;
			}
			set
			{
				if (this._Factor_SumAmount != value)
				{
					this.SendPropertyChanging();
					this._Factor_SumAmount = value;
					this.SendPropertyChanged("Factor_SumAmount");
				}
			}
		}

		private decimal? _Factor_SumPreFactor;

		[Column(Storage="_Factor_SumPreFactor")]
		public decimal? Factor_SumPreFactor
		{
			get
			{
				return this._Factor_SumPreFactor;
			}
			set
			{
				if (this._Factor_SumPreFactor != value)
				{
					this.SendPropertyChanging();
					this._Factor_SumPreFactor = value;
					this.SendPropertyChanged("Factor_SumPreFactor");
				}
			}
		}

		private int? _Factor_SumWeightpriceLoad;

		[Column(Storage="_Factor_SumWeightpriceLoad")]
		public int? Factor_SumWeightpriceLoad
		{
			get
			{
				return this._Factor_SumWeightpriceLoad;
			}
			set
			{
				if (this._Factor_SumWeightpriceLoad != value)
				{
					this.SendPropertyChanging();
					this._Factor_SumWeightpriceLoad = value;
					this.SendPropertyChanged("Factor_SumWeightpriceLoad");
				}
			}
		}

		private string _Factor_Takhfif;

		/// <summary>
		/// Factor_Takhfif is text, while Factor_TakhfifItem and Factor_TakhfifNaqdi are int?. No
		/// conversion links them here.
		/// </summary>
		[Column(Storage="_Factor_Takhfif")]
		public string Factor_Takhfif
		{
			get
			{
				return this._Factor_Takhfif;
			}
			set
			{
				if (this._Factor_Takhfif != value)
				{
					this.SendPropertyChanging();
					this._Factor_Takhfif = value;
					this.SendPropertyChanged("Factor_Takhfif");
				}
			}
		}

		private int? _Factor_TakhfifItem;

		[Column(Storage="_Factor_TakhfifItem")]
		public int? Factor_TakhfifItem
		{
			get
			{
				return this._Factor_TakhfifItem;
			}
			set
			{
				if (this._Factor_TakhfifItem != value)
				{
					this.SendPropertyChanging();
					this._Factor_TakhfifItem = value;
					this.SendPropertyChanged("Factor_TakhfifItem");
				}
			}
		}

		private int? _Factor_TakhfifNaqdi;

		[Column(Storage="_Factor_TakhfifNaqdi")]
		public int? Factor_TakhfifNaqdi
		{
			get
			{
				return this._Factor_TakhfifNaqdi;
			}
			set
			{
				if (this._Factor_TakhfifNaqdi != value)
				{
					this.SendPropertyChanging();
					this._Factor_TakhfifNaqdi = value;
					this.SendPropertyChanged("Factor_TakhfifNaqdi");
				}
			}
		}

		private decimal? _Factor_Tax;

		/// <summary>
		/// Factor_Tax and Factor_TaxVal are both decimal?, while Factor_Vat and
		/// Factor_TaxVoyagePrice are int?. Copying between the two groups needs a cast that
		/// truncates toward zero.
		/// </summary>
		[Column(Storage="_Factor_Tax")]
		public decimal? Factor_Tax
		{
			get
			{
				return this._Factor_Tax;
			}
			set
			{
				if (this._Factor_Tax != value)
				{
					this.SendPropertyChanging();
					this._Factor_Tax = value;
					this.SendPropertyChanged("Factor_Tax");
				}
			}
		}

		private decimal? _Factor_TaxVal;

		[Column(Storage="_Factor_TaxVal")]
		public decimal? Factor_TaxVal
		{
			get
			{
				return this._Factor_TaxVal;
			}
			set
			{
				if (this._Factor_TaxVal != value)
				{
					this.SendPropertyChanging();
					this._Factor_TaxVal = value;
					this.SendPropertyChanged("Factor_TaxVal");
				}
			}
		}

		private int? _Factor_TaxVoyagePrice;

		[Column(Storage="_Factor_TaxVoyagePrice")]
		public int? Factor_TaxVoyagePrice
		{
			get
			{
				return this._Factor_TaxVoyagePrice;
			}
			set
			{
				if (this._Factor_TaxVoyagePrice != value)
				{
					this.SendPropertyChanging();
					this._Factor_TaxVoyagePrice = value;
					this.SendPropertyChanged("Factor_TaxVoyagePrice");
				}
			}
		}

		private DateTime? _Factor_Time;

		/// <summary>
		/// Factor_Time is a DateTime? column apart from Factor_Date. The two are compared and
		/// stored independently, so a full timestamp in one says nothing about the other.
		/// </summary>
		[Column(Storage="_Factor_Time")]
		public DateTime? Factor_Time
		{
			get
			{
				return this._Factor_Time;
			}
			set
			{
				if (this._Factor_Time != value)
				{
					this.SendPropertyChanging();
					this._Factor_Time = value;
					this.SendPropertyChanged("Factor_Time");
				}
			}
		}

		private string _Factor_Title;

		/// <summary>
		/// An equal title string makes the setter return without either call.
		/// </summary>
		[Column(Storage="_Factor_Title")]
		public string Factor_Title
		{
			get
			{
				return this._Factor_Title;
			}
			set
			{
				if (this._Factor_Title != value)
				{
					this.SendPropertyChanging();
					this._Factor_Title = value;
					this.SendPropertyChanged("Factor_Title");
				}
			}
		}

		private decimal? _Factor_TotalNet;

		/// <summary>
		/// Factor_TotalNet is stored as given. Setting Factor_Price, Factor_Tax or any discount
		/// does not update it.
		/// </summary>
		[Column(Storage="_Factor_TotalNet")]
		public decimal? Factor_TotalNet
		{
			get
			{
				return this._Factor_TotalNet;
			}
			set
			{
				if (this._Factor_TotalNet != value)
				{
					this.SendPropertyChanging();
					this._Factor_TotalNet = value;
					this.SendPropertyChanged("Factor_TotalNet");
				}
			}
		}

		private int? _Factor_TupeofFactorID;

		/// <summary>
		/// The property name, spelling included, is the mapped column name, since the attribute
		/// gives no Name.
		/// </summary>
		[Column(Storage="_Factor_TupeofFactorID")]
		public int? Factor_TupeofFactorID
		{
			get
			{
				return this._Factor_TupeofFactorID;
			}
			set
			{
				if (this._Factor_TupeofFactorID != value)
				{
					this.SendPropertyChanging();
					this._Factor_TupeofFactorID = value;
					this.SendPropertyChanged("Factor_TupeofFactorID");
				}
			}
		}

		private int? _Factor_UserID;

		[Column(Storage="_Factor_UserID")]
		public int? Factor_UserID
		{
			get
			{
				return this._Factor_UserID;
			}
			set
			{
				if (this._Factor_UserID != value)
				{
					this.SendPropertyChanging();
					this._Factor_UserID = value;
					this.SendPropertyChanged("Factor_UserID");
				}
			}
		}

		private int? _Factor_Vat;

		/// <summary>
		/// Factor_Vat is int?, so a rate or amount such as 9.5 can only be stored here after a
		/// cast, which keeps 9.
		/// </summary>
		[Column(Storage="_Factor_Vat")]
		public int? Factor_Vat
		{
			get
			{
				return this._Factor_Vat;
			}
			set
			{
				if (this._Factor_Vat != value)
				{
					this.SendPropertyChanging();
					this._Factor_Vat = value;
					this.SendPropertyChanged("Factor_Vat");
				}
			}
		}

		private int? _Factor_VoyageNumber;

		/// <summary>
		/// Factor_VoyageNumber and Factor_VoyagePrice are both int? and are set separately.
		/// </summary>
		[Column(Storage="_Factor_VoyageNumber")]
		public int? Factor_VoyageNumber
		{
			get
			{
				return this._Factor_VoyageNumber;
			}
			set
			{
				if (this._Factor_VoyageNumber != value)
				{
					this.SendPropertyChanging();
					this._Factor_VoyageNumber = value;
					this.SendPropertyChanged("Factor_VoyageNumber");
				}
			}
		}

		private int? _Factor_VoyagePrice;

		[Column(Storage="_Factor_VoyagePrice")]
		public int? Factor_VoyagePrice
		{
			get
			{
				return this._Factor_VoyagePrice;
			}
			set
			{
				if (this._Factor_VoyagePrice != value)
				{
					this.SendPropertyChanging();
					this._Factor_VoyagePrice = value;
					this.SendPropertyChanged("Factor_VoyagePrice");
				}
			}
		}

		private int? _Factor_turID;

		/// <summary>
		/// Like Factor_TupeofFactorID, this lowercase-prefixed name is also the column name.
		/// </summary>
		[Column(Storage="_Factor_turID")]
		public int? Factor_turID
		{
			get
			{
				return this._Factor_turID;
			}
			set
			{
				if (this._Factor_turID != value)
				{
					this.SendPropertyChanging();
					this._Factor_turID = value;
					this.SendPropertyChanged("Factor_turID");
				}
			}
		}

		private int? _Factor_weightLoad;

		/// <summary>
		/// A whole-number column with no link to Factor_PriceWeight. Setting either leaves the
		/// other as it was.
		/// </summary>
		[Column(Storage="_Factor_weightLoad")]
		public int? Factor_weightLoad
		{
			get
			{
				return this._Factor_weightLoad;
			}
			set
			{
				if (this._Factor_weightLoad != value)
				{
					this.SendPropertyChanging();
					this._Factor_weightLoad = value;
					this.SendPropertyChanged("Factor_weightLoad");
				}
			}
		}

		private int? _Persson_Type;

		/// <summary>
		/// The name is spelled Persson_Type, so this is the column LINQ to SQL looks for.
		/// </summary>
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

		private int? _Satim_Payment;

		/// <summary>
		/// Satim_Payment is another unprefixed int? column whose name alone decides the mapped
		/// column.
		/// </summary>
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

		private DateTime? _Factor_DateSabt;

		/// <summary>
		/// Factor_DateSabt is a separate DateTime? from Factor_Date and Factor_EditDate. Assigning
		/// one does not stamp it.
		/// </summary>
		[Column(Storage="_Factor_DateSabt")]
		public DateTime? Factor_DateSabt
		{
			get
			{
				return this._Factor_DateSabt;
			}
			set
			{
				if (this._Factor_DateSabt != value)
				{
					this.SendPropertyChanging();
					this._Factor_DateSabt = value;
					this.SendPropertyChanged("Factor_DateSabt");
				}
			}
		}

		private bool? _Factor_IsCurrency;

		/// <summary>
		/// Factor_IsCurrency has three states: null, true and false. Under the lifted comparison,
		/// false over null counts as a change. A test such as Factor_IsCurrency == true is false
		/// for both null and false.
		/// </summary>
		[Column(Storage="_Factor_IsCurrency")]
		public bool? Factor_IsCurrency
		{
			get
			{
				return this._Factor_IsCurrency;
			}
			set
			{
				if (this._Factor_IsCurrency != value)
				{
					this.SendPropertyChanging();
					this._Factor_IsCurrency = value;
					this.SendPropertyChanged("Factor_IsCurrency");
				}
			}
		}

		private string _Factor_Sandogh;

		/// <summary>
		/// Factor_Sandogh is stored as text, so an identifier kept here is compared as a string,
		/// not a number.
		/// </summary>
		[Column(Storage="_Factor_Sandogh")]
		public string Factor_Sandogh
		{
			get
			{
				return this._Factor_Sandogh;
			}
			set
			{
				if (this._Factor_Sandogh != value)
				{
					this.SendPropertyChanging();
					this._Factor_Sandogh = value;
					this.SendPropertyChanged("Factor_Sandogh");
				}
			}
		}

		private int? _Factor_Vaziyat;

		[Column(Storage="_Factor_Vaziyat")]
		public int? Factor_Vaziyat
		{
			get
			{
				return this._Factor_Vaziyat;
			}
			set
			{
				// As in every setter here, only a real change reaches the calls. Null over null,
				// or 3 over 3, returns at once.
				if (this._Factor_Vaziyat != value)
				{
					this.SendPropertyChanging();
					this._Factor_Vaziyat = value;
					this.SendPropertyChanged("Factor_Vaziyat");
				}
			}
		}
	}
}
