/*
 * Maps one row of a stored procedure's result set onto a .NET object through LINQ to SQL attribute
 * mapping. Each private field holds one column value, and each public property exposes that value
 * with a ColumnAttribute that names the field as its Storage. No Name is given, so LINQ to SQL
 * binds each property to the result column with the same name. While it builds a row, it writes
 * each value straight into the Storage field, so the setters run only when other code assigns a
 * property. The class keeps no state outside each instance and needs no particular call order.
 */
namespace SharedDLL {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System;
    
    /// <summary>
    /// Every member is a field, a property or the empty constructor, and the class implements no
    /// interface. Nothing is notified when a property changes; a caller that needs to react to
    /// edits has to compare values itself.
    /// </summary>
    public class sp_CustomerAccountListWithSearchItemResult
    {
        /// <summary>
        /// Each field name here must match, character for character, the Storage string in its
        /// property's attribute. LINQ to SQL finds the field by that string, so renaming only one
        /// side makes the mapping fail for that column. The Nullable wrappers let a database NULL
        /// be held as null rather than as 0 or a default date.
        /// </summary>
        private System.Nullable<long> _RowNum;	
        private System.Nullable<int> _AccountingDocDetail_Customer_ID;	
        private System.Nullable<System.DateTime> _LastOperation;	
        /// <summary>
        /// Money columns arrive as decimal? and keep their full decimal precision. The same mapping
        /// applies to _Customer_Credit_ByDocument, _Customer_Credit_NoDocument and
        /// _Customer_Remained.
        /// </summary>
        private System.Nullable<decimal> _CRemainAmount;	
        /// <summary>
        /// Text columns map to plain string fields. A database NULL arrives as null, not as an
        /// empty string, so code reading these properties has to handle both.
        /// </summary>
        private string _parentName;	
        /// <summary>
        /// This is the only field whose type is a non-nullable value type. On a freshly constructed
        /// instance it holds 0 until a row fills it, so this class alone cannot tell an unfilled
        /// object from a row whose identifier is 0.
        /// </summary>
        private int _Customer_ID;	
        private System.Nullable<int> _Customer_USID;	
        private System.Nullable<int> _Customer_CustomerType_ID;	
        private System.Nullable<int> _Customer_Group_ID;	
        private System.Nullable<int> _Customer_Group_AccountNum;	
        private System.Nullable<int> _Customer_Acccount_Type;	
        private System.Nullable<int> _Customer_AccountStatus_ID;	
        private System.Nullable<int> _Customer_Visitor_Id;	
        private System.Nullable<int> _Customer_Company_ID;	
        private System.Nullable<int> _Customer_PostalRegion_ID;	
        private System.Nullable<int> _Customer_CurrencyUnit_ID;	
        /// <summary>
        /// BigInt columns map to long? fields, while the neighbouring Int columns map to int?.
        /// Copying a value from a long field into an int field needs an explicit cast, which
        /// overflows above 2,147,483,647.
        /// </summary>
        private System.Nullable<long> _Customer_ParentNum;	
        private System.Nullable<long> _Customer_CustomerCode;	
        private string _Customer_Address;	
        private System.Nullable<decimal> _Customer_Credit_ByDocument;	
        private System.Nullable<decimal> _Customer_Credit_NoDocument;	
        /// <summary>
        /// Float columns map to double?. The same holds for _Customer_PercentVisitor and
        /// _Customer_PercentDiscount, so these values carry binary floating-point rounding rather
        /// than exact decimals.
        /// </summary>
        private System.Nullable<double> _Customer_Clearing_Duration;	
        private System.Nullable<bool> _Customer_ShowRemAcc_FacPrint;	
        private string _Customer_Description;	
        private string _Customer_Delivery_Place;	
        private string _Customer_Access_Password;	
        private string _Customer_National_Code;	
        private string _Customer_Name;	
        private string _Customer_family;	
        private string _Customer_Tell;	
        private string _Customer_Mobile;	
        private string _Customer_Fax;	
        private string _Customer_Email;	
        private System.Nullable<bool> _Customer_Marital;	
        private string _Customer_WebSite;	
        private string _Customer_Postal_Code;	
        /// <summary>
        /// Columns typed Date arrive as DateTime? with the time part at midnight. DateTime columns
        /// such as _LastOperation and _Customer_DateSet keep their time of day.
        /// </summary>
        private System.Nullable<System.DateTime> _Customer_Duration;	
        private string _Customer_Duration_Title;	
        private System.Nullable<System.DateTime> _Customer_BirthDate;	
        /// <summary>
        /// Together with _Customer_Clearing_Week, this is one of the only two text columns with a
        /// declared length, 31 and 7 characters. The string field itself enforces no length, so a
        /// longer value stays in memory unchanged.
        /// </summary>
        private string _Customer_Clearing_Mounth;	
        private string _Customer_Clearing_Week;	
        private System.Nullable<decimal> _Customer_Remained;	
        private string _Customer_Gurantee_Document;	
        private System.Nullable<long> _Customer_Coding;	
        private System.Nullable<System.DateTime> _Customer_DateSet;	
        private System.Nullable<bool> _Customer_Recycle;	
        private System.Nullable<int> _Customer_RecycleUSID;	
        private string _Customer_EconomicCode;	
        private string _Customer_RegisterNumber;	
        private string _Customer_NationalNumber;	
        private System.Nullable<int> _Customer_EnabledType;	
        private string _Customer_Nickname;	
        private System.Nullable<bool> _Customer_BongahMojodiMinus;	
        private System.Nullable<int> _Customer_CityZoneID;	
        private System.Nullable<bool> _Customer_IsActive;	
        private string _Customer_SubscriptionCode;	
        private System.Nullable<double> _Customer_PercentVisitor;	
        private System.Nullable<double> _Customer_PercentDiscount;	
        private string _Customer_MobileTwo;	
        private System.Nullable<int> _Customer_PriceListID;	
        private System.Nullable<bool> _Customer_OtherCustomer;	
        private System.Nullable<long> _CityCode;	
        private string _CityName;	
        private System.Nullable<int> _ParentCode;	
        private string _AccountGroupName;	
        private string _AccountStatusName;	
        private string _AccountTypeName;	
        private string _CurrencyUnitName;	
        private string _CustomerGroupName;	
        private string _CustomerTypeName;	
        private string _PostalRegionName;	
        /// <summary>
        /// The _Visitor_ fields come from their own result columns, separate from
        /// _Customer_Visitor_Id. The class copies nothing between them, so each keeps whatever its
        /// own column supplied.
        /// </summary>
        private System.Nullable<int> _Visitor_Id;	
        private string _Visitor_Name;	
        private string _Visitor_Family;	
        private System.Nullable<int> _Visitor_CustomerID;
		/// <summary>
		/// LINQ to SQL needs a parameterless constructor to create the object before it fills the
		/// fields. Left empty, it leaves every field at its default: null for the nullable and
		/// string fields, and 0 for _Customer_ID.
		/// </summary>
		public sp_CustomerAccountListWithSearchItemResult()
		{
		}
		/// <summary>
		/// BigInt maps to long?, so the row number can be absent; a row whose column is NULL yields
		/// null here rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowNum", DbType="BigInt")]
		public System.Nullable<long> RowNum
		{
			get
			{
				return this._RowNum;
			}
			set
			{
				// The != on two long? values is the lifted operator. For a stored 5 and an
				// incoming 5 it is false, so nothing is written. For a stored 5 and an incoming
				// null it is true, so the field becomes null. For null against null it is false.
				if ((this._RowNum != value))
				{
					this._RowNum = value;
				}
			}
		}
				
