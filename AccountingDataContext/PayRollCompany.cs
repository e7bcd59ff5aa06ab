/*
 * Maps each row of the dbo.PayRollCompany table to a PayRollCompany object for LINQ to SQL, using
 * the same pattern as the other entity classes: one property per column backed by a private field
 * named in the Storage setting. Setters return early when the value is unchanged; otherwise they
 * call the partial Changing hook, raise PropertyChanging, store the value, raise PropertyChanged
 * and call the partial Changed hook. A tracking DataContext depends on that order to notice
 * modifications before they happen. Beyond strings, numbers and dates, the class holds one binary
 * image column, which is excluded from the concurrency check.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollCompany")]
	public partial class PayRollCompany : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared argument object with an empty property name is reused for all
		/// PropertyChanging events raised by this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Filled from the identity column; LINQ to SQL writes loaded values into this and the
		/// other Storage fields directly, without running setters or hooks.
		/// </summary>
		private int _COMPANY_ID;
		
		private System.Nullable<int> _REGNUMBER;
		
		private string _USID;
		
		private string _COMPANY_CNAME;
		
		private string _COMPANY_CNAMEPERSIAN;
		
		private System.Nullable<System.DateTime> _COMPANY_REGDATE;
		
		private System.Nullable<int> _COMPANY_IDKARGHAH;
		
		private string _COMPANY_TCOMPANY;
		
		private string _COMPANY_TACTIVITY;
		
		private string _COMPANY_SUBAVTIVITY;
		
		private string _COMPANY_ECODE;
		
		private string _COMPANY_EMAIL;
		
		private string _COMPANY_OADDRESS;
		
		private string _COMPANY_FADDRESS;
		
		private System.Nullable<int> _COMPANY_YEAR;
		
		/// <summary>
		/// Binary wraps a byte array; null stands for a database NULL image.
		/// </summary>
		private System.Data.Linq.Binary _COMPANY_BRAND;
		
		private System.Nullable<System.DateTime> _COMPANY_DATESET;

		#region Extensibility Method Definitions
		/// <summary>
		/// Unimplemented partial hooks and their calls are dropped by the compiler, so these
		/// declarations add no work unless a body exists in another declaration of this class.
		/// </summary>
		partial void OnCreated();
		partial void COMPANY_IDChanging(int value);
		partial void COMPANY_IDChanged();
		partial void REGNUMBERChanging(System.Nullable<int> value);
		partial void REGNUMBERChanged();
		partial void USIDChanging(string value);
		partial void USIDChanged();
		partial void COMPANY_CNAMEChanging(string value);
		partial void COMPANY_CNAMEChanged();
		partial void COMPANY_CNAMEPERSIANChanging(string value);
		partial void COMPANY_CNAMEPERSIANChanged();
		partial void COMPANY_REGDATEChanging(System.Nullable<System.DateTime> value);
		partial void COMPANY_REGDATEChanged();
		partial void COMPANY_IDKARGHAHChanging(System.Nullable<int> value);
		partial void COMPANY_IDKARGHAHChanged();
		partial void COMPANY_TCOMPANYChanging(string value);
		partial void COMPANY_TCOMPANYChanged();
		partial void COMPANY_TACTIVITYChanging(string value);
		partial void COMPANY_TACTIVITYChanged();
		partial void COMPANY_SUBAVTIVITYChanging(string value);
		partial void COMPANY_SUBAVTIVITYChanged();
		partial void COMPANY_ECODEChanging(string value);
		partial void COMPANY_ECODEChanged();
		partial void COMPANY_EMAILChanging(string value);
		partial void COMPANY_EMAILChanged();
		partial void COMPANY_OADDRESSChanging(string value);
		partial void COMPANY_OADDRESSChanged();
		partial void COMPANY_FADDRESSChanging(string value);
		partial void COMPANY_FADDRESSChanged();
		partial void COMPANY_YEARChanging(System.Nullable<int> value);
		partial void COMPANY_YEARChanged();
		partial void COMPANY_BRANDChanging(System.Data.Linq.Binary value);
		partial void COMPANY_BRANDChanged();
		partial void COMPANY_DATESETChanging(System.Nullable<System.DateTime> value);
		partial void COMPANY_DATESETChanged();
		#endregion

		/// <summary>
		/// Runs OnCreated for each instance built with this parameterless constructor.
		/// </summary>
		public PayRollCompany()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this key on insert; IsDbGenerated leaves it out of the INSERT, and
		/// AutoSync.OnInsert copies the generated value back into _COMPANY_ID afterwards.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int COMPANY_ID
		{
			get
			{
				return this._COMPANY_ID;
			}
			set
			{
				if ((this._COMPANY_ID != value))
				{
					this.COMPANY_IDChanging(value);
					// Must run before the field is written so a tracking DataContext can capture
					// the original state of this object.
					this.SendPropertyChanging();
					this._COMPANY_ID = value;
					this.SendPropertyChanged("COMPANY_ID");
					this.COMPANY_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REGNUMBER", DbType="Int")]
		public System.Nullable<int> REGNUMBER
		{
			get
			{
				return this._REGNUMBER;
			}
			set
			{
				// Lifted nullable comparison: null against null is no change, while null against a
				// number or two different numbers runs the whole notification sequence.
				if ((this._REGNUMBER != value))
				{
					this.REGNUMBERChanging(value);
					this.SendPropertyChanging();
					this._REGNUMBER = value;
					this.SendPropertyChanged("REGNUMBER");
					this.REGNUMBERChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="NVarChar(20)")]
		public string USID
		{
			get
			{
				return this._USID;
			}
			set
			{
				// Ordinal content comparison for strings, so an equal string in a new object does
				// not raise events.
				if ((this._USID != value))
				{
					this.USIDChanging(value);
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
					this.USIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_CNAME", DbType="NVarChar(50)")]
		public string COMPANY_CNAME
		{
			get
			{
				return this._COMPANY_CNAME;
			}
			set
			{
				if ((this._COMPANY_CNAME != value))
				{
					this.COMPANY_CNAMEChanging(value);
					this.SendPropertyChanging();
					this._COMPANY_CNAME = value;
					this.SendPropertyChanged("COMPANY_CNAME");
					this.COMPANY_CNAMEChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) has no fixed length limit, unlike the other string columns of this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_CNAMEPERSIAN", DbType="NVarChar(MAX)")]
		public string COMPANY_CNAMEPERSIAN
		{
			get
			{
				return this._COMPANY_CNAMEPERSIAN;
			}
			set
			{
				if ((this._COMPANY_CNAMEPERSIAN != value))
				{
					this.COMPANY_CNAMEPERSIANChanging(value);
					this.SendPropertyChanging();
					this._COMPANY_CNAMEPERSIAN = value;
					this.SendPropertyChanged("COMPANY_CNAMEPERSIAN");
					this.COMPANY_CNAMEPERSIANChanged();
				}
			}
		}
		
		/// <summary>
		/// The column type is Date, so the database stores only the date part; a time assigned here
		/// stays in the object until the row is loaded again, and the early-return check compares
		/// full ticks including that time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_REGDATE", DbType="Date")]
		public System.Nullable<System.DateTime> COMPANY_REGDATE
		{
			get
			{
				return this._COMPANY_REGDATE;
			}
			set
			{
				if ((this._COMPANY_REGDATE != value))
				{
					this.COMPANY_REGDATEChanging(value);
					this.SendPropertyChanging();
					this._COMPANY_REGDATE = value;
					this.SendPropertyChanged("COMPANY_REGDATE");
					this.COMPANY_REGDATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_IDKARGHAH", DbType="Int")]
		public System.Nullable<int> COMPANY_IDKARGHAH
		{
			get
			{
				return this._COMPANY_IDKARGHAH;
			}
			set
			{
				if ((this._COMPANY_IDKARGHAH != value))
				{
					this.COMPANY_IDKARGHAHChanging(value);
					this.SendPropertyChanging();
					this._COMPANY_IDKARGHAH = value;
					this.SendPropertyChanged("COMPANY_IDKARGHAH");
					this.COMPANY_IDKARGHAHChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_TCOMPANY", DbType="NVarChar(30)")]
		public string COMPANY_TCOMPANY
		{
			get
			{
				return this._COMPANY_TCOMPANY;
			}
			set
			{
				if ((this._COMPANY_TCOMPANY != value))
				{
					this.COMPANY_TCOMPANYChanging(value);
					this.SendPropertyChanging();
					this._COMPANY_TCOMPANY = value;
					this.SendPropertyChanged("COMPANY_TCOMPANY");
					this.COMPANY_TCOMPANYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_TACTIVITY", DbType="NVarChar(30)")]
		public string COMPANY_TACTIVITY
		{
			get
			{
				return this._COMPANY_TACTIVITY;
			}
			set
			{
				if ((this._COMPANY_TACTIVITY != value))
				{
					this.COMPANY_TACTIVITYChanging(value);
					this.SendPropertyChanging();
					this._COMPANY_TACTIVITY = value;
					this.SendPropertyChanged("COMPANY_TACTIVITY");
					this.COMPANY_TACTIVITYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_SUBAVTIVITY", DbType="NVarChar(50)")]
		public string COMPANY_SUBAVTIVITY
		{
			get
			{
				return this._COMPANY_SUBAVTIVITY;
			}
			set
			{
				if ((this._COMPANY_SUBAVTIVITY != value))
				{
					this.COMPANY_SUBAVTIVITYChanging(value);
					this.SendPropertyChanging();
					this._COMPANY_SUBAVTIVITY = value;
					this.SendPropertyChanged("COMPANY_SUBAVTIVITY");
					this.COMPANY_SUBAVTIVITYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_ECODE", DbType="NVarChar(20)")]
		public string COMPANY_ECODE
		{
			get
			{
				return this._COMPANY_ECODE;
			}
			set
			{
				if ((this._COMPANY_ECODE != value))
				{
					this.COMPANY_ECODEChanging(value);
					this.SendPropertyChanging();
					this._COMPANY_ECODE = value;
					this.SendPropertyChanged("COMPANY_ECODE");
					this.COMPANY_ECODEChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter stores the text as given and does not check its format or its 50-character
		/// limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_EMAIL", DbType="NVarChar(50)")]
		public string COMPANY_EMAIL
		{
			get
			{
				return this._COMPANY_EMAIL;
			}
			set
			{
				if ((this._COMPANY_EMAIL != value))
				{
					this.COMPANY_EMAILChanging(value);
					this.SendPropertyChanging();
					this._COMPANY_EMAIL = value;
					this.SendPropertyChanged("COMPANY_EMAIL");
					this.COMPANY_EMAILChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_OADDRESS", DbType="NVarChar(500)")]
		public string COMPANY_OADDRESS
		{
			get
			{
				return this._COMPANY_OADDRESS;
			}
			set
			{
				if ((this._COMPANY_OADDRESS != value))
				{
					this.COMPANY_OADDRESSChanging(value);
					this.SendPropertyChanging();
					this._COMPANY_OADDRESS = value;
					this.SendPropertyChanged("COMPANY_OADDRESS");
					this.COMPANY_OADDRESSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_FADDRESS", DbType="NVarChar(500)")]
		public string COMPANY_FADDRESS
		{
			get
			{
				return this._COMPANY_FADDRESS;
			}
			set
			{
				if ((this._COMPANY_FADDRESS != value))
				{
					this.COMPANY_FADDRESSChanging(value);
					this.SendPropertyChanging();
					this._COMPANY_FADDRESS = value;
					this.SendPropertyChanged("COMPANY_FADDRESS");
					this.COMPANY_FADDRESSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_YEAR", DbType="Int")]
		public System.Nullable<int> COMPANY_YEAR
		{
			get
			{
				return this._COMPANY_YEAR;
			}
			set
			{
				if ((this._COMPANY_YEAR != value))
				{
					this.COMPANY_YEARChanging(value);
					this.SendPropertyChanging();
					this._COMPANY_YEAR = value;
					this.SendPropertyChanged("COMPANY_YEAR");
					this.COMPANY_YEARChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this image out of the WHERE clause LINQ to SQL builds for
		/// optimistic concurrency, so concurrent edits to it are not detected, and CanBeNull allows
		/// a NULL image.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_BRAND", DbType="Image", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary COMPANY_BRAND
		{
			get
			{
				return this._COMPANY_BRAND;
			}
			set
			{
				// Binary overloads != to compare byte contents, so assigning a new Binary with the
				// same bytes counts as no change.
				if ((this._COMPANY_BRAND != value))
				{
					this.COMPANY_BRANDChanging(value);
					this.SendPropertyChanging();
					this._COMPANY_BRAND = value;
					this.SendPropertyChanged("COMPANY_BRAND");
					this.COMPANY_BRANDChanged();
				}
			}
		}
		
		/// <summary>
		/// Date column again, so any time of day assigned here is lost when the value is written to
		/// the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANY_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> COMPANY_DATESET
		{
			get
			{
				return this._COMPANY_DATESET;
			}
			set
			{
				if ((this._COMPANY_DATESET != value))
				{
					this.COMPANY_DATESETChanging(value);
					this.SendPropertyChanging();
					this._COMPANY_DATESET = value;
					this.SendPropertyChanged("COMPANY_DATESET");
					this.COMPANY_DATESETChanged();
				}
			}
		}
		
		/// <summary>
		/// Subscribed to by a DataContext that tracks this object; with no subscriber
		/// SendPropertyChanging has no effect.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a derived class can extend it; each setter calls it once per effective
		/// change, before the write.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Sends the shared empty-name arguments, so handlers learn only that this object
				// is changing, not which property.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field is updated, with the exact property name that data-binding
		/// listeners match on.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Creates new arguments per call because each notification names a different
				// property.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
