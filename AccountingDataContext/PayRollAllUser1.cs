/*
 * Maps each row of the dbo.PayRollAllUser1 table to an object for LINQ to SQL, with one private
 * field and one public property per column. Each setter compares the new value with the stored
 * one. Only on a real change does it raise PropertyChanging, assign the field, then raise
 * PropertyChanged with the property's name, so a change tracker can record the old state before it
 * is overwritten. The ID key is produced by the database on insert. The Storage names let the
 * mapper fill fields directly when loading rows, so loading raises no events.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
namespace AccountingDataContext
{
	/// <summary>
	/// This Name alone decides which table queries and submits touch; the class name plays no part
	/// in the mapping.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollAllUser1")]
	public class PayRollAllUser1 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance serves every PropertyChanging event from every object of this class;
		/// its property name is empty, so listeners learn that some change is coming but not which
		/// property.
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
		public PayRollAllUser1()
		{
		}
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the IDENTITY column supplies the key and the
		/// value is copied back into _ID after the insert is submitted; a new object holds 0 until
		/// then.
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
				// Assigning the value already held is a no-op: neither event fires and the tracker
				// sees no change.
				if ((this._ID != value))
				{
					// Raised before the assignment so a listener can still read the old value.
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
				// The lifted != on Nullable<int> treats two nulls as equal but null and 0 as
				// different, so clearing a stored 0 to null counts as a change and raises both
				// events.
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
				// String != compares contents, not references, so writing an equal "abc" over
				// "abc" raises nothing, while null versus "" counts as a change.
				if ((this._ALLUSERS_USERNAME != value))
				{
					this.SendPropertyChanging();
					this._ALLUSERS_USERNAME = value;
					this.SendPropertyChanged("ALLUSERS_USERNAME");
				}
			}
		}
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
				// The comparison includes the time of day, so moving only the time raises both
				// events even though the Date column keeps only the calendar day.
				if ((this._ALLUSERS_DATESET != value))
				{
					this.SendPropertyChanging();
					this._ALLUSERS_DATESET = value;
					this.SendPropertyChanged("ALLUSERS_DATESET");
				}
			}
		}
		/// <summary>
		/// With no subscriber the setters just assign, as the null checks below show.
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
		/// A fresh args object is built per call because, unlike the changing event, it carries the
		/// property's name.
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