		/// <summary>
		/// This is an Int column read as int?. Its Storage string points at the field with the same
		/// underscored name, as with every other property in the class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Customer_ID", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_Customer_ID
		{
			get
			{
				return this._AccountingDocDetail_Customer_ID;
			}
			set
			{
				if ((this._AccountingDocDetail_Customer_ID != value))
				{
					this._AccountingDocDetail_Customer_ID = value;
				}
			}
		}
				
		/// <summary>
		/// DateTime column mapped to DateTime?. Values keep both date and time of day.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastOperation", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastOperation
		{
			get
			{
				return this._LastOperation;
			}
			set
			{
				// DateTime equality compares only the tick count and ignores Kind. A value with
				// the same ticks but a different Kind is therefore treated as unchanged, and the
				// stored value keeps its old Kind.
				if ((this._LastOperation != value))
				{
					this._LastOperation = value;
				}
			}
		}
				
		/// <summary>
		/// Money column mapped to decimal?. A NULL amount stays null instead of becoming 0, so sums
		/// over many rows must decide how to treat null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRemainAmount", DbType="Money")]
		public System.Nullable<decimal> CRemainAmount
		{
			get
			{
				return this._CRemainAmount;
			}
			set
			{
				// Decimal equality ignores trailing zeros. If the field holds 10.50m and 10.5m is
				// assigned, the comparison finds them equal, so the field keeps 10.50m and still
				// formats as "10.50".
				if ((this._CRemainAmount != value))
				{
					this._CRemainAmount = value;
				}
			}
		}
				
