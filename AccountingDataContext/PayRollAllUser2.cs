/*
 * Maps each row of the dbo.PayRollAllUser2 table to an object for LINQ to SQL; the columns, types
 * and sizes match the other PayRollAllUser classes field for field. Properties wrap private
 * fields. A setter acts only when the value differs: it raises PropertyChanging, stores the value,
 * then raises PropertyChanged naming the property. That order lets a change tracker copy the
 * original values first. The mapper writes the Storage fields directly when materializing rows,
 * and the ID is assigned by the database when a new row is inserted.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
namespace AccountingDataContext
{
	/// <summary>
	/// Queries and updates for this class go to the table named here, whatever the class is called.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollAllUser2")]
	public class PayRollAllUser2 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Created once and reused for every object; because its name is empty, a PropertyChanging
		/// handler cannot tell which property is about to change.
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
		public PayRollAllUser2()
		{
		}
		/// <summary>
		/// The key is excluded from inserts as database-generated and read back into _ID after
		/// insert, so an ID set by hand on a new object is not what the row receives.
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
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		/// <summary>
		/// The setter does not check the NVarChar(20) size; the limit applies only when the row is
		/// written to the database.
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
				// For Nullable<int>, null != 5 and 5 != null are both true while null != null is
				// false, so only a real move into or out of null or between numbers notifies.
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
		/// Like every string setter here, this compares by content, so an equal string raises no
		/// events and leaves the tracker unchanged.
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
		/// <summary>
		/// The NVarChar(MAX) columns from here on carry no length limit, unlike the 30-character
		/// ones above.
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
				// A DateTime with a different time of day but the same date still counts as a
				// change here, though the Date column stores only the day.
				if ((this._ALLUSERS_DATESET != value))
				{
					this.SendPropertyChanging();
					this._ALLUSERS_DATESET = value;
					this.SendPropertyChanged("ALLUSERS_DATESET");
				}
			}
		}
		/// <summary>
		/// Setters raise this before a change and PropertyChanged after it.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Virtual so a subclass can hook every change notice; nothing is raised when no handler is
		/// attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Each call allocates new args holding the property's name, so handlers can tell
				// which column changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
