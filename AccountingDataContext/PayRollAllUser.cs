/*
 * Maps each row of dbo.PayRollAllUser to a PayRollAllUser object for LINQ to SQL. Each row holds
 * an identity ID, USID, a nullable company id, username, password, permission and telephone
 * strings, six NVarChar(MAX) text columns and a set date. No association to another table is
 * declared here, so every setter follows one pattern: ignore an unchanged value, call the Changing
 * hook, raise PropertyChanging, store, raise PropertyChanged, then call the Changed hook. That
 * order lets a DataContext capture the old value before any write.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollAllUser")]
	public partial class PayRollAllUser : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A shared args object with an empty name is used for every PropertyChanging event, so
		/// subscribers cannot tell from it which column is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _USID;
		
		/// <summary>
		/// Nullable int: null means no company id is stored. A comparison with null is false, so
		/// null and 0 are distinct values.
		/// </summary>
		private System.Nullable<int> _ALLUSERS_COMPANY_ID;
		
		private string _ALLUSERS_USERNAME;
		
		private string _ALLUSERS_PASSWORD;
		
		private string _ALLUSERS_PERMISSION;
		
		private string _ALLUSERS_TEL;
		
		private string _ALLUSERS_CLOCK;
		
		private string _ALLUSERS_STANDARD;
		
		private string _ALLUSERS_PERSONAL;
		
		private string _ALLUSERS_REPORT;
		
		private string _ALLUSERS_SETTING_SYS;
		
		private string _ALLUSERS_USERS;
		
		/// <summary>
		/// Backing field for a Date column, which stores only the day.
		/// </summary>
		private System.Nullable<System.DateTime> _ALLUSERS_DATESET;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Partial hooks with no body here. The calls cost nothing unless another part of the class
		/// implements them, in which case a Changing hook gets the new value before the field is
		/// written.
		/// </summary>
		partial void OnCreated();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnUSIDChanging(string value);
		partial void OnUSIDChanged();
		partial void OnALLUSERS_COMPANY_IDChanging(System.Nullable<int> value);
		partial void OnALLUSERS_COMPANY_IDChanged();
		partial void OnALLUSERS_USERNAMEChanging(string value);
		partial void OnALLUSERS_USERNAMEChanged();
		partial void OnALLUSERS_PASSWORDChanging(string value);
		partial void OnALLUSERS_PASSWORDChanged();
		partial void OnALLUSERS_PERMISSIONChanging(string value);
		partial void OnALLUSERS_PERMISSIONChanged();
		partial void OnALLUSERS_TELChanging(string value);
		partial void OnALLUSERS_TELChanged();
		partial void OnALLUSERS_CLOCKChanging(string value);
		partial void OnALLUSERS_CLOCKChanged();
		partial void OnALLUSERS_STANDARDChanging(string value);
		partial void OnALLUSERS_STANDARDChanged();
		partial void OnALLUSERS_PERSONALChanging(string value);
		partial void OnALLUSERS_PERSONALChanged();
		partial void OnALLUSERS_REPORTChanging(string value);
		partial void OnALLUSERS_REPORTChanged();
		partial void OnALLUSERS_SETTING_SYSChanging(string value);
		partial void OnALLUSERS_SETTING_SYSChanged();
		partial void OnALLUSERS_USERSChanging(string value);
		partial void OnALLUSERS_USERSChanged();
		partial void OnALLUSERS_DATESETChanging(System.Nullable<System.DateTime> value);
		partial void OnALLUSERS_DATESETChanged();
		#endregion

		/// <summary>
		/// No entity references to set up, so construction only runs the OnCreated hook.
		/// </summary>
		public PayRollAllUser()
		{
			OnCreated();
		}

		/// <summary>
		/// Identity key generated by the database; AutoSync.OnInsert writes it back here after an
		/// insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Holds up to 20 characters in the column; the setter does not enforce that length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="NVarChar(20)")]
		public string USID
		{
			get
			{
				return this._USID;
			}
			set
			{
				if ((this._USID != value))
				{
					this.OnUSIDChanging(value);
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
					this.OnUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_COMPANY_ID", DbType="Int")]
		public System.Nullable<int> ALLUSERS_COMPANY_ID
		{
			get
			{
				return this._ALLUSERS_COMPANY_ID;
			}
			set
			{
				// Lifted comparison: null against null is equal and does nothing, while null
				// against 3 counts as a change and raises both events.
				if ((this._ALLUSERS_COMPANY_ID != value))
				{
					this.OnALLUSERS_COMPANY_IDChanging(value);
					this.SendPropertyChanging();
					this._ALLUSERS_COMPANY_ID = value;
					this.SendPropertyChanged("ALLUSERS_COMPANY_ID");
					this.OnALLUSERS_COMPANY_IDChanged();
				}
			}
		}
		
		/// <summary>
		/// Thirty-character column; text beyond that is not caught by the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_USERNAME", DbType="NVarChar(30)")]
		public string ALLUSERS_USERNAME
		{
			get
			{
				return this._ALLUSERS_USERNAME;
			}
			set
			{
				// String inequality compares content ordinally, so "Admin" over "admin" counts as
				// a change, but assigning an equal string held in a different instance does not.
				if ((this._ALLUSERS_USERNAME != value))
				{
					this.OnALLUSERS_USERNAMEChanging(value);
					this.SendPropertyChanging();
					this._ALLUSERS_USERNAME = value;
					this.SendPropertyChanged("ALLUSERS_USERNAME");
					this.OnALLUSERS_USERNAMEChanged();
				}
			}
		}
		
		/// <summary>
		/// Thirty-character column. The setter stores the value as given, with no transformation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_PASSWORD", DbType="NVarChar(30)")]
		public string ALLUSERS_PASSWORD
		{
			get
			{
				return this._ALLUSERS_PASSWORD;
			}
			set
			{
				if ((this._ALLUSERS_PASSWORD != value))
				{
					this.OnALLUSERS_PASSWORDChanging(value);
					this.SendPropertyChanging();
					this._ALLUSERS_PASSWORD = value;
					this.SendPropertyChanged("ALLUSERS_PASSWORD");
					this.OnALLUSERS_PASSWORDChanged();
				}
			}
		}
		
		/// <summary>
		/// Thirty-character text column; the setter gives the text no meaning and stores it as
		/// assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_PERMISSION", DbType="NVarChar(30)")]
		public string ALLUSERS_PERMISSION
		{
			get
			{
				return this._ALLUSERS_PERMISSION;
			}
			set
			{
				if ((this._ALLUSERS_PERMISSION != value))
				{
					this.OnALLUSERS_PERMISSIONChanging(value);
					this.SendPropertyChanging();
					this._ALLUSERS_PERMISSION = value;
					this.SendPropertyChanged("ALLUSERS_PERMISSION");
					this.OnALLUSERS_PERMISSIONChanged();
				}
			}
		}
		
		/// <summary>
		/// Thirty-character text column; the setter does not check format.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_TEL", DbType="NVarChar(30)")]
		public string ALLUSERS_TEL
		{
			get
			{
				return this._ALLUSERS_TEL;
			}
			set
			{
				if ((this._ALLUSERS_TEL != value))
				{
					this.OnALLUSERS_TELChanging(value);
					this.SendPropertyChanging();
					this._ALLUSERS_TEL = value;
					this.SendPropertyChanged("ALLUSERS_TEL");
					this.OnALLUSERS_TELChanged();
				}
			}
		}
		
		/// <summary>
		/// First of six NVarChar(MAX) columns, with CLOCK, STANDARD, PERSONAL, REPORT, SETTING_SYS
		/// and USERS sharing this shape, each with no fixed length limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_CLOCK", DbType="NVarChar(MAX)")]
		public string ALLUSERS_CLOCK
		{
			get
			{
				return this._ALLUSERS_CLOCK;
			}
			set
			{
				// For long text, equality first checks length and then content, so two different
				// strings of equal length are compared character by character before the change is
				// accepted.
				if ((this._ALLUSERS_CLOCK != value))
				{
					this.OnALLUSERS_CLOCKChanging(value);
					this.SendPropertyChanging();
					this._ALLUSERS_CLOCK = value;
					this.SendPropertyChanged("ALLUSERS_CLOCK");
					this.OnALLUSERS_CLOCKChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_STANDARD", DbType="NVarChar(MAX)")]
		public string ALLUSERS_STANDARD
		{
			get
			{
				return this._ALLUSERS_STANDARD;
			}
			set
			{
				if ((this._ALLUSERS_STANDARD != value))
				{
					this.OnALLUSERS_STANDARDChanging(value);
					this.SendPropertyChanging();
					this._ALLUSERS_STANDARD = value;
					this.SendPropertyChanged("ALLUSERS_STANDARD");
					this.OnALLUSERS_STANDARDChanged();
				}
			}
		}
		
		/// <summary>
		/// Same NVarChar(MAX) pattern; an empty string and null are different values here and
		/// switching between them raises events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_PERSONAL", DbType="NVarChar(MAX)")]
		public string ALLUSERS_PERSONAL
		{
			get
			{
				return this._ALLUSERS_PERSONAL;
			}
			set
			{
				if ((this._ALLUSERS_PERSONAL != value))
				{
					this.OnALLUSERS_PERSONALChanging(value);
					this.SendPropertyChanging();
					this._ALLUSERS_PERSONAL = value;
					this.SendPropertyChanged("ALLUSERS_PERSONAL");
					this.OnALLUSERS_PERSONALChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored verbatim; the class does not parse or validate the text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_REPORT", DbType="NVarChar(MAX)")]
		public string ALLUSERS_REPORT
		{
			get
			{
				return this._ALLUSERS_REPORT;
			}
			set
			{
				if ((this._ALLUSERS_REPORT != value))
				{
					this.OnALLUSERS_REPORTChanging(value);
					this.SendPropertyChanging();
					this._ALLUSERS_REPORT = value;
					this.SendPropertyChanged("ALLUSERS_REPORT");
					this.OnALLUSERS_REPORTChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored verbatim; the class does not parse or validate this text either.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_SETTING_SYS", DbType="NVarChar(MAX)")]
		public string ALLUSERS_SETTING_SYS
		{
			get
			{
				return this._ALLUSERS_SETTING_SYS;
			}
			set
			{
				if ((this._ALLUSERS_SETTING_SYS != value))
				{
					this.OnALLUSERS_SETTING_SYSChanging(value);
					this.SendPropertyChanging();
					this._ALLUSERS_SETTING_SYS = value;
					this.SendPropertyChanged("ALLUSERS_SETTING_SYS");
					this.OnALLUSERS_SETTING_SYSChanged();
				}
			}
		}
		
		/// <summary>
		/// The last of the six text columns, with the same content comparison and events as the
		/// others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_USERS", DbType="NVarChar(MAX)")]
		public string ALLUSERS_USERS
		{
			get
			{
				return this._ALLUSERS_USERS;
			}
			set
			{
				if ((this._ALLUSERS_USERS != value))
				{
					this.OnALLUSERS_USERSChanging(value);
					this.SendPropertyChanging();
					this._ALLUSERS_USERS = value;
					this.SendPropertyChanged("ALLUSERS_USERS");
					this.OnALLUSERS_USERSChanged();
				}
			}
		}
		
		/// <summary>
		/// Date column: a time part in the assigned DateTime is not kept in the database. The
		/// nullable comparison treats two nulls as equal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> ALLUSERS_DATESET
		{
			get
			{
				return this._ALLUSERS_DATESET;
			}
			set
			{
				if ((this._ALLUSERS_DATESET != value))
				{
					this.OnALLUSERS_DATESETChanging(value);
					this.SendPropertyChanging();
					this._ALLUSERS_DATESET = value;
					this.SendPropertyChanged("ALLUSERS_DATESET");
					this.OnALLUSERS_DATESETChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before the field is written so a tracker can keep the original value; skipped
		/// when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the write with the property's name, using a new args object each time;
		/// skipped when nobody listens.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
