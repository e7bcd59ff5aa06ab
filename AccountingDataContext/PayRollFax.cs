/*
 * Maps each row of dbo.PayRollFax onto an object for LINQ to SQL, using the same pattern as the
 * entity above: each setter ignores an equal value, otherwise raises PropertyChanging, writes the
 * backing field and raises PropertyChanged with the property name.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollFax")]
	public class PayRollFax : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _USID;
		
		private System.Nullable<int> _FAX_COMPANY_ID;
		
		private string _FAX_FAX;
		
		private System.Nullable<System.DateTime> _FAX_DATESET;

		public PayRollFax()
		{
		}

		/// <summary>
		/// Unlike an IDENTITY key, this column is neither database-generated nor auto-synced, so
		/// the caller must set a unique ID before inserting; two new objects left at the default 0
		/// would collide on the primary key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FAX_COMPANY_ID", DbType="Int")]
		public System.Nullable<int> FAX_COMPANY_ID
		{
			get
			{
				return this._FAX_COMPANY_ID;
			}
			set
			{
				// Null and a number compare as different, so clearing the company with null raises
				// both events, while null over null raises none.
				if ((this._FAX_COMPANY_ID != value))
				{
					this.SendPropertyChanging();
					this._FAX_COMPANY_ID = value;
					this.SendPropertyChanged("FAX_COMPANY_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FAX_FAX", DbType="NVarChar(20)")]
		public string FAX_FAX
		{
			get
			{
				return this._FAX_FAX;
			}
			set
			{
				if ((this._FAX_FAX != value))
				{
					this.SendPropertyChanging();
					this._FAX_FAX = value;
					this.SendPropertyChanged("FAX_FAX");
				}
			}
		}
		
		/// <summary>
		/// Stored as Date, so only the day part of the value survives a round trip through the
		/// database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FAX_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> FAX_DATESET
		{
			get
			{
				return this._FAX_DATESET;
			}
			set
			{
				if ((this._FAX_DATESET != value))
				{
					this.SendPropertyChanging();
					this._FAX_DATESET = value;
					this.SendPropertyChanged("FAX_DATESET");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// With no subscriber the notification is skipped, as in SendPropertyChanged below.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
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
