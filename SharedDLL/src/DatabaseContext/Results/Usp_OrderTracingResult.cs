/*
 * Holds one result row of ids, names, dates and Money amounts read through LINQ to SQL. Every
 * column except PishFactorID and CustomerID may come back NULL. LINQ to SQL creates the object
 * with the empty constructor and matches each column to the property of the same name. It writes
 * the value into the private field named as Storage, so the setters below run only when other code
 * assigns a property. No setter raises a change event.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class Usp_OrderTracingResult
	{
		
		/// <summary>
		/// Each field backs the property with the same name without the underscore. A field that no
		/// column fills keeps its default: null for the strings and nullable types, and 0 for the
		/// two plain ints.
		/// </summary>
		private string _BuyRegister;
		
		private System.Nullable<System.DateTime> _Factor_ClearingDate;
		
		private System.Nullable<decimal> _FactorPrice;
		
		private System.Nullable<System.DateTime> _ConfirmDate;
		
		private System.Nullable<System.DateTime> _registerDate;
		
		private System.Nullable<int> _factorId;
		
		private System.Nullable<int> _PishFactorStatus;
		
		private System.Nullable<System.DateTime> _RegisterhavaleDate;
		
		private int _PishFactorID;
		
		private System.Nullable<long> _CustomerCode;
		
		private int _CustomerID;
		
		private System.Nullable<int> _FailedVerifiedUserID;
		
		private string _FailedVerifiedName;
		
		private System.Nullable<int> _UserDefiniteID;
		
		private System.Nullable<int> _UserConfirmID;
		
		private System.Nullable<int> _Havale_USID;
		
		private System.Nullable<int> _PishfactorReferID;
		
		private System.Nullable<decimal> _Remain;
		
		private System.Nullable<System.DateTime> _FailedVerifiedDate;
		
		private System.Nullable<decimal> _pishFactorNumber;
		
		private System.Nullable<System.DateTime> _DefiniteDate;
		
		private string _HavaleUserName;
		
		private System.Nullable<decimal> _Factor_FactorNum;
		
		private string _ConfirmName;
		
		private System.Nullable<decimal> _Havale_FishID;
		
		private string _definateName;
		
		private string _CustomerName;
		
		private System.Nullable<System.DateTime> _FactorDate;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create each row object. It sets
		/// nothing, so every field starts at its default.
		/// </summary>
		public Usp_OrderTracingResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuyRegister", DbType="NVarChar(MAX)")]
		public string BuyRegister
		{
			get
			{
				return this._BuyRegister;
			}
			// The setter compares before storing and raises nothing. The check only skips writing
			// a value equal to the current one.
			set
			{
				if ((this._BuyRegister != value))
				{
					this._BuyRegister = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime columns map to DateTime?. A NULL date reads as HasValue false, never as
		/// DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ClearingDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Factor_ClearingDate
		{
			get
			{
				return this._Factor_ClearingDate;
			}
			set
			{
				// This is a lifted comparison on DateTime?. Setting null over a date counts as a
				// change and is stored, while null over null is skipped.
				if ((this._Factor_ClearingDate != value))
				{
					this._Factor_ClearingDate = value;
				}
			}
		}
		
		/// <summary>
		/// Money has four fractional digits and a range of about ±922 trillion. Any value the
		/// column holds therefore fits System.Decimal without loss.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorPrice", DbType="Money")]
		public System.Nullable<decimal> FactorPrice
		{
			get
			{
				return this._FactorPrice;
			}
			set
			{
				if ((this._FactorPrice != value))
				{
					this._FactorPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfirmDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ConfirmDate
		{
			get
			{
				return this._ConfirmDate;
			}
			set
			{
				if ((this._ConfirmDate != value))
				{
					this._ConfirmDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_registerDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> registerDate
		{
			get
			{
				return this._registerDate;
			}
			set
			{
				if ((this._registerDate != value))
				{
					this._registerDate = value;
				}
			}
		}
		
		/// <summary>
		/// Int maps to int?, so a row with no factorId keeps null rather than 0. Test it with
		/// HasValue or == null, not == 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_factorId", DbType="Int")]
		public System.Nullable<int> factorId
		{
			get
			{
				return this._factorId;
			}
			set
			{
				if ((this._factorId != value))
				{
					this._factorId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorStatus", DbType="Int")]
		public System.Nullable<int> PishFactorStatus
		{
			get
			{
				return this._PishFactorStatus;
			}
			set
			{
				if ((this._PishFactorStatus != value))
				{
					this._PishFactorStatus = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisterhavaleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> RegisterhavaleDate
		{
			get
			{
				return this._RegisterhavaleDate;
			}
			set
			{
				if ((this._RegisterhavaleDate != value))
				{
					this._RegisterhavaleDate = value;
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL maps to a plain int, so the setter never sees null. An instance made in
		/// code reads 0 here until assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorID", DbType="Int NOT NULL")]
		public int PishFactorID
		{
			get
			{
				return this._PishFactorID;
			}
			set
			{
				if ((this._PishFactorID != value))
				{
					this._PishFactorID = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to long?, which is wide enough for any value the column holds, up to about
		/// ±9.2e18.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerCode", DbType="BigInt")]
		public System.Nullable<long> CustomerCode
		{
			get
			{
				return this._CustomerCode;
			}
			set
			{
				if ((this._CustomerCode != value))
				{
					this._CustomerCode = value;
				}
			}
		}
		
		/// <summary>
		/// CustomerID is the second non-nullable column. Like PishFactorID, it has no null state,
		/// so every row read from the database carries a value for both.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerID", DbType="Int NOT NULL")]
		public int CustomerID
		{
			get
			{
				return this._CustomerID;
			}
			set
			{
				if ((this._CustomerID != value))
				{
					this._CustomerID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FailedVerifiedUserID", DbType="Int")]
		public System.Nullable<int> FailedVerifiedUserID
		{
			get
			{
				return this._FailedVerifiedUserID;
			}
			set
			{
				if ((this._FailedVerifiedUserID != value))
				{
					this._FailedVerifiedUserID = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) is Unicode with no fixed length limit, so a name in any script arrives
		/// whole.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FailedVerifiedName", DbType="NVarChar(MAX)")]
		public string FailedVerifiedName
		{
			get
			{
				return this._FailedVerifiedName;
			}
			set
			{
				if ((this._FailedVerifiedName != value))
				{
					this._FailedVerifiedName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserDefiniteID", DbType="Int")]
		public System.Nullable<int> UserDefiniteID
		{
			get
			{
				return this._UserDefiniteID;
			}
			set
			{
				if ((this._UserDefiniteID != value))
				{
					this._UserDefiniteID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserConfirmID", DbType="Int")]
		public System.Nullable<int> UserConfirmID
		{
			get
			{
				return this._UserConfirmID;
			}
			set
			{
				if ((this._UserConfirmID != value))
				{
					this._UserConfirmID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_USID", DbType="Int")]
		public System.Nullable<int> Havale_USID
		{
			get
			{
				return this._Havale_USID;
			}
			set
			{
				if ((this._Havale_USID != value))
				{
					this._Havale_USID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishfactorReferID", DbType="Int")]
		public System.Nullable<int> PishfactorReferID
		{
			get
			{
				return this._PishfactorReferID;
			}
			set
			{
				if ((this._PishfactorReferID != value))
				{
					this._PishfactorReferID = value;
				}
			}
		}
		
		/// <summary>
		/// Money can be negative, so this mapping places no floor of zero on Remain.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Remain", DbType="Money")]
		public System.Nullable<decimal> Remain
		{
			get
			{
				return this._Remain;
			}
			set
			{
				if ((this._Remain != value))
				{
					this._Remain = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FailedVerifiedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> FailedVerifiedDate
		{
			get
			{
				return this._FailedVerifiedDate;
			}
			set
			{
				if ((this._FailedVerifiedDate != value))
				{
					this._FailedVerifiedDate = value;
				}
			}
		}
		
		/// <summary>
		/// Although it holds a number, the column is typed Money. It therefore arrives as decimal?
		/// rather than an integer type, as do Factor_FactorNum and Havale_FishID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pishFactorNumber", DbType="Money")]
		public System.Nullable<decimal> pishFactorNumber
		{
			get
			{
				return this._pishFactorNumber;
			}
			set
			{
				if ((this._pishFactorNumber != value))
				{
					this._pishFactorNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefiniteDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DefiniteDate
		{
			get
			{
				return this._DefiniteDate;
			}
			set
			{
				if ((this._DefiniteDate != value))
				{
					this._DefiniteDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleUserName", DbType="NVarChar(MAX)")]
		public string HavaleUserName
		{
			get
			{
				return this._HavaleUserName;
			}
			set
			{
				if ((this._HavaleUserName != value))
				{
					this._HavaleUserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorNum", DbType="Money")]
		public System.Nullable<decimal> Factor_FactorNum
		{
			get
			{
				return this._Factor_FactorNum;
			}
			set
			{
				if ((this._Factor_FactorNum != value))
				{
					this._Factor_FactorNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfirmName", DbType="NVarChar(MAX)")]
		public string ConfirmName
		{
			get
			{
				return this._ConfirmName;
			}
			set
			{
				if ((this._ConfirmName != value))
				{
					this._ConfirmName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_FishID", DbType="Money")]
		public System.Nullable<decimal> Havale_FishID
		{
			get
			{
				return this._Havale_FishID;
			}
			set
			{
				if ((this._Havale_FishID != value))
				{
					this._Havale_FishID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_definateName", DbType="NVarChar(MAX)")]
		public string definateName
		{
			get
			{
				return this._definateName;
			}
			set
			{
				if ((this._definateName != value))
				{
					this._definateName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(MAX)")]
		public string CustomerName
		{
			get
			{
				return this._CustomerName;
			}
			set
			{
				if ((this._CustomerName != value))
				{
					this._CustomerName = value;
				}
			}
		}
		
		/// <summary>
		/// Result columns are paired with properties by name, not by position. Reordering these
		/// properties changes nothing, but renaming one leaves it unfilled.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> FactorDate
		{
			get
			{
				return this._FactorDate;
			}
			set
			{
				if ((this._FactorDate != value))
				{
					this._FactorDate = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
