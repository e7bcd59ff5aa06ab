/*
 * Maps each row of the dbo.PayRollVacationsPublic table to an object for LINQ to SQL, with one
 * property per column. Every setter compares the new value with the stored one. Only when they
 * differ does it raise PropertyChanging, write the field, and then raise PropertyChanged with the
 * property name, so a change tracker can see the entity before and after an edit. Assigning an
 * equal value, including null over null, raises nothing.
 */
#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollVacationsPublic")]
	public class PayRollVacationsPublic : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is reused for every PropertyChanging event of every object of this
		/// class, so raising that event allocates nothing. Its empty property name means the event
		/// does not say which column is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _USID;
		
		private System.Nullable<int> _VACTIONSPUBLIC_YEAR;
		
		private System.Nullable<int> _VACTIONSPUBLIC_NUMBEROFDAY;
		
		private System.Nullable<System.DateTime> _VACTIONSPUBLIC_HOLIDAY;
		
		private string _VACTIONSPUBLIC_DESCRIPTION;
		
		public PayRollVacationsPublic()
		{
		}
		
		/// <summary>
		/// The database assigns this identity key on insert, and AutoSync.OnInsert copies it back
		/// into the object afterward, so a new object keeps 0 here until it is submitted.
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
		/// This column holds at most 20 characters. The string != comparison is by value, so
		/// setting an equal string raises no events.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VACTIONSPUBLIC_YEAR", DbType="Int")]
		public System.Nullable<int> VACTIONSPUBLIC_YEAR
		{
			get
			{
				return this._VACTIONSPUBLIC_YEAR;
			}
			set
			{
				if ((this._VACTIONSPUBLIC_YEAR != value))
				{
					this.SendPropertyChanging();
					this._VACTIONSPUBLIC_YEAR = value;
					this.SendPropertyChanged("VACTIONSPUBLIC_YEAR");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VACTIONSPUBLIC_NUMBEROFDAY", DbType="Int")]
		public System.Nullable<int> VACTIONSPUBLIC_NUMBEROFDAY
		{
			get
			{
				return this._VACTIONSPUBLIC_NUMBEROFDAY;
			}
			set
			{
				if ((this._VACTIONSPUBLIC_NUMBEROFDAY != value))
				{
					this.SendPropertyChanging();
					this._VACTIONSPUBLIC_NUMBEROFDAY = value;
					this.SendPropertyChanged("VACTIONSPUBLIC_NUMBEROFDAY");
				}
			}
		}
		
		/// <summary>
		/// A Date column stores the day only, so the time part of an assigned DateTime is not kept
		/// in the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VACTIONSPUBLIC_HOLIDAY", DbType="Date")]
		public System.Nullable<System.DateTime> VACTIONSPUBLIC_HOLIDAY
		{
			get
			{
				return this._VACTIONSPUBLIC_HOLIDAY;
			}
			set
			{
				if ((this._VACTIONSPUBLIC_HOLIDAY != value))
				{
					this.SendPropertyChanging();
					this._VACTIONSPUBLIC_HOLIDAY = value;
					this.SendPropertyChanged("VACTIONSPUBLIC_HOLIDAY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VACTIONSPUBLIC_DESCRIPTION", DbType="NVarChar(MAX)")]
		public string VACTIONSPUBLIC_DESCRIPTION
		{
			get
			{
				return this._VACTIONSPUBLIC_DESCRIPTION;
			}
			set
			{
				if ((this._VACTIONSPUBLIC_DESCRIPTION != value))
				{
					this.SendPropertyChanging();
					this._VACTIONSPUBLIC_DESCRIPTION = value;
					this.SendPropertyChanged("VACTIONSPUBLIC_DESCRIPTION");
				}
			}
		}
		#region INotifyPropertyChanging Members
public event PropertyChangingEventHandler PropertyChanging;

/// <summary>
/// Runs before each field write, so a listener still sees the old value in place. With no
/// subscriber attached it does nothing.
/// </summary>
protected virtual void SendPropertyChanging()
{
if((this.PropertyChanging != null))
{
this.PropertyChanging(this, emptyChangingEventArgs);
}
}

#endregion

#region INotifyPropertyChanged Members
public event PropertyChangedEventHandler PropertyChanged;

/// <summary>
/// Runs after the field write and builds a fresh event argument carrying the changed property's
/// name.
/// </summary>
protected virtual void SendPropertyChanged(string propertyName)
{
if((this.PropertyChanged != null))
{
this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
}
}
#endregion
	}
}
#pragma warning restore 1591
