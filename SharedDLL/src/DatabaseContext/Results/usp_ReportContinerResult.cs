#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_ReportContinerResult
	{
		
		/// <summary>
		/// Each Storage string below must match one of these field names exactly, including case;
		/// renaming a field without updating its attribute makes the mapping fail at run time.
		/// </summary>
		private string _ImportProduct_Kutazh;
		
		/// <summary>
		/// DateTime columns use Nullable&lt;DateTime&gt;, so a NULL in the result arrives as null
		/// rather than DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _ImportProductStatus_ValidDateOrder;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_DarkhastTakhsis;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_SeveOrderDate;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_TakhsisArz;
		
		private System.Nullable<System.DateTime> _ImportProductStatus_EnghezaTakhsis;
		
		/// <summary>
		/// Lower-case unlike its neighbours; the property, the field and the Storage string all use
		/// this same spelling, which C# treats as distinct from any differently cased name.
		/// </summary>
		private System.Nullable<System.DateTime> _importproductstatus_confirmsystemnima;
		
		/// <summary>
		/// Int columns map to Nullable&lt;int&gt;, which leaves NULL distinct from 0.
		/// </summary>
		private System.Nullable<int> _ImportProduct_ImportProductStatusID;
		
		/// <summary>
		/// NVarChar(MAX) columns have no length bound on this side either; strings use null for a
		/// NULL column.
		/// </summary>
		private string _GovahiBazresi;
		
		private string _ShomareBimeName;
		
		private string _ImportProduct_FileNumber;
		
		private string _ImportProduct_BankHavaleNumber;
		
		private System.Nullable<System.DateTime> _tarikhPardakht;
		
		private string _CommerceProformaInvoice_Swift;
		
		private string _bank;
		
		private string _shomareHesab;
		
		private string _customerNameFamily;
		
		private System.Nullable<int> _Customer_ID;
		
		private string _shoamreSefaresh;
		
		/// <summary>
		/// Held as decimal even though the name reads like a number label, because the column is
		/// Decimal(18,2).
		/// </summary>
		private System.Nullable<decimal> _shomareBarge;
		
		private string _Container_Number;
		
		private System.Nullable<int> _Commerce_Id;
		
		private string _Commerce_Title;
		
		/// <summary>
		/// TinyInt maps to byte, so the range is 0 to 255, plus null for NULL.
		/// </summary>
		private System.Nullable<byte> _ImportProduct_TypeTarkhis;
		
		private string _Storage_Name;
		
		private System.Nullable<int> _Storage_ID;
		
		/// <summary>
		/// BigInt maps to long.
		/// </summary>
		private System.Nullable<long> _Product_Code;
		
		private string _ImportProduct_barNumber;
		
		private string _ImportProduct_Part;
		
		private string _Product_ShortName;
		
		private string _Product_LatinName;
		
		private string _Product_Name;
		
		private System.Nullable<int> _Product_ID;
		
		private System.Nullable<long> _radif;
		
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to create one instance per result
		/// row before filling the fields.
		/// </summary>
		public usp_ReportContinerResult()
		{
		}
		
		/// <summary>
		/// DbType only describes the column; the setter does not check length, so a 60-character
		/// string is accepted here despite NVarChar(50).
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
				// String != compares contents, so assigning an equal string held in a different
				// instance leaves the field unchanged; null to null also skips, while null to ""
				// assigns.
				if ((this._ImportProduct_Kutazh != value))
				{
					this._ImportProduct_Kutazh = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_ValidDateOrder", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_ValidDateOrder
		{
			get
			{
				return this._ImportProductStatus_ValidDateOrder;
			}
			set
			{
				// Nullable != is lifted: null against null counts as equal and skips the
				// assignment, while null against any date, or two different dates, assigns.
				if ((this._ImportProductStatus_ValidDateOrder != value))
				{
					this._ImportProductStatus_ValidDateOrder = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_SeveOrderDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_SeveOrderDate
		{
			get
			{
				return this._ImportProductStatus_SeveOrderDate;
			}
			set
			{
				if ((this._ImportProductStatus_SeveOrderDate != value))
				{
					this._ImportProductStatus_SeveOrderDate = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_importproductstatus_confirmsystemnima", DbType="DateTime")]
		public System.Nullable<System.DateTime> importproductstatus_confirmsystemnima
		{
			get
			{
				return this._importproductstatus_confirmsystemnima;
			}
			set
			{
				if ((this._importproductstatus_confirmsystemnima != value))
				{
					this._importproductstatus_confirmsystemnima = value;
				}
			}
		}
		
		/// <summary>
		/// Same lifted comparison on int?: current 5 with value null assigns, and current null with
		/// value null does nothing.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GovahiBazresi", DbType="NVarChar(MAX)")]
		public string GovahiBazresi
		{
			get
			{
				return this._GovahiBazresi;
			}
			set
			{
				if ((this._GovahiBazresi != value))
				{
					this._GovahiBazresi = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShomareBimeName", DbType="NVarChar(MAX)")]
		public string ShomareBimeName
		{
			get
			{
				return this._ShomareBimeName;
			}
			set
			{
				if ((this._ShomareBimeName != value))
				{
					this._ShomareBimeName = value;
				}
			}
		}
		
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
		/// Behaves like the other DateTime? columns; the database's NULL and the absence of a value
		/// are the same state here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tarikhPardakht", DbType="DateTime")]
		public System.Nullable<System.DateTime> tarikhPardakht
		{
			get
			{
				return this._tarikhPardakht;
			}
			set
			{
				if ((this._tarikhPardakht != value))
				{
					this._tarikhPardakht = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_Swift", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_Swift
		{
			get
			{
				return this._CommerceProformaInvoice_Swift;
			}
			set
			{
				if ((this._CommerceProformaInvoice_Swift != value))
				{
					this._CommerceProformaInvoice_Swift = value;
				}
			}
		}
		
		/// <summary>
		/// Lower-case property name; the Storage string must use the same spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bank", DbType="NVarChar(MAX)")]
		public string bank
		{
			get
			{
				return this._bank;
			}
			set
			{
				if ((this._bank != value))
				{
					this._bank = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shomareHesab", DbType="NVarChar(MAX)")]
		public string shomareHesab
		{
			get
			{
				return this._shomareHesab;
			}
			set
			{
				if ((this._shomareHesab != value))
				{
					this._shomareHesab = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerNameFamily", DbType="NVarChar(MAX)")]
		public string customerNameFamily
		{
			get
			{
				return this._customerNameFamily;
			}
			set
			{
				if ((this._customerNameFamily != value))
				{
					this._customerNameFamily = value;
				}
			}
		}
		
		/// <summary>
		/// Customer_ID comes from the result and is not linked to any entity here; changing it only
		/// changes this object.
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
		/// The spelling shoamreSefaresh is shared by the field, the property and the Storage
		/// string; changing only one of them breaks the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shoamreSefaresh", DbType="NVarChar(MAX)")]
		public string shoamreSefaresh
		{
			get
			{
				return this._shoamreSefaresh;
			}
			set
			{
				if ((this._shoamreSefaresh != value))
				{
					this._shoamreSefaresh = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) limits scale only in the database; a value such as 1.234m assigned here
		/// keeps all three decimals in the field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shomareBarge", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> shomareBarge
		{
			get
			{
				return this._shomareBarge;
			}
			set
			{
				if ((this._shomareBarge != value))
				{
					this._shomareBarge = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) with no length check in the setter, as with the other bounded string
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Container_Number", DbType="NVarChar(50)")]
		public string Container_Number
		{
			get
			{
				return this._Container_Number;
			}
			set
			{
				if ((this._Container_Number != value))
				{
					this._Container_Number = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commerce_Id", DbType="Int")]
		public System.Nullable<int> Commerce_Id
		{
			get
			{
				return this._Commerce_Id;
			}
			set
			{
				if ((this._Commerce_Id != value))
				{
					this._Commerce_Id = value;
				}
			}
		}
		
		/// <summary>
		/// NOT NULL appears only in DbType; the string property still accepts null when assigned in
		/// code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commerce_Title", DbType="NVarChar(250) NOT NULL")]
		public string Commerce_Title
		{
			get
			{
				return this._Commerce_Title;
			}
			set
			{
				if ((this._Commerce_Title != value))
				{
					this._Commerce_Title = value;
				}
			}
		}
		
		/// <summary>
		/// byte? comparison in the guard works the same way as int?: null and 0 are different
		/// values, so switching between them always assigns.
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
		/// Storage_ID is independent of Storage_Name; setting one never updates the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_ID", DbType="Int")]
		public System.Nullable<int> Storage_ID
		{
			get
			{
				return this._Storage_ID;
			}
			set
			{
				if ((this._Storage_ID != value))
				{
					this._Storage_ID = value;
				}
			}
		}
		
		/// <summary>
		/// Product_Code is long rather than int because the column is BigInt; a value above
		/// int.MaxValue fits without overflow.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Code", DbType="BigInt")]
		public System.Nullable<long> Product_Code
		{
			get
			{
				return this._Product_Code;
			}
			set
			{
				if ((this._Product_Code != value))
				{
					this._Product_Code = value;
				}
			}
		}
		
		/// <summary>
		/// Despite the name, the column is text (NVarChar(50)), so leading zeros or non-digits come
		/// through unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_barNumber", DbType="NVarChar(50)")]
		public string ImportProduct_barNumber
		{
			get
			{
				return this._ImportProduct_barNumber;
			}
			set
			{
				if ((this._ImportProduct_barNumber != value))
				{
					this._ImportProduct_barNumber = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(250) is the only 250-length text column besides Commerce_Title.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ShortName", DbType="NVarChar(MAX)")]
		public string Product_ShortName
		{
			get
			{
				return this._Product_ShortName;
			}
			set
			{
				if ((this._Product_ShortName != value))
				{
					this._Product_ShortName = value;
				}
			}
		}
		
		/// <summary>
		/// Product_LatinName, Product_ShortName and Product_Name are separate columns with no
		/// fallback between them; each may be null on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_LatinName", DbType="NVarChar(MAX)")]
		public string Product_LatinName
		{
			get
			{
				return this._Product_LatinName;
			}
			set
			{
				if ((this._Product_LatinName != value))
				{
					this._Product_LatinName = value;
				}
			}
		}
		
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
		/// Product_ID and Product_Code are separate columns, int? and long? respectively, and
		/// neither is derived from the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ID", DbType="Int")]
		public System.Nullable<int> Product_ID
		{
			get
			{
				return this._Product_ID;
			}
			set
			{
				if ((this._Product_ID != value))
				{
					this._Product_ID = value;
				}
			}
		}
		
		/// <summary>
		/// radif is long? from a BigInt column; as with every field here, null stays null until the
		/// DataContext writes a value into _radif.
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
				// Like every setter in the class, this only skips redundant writes; an unchanged
				// value has no effect, and a changed one is stored with no further action.
				if ((this._radif != value))
				{
					this._radif = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
