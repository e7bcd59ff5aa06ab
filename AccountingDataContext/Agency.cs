/*
 * Maps rows of the dbo.Agency table to objects for LINQ to SQL, with one property per column, each
 * backed by a private field. Each setter first compares the new value with the stored one. Only
 * when they differ does it raise PropertyChanging, store the value and then raise PropertyChanged,
 * so a DataContext change tracker and any bound UI see edits in that order. Values read from the
 * database go straight into the fields named by each Storage setting, so loading a row raises no
 * events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Agency")]
	public class Agency : INotifyPropertyChanging, INotifyPropertyChanged
	{
		public Agency()
		{
		}
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises PropertyChanging with the shared argument object whose property name is empty, so
		/// listeners learn that the entity is about to change but not which column. It does nothing
		/// when nobody has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Allocates new arguments on every call, carrying the exact property name, unlike the
		/// changing event.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>
		/// A single instance is shared by every Agency object and every call, so raising
		/// PropertyChanging allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _Agency_ID;
		private System.Nullable<int> _Agency_CompanyID;
		private string _Agency_Name;
		private string _Agency_SupervisorName;
		private string _Agency_Tell;
		private string _Agency_Activity;
		private string _Agency_Province;
		private string _Agency_Mobile;
		private string _Agency_City;
		private string _Agency_Address;
		private string _Agency_Description;
		/// <summary>
		/// Identity primary key: the database assigns it on insert, and AutoSync.OnInsert copies it
		/// back into _Agency_ID after the insert is submitted, so a new Agency reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agency_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Agency_ID
		{
			get
			{
				return this._Agency_ID;
			}
			set
			{
				// Equal values return here with no events, so writing back an unchanged value
				// leaves the entity looking unmodified to listeners.
				if ((this._Agency_ID != value))
				{
					// Raised before the assignment so a listener can still read the old value, for
					// example to keep a copy of the original row.
					this.SendPropertyChanging();
					this._Agency_ID = value;
					// Raised only after the field is updated, so handlers that read the property
					// see the new value.
					this.SendPropertyChanged("Agency_ID");
				}
			}
		}
		/// <summary>
		/// Nullable because the column allows NULL. The lifted != treats null and null as equal and
		/// null and any number as different, so changing from null to 5 raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agency_CompanyID", DbType="Int")]
		public System.Nullable<int> Agency_CompanyID
		{
			get
			{
				return this._Agency_CompanyID;
			}
			set
			{
				if ((this._Agency_CompanyID != value))
				{
					this.SendPropertyChanging();
					this._Agency_CompanyID = value;
					this.SendPropertyChanged("Agency_CompanyID");
				}
			}
		}
		/// <summary>
		/// NVarChar(MAX) puts no length limit on the text, and the class checks none. String !=
		/// compares contents ordinally, so changing only the letter case counts as a change, while
		/// assigning an equal but separate string does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agency_Name", DbType="NVarChar(MAX)")]
		public string Agency_Name
		{
			get
			{
				return this._Agency_Name;
			}
			set
			{
				if ((this._Agency_Name != value))
				{
					this.SendPropertyChanging();
					this._Agency_Name = value;
					this.SendPropertyChanged("Agency_Name");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agency_SupervisorName", DbType="NVarChar(MAX)")]
		public string Agency_SupervisorName
		{
			get
			{
				return this._Agency_SupervisorName;
			}
			set
			{
				if ((this._Agency_SupervisorName != value))
				{
					this.SendPropertyChanging();
					this._Agency_SupervisorName = value;
					this.SendPropertyChanged("Agency_SupervisorName");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agency_Tell", DbType="NVarChar(MAX)")]
		public string Agency_Tell
		{
			get
			{
				return this._Agency_Tell;
			}
			set
			{
				if ((this._Agency_Tell != value))
				{
					this.SendPropertyChanging();
					this._Agency_Tell = value;
					this.SendPropertyChanged("Agency_Tell");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agency_Activity", DbType="NVarChar(MAX)")]
		public string Agency_Activity
		{
			get
			{
				return this._Agency_Activity;
			}
			set
			{
				if ((this._Agency_Activity != value))
				{
					this.SendPropertyChanging();
					this._Agency_Activity = value;
					this.SendPropertyChanged("Agency_Activity");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agency_Province", DbType="NVarChar(MAX)")]
		public string Agency_Province
		{
			get
			{
				return this._Agency_Province;
			}
			set
			{
				if ((this._Agency_Province != value))
				{
					this.SendPropertyChanging();
					this._Agency_Province = value;
					this.SendPropertyChanged("Agency_Province");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agency_Mobile", DbType="NVarChar(MAX)")]
		public string Agency_Mobile
		{
			get
			{
				return this._Agency_Mobile;
			}
			set
			{
				if ((this._Agency_Mobile != value))
				{
					this.SendPropertyChanging();
					this._Agency_Mobile = value;
					this.SendPropertyChanged("Agency_Mobile");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agency_City", DbType="NVarChar(MAX)")]
		public string Agency_City
		{
			get
			{
				return this._Agency_City;
			}
			set
			{
				if ((this._Agency_City != value))
				{
					this.SendPropertyChanging();
					this._Agency_City = value;
					this.SendPropertyChanged("Agency_City");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agency_Address", DbType="NVarChar(MAX)")]
		public string Agency_Address
		{
			get
			{
				return this._Agency_Address;
			}
			set
			{
				if ((this._Agency_Address != value))
				{
					this.SendPropertyChanging();
					this._Agency_Address = value;
					this.SendPropertyChanged("Agency_Address");
				}
			}
		}
		/// <summary>
		/// Null and empty string are different values here, so switching between them raises both
		/// events and is written differently to the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agency_Description", DbType="NVarChar(MAX)")]
		public string Agency_Description
		{
			get
			{
				return this._Agency_Description;
			}
			set
			{
				if ((this._Agency_Description != value))
				{
					this.SendPropertyChanging();
					this._Agency_Description = value;
					this.SendPropertyChanged("Agency_Description");
				}
			}
		}
	}
}
