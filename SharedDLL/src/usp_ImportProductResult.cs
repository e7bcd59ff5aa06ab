/*
 * Holds one row of a LINQ to SQL result as a plain object. Each private field backs one public
 * property, and each property carries a Column attribute that gives the database type and names
 * that field as its Storage. LINQ to SQL creates the object through the parameterless constructor
 * and writes the fields named in Storage directly, so values read from the database never pass
 * through the setters. The setters are for code that builds or edits rows by hand. Each one
 * assigns only when the new value differs under the C# != operator and does nothing else, so no
 * change tracking or events follow.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace SharedDLL
{
	/// <summary>
	/// The class has no Table attribute and no key column, so it only describes the shape of a
	/// result. Columns are matched to members by name, and no Column attribute sets Name, so each
	/// property's own spelling is the column name it receives. Renaming a property therefore
	/// changes which result column, if any, fills it.
	/// </summary>
	public class usp_ImportProductResult
	{
		/// <summary>
		/// Every numeric and date field is Nullable, so a SQL NULL becomes null rather than zero or
		/// DateTime.MinValue. A row with NULL in this BigInt column leaves the field null, and a
		/// row with 7 leaves it holding 7.
		/// </summary>
		private System.Nullable<long> _radif;

		/// <summary>
		/// Date fields keep whatever the reader returns for a SQL datetime column. Values set by
		/// hand are not checked against SQL Server's narrower datetime range, so DateTime.MinValue
		/// is accepted here even though that column type cannot store it.
		/// </summary>
		private System.Nullable<System.DateTime> _TarikhTaidSefarsh;

		private System.Nullable<System.DateTime> _TarikhDaryaftPorFourm;

		/// <summary>
		/// String fields start as null and stay null whenever the column is NULL. An empty string
		/// from the database stays empty, so callers see null and "" as different values.
		/// </summary>
		private string _Arzashgomrokikalla;

		private string _ShomarehPorufourm;

		private System.Nullable<System.DateTime> _TarikhProufourm;

		private System.Nullable<System.DateTime> _TarikhEnghzaPorufourm;

		private string _NameKartBazargani;

		private System.Nullable<System.DateTime> _TarikhEijadParvandeh;

		private string _ShomarehParvandeh;

		private System.Nullable<System.DateTime> _TarikhMojavez;

		private string _ShomarehSabtSefarsh;

		private System.Nullable<System.DateTime> _TarikhSabtSefarsh;

		private System.Nullable<System.DateTime> _TarikhEatebarSEfarsh;

		/// <summary>
		/// This is the second BigInt field besides the one at the top. Both map to long, whose
		/// 64-bit signed range is the same as BigInt's, so no column value can overflow them.
		/// </summary>
		private System.Nullable<long> _CodeShakhse;

		private string _NameForoushandeh;

		private string _KeshvarFroshandeh;

		private System.Nullable<System.DateTime> _DarkhastTakhsis;

		private System.Nullable<System.DateTime> _TarikhTakhsisArz;

		private System.Nullable<System.DateTime> _EnghzaTakhsis;

		/// <summary>
		/// This field and the similarly spelled order-number field near the top are separate
		/// members. Each is filled only from the column whose name matches its own property
		/// exactly, and nothing in the class copies one into the other.
		/// </summary>
		private string _ShomarehSabtSefsrdh;

		private System.Nullable<System.DateTime> _DaryaftBimeh;

		private System.Nullable<System.DateTime> _TarikhTaiydDarSamanehNima;

		private System.Nullable<System.DateTime> _TarikhEIjadDakhastArzDarSamaneh;

		private System.Nullable<System.DateTime> _TarikhPazirshSarafi;

		private string _BankName;

		private string _shipLineTitle;

		private string _bimeTitle;

		/// <summary>
		/// This field and the one further down with the transposed ending are two distinct
		/// NVarChar(250) members. Each has its own column mapping and holds its own value.
		/// </summary>
		private string _SarafiAmle;

		private System.Nullable<System.DateTime> _TarikhTasvih;

		private System.Nullable<System.DateTime> _TarikhSoviftTasvih;

		private System.Nullable<System.DateTime> _TarikhHamlBar;

		private System.Nullable<System.DateTime> _TarikhDaryaftMadrak;

		private System.Nullable<System.DateTime> _TarikhBargSabz;

		private string _Shomarehkotazh;

		private System.Nullable<System.DateTime> _EilamehVajh;

		private System.Nullable<System.DateTime> _VarizVajh;

		private System.Nullable<System.DateTime> _Bargiry;

		private System.Nullable<System.DateTime> _TakhlihBarDarBongah;

		private System.Nullable<System.DateTime> _BargashtContiner;

		private System.Nullable<System.DateTime> _DaryaftResidContiner;

		private System.Nullable<System.DateTime> _TasvihKeshtiRany;

		private System.Nullable<System.DateTime> _TahvilBargSabzBeBank;

		private System.Nullable<System.DateTime> _TarikhAzadSaziTahod;

		private System.Nullable<System.DateTime> _DaryaftBargSabz;

		private string _TarkhisKar;

		private string _SHerkatBazrsi;

		/// <summary>
		/// This field and the one two entries below differ by a few letters. Each maps to its own
		/// column, so editing one property never affects the other.
		/// </summary>
		private string _NameNamayandegiKhatKeshtiRani;

		private string _VazaitMandehHesab;

		private string _NameNamayandgiKeshtiRani;

		private string _DarkhastTahiyehArz;

		private string _NoveArz;

		private string _SarafiAmel;

		private string _Bishbood;

		private string _KasrTakhlie;

		private string _products;

		private string _TarkhisNo;

		private string _StatusFileImpoetProduct;

		private string _NameStore;

		private string _CodeRahgiry;

		private System.Nullable<System.DateTime> _TarikhEalamVorode;

		private System.Nullable<System.DateTime> _ThvilBeBankBazrasi;

		private System.Nullable<System.DateTime> _EarsalMadarekBank;

		private System.Nullable<System.DateTime> _tarikhSovift;

		private System.Nullable<System.DateTime> _TarikhSodorBazrasi;

		private System.Nullable<System.DateTime> _TarikhSodorTarkhis;

		private string _PishPardakht;

		/// <summary>
		/// The constructor sets nothing, so a new instance has every field null, including the
		/// three whose columns are declared NOT NULL. Those three only get values when LINQ to SQL
		/// fills the row or a caller assigns them.
		/// </summary>
		public usp_ImportProductResult()
		{
		}

		/// <summary>
		/// Storage makes LINQ to SQL bypass the property and write the field named in the string.
		/// If the field is renamed without updating this string, the compiler does not catch it,
		/// and the mapping fails only when it is first used.
		/// </summary>
		[Column(Storage="_radif", DbType="BigInt")]
		public System.Nullable<long> radif
		{
			get
			{
				return this._radif;
			}
			set
			{
				// Nullable<long> uses the lifted != operator. Two nulls count as equal, and null
				// against a value counts as different. So assigning null over null skips the
				// write, while assigning 5 over null, or null over 5, stores the new value.
				if ((this._radif != value))
				{
					this._radif = value;
				}
			}
		}

		/// <summary>
		/// Date properties follow the same get/set pattern as the others. Only the field type and
		/// the DbType differ.
		/// </summary>
		[Column(Storage="_TarikhTaidSefarsh", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhTaidSefarsh
		{
			get
			{
				return this._TarikhTaidSefarsh;
			}
			set
			{
				// DateTime equality compares ticks only and ignores Kind. Assigning a Utc value
				// with the same ticks as the stored Local value counts as equal, so the field
				// keeps its old Kind.
				if ((this._TarikhTaidSefarsh != value))
				{
					this._TarikhTaidSefarsh = value;
				}
			}
		}

		[Column(Storage="_TarikhDaryaftPorFourm", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhDaryaftPorFourm
		{
			get
			{
				return this._TarikhDaryaftPorFourm;
			}
			set
			{
				if ((this._TarikhDaryaftPorFourm != value))
				{
					this._TarikhDaryaftPorFourm = value;
				}
			}
		}

		/// <summary>
		/// NVarChar(50) describes the column, but the setter does not check length. A 60-character
		/// string assigned here is held in full, and any limit applies only in the database.
		/// </summary>
		[Column(Storage="_Arzashgomrokikalla", DbType="NVarChar(50)")]
		public string Arzashgomrokikalla
		{
			get
			{
				return this._Arzashgomrokikalla;
			}
			set
			{
				// String != compares contents ordinally and is case-sensitive. Assigning "ab" over
				// "AB" stores it. An equal string from another instance is skipped, so the field
				// keeps the earlier instance.
				if ((this._Arzashgomrokikalla != value))
				{
					this._Arzashgomrokikalla = value;
				}
			}
		}

		[Column(Storage="_ShomarehPorufourm", DbType="NVarChar(50)")]
		public string ShomarehPorufourm
		{
			get
			{
				return this._ShomarehPorufourm;
			}
			set
			{
				if ((this._ShomarehPorufourm != value))
				{
					this._ShomarehPorufourm = value;
				}
			}
		}

		[Column(Storage="_TarikhProufourm", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhProufourm
		{
			get
			{
				return this._TarikhProufourm;
			}
			set
			{
				if ((this._TarikhProufourm != value))
				{
					this._TarikhProufourm = value;
				}
			}
		}

		[Column(Storage="_TarikhEnghzaPorufourm", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhEnghzaPorufourm
		{
			get
			{
				return this._TarikhEnghzaPorufourm;
			}
			set
			{
				if ((this._TarikhEnghzaPorufourm != value))
				{
					this._TarikhEnghzaPorufourm = value;
				}
			}
		}

		/// <summary>
		/// NVarChar(MAX) sets no fixed length on the column. The string is held whole in memory,
		/// however long the value the reader returns.
		/// </summary>
		[Column(Storage="_NameKartBazargani", DbType="NVarChar(MAX)")]
		public string NameKartBazargani
		{
			get
			{
				return this._NameKartBazargani;
			}
			set
			{
				if ((this._NameKartBazargani != value))
				{
					this._NameKartBazargani = value;
				}
			}
		}

		[Column(Storage="_TarikhEijadParvandeh", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhEijadParvandeh
		{
			get
			{
				return this._TarikhEijadParvandeh;
			}
			set
			{
				if ((this._TarikhEijadParvandeh != value))
				{
					this._TarikhEijadParvandeh = value;
				}
			}
		}

		[Column(Storage="_ShomarehParvandeh", DbType="NVarChar(50)")]
		public string ShomarehParvandeh
		{
			get
			{
				return this._ShomarehParvandeh;
			}
			set
			{
				if ((this._ShomarehParvandeh != value))
				{
					this._ShomarehParvandeh = value;
				}
			}
		}

		[Column(Storage="_TarikhMojavez", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhMojavez
		{
			get
			{
				return this._TarikhMojavez;
			}
			set
			{
				if ((this._TarikhMojavez != value))
				{
					this._TarikhMojavez = value;
				}
			}
		}

		[Column(Storage="_ShomarehSabtSefarsh", DbType="NVarChar(50)")]
		public string ShomarehSabtSefarsh
		{
			get
			{
				return this._ShomarehSabtSefarsh;
			}
			set
			{
				if ((this._ShomarehSabtSefarsh != value))
				{
					this._ShomarehSabtSefarsh = value;
				}
			}
		}

		[Column(Storage="_TarikhSabtSefarsh", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhSabtSefarsh
		{
			get
			{
				return this._TarikhSabtSefarsh;
			}
			set
			{
				if ((this._TarikhSabtSefarsh != value))
				{
					this._TarikhSabtSefarsh = value;
				}
			}
		}

		[Column(Storage="_TarikhEatebarSEfarsh", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhEatebarSEfarsh
		{
			get
			{
				return this._TarikhEatebarSEfarsh;
			}
			set
			{
				if ((this._TarikhEatebarSEfarsh != value))
				{
					this._TarikhEatebarSEfarsh = value;
				}
			}
		}

		[Column(Storage="_CodeShakhse", DbType="BigInt")]
		public System.Nullable<long> CodeShakhse
		{
			get
			{
				return this._CodeShakhse;
			}
			set
			{
				// Here too, assigning null over 0 stores null, because the lifted comparison
				// treats null and 0 as different.
				if ((this._CodeShakhse != value))
				{
					this._CodeShakhse = value;
				}
			}
		}

		[Column(Storage="_NameForoushandeh", DbType="NVarChar(MAX)")]
		public string NameForoushandeh
		{
			get
			{
				return this._NameForoushandeh;
			}
			set
			{
				if ((this._NameForoushandeh != value))
				{
					this._NameForoushandeh = value;
				}
			}
		}

		[Column(Storage="_KeshvarFroshandeh", DbType="NVarChar(MAX)")]
		public string KeshvarFroshandeh
		{
			get
			{
				return this._KeshvarFroshandeh;
			}
			set
			{
				if ((this._KeshvarFroshandeh != value))
				{
					this._KeshvarFroshandeh = value;
				}
			}
		}

		[Column(Storage="_DarkhastTakhsis", DbType="DateTime")]
		public System.Nullable<System.DateTime> DarkhastTakhsis
		{
			get
			{
				return this._DarkhastTakhsis;
			}
			set
			{
				if ((this._DarkhastTakhsis != value))
				{
					this._DarkhastTakhsis = value;
				}
			}
		}

		[Column(Storage="_TarikhTakhsisArz", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhTakhsisArz
		{
			get
			{
				return this._TarikhTakhsisArz;
			}
			set
			{
				if ((this._TarikhTakhsisArz != value))
				{
					this._TarikhTakhsisArz = value;
				}
			}
		}

		[Column(Storage="_EnghzaTakhsis", DbType="DateTime")]
		public System.Nullable<System.DateTime> EnghzaTakhsis
		{
			get
			{
				return this._EnghzaTakhsis;
			}
			set
			{
				if ((this._EnghzaTakhsis != value))
				{
					this._EnghzaTakhsis = value;
				}
			}
		}

		[Column(Storage="_ShomarehSabtSefsrdh", DbType="NVarChar(50)")]
		public string ShomarehSabtSefsrdh
		{
			get
			{
				return this._ShomarehSabtSefsrdh;
			}
			set
			{
				if ((this._ShomarehSabtSefsrdh != value))
				{
					this._ShomarehSabtSefsrdh = value;
				}
			}
		}

		[Column(Storage="_DaryaftBimeh", DbType="DateTime")]
		public System.Nullable<System.DateTime> DaryaftBimeh
		{
			get
			{
				return this._DaryaftBimeh;
			}
			set
			{
				if ((this._DaryaftBimeh != value))
				{
					this._DaryaftBimeh = value;
				}
			}
		}

		[Column(Storage="_TarikhTaiydDarSamanehNima", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhTaiydDarSamanehNima
		{
			get
			{
				return this._TarikhTaiydDarSamanehNima;
			}
			set
			{
				if ((this._TarikhTaiydDarSamanehNima != value))
				{
					this._TarikhTaiydDarSamanehNima = value;
				}
			}
		}

		[Column(Storage="_TarikhEIjadDakhastArzDarSamaneh", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhEIjadDakhastArzDarSamaneh
		{
			get
			{
				return this._TarikhEIjadDakhastArzDarSamaneh;
			}
			set
			{
				if ((this._TarikhEIjadDakhastArzDarSamaneh != value))
				{
					this._TarikhEIjadDakhastArzDarSamaneh = value;
				}
			}
		}

		[Column(Storage="_TarikhPazirshSarafi", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhPazirshSarafi
		{
			get
			{
				return this._TarikhPazirshSarafi;
			}
			set
			{
				if ((this._TarikhPazirshSarafi != value))
				{
					this._TarikhPazirshSarafi = value;
				}
			}
		}

		/// <summary>
		/// Text columns declared as MAX, 250 or 50 all map to string. Only the DbType text differs,
		/// and it is not consulted by anything in this class.
		/// </summary>
		[Column(Storage="_BankName", DbType="NVarChar(MAX)")]
		public string BankName
		{
			get
			{
				return this._BankName;
			}
			set
			{
				if ((this._BankName != value))
				{
					this._BankName = value;
				}
			}
		}

		/// <summary>
		/// The property name starts with a lowercase letter, and this exact spelling is the column
		/// name the mapping uses. Changing its case to match the other properties changes the
		/// mapping key.
		/// </summary>
		[Column(Storage="_shipLineTitle", DbType="NVarChar(250)")]
		public string shipLineTitle
		{
			get
			{
				return this._shipLineTitle;
			}
			set
			{
				if ((this._shipLineTitle != value))
				{
					this._shipLineTitle = value;
				}
			}
		}

		[Column(Storage="_bimeTitle", DbType="NVarChar(250)")]
		public string bimeTitle
		{
			get
			{
				return this._bimeTitle;
			}
			set
			{
				if ((this._bimeTitle != value))
				{
					this._bimeTitle = value;
				}
			}
		}

		[Column(Storage="_SarafiAmle", DbType="NVarChar(250)")]
		public string SarafiAmle
		{
			get
			{
				return this._SarafiAmle;
			}
			set
			{
				// Assigning "" over a null field stores the empty string, because "" != null is
				// true for strings.
				if ((this._SarafiAmle != value))
				{
					this._SarafiAmle = value;
				}
			}
		}

		[Column(Storage="_TarikhTasvih", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhTasvih
		{
			get
			{
				return this._TarikhTasvih;
			}
			set
			{
				if ((this._TarikhTasvih != value))
				{
					this._TarikhTasvih = value;
				}
			}
		}

		[Column(Storage="_TarikhSoviftTasvih", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhSoviftTasvih
		{
			get
			{
				return this._TarikhSoviftTasvih;
			}
			set
			{
				if ((this._TarikhSoviftTasvih != value))
				{
					this._TarikhSoviftTasvih = value;
				}
			}
		}

		[Column(Storage="_TarikhHamlBar", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhHamlBar
		{
			get
			{
				return this._TarikhHamlBar;
			}
			set
			{
				if ((this._TarikhHamlBar != value))
				{
					this._TarikhHamlBar = value;
				}
			}
		}

		[Column(Storage="_TarikhDaryaftMadrak", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhDaryaftMadrak
		{
			get
			{
				return this._TarikhDaryaftMadrak;
			}
			set
			{
				if ((this._TarikhDaryaftMadrak != value))
				{
					this._TarikhDaryaftMadrak = value;
				}
			}
		}

		[Column(Storage="_TarikhBargSabz", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhBargSabz
		{
			get
			{
				return this._TarikhBargSabz;
			}
			set
			{
				if ((this._TarikhBargSabz != value))
				{
					this._TarikhBargSabz = value;
				}
			}
		}

		[Column(Storage="_Shomarehkotazh", DbType="NVarChar(50)")]
		public string Shomarehkotazh
		{
			get
			{
				return this._Shomarehkotazh;
			}
			set
			{
				if ((this._Shomarehkotazh != value))
				{
					this._Shomarehkotazh = value;
				}
			}
		}

		[Column(Storage="_EilamehVajh", DbType="DateTime")]
		public System.Nullable<System.DateTime> EilamehVajh
		{
			get
			{
				return this._EilamehVajh;
			}
			set
			{
				if ((this._EilamehVajh != value))
				{
					this._EilamehVajh = value;
				}
			}
		}

		[Column(Storage="_VarizVajh", DbType="DateTime")]
		public System.Nullable<System.DateTime> VarizVajh
		{
			get
			{
				return this._VarizVajh;
			}
			set
			{
				if ((this._VarizVajh != value))
				{
					this._VarizVajh = value;
				}
			}
		}

		[Column(Storage="_Bargiry", DbType="DateTime")]
		public System.Nullable<System.DateTime> Bargiry
		{
			get
			{
				return this._Bargiry;
			}
			set
			{
				if ((this._Bargiry != value))
				{
					this._Bargiry = value;
				}
			}
		}

		[Column(Storage="_TakhlihBarDarBongah", DbType="DateTime")]
		public System.Nullable<System.DateTime> TakhlihBarDarBongah
		{
			get
			{
				return this._TakhlihBarDarBongah;
			}
			set
			{
				if ((this._TakhlihBarDarBongah != value))
				{
					this._TakhlihBarDarBongah = value;
				}
			}
		}

		[Column(Storage="_BargashtContiner", DbType="DateTime")]
		public System.Nullable<System.DateTime> BargashtContiner
		{
			get
			{
				return this._BargashtContiner;
			}
			set
			{
				if ((this._BargashtContiner != value))
				{
					this._BargashtContiner = value;
				}
			}
		}

		[Column(Storage="_DaryaftResidContiner", DbType="DateTime")]
		public System.Nullable<System.DateTime> DaryaftResidContiner
		{
			get
			{
				return this._DaryaftResidContiner;
			}
			set
			{
				if ((this._DaryaftResidContiner != value))
				{
					this._DaryaftResidContiner = value;
				}
			}
		}

		[Column(Storage="_TasvihKeshtiRany", DbType="DateTime")]
		public System.Nullable<System.DateTime> TasvihKeshtiRany
		{
			get
			{
				return this._TasvihKeshtiRany;
			}
			set
			{
				if ((this._TasvihKeshtiRany != value))
				{
					this._TasvihKeshtiRany = value;
				}
			}
		}

		[Column(Storage="_TahvilBargSabzBeBank", DbType="DateTime")]
		public System.Nullable<System.DateTime> TahvilBargSabzBeBank
		{
			get
			{
				return this._TahvilBargSabzBeBank;
			}
			set
			{
				if ((this._TahvilBargSabzBeBank != value))
				{
					this._TahvilBargSabzBeBank = value;
				}
			}
		}

		[Column(Storage="_TarikhAzadSaziTahod", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhAzadSaziTahod
		{
			get
			{
				return this._TarikhAzadSaziTahod;
			}
			set
			{
				if ((this._TarikhAzadSaziTahod != value))
				{
					this._TarikhAzadSaziTahod = value;
				}
			}
		}

		[Column(Storage="_DaryaftBargSabz", DbType="DateTime")]
		public System.Nullable<System.DateTime> DaryaftBargSabz
		{
			get
			{
				return this._DaryaftBargSabz;
			}
			set
			{
				if ((this._DaryaftBargSabz != value))
				{
					this._DaryaftBargSabz = value;
				}
			}
		}

		[Column(Storage="_TarkhisKar", DbType="NVarChar(250)")]
		public string TarkhisKar
		{
			get
			{
				return this._TarkhisKar;
			}
			set
			{
				if ((this._TarkhisKar != value))
				{
					this._TarkhisKar = value;
				}
			}
		}

		[Column(Storage="_SHerkatBazrsi", DbType="NVarChar(250)")]
		public string SHerkatBazrsi
		{
			get
			{
				return this._SHerkatBazrsi;
			}
			set
			{
				if ((this._SHerkatBazrsi != value))
				{
					this._SHerkatBazrsi = value;
				}
			}
		}

		[Column(Storage="_NameNamayandegiKhatKeshtiRani", DbType="NVarChar(250)")]
		public string NameNamayandegiKhatKeshtiRani
		{
			get
			{
				return this._NameNamayandegiKhatKeshtiRani;
			}
			set
			{
				if ((this._NameNamayandegiKhatKeshtiRani != value))
				{
					this._NameNamayandegiKhatKeshtiRani = value;
				}
			}
		}

		[Column(Storage="_VazaitMandehHesab", DbType="NVarChar(250)")]
		public string VazaitMandehHesab
		{
			get
			{
				return this._VazaitMandehHesab;
			}
			set
			{
				if ((this._VazaitMandehHesab != value))
				{
					this._VazaitMandehHesab = value;
				}
			}
		}

		[Column(Storage="_NameNamayandgiKeshtiRani", DbType="NVarChar(250)")]
		public string NameNamayandgiKeshtiRani
		{
			get
			{
				return this._NameNamayandgiKeshtiRani;
			}
			set
			{
				if ((this._NameNamayandgiKeshtiRani != value))
				{
					this._NameNamayandgiKeshtiRani = value;
				}
			}
		}

		[Column(Storage="_DarkhastTahiyehArz", DbType="NVarChar(250)")]
		public string DarkhastTahiyehArz
		{
			get
			{
				return this._DarkhastTahiyehArz;
			}
			set
			{
				if ((this._DarkhastTahiyehArz != value))
				{
					this._DarkhastTahiyehArz = value;
				}
			}
		}

		[Column(Storage="_NoveArz", DbType="NVarChar(250)")]
		public string NoveArz
		{
			get
			{
				return this._NoveArz;
			}
			set
			{
				if ((this._NoveArz != value))
				{
					this._NoveArz = value;
				}
			}
		}

		[Column(Storage="_SarafiAmel", DbType="NVarChar(250)")]
		public string SarafiAmel
		{
			get
			{
				return this._SarafiAmel;
			}
			set
			{
				if ((this._SarafiAmel != value))
				{
					this._SarafiAmel = value;
				}
			}
		}

		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that this column is never NULL. The setter does not
		/// enforce that, so null can still be assigned by hand, and a new object holds null here.
		/// VarChar(5) is a non-Unicode SQL type, while the .NET field still holds any string.
		/// </summary>
		[Column(Storage="_Bishbood", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
		public string Bishbood
		{
			get
			{
				return this._Bishbood;
			}
			set
			{
				if ((this._Bishbood != value))
				{
					this._Bishbood = value;
				}
			}
		}

		/// <summary>
		/// This property has the same NOT NULL VarChar(5) declaration as the one above. The two are
		/// independent, and nothing here keeps their values in step.
		/// </summary>
		[Column(Storage="_KasrTakhlie", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
		public string KasrTakhlie
		{
			get
			{
				return this._KasrTakhlie;
			}
			set
			{
				if ((this._KasrTakhlie != value))
				{
					this._KasrTakhlie = value;
				}
			}
		}

		/// <summary>
		/// The lowercase name is matched as the column name exactly as written. NVarChar(MAX) puts
		/// no length limit on the text, so the whole column value ends up in one string.
		/// </summary>
		[Column(Storage="_products", DbType="NVarChar(MAX)")]
		public string products
		{
			get
			{
				return this._products;
			}
			set
			{
				if ((this._products != value))
				{
					this._products = value;
				}
			}
		}

		/// <summary>
		/// This is the only column declared with a nullable VarChar length of 16. As with the other
		/// text columns, the setter accepts a longer or non-Unicode string without complaint.
		/// </summary>
		[Column(Storage="_TarkhisNo", DbType="VarChar(16)")]
		public string TarkhisNo
		{
			get
			{
				return this._TarkhisNo;
			}
			set
			{
				if ((this._TarkhisNo != value))
				{
					this._TarkhisNo = value;
				}
			}
		}

		/// <summary>
		/// This is the third NOT NULL column, declared VarChar(14). A row read from the database
		/// always supplies a value, but a hand-built instance keeps null until a caller sets one.
		/// </summary>
		[Column(Storage="_StatusFileImpoetProduct", DbType="VarChar(14) NOT NULL", CanBeNull=false)]
		public string StatusFileImpoetProduct
		{
			get
			{
				return this._StatusFileImpoetProduct;
			}
			set
			{
				if ((this._StatusFileImpoetProduct != value))
				{
					this._StatusFileImpoetProduct = value;
				}
			}
		}

		/// <summary>
		/// Nothing here trims or normalizes text. Leading or trailing spaces in this NVarChar(MAX)
		/// column reach callers unchanged, and a string differing only in spacing counts as a new
		/// value in the setter.
		/// </summary>
		[Column(Storage="_NameStore", DbType="NVarChar(MAX)")]
		public string NameStore
		{
			get
			{
				return this._NameStore;
			}
			set
			{
				if ((this._NameStore != value))
				{
					this._NameStore = value;
				}
			}
		}

		[Column(Storage="_CodeRahgiry", DbType="NVarChar(50)")]
		public string CodeRahgiry
		{
			get
			{
				return this._CodeRahgiry;
			}
			set
			{
				if ((this._CodeRahgiry != value))
				{
					this._CodeRahgiry = value;
				}
			}
		}

		/// <summary>
		/// Any null date in a row means the column was NULL for that row. The class keeps no flag
		/// telling a missing value apart from one cleared by a caller.
		/// </summary>
		[Column(Storage="_TarikhEalamVorode", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhEalamVorode
		{
			get
			{
				return this._TarikhEalamVorode;
			}
			set
			{
				if ((this._TarikhEalamVorode != value))
				{
					this._TarikhEalamVorode = value;
				}
			}
		}

		[Column(Storage="_ThvilBeBankBazrasi", DbType="DateTime")]
		public System.Nullable<System.DateTime> ThvilBeBankBazrasi
		{
			get
			{
				return this._ThvilBeBankBazrasi;
			}
			set
			{
				if ((this._ThvilBeBankBazrasi != value))
				{
					this._ThvilBeBankBazrasi = value;
				}
			}
		}

		[Column(Storage="_EarsalMadarekBank", DbType="DateTime")]
		public System.Nullable<System.DateTime> EarsalMadarekBank
		{
			get
			{
				return this._EarsalMadarekBank;
			}
			set
			{
				if ((this._EarsalMadarekBank != value))
				{
					this._EarsalMadarekBank = value;
				}
			}
		}

		/// <summary>
		/// This lowercase-named date and the earlier date property whose name begins with the same
		/// word are separate columns. Each is filled only from the column whose name matches its
		/// own spelling.
		/// </summary>
		[Column(Storage="_tarikhSovift", DbType="DateTime")]
		public System.Nullable<System.DateTime> tarikhSovift
		{
			get
			{
				return this._tarikhSovift;
			}
			set
			{
				if ((this._tarikhSovift != value))
				{
					this._tarikhSovift = value;
				}
			}
		}

		[Column(Storage="_TarikhSodorBazrasi", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhSodorBazrasi
		{
			get
			{
				return this._TarikhSodorBazrasi;
			}
			set
			{
				if ((this._TarikhSodorBazrasi != value))
				{
					this._TarikhSodorBazrasi = value;
				}
			}
		}

		[Column(Storage="_TarikhSodorTarkhis", DbType="DateTime")]
		public System.Nullable<System.DateTime> TarikhSodorTarkhis
		{
			get
			{
				return this._TarikhSodorTarkhis;
			}
			set
			{
				// Date setters, like the rest, skip assignment when old and new are both null.
				// Replacing a stored date with null does assign, so a later read returns null.
				if ((this._TarikhSodorTarkhis != value))
				{
					this._TarikhSodorTarkhis = value;
				}
			}
		}

		/// <summary>
		/// The value is held as text under NVarChar(50), not as a number. The class does no
		/// parsing, so "0", "" and null remain three different values for callers.
		/// </summary>
		[Column(Storage="_PishPardakht", DbType="NVarChar(50)")]
		public string PishPardakht
		{
			get
			{
				return this._PishPardakht;
			}
			set
			{
				// Every setter in the class reads and writes only its own field, so properties can
				// be assigned in any order without affecting one another.
				if ((this._PishPardakht != value))
				{
					this._PishPardakht = value;
				}
			}
		}
	}
}
