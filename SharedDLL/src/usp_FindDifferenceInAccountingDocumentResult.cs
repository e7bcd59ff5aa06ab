/*
 * Holds one row of a stored-procedure result that places customer columns, accounting document
 * header columns and accounting document detail columns side by side, under the prefixes Refer,
 * Customer, AccountingDocument and AccountingDocDetail. LINQ to SQL builds an instance with the
 * parameterless constructor. It then writes each column value straight into the private field
 * named as Storage in the matching ColumnAttribute. Callers afterwards read the public properties.
 * Each property is a plain wrapper over its own field, so instances share no state and need no
 * particular order of calls. The class computes nothing and checks nothing beyond a skip-if-equal
 * test in each setter.
 */
namespace SharedDLL
{
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	
	public partial class usp_FindDifferenceInAccountingDocumentResult
	{
		
		/// <summary>
		/// Every private field below is the Storage target named in its property's ColumnAttribute,
		/// so LINQ to SQL writes these fields directly when it reads a row and never goes through
		/// the setters. This one is nullable because its column is BigInt without NOT NULL; a
		/// database null arrives here as null, not as 0.
		/// </summary>
		private System.Nullable<long> _radif;
		
		/// <summary>
		/// NVarChar(MAX) maps to string with no length limit, and a database null leaves the
		/// reference null, not empty.
		/// </summary>
		private string _Refer_Name;
		
		/// <summary>
		/// Non-nullable because the mapped column is declared Int NOT NULL. Before a row is
		/// materialized it holds the default 0, which a caller cannot tell apart from a real 0.
		/// </summary>
		private int _Refer_ID;
		
		/// <summary>
		/// The Customer block starts here. Like Refer_ID this is Int NOT NULL and so is a plain int
		/// defaulting to 0, while the customer fields that follow are nullable or strings.
		/// </summary>
		private int _Customer_ID;
		
		/// <summary>
		/// The nullable int fields in this run each take null whenever their column is null in the
		/// result row. Code reading them must check HasValue or use GetValueOrDefault, because
		/// reading Value on null throws InvalidOperationException.
		/// </summary>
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
		/// BigInt columns land in long? fields, so values above the Int32 range are kept without
		/// truncation.
		/// </summary>
		private System.Nullable<long> _Customer_ParentNum;
		
		private System.Nullable<long> _Customer_CustomerCode;
		
		private string _Customer_Address;
		
		/// <summary>
		/// Money columns map to decimal?. SQL Server money keeps four decimal places, so a value
		/// read from it carries at most four fractional digits, for example 1250.7500.
		/// </summary>
		private System.Nullable<decimal> _Customer_Credit_ByDocument;
		
		private System.Nullable<decimal> _Customer_Credit_NoDocument;
		
		/// <summary>
		/// Float columns map to double?, which matches SQL Server's default 53-bit float, so no
		/// precision is lost on read.
		/// </summary>
		private System.Nullable<double> _Customer_Clearing_Duration;
		
		/// <summary>
		/// Bit columns map to bool?, giving three states: true, false, or null when the column is
		/// null. A plain if on the field will not compile, so callers compare against true or use
		/// GetValueOrDefault.
		/// </summary>
		private System.Nullable<bool> _Customer_ShowRemAcc_FacPrint;
		
		private string _Customer_Description;
		
		private string _Customer_Delivery_Place;
		
		/// <summary>
		/// Like the other NVarChar(MAX) fields, this string is stored and returned exactly as read
		/// from the row; this class applies no transformation to it.
		/// </summary>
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
		/// A Date column maps to DateTime? with the time part at midnight. For example, a stored
		/// date reads back as that day at 00:00:00.
		/// </summary>
		private System.Nullable<System.DateTime> _Customer_Duration;
		
		private string _Customer_Duration_Title;
		
		private System.Nullable<System.DateTime> _Customer_BirthDate;
		
		/// <summary>
		/// The column is NVarChar(31), but that length lives only in the attribute text. Nothing in
		/// this class cuts or rejects a longer string assigned in memory.
		/// </summary>
		private string _Customer_Clearing_Mounth;
		
		/// <summary>
		/// NVarChar(7) is likewise recorded only in the attribute; a longer string assigned through
		/// the setter is kept whole.
		/// </summary>
		private string _Customer_Clearing_Week;
		
