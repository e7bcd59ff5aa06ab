/*
 * Holds one row of a wide LINQ to SQL result set that brings together many DateTime columns, party
 * and bank names, currency amounts, product details and customer identity as flat values. Each
 * ColumnAttribute binds a result column, named like its property, to the private field in Storage,
 * and the materializer writes those fields directly after the parameterless constructor runs.
 * Every member is a nullable value type or a string, so a NULL in any column reads as null.
 * Setters store a value only when it differs from the current one.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_ReportCommerceImportProductResult
	{
		
		private string _country;
		
		private string _requestType;
		
		private System.Nullable<decimal> _TotalAmountRiali;
		
		private System.Nullable<int> _ImportProduct_ImportProductStatusID;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_DaryaftMadarek;
		
		private System.Nullable<System.DateTime> _DateDaryaftPerfoum;
		
		private System.Nullable<System.DateTime> _TaedMojavez;
		
		private System.Nullable<System.DateTime> _sabtSefaresh;
		
		private System.Nullable<System.DateTime> _tarikhEteberSefaresh;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_DarkhastTakhsis;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_TakhsisArz;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_EnghezaTakhsis;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_TahvilBazrasiBank;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_AzadSazi;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_TasvihKeshtiRani;
		
		private System.Nullable<System.DateTime> _residBargashtContiner;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_CombakContainer;
		
		private string _Storage_Name;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_Bargiry;
		
		private System.Nullable<System.DateTime> _elamVajh;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_VarizVajh;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_BargSabz;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_ErsalBargSabzBank;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_DaryaftBargSabz;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_TahvilTarkhisKar;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_SodorTarkhis;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_EalamVoroud;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_BankSendForm;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_DaryaftBimeh;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_HamlBar;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_ExpirPourouformdate;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_PazirshSarafi;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_CreateCurrncySystem;
		
		private System.Nullable<System.DateTime> _tarikhTaahod;
		
		private string _CommerceProformaInvoice_BenesBank;
		
		private string _nameTarkhisKar;
		
		private string _NamayandeShipLine;
		
		private string _ShipLineName;
		
		private string _sarafiAmel;
		
		private string _NameBime;
		
		private string _TypeArz;
		
		private string _AllBank_Name;
		
		private string _PostalRegion_Title;
		
		private string _CurrencyUnit_Title;
		
		private string _countainerSizeCount;
		
		private System.Nullable<decimal> _CurrencyOrder_TotalAmount;
		
		private string _shomareSefaresh;
		
		private System.Nullable<decimal> _ShomareBarge;
		
		private string _TypeMojavez;
		
		private string _ImportProduct_PishPardakht;
		
		private System.Nullable<byte> _ImportProduct_TypeTarkhis;
		
		private string _arzeshGomrokiProduct;
		
		private string _ImportProduct_Kutazh;
		
		private string _ImportProduct_BankHavaleNumber;
		
		private string _ImportProduct_InspectionNUmber;
		
		private string _ImportProduct_FileNumber;
		
		private System.Nullable<System.DateTime> _CreateDateFolder;
		
		private string _ImportProduct_ProufourmNumber;
		
		private System.Nullable<decimal> _CurrencyOrderDetail_CurrencyPrice;
		
		private string _gheymateVahedArzMabda;
		
		private System.Nullable<double> _ImportProductDetails_ExchangeRate;
		
		private string _ImportProductDetails_ProductGrops;
		
		private System.Nullable<decimal> _Weight_Kg;
		
		private string _ImportProductDetails_HoghoghVorodi;
		
		private System.Nullable<int> _CodeTarefe;
		
		private string _shenaseCustomer;
		
		private string _CustomerFullName;
		
		private System.Nullable<long> _Customer_Coding;
		
		private System.Nullable<int> _Customer_ID;
		
		private System.Nullable<decimal> _CurrencyOrderDetail_Count;
		
		private string _origionKala;
		
		private string _ImportProductDetails_ProductGridProduct;
		
		private string _ImportProduct_Part;
		
		private string _Product_Name;
		
		private System.Nullable<long> _radif;
		
		/// <summary>
		/// The public parameterless constructor lets LINQ to SQL create an empty instance before it
		/// writes the Storage fields of each row.
		/// </summary>
		public usp_ReportCommerceImportProductResult()
		{
		}
		
		/// <summary>
		/// NVarChar(MAX) places no length limit on the text, so this string can be of any length
		/// the column returns, and it is null when the column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_country", DbType="NVarChar(MAX)")]
		public string country
		{
			get
			{
				return this._country;
			}
			set
			{
				if ((this._country != value))
				{
					this._country = value;
				}
			}
		}
		
		/// <summary>
		/// Text column read as returned; the setter compares with string equality, so assigning an
		/// equal string leaves the field untouched.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_requestType", DbType="NVarChar(MAX)")]
		public string requestType
		{
			get
			{
				return this._requestType;
			}
			set
			{
				if ((this._requestType != value))
				{
					this._requestType = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) allows 16 digits before the point and 2 after, well within System.Decimal;
		/// 1250000.5 arrives as 1250000.50.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmountRiali", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> TotalAmountRiali
		{
			get
			{
				return this._TotalAmountRiali;
			}
			set
			{
				if ((this._TotalAmountRiali != value))
				{
					this._TotalAmountRiali = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable int; in the setter null != 3 is true, so moving from null to 3 stores 3, while
		/// null to null stores nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_ImportProductStatusID", DbType="Int")]
		public System.Nullable<int> ImportProduct_ImportProductStatusID
		{
			get
			{
				return this._ImportProduct_ImportProductStatusID;
			}
			set
			{
				if ((this._ImportProduct_ImportProductStatusID != value))
				{
					this._ImportProduct_ImportProductStatusID = value;
				}
			}
		}
		
		/// <summary>
		/// The first of many nullable DateTime columns; SQL DateTime rounds times to steps of about
		/// 3 milliseconds, so values read here carry that precision.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_DaryaftMadarek", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_DaryaftMadarek
		{
			get
			{
				return this._ImportProductStatus_DaryaftMadarek;
			}
			set
			{
				if ((this._ImportProductStatus_DaryaftMadarek != value))
				{
					this._ImportProductStatus_DaryaftMadarek = value;
				}
			}
		}
		
		/// <summary>
		/// Read into Nullable&lt;DateTime&gt;; callers must check HasValue before using Value,
		/// since Value on null throws InvalidOperationException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateDaryaftPerfoum", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateDaryaftPerfoum
		{
			get
			{
				return this._DateDaryaftPerfoum;
			}
			set
			{
				if ((this._DateDaryaftPerfoum != value))
				{
					this._DateDaryaftPerfoum = value;
				}
			}
		}
		
		/// <summary>
		/// SQL DateTime carries no time zone, so the DateTime read here has Kind Unspecified.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaedMojavez", DbType="DateTime")]
		public System.Nullable<System.DateTime> TaedMojavez
		{
			get
			{
				return this._TaedMojavez;
			}
			set
			{
				if ((this._TaedMojavez != value))
				{
					this._TaedMojavez = value;
				}
			}
		}
		
		/// <summary>
		/// The mapping names no column, so the column name comes from the property; renaming the
		/// property changes which result column is read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sabtSefaresh", DbType="DateTime")]
		public System.Nullable<System.DateTime> sabtSefaresh
		{
			get
			{
				return this._sabtSefaresh;
			}
			set
			{
				if ((this._sabtSefaresh != value))
				{
					this._sabtSefaresh = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime equality compares ticks and ignores Kind, so the setter treats two values with
		/// equal ticks but different Kind as unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tarikhEteberSefaresh", DbType="DateTime")]
		public System.Nullable<System.DateTime> tarikhEteberSefaresh
		{
			get
			{
				return this._tarikhEteberSefaresh;
			}
			set
			{
				if ((this._tarikhEteberSefaresh != value))
				{
					this._tarikhEteberSefaresh = value;
				}
			}
		}
		
		/// <summary>
		/// Lifted subtraction on a null operand yields null, so durations computed from this date
		/// need a null check first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_DarkhastTakhsis", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_DarkhastTakhsis
		{
			get
			{
				return this._ImportProductStatus_DarkhastTakhsis;
			}
			set
			{
				if ((this._ImportProductStatus_DarkhastTakhsis != value))
				{
					this._ImportProductStatus_DarkhastTakhsis = value;
				}
			}
		}
		
		/// <summary>
		/// Subtracting ImportProductStatus_DarkhastTakhsis from this value gives a
		/// Nullable&lt;TimeSpan&gt;: ten days apart gives 10.00:00:00, and null if either side is
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_TakhsisArz", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_TakhsisArz
		{
			get
			{
				return this._ImportProductStatus_TakhsisArz;
			}
			set
			{
				if ((this._ImportProductStatus_TakhsisArz != value))
				{
					this._ImportProductStatus_TakhsisArz = value;
				}
			}
		}
		
		/// <summary>
		/// The operators &lt; and &gt; return false whenever either side is null, so a null here
		/// never counts as earlier or later than another date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_EnghezaTakhsis", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_EnghezaTakhsis
		{
			get
			{
				return this._ImportProductStatus_EnghezaTakhsis;
			}
			set
			{
				if ((this._ImportProductStatus_EnghezaTakhsis != value))
				{
					this._ImportProductStatus_EnghezaTakhsis = value;
				}
			}
		}
		
		/// <summary>
		/// Storage names the private field, so LINQ to SQL fills it on read without going through
		/// the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_TahvilBazrasiBank", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_TahvilBazrasiBank
		{
			get
			{
				return this._ImportProductStatus_TahvilBazrasiBank;
			}
			set
			{
				if ((this._ImportProductStatus_TahvilBazrasiBank != value))
				{
					this._ImportProductStatus_TahvilBazrasiBank = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime like its neighbours; GetValueOrDefault() would give DateTime.MinValue,
		/// not a real date, when the column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_AzadSazi", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_AzadSazi
		{
			get
			{
				return this._ImportProductStatus_AzadSazi;
			}
			set
			{
				if ((this._ImportProductStatus_AzadSazi != value))
				{
					this._ImportProductStatus_AzadSazi = value;
				}
			}
		}
		
		/// <summary>
		/// Read as is with no conversion, so any time part the column holds is kept in the
		/// DateTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_TasvihKeshtiRani", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_TasvihKeshtiRani
		{
			get
			{
				return this._ImportProductStatus_TasvihKeshtiRani;
			}
			set
			{
				if ((this._ImportProductStatus_TasvihKeshtiRani != value))
				{
					this._ImportProductStatus_TasvihKeshtiRani = value;
				}
			}
		}
		
		/// <summary>
		/// Comparing this to another date with == is true when both are null, so two NULL columns
		/// count as equal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_residBargashtContiner", DbType="DateTime")]
		public System.Nullable<System.DateTime> residBargashtContiner
		{
			get
			{
				return this._residBargashtContiner;
			}
			set
			{
				if ((this._residBargashtContiner != value))
				{
					this._residBargashtContiner = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; the Date property on Value strips the time part when only the day
		/// matters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_CombakContainer", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_CombakContainer
		{
			get
			{
				return this._ImportProductStatus_CombakContainer;
			}
			set
			{
				if ((this._ImportProductStatus_CombakContainer != value))
				{
					this._ImportProductStatus_CombakContainer = value;
				}
			}
		}
		
		/// <summary>
		/// A text column placed among the date columns; declaration order has no effect, since
		/// columns are matched by name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_Name", DbType="NVarChar(MAX)")]
		public string Storage_Name
		{
			get
			{
				return this._Storage_Name;
			}
			set
			{
				if ((this._Storage_Name != value))
				{
					this._Storage_Name = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; OrderBy on it in code places rows with null first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_Bargiry", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_Bargiry
		{
			get
			{
				return this._ImportProductStatus_Bargiry;
			}
			set
			{
				if ((this._ImportProductStatus_Bargiry != value))
				{
					this._ImportProductStatus_Bargiry = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime filled straight from the column; nothing here checks it against the
		/// other dates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_elamVajh", DbType="DateTime")]
		public System.Nullable<System.DateTime> elamVajh
		{
			get
			{
				return this._elamVajh;
			}
			set
			{
				if ((this._elamVajh != value))
				{
					this._elamVajh = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; a null stays null through lifted comparisons and arithmetic.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_VarizVajh", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_VarizVajh
		{
			get
			{
				return this._ImportProductStatus_VarizVajh;
			}
			set
			{
				if ((this._ImportProductStatus_VarizVajh != value))
				{
					this._ImportProductStatus_VarizVajh = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; Max() over such values in LINQ to Objects ignores nulls and returns
		/// null only if all are null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_BargSabz", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_BargSabz
		{
			get
			{
				return this._ImportProductStatus_BargSabz;
			}
			set
			{
				if ((this._ImportProductStatus_BargSabz != value))
				{
					this._ImportProductStatus_BargSabz = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime read from its own column; no relation to ImportProductStatus_BargSabz
		/// is enforced here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_ErsalBargSabzBank", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_ErsalBargSabzBank
		{
			get
			{
				return this._ImportProductStatus_ErsalBargSabzBank;
			}
			set
			{
				if ((this._ImportProductStatus_ErsalBargSabzBank != value))
				{
					this._ImportProductStatus_ErsalBargSabzBank = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; formatting it with ToString() on a null gives an empty string rather
		/// than throwing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_DaryaftBargSabz", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_DaryaftBargSabz
		{
			get
			{
				return this._ImportProductStatus_DaryaftBargSabz;
			}
			set
			{
				if ((this._ImportProductStatus_DaryaftBargSabz != value))
				{
					this._ImportProductStatus_DaryaftBargSabz = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; HasValue tells whether the row had a value in this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_TahvilTarkhisKar", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_TahvilTarkhisKar
		{
			get
			{
				return this._ImportProductStatus_TahvilTarkhisKar;
			}
			set
			{
				if ((this._ImportProductStatus_TahvilTarkhisKar != value))
				{
					this._ImportProductStatus_TahvilTarkhisKar = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime filled directly into its Storage field on read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_SodorTarkhis", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_SodorTarkhis
		{
			get
			{
				return this._ImportProductStatus_SodorTarkhis;
			}
			set
			{
				if ((this._ImportProductStatus_SodorTarkhis != value))
				{
					this._ImportProductStatus_SodorTarkhis = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; the setter skips the write when the new value equals the stored one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_EalamVoroud", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_EalamVoroud
		{
			get
			{
				return this._ImportProductStatus_EalamVoroud;
			}
			set
			{
				if ((this._ImportProductStatus_EalamVoroud != value))
				{
					this._ImportProductStatus_EalamVoroud = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; Min() over such values skips nulls.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_BankSendForm", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_BankSendForm
		{
			get
			{
				return this._ImportProductStatus_BankSendForm;
			}
			set
			{
				if ((this._ImportProductStatus_BankSendForm != value))
				{
					this._ImportProductStatus_BankSendForm = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime with no default applied, so a NULL column stays null here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_DaryaftBimeh", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_DaryaftBimeh
		{
			get
			{
				return this._ImportProductStatus_DaryaftBimeh;
			}
			set
			{
				if ((this._ImportProductStatus_DaryaftBimeh != value))
				{
					this._ImportProductStatus_DaryaftBimeh = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; compare with a null check first, since Value throws when empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_HamlBar", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_HamlBar
		{
			get
			{
				return this._ImportProductStatus_HamlBar;
			}
			set
			{
				if ((this._ImportProductStatus_HamlBar != value))
				{
					this._ImportProductStatus_HamlBar = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; comparisons with DateTime.Now need HasValue first to tell a NULL from
		/// a past date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_ExpirPourouformdate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_ExpirPourouformdate
		{
			get
			{
				return this._ImportProductStatus_ExpirPourouformdate;
			}
			set
			{
				if ((this._ImportProductStatus_ExpirPourouformdate != value))
				{
					this._ImportProductStatus_ExpirPourouformdate = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime, read as returned by the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_PazirshSarafi", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_PazirshSarafi
		{
			get
			{
				return this._ImportProductStatus_PazirshSarafi;
			}
			set
			{
				if ((this._ImportProductStatus_PazirshSarafi != value))
				{
					this._ImportProductStatus_PazirshSarafi = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; like the other dates it keeps SQL DateTime precision.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_CreateCurrncySystem", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_CreateCurrncySystem
		{
			get
			{
				return this._ImportProductStatus_CreateCurrncySystem;
			}
			set
			{
				if ((this._ImportProductStatus_CreateCurrncySystem != value))
				{
					this._ImportProductStatus_CreateCurrncySystem = value;
				}
			}
		}
		
		/// <summary>
		/// The last of the date columns; null when the column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tarikhTaahod", DbType="DateTime")]
		public System.Nullable<System.DateTime> tarikhTaahod
		{
			get
			{
				return this._tarikhTaahod;
			}
			set
			{
				if ((this._tarikhTaahod != value))
				{
					this._tarikhTaahod = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) caps the column at 50 characters in the database; the setter enforces no
		/// length, so a longer string assigned in code is kept as is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_BenesBank", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_BenesBank
		{
			get
			{
				return this._CommerceProformaInvoice_BenesBank;
			}
			set
			{
				if ((this._CommerceProformaInvoice_BenesBank != value))
				{
					this._CommerceProformaInvoice_BenesBank = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) text; null when the column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nameTarkhisKar", DbType="NVarChar(MAX)")]
		public string nameTarkhisKar
		{
			get
			{
				return this._nameTarkhisKar;
			}
			set
			{
				if ((this._nameTarkhisKar != value))
				{
					this._nameTarkhisKar = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) text with no length cap in the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NamayandeShipLine", DbType="NVarChar(MAX)")]
		public string NamayandeShipLine
		{
			get
			{
				return this._NamayandeShipLine;
			}
			set
			{
				if ((this._NamayandeShipLine != value))
				{
					this._NamayandeShipLine = value;
				}
			}
		}
		
		/// <summary>
		/// Text column; ordinal string equality decides whether the setter stores a new value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShipLineName", DbType="NVarChar(MAX)")]
		public string ShipLineName
		{
			get
			{
				return this._ShipLineName;
			}
			set
			{
				if ((this._ShipLineName != value))
				{
					this._ShipLineName = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) string; string.IsNullOrEmpty covers both NULL and blank.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sarafiAmel", DbType="NVarChar(MAX)")]
		public string sarafiAmel
		{
			get
			{
				return this._sarafiAmel;
			}
			set
			{
				if ((this._sarafiAmel != value))
				{
					this._sarafiAmel = value;
				}
			}
		}
		
		/// <summary>
		/// Text column read as is, with no trimming.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NameBime", DbType="NVarChar(MAX)")]
		public string NameBime
		{
			get
			{
				return this._NameBime;
			}
			set
			{
				if ((this._NameBime != value))
				{
					this._NameBime = value;
				}
			}
		}
		
		/// <summary>
		/// Held as text rather than a code number, so comparisons are ordinal string comparisons.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeArz", DbType="NVarChar(MAX)")]
		public string TypeArz
		{
			get
			{
				return this._TypeArz;
			}
			set
			{
				if ((this._TypeArz != value))
				{
					this._TypeArz = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) text; null when the column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllBank_Name", DbType="NVarChar(MAX)")]
		public string AllBank_Name
		{
			get
			{
				return this._AllBank_Name;
			}
			set
			{
				if ((this._AllBank_Name != value))
				{
					this._AllBank_Name = value;
				}
			}
		}
		
		/// <summary>
		/// Text column read as returned by the query.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalRegion_Title", DbType="NVarChar(MAX)")]
		public string PostalRegion_Title
		{
			get
			{
				return this._PostalRegion_Title;
			}
			set
			{
				if ((this._PostalRegion_Title != value))
				{
					this._PostalRegion_Title = value;
				}
			}
		}
		
		/// <summary>
		/// Text column; it describes no unit for the amounts itself, since they are separate
		/// decimal columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyUnit_Title", DbType="NVarChar(MAX)")]
		public string CurrencyUnit_Title
		{
			get
			{
				return this._CurrencyUnit_Title;
			}
			set
			{
				if ((this._CurrencyUnit_Title != value))
				{
					this._CurrencyUnit_Title = value;
				}
			}
		}
		
		/// <summary>
		/// Held as text rather than a number, so any arithmetic on it first needs parsing, which
		/// fails for null or non-numeric text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_countainerSizeCount", DbType="NVarChar(MAX)")]
		public string countainerSizeCount
		{
			get
			{
				return this._countainerSizeCount;
			}
			set
			{
				if ((this._countainerSizeCount != value))
				{
					this._countainerSizeCount = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2); lifted arithmetic with TotalAmountRiali gives null if either is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrder_TotalAmount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> CurrencyOrder_TotalAmount
		{
			get
			{
				return this._CurrencyOrder_TotalAmount;
			}
			set
			{
				if ((this._CurrencyOrder_TotalAmount != value))
				{
					this._CurrencyOrder_TotalAmount = value;
				}
			}
		}
		
		/// <summary>
		/// Text rather than a number, so values like 007 keep their leading zeros.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shomareSefaresh", DbType="NVarChar(MAX)")]
		public string shomareSefaresh
		{
			get
			{
				return this._shomareSefaresh;
			}
			set
			{
				if ((this._shomareSefaresh != value))
				{
					this._shomareSefaresh = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal with two places, so a value of 42 comes back as 42.00m and ToString() prints
		/// 42.00 unless a format is given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShomareBarge", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> ShomareBarge
		{
			get
			{
				return this._ShomareBarge;
			}
			set
			{
				if ((this._ShomareBarge != value))
				{
					this._ShomareBarge = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) text; null when the column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeMojavez", DbType="NVarChar(MAX)")]
		public string TypeMojavez
		{
			get
			{
				return this._TypeMojavez;
			}
			set
			{
				if ((this._TypeMojavez != value))
				{
					this._TypeMojavez = value;
				}
			}
		}
		
		/// <summary>
		/// Stored as text of up to 50 characters in the database, not as a number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_PishPardakht", DbType="NVarChar(50)")]
		public string ImportProduct_PishPardakht
		{
			get
			{
				return this._ImportProduct_PishPardakht;
			}
			set
			{
				if ((this._ImportProduct_PishPardakht != value))
				{
					this._ImportProduct_PishPardakht = value;
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to byte, so only 0 to 255 fit; ImportProduct_TypeTarkhis == 2 is true for a
		/// stored 2 and false for null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_TypeTarkhis", DbType="TinyInt")]
		public System.Nullable<byte> ImportProduct_TypeTarkhis
		{
			get
			{
				return this._ImportProduct_TypeTarkhis;
			}
			set
			{
				if ((this._ImportProduct_TypeTarkhis != value))
				{
					this._ImportProduct_TypeTarkhis = value;
				}
			}
		}
		
		/// <summary>
		/// Text column, so it cannot be summed with the decimal amounts without parsing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_arzeshGomrokiProduct", DbType="NVarChar(MAX)")]
		public string arzeshGomrokiProduct
		{
			get
			{
				return this._arzeshGomrokiProduct;
			}
			set
			{
				if ((this._arzeshGomrokiProduct != value))
				{
					this._arzeshGomrokiProduct = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) text; the setter does not enforce that length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_Kutazh", DbType="NVarChar(50)")]
		public string ImportProduct_Kutazh
		{
			get
			{
				return this._ImportProduct_Kutazh;
			}
			set
			{
				if ((this._ImportProduct_Kutazh != value))
				{
					this._ImportProduct_Kutazh = value;
				}
			}
		}
		
		/// <summary>
		/// Kept as text, so any leading zeros in the value are preserved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_BankHavaleNumber", DbType="NVarChar(50)")]
		public string ImportProduct_BankHavaleNumber
		{
			get
			{
				return this._ImportProduct_BankHavaleNumber;
			}
			set
			{
				if ((this._ImportProduct_BankHavaleNumber != value))
				{
					this._ImportProduct_BankHavaleNumber = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) text read as returned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_InspectionNUmber", DbType="NVarChar(50)")]
		public string ImportProduct_InspectionNUmber
		{
			get
			{
				return this._ImportProduct_InspectionNUmber;
			}
			set
			{
				if ((this._ImportProduct_InspectionNUmber != value))
				{
					this._ImportProduct_InspectionNUmber = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) text; null when the column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_FileNumber", DbType="NVarChar(50)")]
		public string ImportProduct_FileNumber
		{
			get
			{
				return this._ImportProduct_FileNumber;
			}
			set
			{
				if ((this._ImportProduct_FileNumber != value))
				{
					this._ImportProduct_FileNumber = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; HasValue must be checked before Value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDateFolder", DbType="DateTime")]
		public System.Nullable<System.DateTime> CreateDateFolder
		{
			get
			{
				return this._CreateDateFolder;
			}
			set
			{
				if ((this._CreateDateFolder != value))
				{
					this._CreateDateFolder = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) text read as returned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_ProufourmNumber", DbType="NVarChar(50)")]
		public string ImportProduct_ProufourmNumber
		{
			get
			{
				return this._ImportProduct_ProufourmNumber;
			}
			set
			{
				if ((this._ImportProduct_ProufourmNumber != value))
				{
					this._ImportProduct_ProufourmNumber = value;
				}
			}
		}
		
		/// <summary>
		/// Money keeps four decimal places where the Decimal(18,2) columns keep two, so 1.2345 +
		/// 2.10 gives 3.3345.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> CurrencyOrderDetail_CurrencyPrice
		{
			get
			{
				return this._CurrencyOrderDetail_CurrencyPrice;
			}
			set
			{
				if ((this._CurrencyOrderDetail_CurrencyPrice != value))
				{
					this._CurrencyOrderDetail_CurrencyPrice = value;
				}
			}
		}
		
		/// <summary>
		/// Held as text, so it must be parsed before any arithmetic with
		/// CurrencyOrderDetail_CurrencyPrice.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gheymateVahedArzMabda", DbType="NVarChar(MAX)")]
		public string gheymateVahedArzMabda
		{
			get
			{
				return this._gheymateVahedArzMabda;
			}
			set
			{
				if ((this._gheymateVahedArzMabda != value))
				{
					this._gheymateVahedArzMabda = value;
				}
			}
		}
		
		/// <summary>
		/// Float maps to double, so a rate such as 0.1 is held approximately, and multiplying it by
		/// a decimal amount needs an explicit cast in C#.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_ExchangeRate", DbType="Float")]
		public System.Nullable<double> ImportProductDetails_ExchangeRate
		{
			get
			{
				return this._ImportProductDetails_ExchangeRate;
			}
			set
			{
				if ((this._ImportProductDetails_ExchangeRate != value))
				{
					this._ImportProductDetails_ExchangeRate = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) text read as returned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_ProductGrops", DbType="NVarChar(50)")]
		public string ImportProductDetails_ProductGrops
		{
			get
			{
				return this._ImportProductDetails_ProductGrops;
			}
			set
			{
				if ((this._ImportProductDetails_ProductGrops != value))
				{
					this._ImportProductDetails_ProductGrops = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2), so weights keep two places, e.g. 12.5 reads as 12.50m.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Weight_Kg", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Weight_Kg
		{
			get
			{
				return this._Weight_Kg;
			}
			set
			{
				if ((this._Weight_Kg != value))
				{
					this._Weight_Kg = value;
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 50 characters in the database, not a numeric rate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_HoghoghVorodi", DbType="NVarChar(50)")]
		public string ImportProductDetails_HoghoghVorodi
		{
			get
			{
				return this._ImportProductDetails_HoghoghVorodi;
			}
			set
			{
				if ((this._ImportProductDetails_HoghoghVorodi != value))
				{
					this._ImportProductDetails_HoghoghVorodi = value;
				}
			}
		}
		
		/// <summary>
		/// Int keeps whole numbers only, so a code written as 0123 reads back as 123.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeTarefe", DbType="Int")]
		public System.Nullable<int> CodeTarefe
		{
			get
			{
				return this._CodeTarefe;
			}
			set
			{
				if ((this._CodeTarefe != value))
				{
					this._CodeTarefe = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) text; null when the column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shenaseCustomer", DbType="NVarChar(MAX)")]
		public string shenaseCustomer
		{
			get
			{
				return this._shenaseCustomer;
			}
			set
			{
				if ((this._shenaseCustomer != value))
				{
					this._shenaseCustomer = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) text read as returned, with no trimming.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerFullName", DbType="NVarChar(MAX)")]
		public string CustomerFullName
		{
			get
			{
				return this._CustomerFullName;
			}
			set
			{
				if ((this._CustomerFullName != value))
				{
					this._CustomerFullName = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt read as long; ToString() drops leading zeros.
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
		/// Nullable int; null when the column is NULL.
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
				if ((this._Customer_ID != value))
				{
					this._Customer_ID = value;
				}
			}
		}
		
		/// <summary>
		/// Mapped as Money, so this count is a decimal that can carry up to four decimal places,
		/// such as 2.5000, rather than a whole number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_Count", DbType="Money")]
		public System.Nullable<decimal> CurrencyOrderDetail_Count
		{
			get
			{
				return this._CurrencyOrderDetail_Count;
			}
			set
			{
				if ((this._CurrencyOrderDetail_Count != value))
				{
					this._CurrencyOrderDetail_Count = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) text read as returned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_origionKala", DbType="NVarChar(MAX)")]
		public string origionKala
		{
			get
			{
				return this._origionKala;
			}
			set
			{
				if ((this._origionKala != value))
				{
					this._origionKala = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) text; null when the column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_ProductGridProduct", DbType="NVarChar(MAX)")]
		public string ImportProductDetails_ProductGridProduct
		{
			get
			{
				return this._ImportProductDetails_ProductGridProduct;
			}
			set
			{
				if ((this._ImportProductDetails_ProductGridProduct != value))
				{
					this._ImportProductDetails_ProductGridProduct = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(250) caps the column in the database at 250 characters; the setter adds no
		/// check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_Part", DbType="NVarChar(250)")]
		public string ImportProduct_Part
		{
			get
			{
				return this._ImportProduct_Part;
			}
			set
			{
				if ((this._ImportProduct_Part != value))
				{
					this._ImportProduct_Part = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) text; null when the column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Name", DbType="NVarChar(MAX)")]
		public string Product_Name
		{
			get
			{
				return this._Product_Name;
			}
			set
			{
				if ((this._Product_Name != value))
				{
					this._Product_Name = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt read as long and nullable, so OrderBy on it places null values first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_radif", DbType="BigInt")]
		public System.Nullable<long> radif
		{
			get
			{
				return this._radif;
			}
			set
			{
				if ((this._radif != value))
				{
					this._radif = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
