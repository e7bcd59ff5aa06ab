/*
 * Holds one row of a stored-procedure result set as plain properties, for LINQ to SQL to fill when
 * the procedure's results are read. Each ColumnAttribute names a private field as Storage, so
 * materialization writes straight into that field rather than through the setter, and the class
 * itself computes nothing. Code that later assigns a property goes through a setter that stores
 * the value only when it differs from the current one, with no event or other side effect. The
 * class keeps no state beyond these fields and needs no order of calls.
 */
namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;



	/// <summary>
	/// Every field here is nullable, either a reference type or Nullable&lt;T&gt;, so any column
	/// may come back as null and readers must test for null or HasValue before use.
	/// </summary>
	public class sp_CodingAllResult
	{
		
		private System.Nullable<int> _Coding_ID;
		
		private System.Nullable<decimal> _Coding_Remained;
		
		private System.Nullable<long> _Coding_Coding;
		
		private string _Coding_Title;
		
		private string _Customer_Name;
		
		private string _Customer_family;
		
		private System.Nullable<long> _Customer_Code;
		
		private System.Nullable<long> _Coding_Parent;
		
		private string _tafzil2;
		
		private string _Tafzil1;
		
		private string _Moin;
		
		private string _kol;
		
		private string _GroupAll;
		
		private System.Nullable<long> _Coding_tafzil2;
		
		private System.Nullable<long> _Coding_Tafzil1;
		
		private System.Nullable<long> _Coding_Moin;
		
		private System.Nullable<long> _Coding_kol;
		
		private System.Nullable<long> _Coding_GroupAll;
		
		private System.Nullable<int> _Coding_GroupId;
		
		private System.Nullable<int> _Coding_MahiatId;
		
		private System.Nullable<decimal> _Coding_RowOrder;
		
		private System.Nullable<int> _Coding_Type;
		
		private System.Nullable<int> _customer_currency;
		
		private System.Nullable<bool> _isTafziliPazir;
		
		/// <summary>
		/// Left empty so the mapper can create the instance before filling its fields; until then
		/// every field is null.
		/// </summary>
		public sp_CodingAllResult()
		{
		}
		
		/// <summary>
		/// Storage points at the backing field, so rows read from the database bypass the setter
		/// below; DbType Int maps to int?, and a null in the column leaves Coding_ID null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_ID", DbType="Int")]
		public System.Nullable<int> Coding_ID
		{
			get
			{
				return this._Coding_ID;
			}
			set
			{
				// The lifted != treats two nulls as equal and null against a value as unequal, so
				// setting null over null or 5 over 5 leaves the field untouched, while null over 5
				// assigns.
				if ((this._Coding_ID != value))
				{
					this._Coding_ID = value;
				}
			}
		}
		
		/// <summary>
		/// Money columns map to decimal?; SQL Server money keeps four decimal places, which decimal
		/// holds without loss.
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
		
		/// <summary>
		/// BigInt maps to long?, the full 64-bit range, so values beyond int range arrive intact.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Coding", DbType="BigInt")]
		public System.Nullable<long> Coding_Coding
		{
			get
			{
				return this._Coding_Coding;
			}
			set
			{
				if ((this._Coding_Coding != value))
				{
					this._Coding_Coding = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) maps to string with no length limit on the C# side; a null in the column
		/// gives a null string, not an empty one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Title", DbType="NVarChar(MAX)")]
		public string Coding_Title
		{
			get
			{
				return this._Coding_Title;
			}
			set
			{
				// For strings, != compares content ordinally, so assigning an equal but separate
				// string instance leaves the stored reference unchanged.
				if ((this._Coding_Title != value))
				{
					this._Coding_Title = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Code", DbType="BigInt")]
		public System.Nullable<long> Customer_Code
		{
			get
			{
				return this._Customer_Code;
			}
			set
			{
				if ((this._Customer_Code != value))
				{
					this._Customer_Code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Parent", DbType="BigInt")]
		public System.Nullable<long> Coding_Parent
		{
			get
			{
				return this._Coding_Parent;
			}
			set
			{
				if ((this._Coding_Parent != value))
				{
					this._Coding_Parent = value;
				}
			}
		}
		
		/// <summary>
		/// tafzil2, Tafzil1, Moin, kol and GroupAll are text columns kept alongside the BigInt
		/// columns Coding_tafzil2 through Coding_GroupAll; the class stores the two sets separately
		/// and does nothing to keep them consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tafzil2", DbType="NVarChar(MAX)")]
		public string tafzil2
		{
			get
			{
				return this._tafzil2;
			}
			set
			{
				if ((this._tafzil2 != value))
				{
					this._tafzil2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tafzil1", DbType="NVarChar(MAX)")]
		public string Tafzil1
		{
			get
			{
				return this._Tafzil1;
			}
			set
			{
				if ((this._Tafzil1 != value))
				{
					this._Tafzil1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Moin", DbType="NVarChar(MAX)")]
		public string Moin
		{
			get
			{
				return this._Moin;
			}
			set
			{
				if ((this._Moin != value))
				{
					this._Moin = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kol", DbType="NVarChar(MAX)")]
		public string kol
		{
			get
			{
				return this._kol;
			}
			set
			{
				if ((this._kol != value))
				{
					this._kol = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupAll", DbType="NVarChar(MAX)")]
		public string GroupAll
		{
			get
			{
				return this._GroupAll;
			}
			set
			{
				if ((this._GroupAll != value))
				{
					this._GroupAll = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_tafzil2", DbType="BigInt")]
		public System.Nullable<long> Coding_tafzil2
		{
			get
			{
				return this._Coding_tafzil2;
			}
			set
			{
				if ((this._Coding_tafzil2 != value))
				{
					this._Coding_tafzil2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Tafzil1", DbType="BigInt")]
		public System.Nullable<long> Coding_Tafzil1
		{
			get
			{
				return this._Coding_Tafzil1;
			}
			set
			{
				if ((this._Coding_Tafzil1 != value))
				{
					this._Coding_Tafzil1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Moin", DbType="BigInt")]
		public System.Nullable<long> Coding_Moin
		{
			get
			{
				return this._Coding_Moin;
			}
			set
			{
				if ((this._Coding_Moin != value))
				{
					this._Coding_Moin = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_kol", DbType="BigInt")]
		public System.Nullable<long> Coding_kol
		{
			get
			{
				return this._Coding_kol;
			}
			set
			{
				if ((this._Coding_kol != value))
				{
					this._Coding_kol = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_GroupAll", DbType="BigInt")]
		public System.Nullable<long> Coding_GroupAll
		{
			get
			{
				return this._Coding_GroupAll;
			}
			set
			{
				if ((this._Coding_GroupAll != value))
				{
					this._Coding_GroupAll = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_MahiatId", DbType="Int")]
		public System.Nullable<int> Coding_MahiatId
		{
			get
			{
				return this._Coding_MahiatId;
			}
			set
			{
				if ((this._Coding_MahiatId != value))
				{
					this._Coding_MahiatId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,0) has scale zero, so values read from this column are whole numbers, even
		/// though decimal? could carry fractions assigned from code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_RowOrder", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Coding_RowOrder
		{
			get
			{
				return this._Coding_RowOrder;
			}
			set
			{
				if ((this._Coding_RowOrder != value))
				{
					this._Coding_RowOrder = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Type", DbType="Int")]
		public System.Nullable<int> Coding_Type
		{
			get
			{
				return this._Coding_Type;
			}
			set
			{
				if ((this._Coding_Type != value))
				{
					this._Coding_Type = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customer_currency", DbType="Int")]
		public System.Nullable<int> customer_currency
		{
			get
			{
				return this._customer_currency;
			}
			set
			{
				if ((this._customer_currency != value))
				{
					this._customer_currency = value;
				}
			}
		}
		
		/// <summary>
		/// Bit maps to bool?, giving three states: true, false, or null when the column is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isTafziliPazir", DbType="Bit")]
		public System.Nullable<bool> isTafziliPazir
		{
			get
			{
				return this._isTafziliPazir;
			}
			set
			{
				// As with the other setters, the comparison uses lifted equality, so null and
				// false count as different and a change between them is stored.
				if ((this._isTafziliPazir != value))
				{
					this._isTafziliPazir = value;
				}
			}
		}
	}
}
