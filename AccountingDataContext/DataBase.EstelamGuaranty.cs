/*
 * Maps a row of dbo.EstelamGuaranty to an object that LINQ to SQL can query, insert and
 * change-track. Each property wraps a private field. A setter acts only when the value really
 * changes, and then follows a fixed sequence: Changing hook, PropertyChanging, store,
 * PropertyChanged with the property name, Changed hook. Listeners therefore see the object both
 * before and after each write.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EstelamGuaranty")]
	public partial class EstelamGuaranty : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Primary key; it stays 0 on a new object until an insert fills it from the database
		/// identity.
		/// </summary>
		private int _EstelamGuaranty_ID;
		private System.Nullable<int> _EstelamGuaranty_SerialID;
		private System.Nullable<System.DateTime> _EstelamGuaranty_Date;
		private System.Nullable<decimal> _EstelamGuaranty_Price;
		private string _EstelamGuaranty_Description;
		private System.Nullable<int> _EstelamGuaranty_USID;

		/// <summary>
		/// These partial hooks have no body here; a call to one that no other part of the class
		/// implements is removed, so it costs nothing.
		/// </summary>
		partial void OnCreated();
		partial void OnEstelamGuaranty_IDChanging(int value);
		partial void OnEstelamGuaranty_IDChanged();
		partial void OnEstelamGuaranty_SerialIDChanging(System.Nullable<int> value);
		partial void OnEstelamGuaranty_SerialIDChanged();
		partial void OnEstelamGuaranty_DateChanging(System.Nullable<System.DateTime> value);
		partial void OnEstelamGuaranty_DateChanged();
		partial void OnEstelamGuaranty_PriceChanging(System.Nullable<decimal> value);
		partial void OnEstelamGuaranty_PriceChanged();
		partial void OnEstelamGuaranty_DescriptionChanging(string value);
		partial void OnEstelamGuaranty_DescriptionChanged();
		partial void OnEstelamGuaranty_USIDChanging(System.Nullable<int> value);
		partial void OnEstelamGuaranty_USIDChanged();

		/// <summary>
		/// The constructor only runs OnCreated, so every nullable column and the description start
		/// as null.
		/// </summary>
		public EstelamGuaranty()
		{
			OnCreated();
		}
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database supplies this value, which is
		/// read back into the field after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EstelamGuaranty_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int EstelamGuaranty_ID
		{
			get
			{
				return this._EstelamGuaranty_ID;
			}
			set
			{
				// Assigning the current value does nothing: no hooks run and no events are raised.
				if ((this._EstelamGuaranty_ID != value))
				{
					// The hook sees the incoming value while the field still holds the old one,
					// and SendPropertyChanging must come before the write so a listener can
					// capture the original state.
					this.OnEstelamGuaranty_IDChanging(value);
					this.SendPropertyChanging();
					this._EstelamGuaranty_ID = value;
					this.SendPropertyChanged("EstelamGuaranty_ID");
					this.OnEstelamGuaranty_IDChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EstelamGuaranty_SerialID", DbType="Int")]
		public System.Nullable<int> EstelamGuaranty_SerialID
		{
			get
			{
				return this._EstelamGuaranty_SerialID;
			}
			set
			{
				// This is a lifted nullable comparison. Null against null counts as equal and is
				// skipped, while null against 5 counts as a change.
				if ((this._EstelamGuaranty_SerialID != value))
				{
					this.OnEstelamGuaranty_SerialIDChanging(value);
					this.SendPropertyChanging();
					this._EstelamGuaranty_SerialID = value;
					this.SendPropertyChanged("EstelamGuaranty_SerialID");
					this.OnEstelamGuaranty_SerialIDChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EstelamGuaranty_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> EstelamGuaranty_Date
		{
			get
			{
				return this._EstelamGuaranty_Date;
			}
			set
			{
				if ((this._EstelamGuaranty_Date != value))
				{
					this.OnEstelamGuaranty_DateChanging(value);
					this.SendPropertyChanging();
					this._EstelamGuaranty_Date = value;
					this.SendPropertyChanged("EstelamGuaranty_Date");
					this.OnEstelamGuaranty_DateChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EstelamGuaranty_Price", DbType="Money")]
		public System.Nullable<decimal> EstelamGuaranty_Price
		{
			get
			{
				return this._EstelamGuaranty_Price;
			}
			set
			{
				if ((this._EstelamGuaranty_Price != value))
				{
					this.OnEstelamGuaranty_PriceChanging(value);
					this.SendPropertyChanging();
					this._EstelamGuaranty_Price = value;
					this.SendPropertyChanged("EstelamGuaranty_Price");
					this.OnEstelamGuaranty_PriceChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EstelamGuaranty_Description", DbType="NVarChar(MAX)")]
		public string EstelamGuaranty_Description
		{
			get
			{
				return this._EstelamGuaranty_Description;
			}
			set
			{
				// String != compares contents, so assigning an equal string from a different
				// instance raises nothing.
				if ((this._EstelamGuaranty_Description != value))
				{
					this.OnEstelamGuaranty_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._EstelamGuaranty_Description = value;
					this.SendPropertyChanged("EstelamGuaranty_Description");
					this.OnEstelamGuaranty_DescriptionChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EstelamGuaranty_USID", DbType="Int")]
		public System.Nullable<int> EstelamGuaranty_USID
		{
			get
			{
				return this._EstelamGuaranty_USID;
			}
			set
			{
				if ((this._EstelamGuaranty_USID != value))
				{
					this.OnEstelamGuaranty_USIDChanging(value);
					this.SendPropertyChanging();
					this._EstelamGuaranty_USID = value;
					this.SendPropertyChanged("EstelamGuaranty_USID");
					this.OnEstelamGuaranty_USIDChanged();
				}
			}
		}

        /// <summary>
        /// One shared args object with an empty property name serves every PropertyChanging call,
        /// so raising it allocates nothing, but it does not say which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when there is a subscriber. The method is virtual, so a derived
		/// class can replace the notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this builds new args carrying the property name, so
		/// listeners learn exactly which column changed.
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
