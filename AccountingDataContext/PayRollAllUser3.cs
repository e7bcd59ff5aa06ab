/*
 * Maps each row of the dbo.PayRollAllUsers table to an object for LINQ to SQL, despite the class
 * name ending in 3. It has the same columns as the PayRollAllUser1 and PayRollAllUser2 mappings.
 * Each column is a private field behind a property whose setter ignores equal values and otherwise
 * raises PropertyChanging, assigns, and raises PropertyChanged. Rows loaded from the database are
 * filled through the Storage fields without events. On insert the database generates ID and the
 * value is synced back into the object.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
namespace AccountingDataContext
{
	/// <summary>
	/// The mapped table is dbo.PayRollAllUsers, so this class reads and writes a different table
	/// from PayRollAllUser1 and PayRollAllUser2 even though its shape is identical.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollAllUsers")]
	public class PayRollAllUser3 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Static and shared: every PropertyChanging from any instance passes this same object,
		/// whose empty name identifies no property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _ID;
		private string _USID;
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
		private System.Nullable<System.DateTime> _ALLUSERS_DATESET;
		public PayRollAllUser3()
		{
		}
		/// <summary>
		/// The IDENTITY key is generated by the database and synced back after insert; until then a
		/// new object's ID stays 0.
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
				// An equal value returns without raising anything, which keeps the tracker from
				// marking the row as modified.
				if ((this._ID != value))
				{
					// The changing event must precede the store so listeners observe the
					// pre-change state.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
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
				if ((this._USID != value))
				{
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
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
				// Nullable comparison: null against null is equal, null against 0 is not, so
				// writing null over 0 notifies.
				if ((this._ALLUSERS_COMPANY_ID != value))
				{
					this.SendPropertyChanging();
					this._ALLUSERS_COMPANY_ID = value;
					this.SendPropertyChanged("ALLUSERS_COMPANY_ID");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_USERNAME", DbType="NVarChar(30)")]
		public string ALLUSERS_USERNAME
		{
			get
			{
				return this._ALLUSERS_USERNAME;
			}
			set
			{
				if ((this._ALLUSERS_USERNAME != value))
				{
					this.SendPropertyChanging();
					this._ALLUSERS_USERNAME = value;
					this.SendPropertyChanged("ALLUSERS_USERNAME");
				}
			}
		}
		/// <summary>
		/// Only equal string contents suppress the events; an empty string and null differ.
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
					this.SendPropertyChanging();
					this._ALLUSERS_PASSWORD = value;
					this.SendPropertyChanged("ALLUSERS_PASSWORD");
				}
			}
		}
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
					this.SendPropertyChanging();
					this._ALLUSERS_PERMISSION = value;
					this.SendPropertyChanged("ALLUSERS_PERMISSION");
				}
			}
		}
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
					this.SendPropertyChanging();
					this._ALLUSERS_TEL = value;
					this.SendPropertyChanged("ALLUSERS_TEL");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_CLOCK", DbType="NVarChar(MAX)")]
		public string ALLUSERS_CLOCK
		{
			get
			{
				return this._ALLUSERS_CLOCK;
			}
			set
			{
				if ((this._ALLUSERS_CLOCK != value))
				{
					this.SendPropertyChanging();
					this._ALLUSERS_CLOCK = value;
					this.SendPropertyChanged("ALLUSERS_CLOCK");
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
					this.SendPropertyChanging();
					this._ALLUSERS_STANDARD = value;
					this.SendPropertyChanged("ALLUSERS_STANDARD");
				}
			}
		}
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
					this.SendPropertyChanging();
					this._ALLUSERS_PERSONAL = value;
					this.SendPropertyChanged("ALLUSERS_PERSONAL");
				}
			}
		}
		/// <summary>
		/// NVarChar(MAX), so no length limit applies to this column.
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
					this.SendPropertyChanging();
					this._ALLUSERS_REPORT = value;
					this.SendPropertyChanged("ALLUSERS_REPORT");
				}
			}
		}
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
					this.SendPropertyChanging();
					this._ALLUSERS_SETTING_SYS = value;
					this.SendPropertyChanged("ALLUSERS_SETTING_SYS");
				}
			}
		}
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
					this.SendPropertyChanging();
					this._ALLUSERS_USERS = value;
					this.SendPropertyChanged("ALLUSERS_USERS");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLUSERS_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> ALLUSERS_DATESET
		{
			get
			{
				return this._ALLUSERS_DATESET;
			}
			set
			{
				// Any difference in the full DateTime, including time of day, raises both events,
				// while the Date column stores only the day.
				if ((this._ALLUSERS_DATESET != value))
				{
					this.SendPropertyChanging();
					this._ALLUSERS_DATESET = value;
					this.SendPropertyChanged("ALLUSERS_DATESET");
				}
			}
		}
		/// <summary>
		/// If nothing subscribes, the setters only assign the fields.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this builds new args with the property's name on each call,
		/// and is skipped entirely when no handler is attached.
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