		private System.Nullable<decimal> _Customer_Remained;
		
		private string _Customer_Gurantee_Document;
		
		private System.Nullable<long> _Customer_Coding;
		
		/// <summary>
		/// DateTime columns keep both date and time, unlike the Date columns above, which carry
		/// only the day.
		/// </summary>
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
		
		/// <summary>
		/// The AccountingDocument block starts here. Its identifier is Int NOT NULL, so it is a
		/// plain int defaulting to 0, while the remaining header fields are nullable.
		/// </summary>
		private int _AccountingDocument_ID;
		
		private System.Nullable<int> _AccountingDocument_USID;
		
		/// <summary>
		/// This is filled from its own column independently of Refer_ID. Nothing in the class keeps
		/// the two equal.
		/// </summary>
		private System.Nullable<int> _AccountingDocument_ReferID;
		
		private System.Nullable<int> _AccountingDocument_Number;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;
		
		/// <summary>
		/// Held as decimal? because its column is money, so any fractional part up to four places
		/// is kept rather than rounded to a whole number.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		private string _AccountingDocument_Description;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateSet;
		
		private System.Nullable<bool> _AccountingDocument_Recycle;
		
		private System.Nullable<int> _AccountingDocument_RecycleID;
		
		private System.Nullable<int> _AccountingDocument_RecycleUSID;
		
		private System.Nullable<System.DateTime> _AccountingDocument_RecycleDateSet;
		
		/// <summary>
		/// Nullable int filled straight from its column; the class does not relate it to any other
		/// identifier in the row.
		/// </summary>
		private System.Nullable<int> _AccountingDocument_Referjournal;
		
		/// <summary>
		/// Date-typed, so only the day is kept. The matching DateSet field further down is DateTime
		/// and keeps the time of day.
		/// </summary>
		private System.Nullable<System.DateTime> _AccountingDocument_DefinateDate;
		
		private System.Nullable<System.DateTime> _AccountingDocument_PermenentDate;
		
		private System.Nullable<int> _AccountingDocument_DefinateStatus;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DefinateDateSet;
		
		private System.Nullable<System.DateTime> _AccountingDocument_PermenentDateSet;
		
		/// <summary>
		/// Money-typed like IDCode, so it reads back as a decimal with up to four fractional digits
		/// even when the stored value is whole, for example 17.0000.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocument_FixedNumber;
		
		private System.Nullable<decimal> _AccountingDocument_PreviousDocNumber;
		
		private System.Nullable<int> _AccountingDocument_DocumentType;
		
		private System.Nullable<decimal> _AccountingDocument_BillNumber;
		
		/// <summary>
		/// The AccountingDocDetail block starts here. Like the other identifiers marked NOT NULL it
		/// is a plain int defaulting to 0.
		/// </summary>
		private int _AccountingDocDetail_ID;
		
		/// <summary>
		/// Filled independently of AccountingDocument_ID. Any agreement between the two comes from
		/// the query result, not from this class.
		/// </summary>
		private System.Nullable<int> _AccountingDocDetail_AccDocumentID;
		
		private System.Nullable<long> _AccountingDocDetail_Coding;
		
		private string _AccountingDocDetail_Description;
		
		private System.Nullable<int> _AccountingDocDetail_Row;
		
		/// <summary>
		/// Debtor and creditor amounts are separate nullable decimals from money columns. A null
		/// here means the column was null, which is distinct from 0.0000, so sums over rows must
		/// decide how to treat null.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocDetail_DebtorAmount;
		
		private System.Nullable<decimal> _AccountingDocDetail_CreditorAmount;
		
		private System.Nullable<int> _AccountingDocDetail_Count;
		
		private System.Nullable<int> _AccountingDocDetail_CurrencyID;
		
		/// <summary>
		/// A money column read as decimal?, so a rate such as 0.12345 stored in the database would
		/// already be held as 0.1235 by SQL Server's four-place money scale.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocDetail_CurrencyPrice;
		
		private System.Nullable<int> _AccountingDocDetail_floatCodeID;
		
