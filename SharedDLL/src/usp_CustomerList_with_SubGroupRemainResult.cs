/*
 * Holds one row of a stored procedure result set as a plain LINQ to SQL result object. Each
 * private field stores one column, and each public property carries a ColumnAttribute that names
 * that field and gives the column's SQL type. When LINQ to SQL materializes rows, it matches
 * result columns to these members by name and, because Storage is set, writes the fields directly
 * instead of calling the setters. The class keeps no other state, raises no change events and
 * checks no values, so every property holds exactly what the query returned or what caller code
 * last assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace SharedDLL
{
	public partial class usp_CustomerList_with_SubGroupRemainResult
	{
		
		/// <summary>
		/// Nullable because the column type is Int without NOT NULL. A row with no value stays null
		/// rather than becoming 0, so callers must check HasValue before using it as a key or in
		/// arithmetic.
		/// </summary>
		private System.Nullable<int> _Customer_ID;
		
		private string _Customer_Name;
		
		private string _Customer_family;
		
		private string _Customer_Nickname;
		
		/// <summary>
		/// BigInt maps to long, so a value such as 3,000,000,000, which is above the int range, is
		/// held without loss here but would not fit an int.
		/// </summary>
		private System.Nullable<long> _Customer_Coding;
		
		/// <summary>
		/// Money maps to decimal, so amounts keep exact base-10 fractions. Null means the column
		/// was null in the row, and callers that add these values must decide whether to treat null
		/// as 0.
		/// </summary>
		private System.Nullable<decimal> _Coding_Remained;
		
		private System.Nullable<int> _Customer_Company_ID;
		
		private System.Nullable<int> _Customer_CurrencyUnit_ID;
		
		private System.Nullable<long> _Customer_ParentNum;
		
		private System.Nullable<long> _Customer_CustomerCode;
		
		/// <summary>
		/// Kept as a string rather than a number, so leading zeros in a value such as "0012"
		/// survive the round trip.
		/// </summary>
		private string _Customer_National_Code;
		
		private string _Customer_Tell;
		
		private string _Customer_Mobile;
		
		private string _Customer_Address;
		
		private string _Customer_Fax;
		
		private string _Customer_Postal_Code;
		
		private string _Customer_Gurantee_Document;
		
		private string _Customer_EconomicCode;
		
		private string _Customer_RegisterNumber;
		
		private string _Customer_NationalNumber;
		
		private string _Coding_Title;
		
		private System.Nullable<int> _Customer_Group_AccountNum;
		
		private System.Nullable<int> _Customer_AccountStatus_ID;
		
		/// <summary>
		/// The field keeps the triple c of the column name, and its property must keep it too for
		/// binding to work.
		/// </summary>
		private System.Nullable<int> _Customer_Acccount_Type;
		
		private System.Nullable<int> _Customer_Group_ID;
		
		private System.Nullable<int> _Customer_CustomerType_ID;
		
		private System.Nullable<int> _Customer_PostalRegion_ID;
		
		private System.Nullable<int> _Customer_CityZoneID;
		
		private System.Nullable<int> _Customer_Visitor_Id;
		
		private System.Nullable<int> _Coding_GroupId;
		
		/// <summary>
		/// Uses the same Money-to-decimal mapping as _Coding_Remained. The two are separate
		/// columns, and nothing in this class keeps them consistent with each other.
		/// </summary>
		private System.Nullable<decimal> _remainKol_subGroup;
		
		/// <summary>
		/// Leaves every field at its default, so a new instance has every property null until LINQ
		/// to SQL or caller code fills it.
		/// </summary>
		public usp_CustomerList_with_SubGroupRemainResult()
		{
		}
		
		/// <summary>
		/// Storage makes LINQ to SQL assign _Customer_ID directly while reading rows, so logic
		/// added to this setter would not run during materialization. No Name is given, so the
		/// column is bound by the property name; renaming the property changes which result column
		/// it reads.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ID", DbType="Int")]
		public System.Nullable<int> Customer_ID
		{
			get
			{
				return this._Customer_ID;
			}
			set
			{
				// The comparison is lifted to int?: null != null is false and null != 5 is true,
				// so assigning null over null or 5 over 5 is skipped. The guard only avoids a
				// redundant write and raises nothing.
				if ((this._Customer_ID != value))
				{
					this._Customer_ID = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) has no length limit, and the setter checks none. Any string, including
		/// empty or null, is stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Name", DbType="NVarChar(MAX)")]
		public string Customer_Name
		{
			get
			{
				return this._Customer_Name;
			}
			set
			{
				// For strings, != compares contents, not references, so assigning an equal string
				// that is a different instance keeps the old reference.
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
		/// Stored as a number, not text, so any leading zeros in the column value are not kept,
		/// unlike the NVarChar code columns below.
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
		/// Decimal equality ignores scale. With 1.0 stored, assigning 1.00 compares equal and is
		/// skipped, so the value keeps one decimal place and ToString still gives "1.0".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Remained", DbType="Money")]
		public System.Nullable<decimal> Coding_Remained
		{
			get
			{
				return this._Coding_Remained;
			}
			set
			{
				if ((this._Coding_Remained != value))
				{
					this._Coding_Remained = value;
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
		
		/// <summary>
		/// Postal code is text, so its format is whatever the column held; nothing here validates
		/// or normalizes it.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Title", DbType="NVarChar(MAX)")]
		public string Coding_Title
		{
			get
			{
				return this._Coding_Title;
			}
			set
			{
				if ((this._Coding_Title != value))
				{
					this._Coding_Title = value;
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
		
		/// <summary>
		/// If the spelling of this property is corrected without adding
		/// Name="Customer_Acccount_Type" to the attribute, it stops binding to its result column
		/// and stays null.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_GroupId", DbType="Int")]
		public System.Nullable<int> Coding_GroupId
		{
			get
			{
				return this._Coding_GroupId;
			}
			set
			{
				if ((this._Coding_GroupId != value))
				{
					this._Coding_GroupId = value;
				}
			}
		}
		
		/// <summary>
		/// The lower-case name matches the result column exactly. LINQ to SQL binds by this name,
		/// so it must stay in step with the column name that the procedure returns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remainKol_subGroup", DbType="Money")]
		public System.Nullable<decimal> remainKol_subGroup
		{
			get
			{
				return this._remainKol_subGroup;
			}
			set
			{
				// Same lifted decimal? comparison as Coding_Remained: a change of scale alone,
				// such as 5.0 to 5.00, is not stored.
				if ((this._remainKol_subGroup != value))
				{
					this._remainKol_subGroup = value;
				}
			}
		}
	}
}