		/// <summary>
		/// The property is named in lower case. Because the attribute gives no Name, parentName is
		/// exactly the column name the mapping looks for.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentName", DbType="NVarChar(MAX)")]
		public string parentName
		{
			get
			{
				return this._parentName;
			}
			set
			{
				// String != compares content ordinally, not by reference. Assigning "abc" over a
				// stored "abc" writes nothing, while "ABC" over "abc" counts as different and is
				// stored.
				if ((this._parentName != value))
				{
					this._parentName = value;
				}
			}
		}
				
		/// <summary>
		/// The column is declared NOT NULL, which is why this property alone uses a plain int
		/// rather than int?.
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
				// This is a plain int comparison with no lifting. Assigning 0 to a new instance
				// writes nothing, because the field already holds 0.
				if ((this._Customer_ID != value))
				{
					this._Customer_ID = value;
				}
			}
		}
				
		/// <summary>
		/// Int column mapped to int?. Like the other _ID and numbered Int columns below, it carries
		/// no foreign-key checking in this class; any int or null is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_USID", DbType="Int")]
		public System.Nullable<int> Customer_USID
		{
			get
			{
				return this._Customer_USID;
			}
			set
			{
				if ((this._Customer_USID != value))
				{
					this._Customer_USID = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerType_ID", DbType="Int")]
		public System.Nullable<int> Customer_CustomerType_ID
		{
			get
			{
				return this._Customer_CustomerType_ID;
			}
			set
			{
				if ((this._Customer_CustomerType_ID != value))
				{
					this._Customer_CustomerType_ID = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Group_ID", DbType="Int")]
		public System.Nullable<int> Customer_Group_ID
		{
			get
			{
				return this._Customer_Group_ID;
			}
			set
			{
				if ((this._Customer_Group_ID != value))
				{
					this._Customer_Group_ID = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Group_AccountNum", DbType="Int")]
		public System.Nullable<int> Customer_Group_AccountNum
		{
			get
			{
				return this._Customer_Group_AccountNum;
			}
			set
			{
				if ((this._Customer_Group_AccountNum != value))
				{
					this._Customer_Group_AccountNum = value;
				}
			}
		}
				
		/// <summary>
		/// The property name keeps the spelling of its Storage field. Changing either spelling
		/// without the other, or renaming the property away from the result column's name, breaks
		/// the binding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Acccount_Type", DbType="Int")]
		public System.Nullable<int> Customer_Acccount_Type
		{
			get
			{
				return this._Customer_Acccount_Type;
			}
			set
			{
				if ((this._Customer_Acccount_Type != value))
				{
					this._Customer_Acccount_Type = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_AccountStatus_ID", DbType="Int")]
		public System.Nullable<int> Customer_AccountStatus_ID
		{
			get
			{
				return this._Customer_AccountStatus_ID;
			}
			set
			{
				if ((this._Customer_AccountStatus_ID != value))
				{
					this._Customer_AccountStatus_ID = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Visitor_Id", DbType="Int")]
		public System.Nullable<int> Customer_Visitor_Id
		{
			get
			{
				return this._Customer_Visitor_Id;
			}
			set
			{
				if ((this._Customer_Visitor_Id != value))
				{
					this._Customer_Visitor_Id = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Company_ID", DbType="Int")]
		public System.Nullable<int> Customer_Company_ID
		{
			get
			{
				return this._Customer_Company_ID;
			}
			set
			{
				if ((this._Customer_Company_ID != value))
				{
					this._Customer_Company_ID = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PostalRegion_ID", DbType="Int")]
		public System.Nullable<int> Customer_PostalRegion_ID
		{
			get
			{
				return this._Customer_PostalRegion_ID;
			}
			set
			{
				if ((this._Customer_PostalRegion_ID != value))
				{
					this._Customer_PostalRegion_ID = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CurrencyUnit_ID", DbType="Int")]
		public System.Nullable<int> Customer_CurrencyUnit_ID
		{
			get
			{
				return this._Customer_CurrencyUnit_ID;
			}
			set
			{
				if ((this._Customer_CurrencyUnit_ID != value))
				{
					this._Customer_CurrencyUnit_ID = value;
				}
			}
		}
				
		/// <summary>
		/// BigInt column mapped to long?. It is held at a wider width than the Int identifiers
		/// around it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ParentNum", DbType="BigInt")]
		public System.Nullable<long> Customer_ParentNum
		{
			get
			{
				return this._Customer_ParentNum;
			}
			set
			{
				if ((this._Customer_ParentNum != value))
				{
					this._Customer_ParentNum = value;
				}
			}
		}
				
		/// <summary>
		/// BigInt column mapped to long?. Like every field here, it accepts any value, including
		/// negatives.
		/// </summary>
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
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Address", DbType="NVarChar(MAX)")]
		public string Customer_Address
		{
			get
			{
				return this._Customer_Address;
			}
			set
			{
				if ((this._Customer_Address != value))
				{
					this._Customer_Address = value;
				}
			}
		}
				
		/// <summary>
		/// Money column mapped to decimal?, compared in its setter with the same trailing-zero rule
		/// shown for CRemainAmount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Credit_ByDocument", DbType="Money")]
		public System.Nullable<decimal> Customer_Credit_ByDocument
		{
			get
			{
				return this._Customer_Credit_ByDocument;
			}
			set
			{
				if ((this._Customer_Credit_ByDocument != value))
				{
					this._Customer_Credit_ByDocument = value;
				}
			}
		}
				
		/// <summary>
		/// Money column mapped to decimal?. It is kept separately from Customer_Credit_ByDocument;
		/// the class does not add or relate the two amounts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Credit_NoDocument", DbType="Money")]
		public System.Nullable<decimal> Customer_Credit_NoDocument
		{
			get
			{
				return this._Customer_Credit_NoDocument;
			}
			set
			{
				if ((this._Customer_Credit_NoDocument != value))
				{
					this._Customer_Credit_NoDocument = value;
				}
			}
		}
				
		/// <summary>
		/// Float column mapped to double?. The comparison in its setter follows IEEE rules.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Clearing_Duration", DbType="Float")]
		public System.Nullable<double> Customer_Clearing_Duration
		{
			get
			{
				return this._Customer_Clearing_Duration;
			}
			set
			{
				// Lifted double != treats NaN as unequal to itself. A stored NaN is therefore
				// overwritten by each new NaN, although the visible value does not change.
				if ((this._Customer_Clearing_Duration != value))
				{
					this._Customer_Clearing_Duration = value;
				}
			}
		}
				
		/// <summary>
		/// Bit column mapped to bool?, which has three states: true, false, and null for a NULL
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ShowRemAcc_FacPrint", DbType="Bit")]
		public System.Nullable<bool> Customer_ShowRemAcc_FacPrint
		{
			get
			{
				return this._Customer_ShowRemAcc_FacPrint;
			}
			set
			{
				// A stored null against an incoming false gives true for the lifted !=, so the
				// field becomes false. A stored false against an incoming false writes nothing.
				if ((this._Customer_ShowRemAcc_FacPrint != value))
				{
					this._Customer_ShowRemAcc_FacPrint = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Description", DbType="NVarChar(MAX)")]
		public string Customer_Description
		{
			get
			{
				return this._Customer_Description;
			}
			set
			{
				if ((this._Customer_Description != value))
				{
					this._Customer_Description = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Delivery_Place", DbType="NVarChar(MAX)")]
		public string Customer_Delivery_Place
		{
			get
			{
				return this._Customer_Delivery_Place;
			}
			set
			{
				if ((this._Customer_Delivery_Place != value))
				{
					this._Customer_Delivery_Place = value;
				}
			}
		}
				
		/// <summary>
		/// Text column handled exactly like the other strings. This class applies no
		/// transformation, masking or checking to the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Access_Password", DbType="NVarChar(MAX)")]
		public string Customer_Access_Password
		{
			get
			{
				return this._Customer_Access_Password;
			}
			set
			{
				if ((this._Customer_Access_Password != value))
				{
					this._Customer_Access_Password = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_National_Code", DbType="NVarChar(MAX)")]
		public string Customer_National_Code
		{
			get
			{
				return this._Customer_National_Code;
			}
			set
			{
				if ((this._Customer_National_Code != value))
				{
					this._Customer_National_Code = value;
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
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Tell", DbType="NVarChar(MAX)")]
		public string Customer_Tell
		{
			get
			{
				return this._Customer_Tell;
			}
			set
			{
				if ((this._Customer_Tell != value))
				{
					this._Customer_Tell = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Mobile", DbType="NVarChar(MAX)")]
		public string Customer_Mobile
		{
			get
			{
				return this._Customer_Mobile;
			}
			set
			{
				if ((this._Customer_Mobile != value))
				{
					this._Customer_Mobile = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Fax", DbType="NVarChar(MAX)")]
		public string Customer_Fax
		{
			get
			{
				return this._Customer_Fax;
			}
			set
			{
				if ((this._Customer_Fax != value))
				{
					this._Customer_Fax = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Email", DbType="NVarChar(MAX)")]
		public string Customer_Email
		{
			get
			{
				return this._Customer_Email;
			}
			set
			{
				if ((this._Customer_Email != value))
				{
					this._Customer_Email = value;
				}
			}
		}
				
		/// <summary>
		/// Bit column mapped to bool?. A NULL here yields null rather than false, so a test like
		/// Customer_Marital == true excludes both false and null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Marital", DbType="Bit")]
		public System.Nullable<bool> Customer_Marital
		{
			get
			{
				return this._Customer_Marital;
			}
			set
			{
				if ((this._Customer_Marital != value))
				{
					this._Customer_Marital = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_WebSite", DbType="NVarChar(MAX)")]
		public string Customer_WebSite
		{
			get
			{
				return this._Customer_WebSite;
			}
			set
			{
				if ((this._Customer_WebSite != value))
				{
					this._Customer_WebSite = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Postal_Code", DbType="NVarChar(MAX)")]
		public string Customer_Postal_Code
		{
			get
			{
				return this._Customer_Postal_Code;
			}
			set
			{
				if ((this._Customer_Postal_Code != value))
				{
					this._Customer_Postal_Code = value;
				}
			}
		}
				
		/// <summary>
		/// Date column mapped to DateTime?. Its time part is midnight, so comparing it with a
		/// DateTime that carries a time of day needs .Date on the other side.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Duration", DbType="Date")]
		public System.Nullable<System.DateTime> Customer_Duration
		{
			get
			{
				return this._Customer_Duration;
			}
			set
			{
				if ((this._Customer_Duration != value))
				{
					this._Customer_Duration = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Duration_Title", DbType="NVarChar(MAX)")]
		public string Customer_Duration_Title
		{
			get
			{
				return this._Customer_Duration_Title;
			}
			set
			{
				if ((this._Customer_Duration_Title != value))
				{
					this._Customer_Duration_Title = value;
				}
			}
		}
				
		/// <summary>
		/// Date column mapped to DateTime? with a midnight time part, like Customer_Duration.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_BirthDate", DbType="Date")]
		public System.Nullable<System.DateTime> Customer_BirthDate
		{
			get
			{
				return this._Customer_BirthDate;
			}
			set
			{
				if ((this._Customer_BirthDate != value))
				{
					this._Customer_BirthDate = value;
				}
			}
		}
				
		/// <summary>
		/// The column is declared NVarChar(31), but the property accepts a string of any length.
		/// Only the database side applies the limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Clearing_Mounth", DbType="NVarChar(31)")]
		public string Customer_Clearing_Mounth
		{
			get
			{
				return this._Customer_Clearing_Mounth;
			}
			set
			{
				if ((this._Customer_Clearing_Mounth != value))
				{
					this._Customer_Clearing_Mounth = value;
				}
			}
		}
				
		/// <summary>
		/// The column is declared NVarChar(7), and this class does not check the length of the
		/// string assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Clearing_Week", DbType="NVarChar(7)")]
		public string Customer_Clearing_Week
		{
			get
			{
				return this._Customer_Clearing_Week;
			}
			set
			{
				if ((this._Customer_Clearing_Week != value))
				{
					this._Customer_Clearing_Week = value;
				}
			}
		}
				
		/// <summary>
		/// Money column mapped to decimal?, kept apart from CRemainAmount; the class does not
		/// reconcile the two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Remained", DbType="Money")]
		public System.Nullable<decimal> Customer_Remained
		{
			get
			{
				return this._Customer_Remained;
			}
			set
			{
				if ((this._Customer_Remained != value))
				{
					this._Customer_Remained = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Gurantee_Document", DbType="NVarChar(MAX)")]
		public string Customer_Gurantee_Document
		{
			get
			{
				return this._Customer_Gurantee_Document;
			}
			set
			{
				if ((this._Customer_Gurantee_Document != value))
				{
					this._Customer_Gurantee_Document = value;
				}
			}
		}
				
		/// <summary>
		/// BigInt column mapped to long?, stored separately from Customer_CustomerCode.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Coding", DbType="BigInt")]
		public System.Nullable<long> Customer_Coding
		{
			get
			{
				return this._Customer_Coding;
			}
			set
			{
				if ((this._Customer_Coding != value))
				{
					this._Customer_Coding = value;
				}
			}
		}
				
		/// <summary>
		/// DateTime column mapped to DateTime?. Unlike the Date columns, its time of day is
		/// preserved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Customer_DateSet
		{
			get
			{
				return this._Customer_DateSet;
			}
			set
			{
				if ((this._Customer_DateSet != value))
				{
					this._Customer_DateSet = value;
				}
			}
		}
				
		/// <summary>
		/// Bit column mapped to bool?. A null value is neither true nor false, so code branching on
		/// it must choose how to treat null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Recycle", DbType="Bit")]
		public System.Nullable<bool> Customer_Recycle
		{
			get
			{
				return this._Customer_Recycle;
			}
			set
			{
				if ((this._Customer_Recycle != value))
				{
					this._Customer_Recycle = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Customer_RecycleUSID
		{
			get
			{
				return this._Customer_RecycleUSID;
			}
			set
			{
				if ((this._Customer_RecycleUSID != value))
				{
					this._Customer_RecycleUSID = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_EconomicCode", DbType="NVarChar(MAX)")]
		public string Customer_EconomicCode
		{
			get
			{
				return this._Customer_EconomicCode;
			}
			set
			{
				if ((this._Customer_EconomicCode != value))
				{
					this._Customer_EconomicCode = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_RegisterNumber", DbType="NVarChar(MAX)")]
		public string Customer_RegisterNumber
		{
			get
			{
				return this._Customer_RegisterNumber;
			}
			set
			{
				if ((this._Customer_RegisterNumber != value))
				{
					this._Customer_RegisterNumber = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_NationalNumber", DbType="NVarChar(MAX)")]
		public string Customer_NationalNumber
		{
			get
			{
				return this._Customer_NationalNumber;
			}
			set
			{
				if ((this._Customer_NationalNumber != value))
				{
					this._Customer_NationalNumber = value;
				}
			}
		}
				
		/// <summary>
		/// Int column mapped to int?. The class attaches no meaning to particular numbers and
		/// accepts any int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_EnabledType", DbType="Int")]
		public System.Nullable<int> Customer_EnabledType
		{
			get
			{
				return this._Customer_EnabledType;
			}
			set
			{
				if ((this._Customer_EnabledType != value))
				{
					this._Customer_EnabledType = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Nickname", DbType="NVarChar(MAX)")]
		public string Customer_Nickname
		{
			get
			{
				return this._Customer_Nickname;
			}
			set
			{
				if ((this._Customer_Nickname != value))
				{
					this._Customer_Nickname = value;
				}
			}
		}
				
		/// <summary>
		/// Bit column mapped to bool?, with the same three-state rule as the other Bit columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_BongahMojodiMinus", DbType="Bit")]
		public System.Nullable<bool> Customer_BongahMojodiMinus
		{
			get
			{
				return this._Customer_BongahMojodiMinus;
			}
			set
			{
				if ((this._Customer_BongahMojodiMinus != value))
				{
					this._Customer_BongahMojodiMinus = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CityZoneID", DbType="Int")]
		public System.Nullable<int> Customer_CityZoneID
		{
			get
			{
				return this._Customer_CityZoneID;
			}
			set
			{
				if ((this._Customer_CityZoneID != value))
				{
					this._Customer_CityZoneID = value;
				}
			}
		}
				
		/// <summary>
		/// Bit column mapped to bool?. A test such as Customer_IsActive ?? false makes null count
		/// as false; the class itself leaves null as null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_IsActive", DbType="Bit")]
		public System.Nullable<bool> Customer_IsActive
		{
			get
			{
				return this._Customer_IsActive;
			}
			set
			{
				if ((this._Customer_IsActive != value))
				{
					this._Customer_IsActive = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_SubscriptionCode", DbType="NVarChar(MAX)")]
		public string Customer_SubscriptionCode
		{
			get
			{
				return this._Customer_SubscriptionCode;
			}
			set
			{
				if ((this._Customer_SubscriptionCode != value))
				{
					this._Customer_SubscriptionCode = value;
				}
			}
		}
				
		/// <summary>
		/// Float column mapped to double?. The class imposes no range on it, so values outside 0 to
		/// 100 are stored unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PercentVisitor", DbType="Float")]
		public System.Nullable<double> Customer_PercentVisitor
		{
			get
			{
				return this._Customer_PercentVisitor;
			}
			set
			{
				if ((this._Customer_PercentVisitor != value))
				{
					this._Customer_PercentVisitor = value;
				}
			}
		}
				
		/// <summary>
		/// Float column mapped to double? with no range check, like Customer_PercentVisitor.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PercentDiscount", DbType="Float")]
		public System.Nullable<double> Customer_PercentDiscount
		{
			get
			{
				return this._Customer_PercentDiscount;
			}
			set
			{
				if ((this._Customer_PercentDiscount != value))
				{
					this._Customer_PercentDiscount = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_MobileTwo", DbType="NVarChar(MAX)")]
		public string Customer_MobileTwo
		{
			get
			{
				return this._Customer_MobileTwo;
			}
			set
			{
				if ((this._Customer_MobileTwo != value))
				{
					this._Customer_MobileTwo = value;
				}
			}
		}
				
		/// <summary>
		/// Int column mapped to int?. Null and any int are accepted as they come from the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PriceListID", DbType="Int")]
		public System.Nullable<int> Customer_PriceListID
		{
			get
			{
				return this._Customer_PriceListID;
			}
			set
			{
				if ((this._Customer_PriceListID != value))
				{
					this._Customer_PriceListID = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_OtherCustomer", DbType="Bit")]
		public System.Nullable<bool> Customer_OtherCustomer
		{
			get
			{
				return this._Customer_OtherCustomer;
			}
			set
			{
				if ((this._Customer_OtherCustomer != value))
				{
					this._Customer_OtherCustomer = value;
				}
			}
		}
				
		/// <summary>
		/// CityCode is long? while ParentCode below is int?. Moving a value from the first to the
		/// second needs a cast that overflows above 2,147,483,647.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CityCode", DbType="BigInt")]
		public System.Nullable<long> CityCode
		{
			get
			{
				return this._CityCode;
			}
			set
			{
				if ((this._CityCode != value))
				{
					this._CityCode = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CityName", DbType="NVarChar(MAX)")]
		public string CityName
		{
			get
			{
				return this._CityName;
			}
			set
			{
				if ((this._CityName != value))
				{
					this._CityName = value;
				}
			}
		}
				
		/// <summary>
		/// Int column mapped to int?, narrower than CityCode.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentCode", DbType="Int")]
		public System.Nullable<int> ParentCode
		{
			get
			{
				return this._ParentCode;
			}
			set
			{
				if ((this._ParentCode != value))
				{
					this._ParentCode = value;
				}
			}
		}
				
		/// <summary>
		/// The name columns in this block are plain NVarChar(MAX) strings. The class does not link
		/// them to the matching _ID properties, so each can be null on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountGroupName", DbType="NVarChar(MAX)")]
		public string AccountGroupName
		{
			get
			{
				return this._AccountGroupName;
			}
			set
			{
				if ((this._AccountGroupName != value))
				{
					this._AccountGroupName = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountStatusName", DbType="NVarChar(MAX)")]
		public string AccountStatusName
		{
			get
			{
				return this._AccountStatusName;
			}
			set
			{
				if ((this._AccountStatusName != value))
				{
					this._AccountStatusName = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountTypeName", DbType="NVarChar(MAX)")]
		public string AccountTypeName
		{
			get
			{
				return this._AccountTypeName;
			}
			set
			{
				if ((this._AccountTypeName != value))
				{
					this._AccountTypeName = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyUnitName", DbType="NVarChar(MAX)")]
		public string CurrencyUnitName
		{
			get
			{
				return this._CurrencyUnitName;
			}
			set
			{
				if ((this._CurrencyUnitName != value))
				{
					this._CurrencyUnitName = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerGroupName", DbType="NVarChar(MAX)")]
		public string CustomerGroupName
		{
			get
			{
				return this._CustomerGroupName;
			}
			set
			{
				if ((this._CustomerGroupName != value))
				{
					this._CustomerGroupName = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerTypeName", DbType="NVarChar(MAX)")]
		public string CustomerTypeName
		{
			get
			{
				return this._CustomerTypeName;
			}
			set
			{
				if ((this._CustomerTypeName != value))
				{
					this._CustomerTypeName = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalRegionName", DbType="NVarChar(MAX)")]
		public string PostalRegionName
		{
			get
			{
				return this._PostalRegionName;
			}
			set
			{
				if ((this._PostalRegionName != value))
				{
					this._PostalRegionName = value;
				}
			}
		}
				
		/// <summary>
		/// Visitor_Id comes from its own result column, separate from Customer_Visitor_Id. If the
		/// two differ in a row, this class keeps both values as delivered.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Id", DbType="Int")]
		public System.Nullable<int> Visitor_Id
		{
			get
			{
				return this._Visitor_Id;
			}
			set
			{
				if ((this._Visitor_Id != value))
				{
					this._Visitor_Id = value;
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Name", DbType="NVarChar(MAX)")]
		public string Visitor_Name
		{
			get
			{
				return this._Visitor_Name;
			}
			set
			{
				if ((this._Visitor_Name != value))
				{
					this._Visitor_Name = value;
				}
			}
		}
				
		/// <summary>
		/// Text column mapped to string. Like Visitor_Name, it is null when the row carries NULL in
		/// that column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Family", DbType="NVarChar(MAX)")]
		public string Visitor_Family
		{
			get
			{
				return this._Visitor_Family;
			}
			set
			{
				if ((this._Visitor_Family != value))
				{
					this._Visitor_Family = value;
				}
			}
		}
				
		/// <summary>
		/// Int column mapped to int?. Like every other property, it binds by its own name to the
		/// column with that name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_CustomerID", DbType="Int")]
		public System.Nullable<int> Visitor_CustomerID
		{
			get
			{
				return this._Visitor_CustomerID;
			}
			set
			{
				// The same compare-then-assign pattern as every other setter. Equal values,
				// including null against null, leave the field untouched.
				if ((this._Visitor_CustomerID != value))
				{
					this._Visitor_CustomerID = value;
				}
			}
		}
	}
}
