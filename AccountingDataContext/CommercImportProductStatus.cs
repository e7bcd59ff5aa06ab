#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The table name carries the dbo schema, and the mapping follows this Name rather than the
	/// class name. The class implements both notification interfaces, which lets LINQ to SQL detect
	/// changes from the events instead of keeping a full copy of each loaded row for comparison.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CommercImportProductStatus")]
	public class CommercImportProductStatus : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		/// <summary>
		/// One static instance is shared by all objects of this class, so a change allocates
		/// nothing for this event. Its property name is empty, so PropertyChanging listeners learn
		/// that something on the object is about to change but not which property; the name arrives
		/// only later in PropertyChanged.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);		
		/// <summary>
		/// Backing field for the identity key. For a new object it stays 0 until SubmitChanges
		/// inserts the row and AutoSync.OnInsert copies the database-generated value back into this
		/// field.
		/// </summary>
		private int _ImportProductStatus_ID;		
		/// <summary>
		/// Nullable integer column where null is read and written as NULL. No association attribute
		/// is present, so it is a plain value and loading it fetches no related row.
		/// </summary>
		private System.Nullable<int> _ImportProduct_ImportProductID;		
		/// <summary>
		/// From here through the field for AzadSazi, each field is a nullable DateTime backing one
		/// DateTime column; null stands for NULL in the row, so an unset value stays distinct from
		/// any real time.
		/// </summary>
		private System.Nullable<System.DateTime> _ImportProductStatus_ConfirmDate;		
		private System.Nullable<System.DateTime> _ImportProductStatus_GetPourouformDate;		
		private System.Nullable<System.DateTime> _ImportProductStatus_ExpirPourouformdate;		
		private System.Nullable<System.DateTime> _ImportProductStatus_CreateFaileDate;		
		private System.Nullable<System.DateTime> _ImportProductStatus_GetLisenseDate;		
		private System.Nullable<System.DateTime> _ImportProductStatus_SeveOrderDate;		
		private System.Nullable<System.DateTime> _ImportProductStatus_ValidDateOrder;		
		private System.Nullable<System.DateTime> _ImportProductStatus_DarkhastTakhsis;		
		private System.Nullable<System.DateTime> _ImportProductStatus_TakhsisArz;		
		private System.Nullable<System.DateTime> _ImportProductStatus_EnghezaTakhsis;		
		private System.Nullable<System.DateTime> _ImportProductStatus_DaryaftBimeh;		
		private System.Nullable<System.DateTime> _ImportProductStatus_BankSendForm;		
		private System.Nullable<System.DateTime> _ImportProductStatus_ConfirmSystemNima;		
		private System.Nullable<System.DateTime> _ImportProductStatus_CreateCurrncySystem;		
		private System.Nullable<System.DateTime> _ImportProductStatus_PazirshSarafi;		
		private System.Nullable<System.DateTime> _ImportProductStatus_Pardakht;		
		private System.Nullable<System.DateTime> _ImportProductStatus_Sovift;		
		private System.Nullable<System.DateTime> _ImportProductStatus_HamlBar;		
		private System.Nullable<System.DateTime> _ImportProductStatus_DaryaftMadarek;		
		private System.Nullable<System.DateTime> _ImportProductStatus_Earsalmadarkbank;		
		private System.Nullable<System.DateTime> _ImportProductStatus_EalamVoroud;		
		private System.Nullable<System.DateTime> _ImportProductStatus_DaryaftBazrasi;		
		private System.Nullable<System.DateTime> _ImportProductStatus_TahvilBazrasiBank;		
		private System.Nullable<System.DateTime> _ImportProductStatus_SodorTarkhis;		
		private System.Nullable<System.DateTime> _ImportProductStatus_TahvilTarkhisKar;		
		private System.Nullable<System.DateTime> _ImportProductStatus_BargSabz;		
		private System.Nullable<System.DateTime> _ImportProductStatus_VajhTarkhisKar;		
		private System.Nullable<System.DateTime> _ImportProductStatus_VarizVajh;		
		private System.Nullable<System.DateTime> _ImportProductStatus_Bargiry;		
		private System.Nullable<System.DateTime> _ImportProductStatus_ThlihBar;		
		private System.Nullable<System.DateTime> _ImportProductStatus_CombakContainer;		
		private System.Nullable<System.DateTime> _ImportProductStatus_TasvihKeshtiRani;		
		private System.Nullable<System.DateTime> _ImportProductStatus_DaryftResidContiner;		
		private System.Nullable<System.DateTime> _ImportProductStatus_DaryaftBargSabz;		
		private System.Nullable<System.DateTime> _ImportProductStatus_ErsalBargSabzBank;		
		private System.Nullable<System.DateTime> _ImportProductStatus_AzadSazi;		
		/// <summary>
		/// Besides the reference column, this is the only other nullable integer field; its values
		/// are stored as given, since no range or set of allowed values is checked anywhere in this
		/// class.
		/// </summary>
		private System.Nullable<int> _ImportProductStatus_Statous;		
		/// <summary>
		/// Last DateTime backing field. Nothing in the class fills it in, so it stays null until a
		/// caller assigns it.
		/// </summary>
		private System.Nullable<System.DateTime> _ImportProductStatus_CearetDate;
		
		/// <summary>
		/// Leaves every field at its default: the ID at 0 and every nullable field null. LINQ to
		/// SQL needs a public parameterless constructor to create instances when it materializes
		/// query results.
		/// </summary>
		public CommercImportProductStatus()
		{
		}
		
		/// <summary>
		/// IsPrimaryKey marks the identity the DataContext uses to keep one object per row.
		/// IsDbGenerated makes the insert leave this column out and let the database's IDENTITY
		/// assign it, so a value set by hand before insert is not sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ImportProductStatus_ID
		{
			get
			{
				return this._ImportProductStatus_ID;
			}
			set
			{
				// Plain int comparison: assigning the current value, for example 7 over 7, raises
				// no events and leaves the object unmarked as changed.
				if ((this._ImportProductStatus_ID != value))
				{
					// Raised before the field changes so a tracking DataContext can keep the old
					// value; if the field were written first, the old value would be lost.
					this.SendPropertyChanging();
					this._ImportProductStatus_ID = value;
					// The string passed here is what listeners receive as the changed property's
					// name, so it has to match the property name exactly for name-based binding.
					this.SendPropertyChanged("ImportProductStatus_ID");
				}
			}
		}
		
		/// <summary>
		/// Maps to a nullable Int column. The storage name starts with ImportProduct_ rather than
		/// ImportProductStatus_, but the mapping follows the Storage and property names given here,
		/// not that prefix.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_ImportProductID", DbType="Int")]
		public System.Nullable<int> ImportProduct_ImportProductID
		{
			get
			{
				return this._ImportProduct_ImportProductID;
			}
			set
			{
				// Lifted comparison on nullable ints: null against null counts as equal and raises
				// nothing, while null against 5, or 5 against 6, counts as a change and fires both
				// events.
				if ((this._ImportProduct_ImportProductID != value))
				{
					this.SendPropertyChanging();
					this._ImportProduct_ImportProductID = value;
					this.SendPropertyChanged("ImportProduct_ImportProductID");
				}
			}
		}
		
		/// <summary>
		/// The DateTime DbType is SQL Server datetime, whose range begins far later than
		/// DateTime.MinValue; an unset DateTime such as default(DateTime) is accepted by this
		/// setter and fails only when SubmitChanges sends it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_ConfirmDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_ConfirmDate
		{
			get
			{
				return this._ImportProductStatus_ConfirmDate;
			}
			set
			{
				// DateTime equality compares ticks and ignores Kind, so assigning the same instant
				// with a different Kind raises no events and keeps the previously stored Kind.
				if ((this._ImportProductStatus_ConfirmDate != value))
				{
					this.SendPropertyChanging();
					// The field keeps full .NET precision, but SQL datetime stores time in steps
					// of about three milliseconds, so a value reloaded after saving can differ
					// slightly from the one assigned here.
					this._ImportProductStatus_ConfirmDate = value;
					this.SendPropertyChanged("ImportProductStatus_ConfirmDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_GetPourouformDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_GetPourouformDate
		{
			get
			{
				return this._ImportProductStatus_GetPourouformDate;
			}
			set
			{
				if ((this._ImportProductStatus_GetPourouformDate != value))
				{
					this.SendPropertyChanging();
					this._ImportProductStatus_GetPourouformDate = value;
					this.SendPropertyChanged("ImportProductStatus_GetPourouformDate");
				}
			}
		}
		
		/// <summary>
		/// Setters never compare one date column with another, so any combination is stored as
		/// given, including a value here that lies before the one held in
		/// ImportProductStatus_GetPourouformDate.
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
					this.SendPropertyChanging();
					this._ImportProductStatus_ExpirPourouformdate = value;
					this.SendPropertyChanged("ImportProductStatus_ExpirPourouformdate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_CreateFaileDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_CreateFaileDate
		{
			get
			{
				return this._ImportProductStatus_CreateFaileDate;
			}
			set
			{
				if ((this._ImportProductStatus_CreateFaileDate != value))
				{
					this.SendPropertyChanging();
					this._ImportProductStatus_CreateFaileDate = value;
					this.SendPropertyChanged("ImportProductStatus_CreateFaileDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_GetLisenseDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_GetLisenseDate
		{
			get
			{
				return this._ImportProductStatus_GetLisenseDate;
			}
			set
			{
				if ((this._ImportProductStatus_GetLisenseDate != value))
				{
					this.SendPropertyChanging();
					this._ImportProductStatus_GetLisenseDate = value;
					this.SendPropertyChanged("ImportProductStatus_GetLisenseDate");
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
					this.SendPropertyChanging();
					this._ImportProductStatus_SeveOrderDate = value;
					this.SendPropertyChanged("ImportProductStatus_SeveOrderDate");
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
				if ((this._ImportProductStatus_ValidDateOrder != value))
				{
					this.SendPropertyChanging();
					this._ImportProductStatus_ValidDateOrder = value;
					this.SendPropertyChanged("ImportProductStatus_ValidDateOrder");
				}
			}
		}
		
		/// <summary>
		/// As with every nullable property here, assigning null over null is no change, while
		/// clearing a set value to null is a change and fires both events.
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
					this.SendPropertyChanging();
					this._ImportProductStatus_DarkhastTakhsis = value;
					this.SendPropertyChanged("ImportProductStatus_DarkhastTakhsis");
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
					this.SendPropertyChanging();
					this._ImportProductStatus_TakhsisArz = value;
					this.SendPropertyChanged("ImportProductStatus_TakhsisArz");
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
					this.SendPropertyChanging();
					this._ImportProductStatus_EnghezaTakhsis = value;
					this.SendPropertyChanged("ImportProductStatus_EnghezaTakhsis");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_DaryaftBimeh = value;
					this.SendPropertyChanged("ImportProductStatus_DaryaftBimeh");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_BankSendForm = value;
					this.SendPropertyChanged("ImportProductStatus_BankSendForm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_ConfirmSystemNima", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_ConfirmSystemNima
		{
			get
			{
				return this._ImportProductStatus_ConfirmSystemNima;
			}
			set
			{
				if ((this._ImportProductStatus_ConfirmSystemNima != value))
				{
					this.SendPropertyChanging();
					this._ImportProductStatus_ConfirmSystemNima = value;
					this.SendPropertyChanged("ImportProductStatus_ConfirmSystemNima");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_CreateCurrncySystem = value;
					this.SendPropertyChanged("ImportProductStatus_CreateCurrncySystem");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_PazirshSarafi = value;
					this.SendPropertyChanged("ImportProductStatus_PazirshSarafi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_Pardakht", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_Pardakht
		{
			get
			{
				return this._ImportProductStatus_Pardakht;
			}
			set
			{
				if ((this._ImportProductStatus_Pardakht != value))
				{
					this.SendPropertyChanging();
					this._ImportProductStatus_Pardakht = value;
					this.SendPropertyChanged("ImportProductStatus_Pardakht");
				}
			}
		}
		
		/// <summary>
		/// Each setter touches only its own field; changing one date never clears or adjusts
		/// another, so any relation between these columns has to be kept by the callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_Sovift", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_Sovift
		{
			get
			{
				return this._ImportProductStatus_Sovift;
			}
			set
			{
				if ((this._ImportProductStatus_Sovift != value))
				{
					this.SendPropertyChanging();
					this._ImportProductStatus_Sovift = value;
					this.SendPropertyChanged("ImportProductStatus_Sovift");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_HamlBar = value;
					this.SendPropertyChanged("ImportProductStatus_HamlBar");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_DaryaftMadarek = value;
					this.SendPropertyChanged("ImportProductStatus_DaryaftMadarek");
				}
			}
		}
		
		/// <summary>
		/// Getters return the field as it is, so reading any property never raises events or
		/// touches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_Earsalmadarkbank", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_Earsalmadarkbank
		{
			get
			{
				return this._ImportProductStatus_Earsalmadarkbank;
			}
			set
			{
				if ((this._ImportProductStatus_Earsalmadarkbank != value))
				{
					this.SendPropertyChanging();
					this._ImportProductStatus_Earsalmadarkbank = value;
					this.SendPropertyChanged("ImportProductStatus_Earsalmadarkbank");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_EalamVoroud = value;
					this.SendPropertyChanged("ImportProductStatus_EalamVoroud");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_DaryaftBazrasi", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_DaryaftBazrasi
		{
			get
			{
				return this._ImportProductStatus_DaryaftBazrasi;
			}
			set
			{
				if ((this._ImportProductStatus_DaryaftBazrasi != value))
				{
					this.SendPropertyChanging();
					this._ImportProductStatus_DaryaftBazrasi = value;
					this.SendPropertyChanged("ImportProductStatus_DaryaftBazrasi");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_TahvilBazrasiBank = value;
					this.SendPropertyChanged("ImportProductStatus_TahvilBazrasiBank");
				}
			}
		}
		
		/// <summary>
		/// Because LINQ to SQL writes the Storage field directly when it loads a row, reading a row
		/// from the database never fires these events; only later assignments through the property
		/// do.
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
					this.SendPropertyChanging();
					this._ImportProductStatus_SodorTarkhis = value;
					this.SendPropertyChanged("ImportProductStatus_SodorTarkhis");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_TahvilTarkhisKar = value;
					this.SendPropertyChanged("ImportProductStatus_TahvilTarkhisKar");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_BargSabz = value;
					this.SendPropertyChanged("ImportProductStatus_BargSabz");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_VajhTarkhisKar", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_VajhTarkhisKar
		{
			get
			{
				return this._ImportProductStatus_VajhTarkhisKar;
			}
			set
			{
				if ((this._ImportProductStatus_VajhTarkhisKar != value))
				{
					this.SendPropertyChanging();
					this._ImportProductStatus_VajhTarkhisKar = value;
					this.SendPropertyChanged("ImportProductStatus_VajhTarkhisKar");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_VarizVajh = value;
					this.SendPropertyChanged("ImportProductStatus_VarizVajh");
				}
			}
		}
		
		/// <summary>
		/// On an object that no DataContext tracks, this setter only updates the field and notifies
		/// any other subscribers; nothing is saved until the object is attached or inserted and
		/// SubmitChanges runs.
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
					this.SendPropertyChanging();
					this._ImportProductStatus_Bargiry = value;
					this.SendPropertyChanged("ImportProductStatus_Bargiry");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_ThlihBar", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_ThlihBar
		{
			get
			{
				return this._ImportProductStatus_ThlihBar;
			}
			set
			{
				if ((this._ImportProductStatus_ThlihBar != value))
				{
					this.SendPropertyChanging();
					this._ImportProductStatus_ThlihBar = value;
					this.SendPropertyChanged("ImportProductStatus_ThlihBar");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_CombakContainer = value;
					this.SendPropertyChanged("ImportProductStatus_CombakContainer");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_TasvihKeshtiRani = value;
					this.SendPropertyChanged("ImportProductStatus_TasvihKeshtiRani");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_DaryftResidContiner", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_DaryftResidContiner
		{
			get
			{
				return this._ImportProductStatus_DaryftResidContiner;
			}
			set
			{
				if ((this._ImportProductStatus_DaryftResidContiner != value))
				{
					this.SendPropertyChanging();
					this._ImportProductStatus_DaryftResidContiner = value;
					this.SendPropertyChanged("ImportProductStatus_DaryftResidContiner");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_DaryaftBargSabz = value;
					this.SendPropertyChanged("ImportProductStatus_DaryaftBargSabz");
				}
			}
		}
		
		/// <summary>
		/// If a PropertyChanging handler throws, the exception leaves this setter before the field
		/// is written, so the old value stays in place.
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
					this.SendPropertyChanging();
					this._ImportProductStatus_ErsalBargSabzBank = value;
					this.SendPropertyChanged("ImportProductStatus_ErsalBargSabzBank");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ImportProductStatus_AzadSazi = value;
					// PropertyChanged is raised after the write, so handlers that read the
					// property back see the new value.
					this.SendPropertyChanged("ImportProductStatus_AzadSazi");
				}
			}
		}
		
		/// <summary>
		/// Nullable Int column: a status of 0 and a missing status stored as NULL are distinct
		/// values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_Statous", DbType="Int")]
		public System.Nullable<int> ImportProductStatus_Statous
		{
			get
			{
				return this._ImportProductStatus_Statous;
			}
			set
			{
				if ((this._ImportProductStatus_Statous != value))
				{
					this.SendPropertyChanging();
					this._ImportProductStatus_Statous = value;
					this.SendPropertyChanged("ImportProductStatus_Statous");
				}
			}
		}
		
		/// <summary>
		/// Plain DateTime column without IsDbGenerated, so an insert writes whatever the field
		/// holds, including NULL, rather than leaving the column to a database default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductStatus_CearetDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ImportProductStatus_CearetDate
		{
			get
			{
				return this._ImportProductStatus_CearetDate;
			}
			set
			{
				if ((this._ImportProductStatus_CearetDate != value))
				{
					this.SendPropertyChanging();
					this._ImportProductStatus_CearetDate = value;
					this.SendPropertyChanged("ImportProductStatus_CearetDate");
				}
			}
		}
		
		/// <summary>
		/// A DataContext subscribes here when it begins tracking the object; the event fires before
		/// each field write with the shared args that carry an empty name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Fired after each field write, carrying the property's name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can change or extend notification. Every setter calls it, so
		/// an override that throws blocks every property write. With no subscriber the call does
		/// nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passes the shared static args on each call, so every handler receives the same
				// object with an empty PropertyName.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// The name comes from a literal in each setter and is passed through unchecked.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, a new args object is built on each call because it
				// has to carry the specific property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
