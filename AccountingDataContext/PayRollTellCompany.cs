/*
 * Maps each row of the dbo.PayRollTellCompany table to an object that LINQ to SQL can query, track
 * and write back. Every public property reads a private backing field. Its setter raises
 * PropertyChanging before storing a new value and PropertyChanged after, so a change tracker can
 * record the old state first. Assigning a value equal to the current one raises nothing.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;


namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollTellCompany")]
	public class PayRollTellCompany : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance serves every PropertyChanging notification, so listeners get an empty
		/// property name and learn only that this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _TELLCOMPANY_COMPANY_ID;
		
		private string _TELLCOMPANY_TELL;
		
		private string _USID;
		
		private System.Nullable<System.DateTime> _TELLCOMPANY;
		
		public PayRollTellCompany()
		{
		}
		
		/// <summary>
		/// This is the primary key, and it is not generated by the database, so the caller must set
		/// ID before the row is inserted.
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
				// The inequality test stops repeated assignments of the same value from marking
				// the object as modified.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TELLCOMPANY_COMPANY_ID", DbType="Int")]
		public System.Nullable<int> TELLCOMPANY_COMPANY_ID
		{
			get
			{
				return this._TELLCOMPANY_COMPANY_ID;
			}
			set
			{
				if ((this._TELLCOMPANY_COMPANY_ID != value))
				{
					this.SendPropertyChanging();
					this._TELLCOMPANY_COMPANY_ID = value;
					this.SendPropertyChanged("TELLCOMPANY_COMPANY_ID");
				}
			}
		}
		
		/// <summary>
		/// The column holds at most 20 characters, but the setter itself does not check length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TELLCOMPANY_TELL", DbType="NVarChar(20)")]
		public string TELLCOMPANY_TELL
		{
			get
			{
				return this._TELLCOMPANY_TELL;
			}
			set
			{
				if ((this._TELLCOMPANY_TELL != value))
				{
					this.SendPropertyChanging();
					this._TELLCOMPANY_TELL = value;
					this.SendPropertyChanged("TELLCOMPANY_TELL");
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
		
		/// <summary>
		/// This is a Date column, so any time-of-day part of the assigned DateTime is not kept once
		/// the row is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TELLCOMPANY", DbType="Date")]
		public System.Nullable<System.DateTime> TELLCOMPANY
		{
			get
			{
				return this._TELLCOMPANY;
			}
			set
			{
				if ((this._TELLCOMPANY != value))
				{
					this.SendPropertyChanging();
					this._TELLCOMPANY = value;
					this.SendPropertyChanged("TELLCOMPANY");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Handlers are invoked only when at least one is subscribed, so an object with no
		/// listeners pays nothing beyond the null test.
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
				// A new args object is built for each call because, unlike the changing
				// notification, it carries the property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