		/// <summary>
		/// This is separate from the non-nullable Customer_ID field near the top. It may be null
		/// while Customer_ID is never null, and the class does not compare or sync them.
		/// </summary>
		private System.Nullable<int> _AccountingDocDetail_Customer_ID;
		
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to materialize rows. Left empty, it
		/// leaves every nullable field and string null and every non-nullable int at 0 until the
		/// row is copied in.
		/// </summary>
		public usp_FindDifferenceInAccountingDocumentResult()
		{
		}
		
		/// <summary>
		/// The attribute ties this property to the result column of the same name. DbType BigInt
		/// without NOT NULL is why the type is long? rather than long.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_radif", DbType="BigInt")]
		public System.Nullable<long> radif
		{
			// Returns the field as filled; when the column was null this yields null, so callers
			// must handle the empty case.
			get
			{
				return this._radif;
			}
			// Every setter in this class follows this shape: compare, then assign. It raises no
			// change notification, so the guard only skips a write of an equal value.
			set
			{
				// For nullable types != is lifted: null against null gives false and skips the
				// write, null against 5 gives true. For example, setting 7 when the field holds 7
				// leaves the field untouched.
				if ((this._radif != value))
				{
					this._radif = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) means no length cap. The mapped name is the exact result column name, so
		/// renaming the column in the procedure breaks this mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Refer_Name", DbType="NVarChar(MAX)")]
		public string Refer_Name
		{
			get
			{
				return this._Refer_Name;
			}
			set
			{
				// String != compares contents, not references. Assigning a different string
				// instance with the same text is skipped, and the field keeps its existing
				// instance.
				if ((this._Refer_Name != value))
				{
					this._Refer_Name = value;
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL maps to plain int. This setter's guard is an ordinary int comparison, so
		/// setting 0 on a fresh instance does nothing, since 0 is already the default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Refer_ID", DbType="Int NOT NULL")]
		public int Refer_ID
		{
			get
			{
				return this._Refer_ID;
			}
			set
			{
				if ((this._Refer_ID != value))
				{
					this._Refer_ID = value;
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL like Refer_ID, so the property can never return null, only the default 0
		/// before materialization.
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
		
		/// <summary>
		/// Nullable int: reading Value on a row where this column was null throws, so use HasValue
		/// first.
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
				// Lifted comparison: if the field holds 3 and null is assigned, 3 != null is true
				// and the field becomes null.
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
		/// The property name is taken exactly from the result column; LINQ to SQL matches by this
		/// name, so its spelling must stay the same as the column.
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
		/// BigInt maps to long?, so values beyond int range, such as 5000000000, are kept whole.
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
		/// The Money column reads as decimal?. Decimal equality ignores trailing zeros, so setting
		/// 100.00m when the field holds 100.0000m is skipped and the stored scale stays 4.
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
				// Example of that scale rule: the field holds 2.5000m, and 2.5m is assigned;
				// 2.5000m != 2.5m is false, so ToString still prints 2.5000.
				if ((this._Customer_Credit_ByDocument != value))
				{
					this._Customer_Credit_ByDocument = value;
				}
			}
		}
		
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
		/// Float maps to double?. For NaN, != always returns true, so assigning NaN over NaN
		/// rewrites the field; for ordinary numbers the guard behaves as equality.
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
				if ((this._Customer_Clearing_Duration != value))
				{
					this._Customer_Clearing_Duration = value;
				}
			}
		}
		
		/// <summary>
		/// Bit maps to bool?. A caller testing == true treats null and false alike, while == false
		/// is true only for a stored false.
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
		/// Date maps to DateTime?, with the time at midnight regardless of the column's content in
		/// other fields.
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
				// DateTime != compares ticks only and ignores Kind. Assigning a value with the
				// same ticks but a different Kind is skipped, and the old Kind stays.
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
		/// The NVarChar(31) length here is information for the mapping only; the property accepts
		/// and returns strings of any length.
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
		/// NVarChar(7): as with the field above, a longer string assigned in code is stored
		/// unchanged by this setter.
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
		/// Money column read as decimal?; null and 0.0000 are different results and callers summing
		/// this must pick one meaning for null.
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
		/// DateTime column, so the full timestamp is preserved, unlike the Date-typed BirthDate and
		/// Duration properties above.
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
		/// Bit column: three-valued. Filtering rows on this needs an explicit choice for null, for
		/// example GetValueOrDefault(false).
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
		/// A nullable int whose values get no meaning in this class; it is passed through exactly
		/// as the column supplies it.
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
		/// The name is used exactly as it appears in the result column. The Bit type makes it a
		/// three-state bool?.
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
		/// Float maps to double?. The class applies no range check, so values outside 0 to 100 or
		/// negative values pass through as read.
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
		/// Same Float mapping and pass-through as the visitor percentage above; no bounds are
		/// enforced here.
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
		
		/// <summary>
		/// The last customer column. It is a Bit, so it is null when the column was null, not
		/// false.
		/// </summary>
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
		/// Int NOT NULL makes this a plain int. The setter's guard compares ints directly, with no
		/// null case.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ID", DbType="Int NOT NULL")]
		public int AccountingDocument_ID
		{
			get
			{
				return this._AccountingDocument_ID;
			}
			set
			{
				if ((this._AccountingDocument_ID != value))
				{
					this._AccountingDocument_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_USID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_USID
		{
			get
			{
				return this._AccountingDocument_USID;
			}
			set
			{
				if ((this._AccountingDocument_USID != value))
				{
					this._AccountingDocument_USID = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable and filled on its own. Refer_ID above is non-nullable, so a row can have
		/// Refer_ID set while this is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ReferID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_ReferID
		{
			get
			{
				return this._AccountingDocument_ReferID;
			}
			set
			{
				if ((this._AccountingDocument_ReferID != value))
				{
					this._AccountingDocument_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Number", DbType="Int")]
		public System.Nullable<int> AccountingDocument_Number
		{
			get
			{
				return this._AccountingDocument_Number;
			}
			set
			{
				if ((this._AccountingDocument_Number != value))
				{
					this._AccountingDocument_Number = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime column: both date and time survive, so comparing two documents by day needs
		/// .Date on the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DateDoc", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_DateDoc
		{
			get
			{
				return this._AccountingDocument_DateDoc;
			}
			set
			{
				if ((this._AccountingDocument_DateDoc != value))
				{
					this._AccountingDocument_DateDoc = value;
				}
			}
		}
		
		/// <summary>
		/// Money type means this decimal may carry four fractional digits; formatting it as an
		/// integer needs explicit rounding or a format string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_IDCode", DbType="Money")]
		public System.Nullable<decimal> AccountingDocument_IDCode
		{
			get
			{
				return this._AccountingDocument_IDCode;
			}
			set
			{
				if ((this._AccountingDocument_IDCode != value))
				{
					this._AccountingDocument_IDCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Description", DbType="NVarChar(MAX)")]
		public string AccountingDocument_Description
		{
			get
			{
				return this._AccountingDocument_Description;
			}
			set
			{
				if ((this._AccountingDocument_Description != value))
				{
					this._AccountingDocument_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_DateSet
		{
			get
			{
				return this._AccountingDocument_DateSet;
			}
			set
			{
				if ((this._AccountingDocument_DateSet != value))
				{
					this._AccountingDocument_DateSet = value;
				}
			}
		}
		
		/// <summary>
		/// Bit flag returned as bool?. The three recycle-related values that follow are nullable as
		/// well and may be null independently of this flag.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Recycle", DbType="Bit")]
		public System.Nullable<bool> AccountingDocument_Recycle
		{
			get
			{
				return this._AccountingDocument_Recycle;
			}
			set
			{
				if ((this._AccountingDocument_Recycle != value))
				{
					this._AccountingDocument_Recycle = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_RecycleID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_RecycleID
		{
			get
			{
				return this._AccountingDocument_RecycleID;
			}
			set
			{
				if ((this._AccountingDocument_RecycleID != value))
				{
					this._AccountingDocument_RecycleID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_RecycleUSID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_RecycleUSID
		{
			get
			{
				return this._AccountingDocument_RecycleUSID;
			}
			set
			{
				if ((this._AccountingDocument_RecycleUSID != value))
				{
					this._AccountingDocument_RecycleUSID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_RecycleDateSet
		{
			get
			{
				return this._AccountingDocument_RecycleDateSet;
			}
			set
			{
				if ((this._AccountingDocument_RecycleDateSet != value))
				{
					this._AccountingDocument_RecycleDateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Referjournal", DbType="Int")]
		public System.Nullable<int> AccountingDocument_Referjournal
		{
			get
			{
				return this._AccountingDocument_Referjournal;
			}
			set
			{
				if ((this._AccountingDocument_Referjournal != value))
				{
					this._AccountingDocument_Referjournal = value;
				}
			}
		}
		
		/// <summary>
		/// Date type, so only the day is kept. The DefinateDateSet property below is DateTime and
		/// keeps the time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DefinateDate", DbType="Date")]
		public System.Nullable<System.DateTime> AccountingDocument_DefinateDate
		{
			get
			{
				return this._AccountingDocument_DefinateDate;
			}
			set
			{
				if ((this._AccountingDocument_DefinateDate != value))
				{
					this._AccountingDocument_DefinateDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_PermenentDate", DbType="Date")]
		public System.Nullable<System.DateTime> AccountingDocument_PermenentDate
		{
			get
			{
				return this._AccountingDocument_PermenentDate;
			}
			set
			{
				if ((this._AccountingDocument_PermenentDate != value))
				{
					this._AccountingDocument_PermenentDate = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable int status passed through as read; no set of allowed values is enforced by
		/// this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DefinateStatus", DbType="Int")]
		public System.Nullable<int> AccountingDocument_DefinateStatus
		{
			get
			{
				return this._AccountingDocument_DefinateStatus;
			}
			set
			{
				if ((this._AccountingDocument_DefinateStatus != value))
				{
					this._AccountingDocument_DefinateStatus = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DefinateDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_DefinateDateSet
		{
			get
			{
				return this._AccountingDocument_DefinateDateSet;
			}
			set
			{
				if ((this._AccountingDocument_DefinateDateSet != value))
				{
					this._AccountingDocument_DefinateDateSet = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime column, so it keeps the time of day, unlike PermenentDate above, which is Date
		/// only.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_PermenentDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_PermenentDateSet
		{
			get
			{
				return this._AccountingDocument_PermenentDateSet;
			}
			set
			{
				if ((this._AccountingDocument_PermenentDateSet != value))
				{
					this._AccountingDocument_PermenentDateSet = value;
				}
			}
		}
		
		/// <summary>
		/// Money column in decimal?; even a whole stored number reads back with scale 4, which
		/// shows in ToString output.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_FixedNumber", DbType="Money")]
		public System.Nullable<decimal> AccountingDocument_FixedNumber
		{
			get
			{
				return this._AccountingDocument_FixedNumber;
			}
			set
			{
				if ((this._AccountingDocument_FixedNumber != value))
				{
					this._AccountingDocument_FixedNumber = value;
				}
			}
		}
		
		/// <summary>
		/// Held as decimal? for the same money mapping. Equal numeric values with different scales
		/// are treated as equal by the setter's guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_PreviousDocNumber", DbType="Money")]
		public System.Nullable<decimal> AccountingDocument_PreviousDocNumber
		{
			get
			{
				return this._AccountingDocument_PreviousDocNumber;
			}
			set
			{
				if ((this._AccountingDocument_PreviousDocNumber != value))
				{
					this._AccountingDocument_PreviousDocNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DocumentType", DbType="Int")]
		public System.Nullable<int> AccountingDocument_DocumentType
		{
			get
			{
				return this._AccountingDocument_DocumentType;
			}
			set
			{
				if ((this._AccountingDocument_DocumentType != value))
				{
					this._AccountingDocument_DocumentType = value;
				}
			}
		}
		
		/// <summary>
		/// The last header column, also Money. Its value is held as decimal and keeps up to four
		/// fractional digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_BillNumber", DbType="Money")]
		public System.Nullable<decimal> AccountingDocument_BillNumber
		{
			get
			{
				return this._AccountingDocument_BillNumber;
			}
			set
			{
				if ((this._AccountingDocument_BillNumber != value))
				{
					this._AccountingDocument_BillNumber = value;
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL, so plain int with default 0. It is independent of AccountingDocument_ID;
		/// the class does not link them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_ID", DbType="Int NOT NULL")]
		public int AccountingDocDetail_ID
		{
			get
			{
				return this._AccountingDocDetail_ID;
			}
			set
			{
				if ((this._AccountingDocDetail_ID != value))
				{
					this._AccountingDocDetail_ID = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable, while AccountingDocument_ID is not. Whether the two match in a row depends
		/// only on the query output.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_AccDocumentID", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_AccDocumentID
		{
			get
			{
				return this._AccountingDocDetail_AccDocumentID;
			}
			set
			{
				if ((this._AccountingDocDetail_AccDocumentID != value))
				{
					this._AccountingDocDetail_AccDocumentID = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to long?, the same width as Customer_Coding. The two are separate fields,
		/// and this class does not compare them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Coding", DbType="BigInt")]
		public System.Nullable<long> AccountingDocDetail_Coding
		{
			get
			{
				return this._AccountingDocDetail_Coding;
			}
			set
			{
				if ((this._AccountingDocDetail_Coding != value))
				{
					this._AccountingDocDetail_Coding = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Description", DbType="NVarChar(MAX)")]
		public string AccountingDocDetail_Description
		{
			get
			{
				return this._AccountingDocDetail_Description;
			}
			set
			{
				if ((this._AccountingDocDetail_Description != value))
				{
					this._AccountingDocDetail_Description = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable int read from its column. Ordering rows by it must place nulls explicitly,
		/// because comparisons with null on int? always return false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Row", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_Row
		{
			get
			{
				return this._AccountingDocDetail_Row;
			}
			set
			{
				if ((this._AccountingDocDetail_Row != value))
				{
					this._AccountingDocDetail_Row = value;
				}
			}
		}
		
		/// <summary>
		/// Money in decimal?. Together with CreditorAmount it is read independently; the class does
		/// not check that only one of the two is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_DebtorAmount", DbType="Money")]
		public System.Nullable<decimal> AccountingDocDetail_DebtorAmount
		{
			get
			{
				return this._AccountingDocDetail_DebtorAmount;
			}
			set
			{
				if ((this._AccountingDocDetail_DebtorAmount != value))
				{
					this._AccountingDocDetail_DebtorAmount = value;
				}
			}
		}
		
		/// <summary>
		/// Same mapping as DebtorAmount. For example, one row may have DebtorAmount 500.0000 and
		/// CreditorAmount null, and both reach the caller unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CreditorAmount", DbType="Money")]
		public System.Nullable<decimal> AccountingDocDetail_CreditorAmount
		{
			get
			{
				return this._AccountingDocDetail_CreditorAmount;
			}
			set
			{
				if ((this._AccountingDocDetail_CreditorAmount != value))
				{
					this._AccountingDocDetail_CreditorAmount = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable int with no range check, so zero or negative counts pass through as read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Count", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_Count
		{
			get
			{
				return this._AccountingDocDetail_Count;
			}
			set
			{
				if ((this._AccountingDocDetail_Count != value))
				{
					this._AccountingDocDetail_Count = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CurrencyID", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_CurrencyID
		{
			get
			{
				return this._AccountingDocDetail_CurrencyID;
			}
			set
			{
				if ((this._AccountingDocDetail_CurrencyID != value))
				{
					this._AccountingDocDetail_CurrencyID = value;
				}
			}
		}
		
		/// <summary>
		/// Money type limits the stored rate to four decimal places before it reaches this decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> AccountingDocDetail_CurrencyPrice
		{
			get
			{
				return this._AccountingDocDetail_CurrencyPrice;
			}
			set
			{
				if ((this._AccountingDocDetail_CurrencyPrice != value))
				{
					this._AccountingDocDetail_CurrencyPrice = value;
				}
			}
		}
		
		/// <summary>
		/// The name is used exactly as it stands in the result column; it is a nullable int passed
		/// through unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_floatCodeID", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_floatCodeID
		{
			get
			{
				return this._AccountingDocDetail_floatCodeID;
			}
			set
			{
				if ((this._AccountingDocDetail_floatCodeID != value))
				{
					this._AccountingDocDetail_floatCodeID = value;
				}
			}
		}
		
		/// <summary>
		/// Last mapped column. It may differ from, or be null where, Customer_ID is set, since each
		/// is filled from its own column.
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
	}
}
