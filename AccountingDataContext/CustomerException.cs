/*
 * Maps one row of the dbo.CustomerException table to an object for LINQ to SQL, with one backing
 * field per column and one property per field. Every property setter follows the same sequence:
 * compare the new value with the stored one, raise PropertyChanging, store the value, then raise
 * PropertyChanged with the property's name. A DataContext tracking this entity relies on the
 * PropertyChanging notification to record the original state before the field changes, which is
 * how it later decides which columns to write back.
 */
namespace AccountingDataContext
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerException")]
	public class CustomerException : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// notification, so no allocation happens per change, but listeners cannot tell from it
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Holds the identity key, which stays 0 on a new object until the row is inserted and the
		/// database value is read back.
		/// </summary>
		private int _CustomerException_ID;
		/// <summary>
		/// Nullable fields mirror nullable columns, so a null here is stored as a database NULL.
		/// </summary>
		private System.Nullable<int> _CustomerException_CustomerID;
		private System.Nullable<int> _CustomerException_USID;
		private System.Nullable<bool> _CustomerException_Recycle;
		private System.Nullable<System.DateTime> _CustomerException_RecycleDate;
		private System.Nullable<int> _CustomerException_RecycleUSID;
		private System.Nullable<System.DateTime> _CustomerException_DateSet;


		public CustomerException()
		{
		}

		/// <summary>
		/// IsDbGenerated means SQL Server assigns this value, and AutoSync.OnInsert makes LINQ to
		/// SQL copy the generated key back into this property after the insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerException_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CustomerException_ID
		{
			get
			{
				return this._CustomerException_ID;
			}
			set
			{
				// For Nullable values the lifted != treats null and null as equal and null versus
				// a value as different, so assigning the current value raises no events and leaves
				// the entity unchanged for tracking.
				if ((this._CustomerException_ID != value))
				{
					// Changing must fire before the field is overwritten so a listening change
					// tracker can still capture the old value.
					this.SendPropertyChanging();
					this._CustomerException_ID = value;
					this.SendPropertyChanged("CustomerException_ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerException_CustomerID", DbType="Int")]
		public System.Nullable<int> CustomerException_CustomerID
		{
			get
			{
				return this._CustomerException_CustomerID;
			}
			set
			{
				if ((this._CustomerException_CustomerID != value))
				{
					this.SendPropertyChanging();
					this._CustomerException_CustomerID = value;
					this.SendPropertyChanged("CustomerException_CustomerID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerException_USID", DbType="Int")]
		public System.Nullable<int> CustomerException_USID
		{
			get
			{
				return this._CustomerException_USID;
			}
			set
			{
				if ((this._CustomerException_USID != value))
				{
					this.SendPropertyChanging();
					this._CustomerException_USID = value;
					this.SendPropertyChanged("CustomerException_USID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerException_Recycle", DbType="Bit")]
		public System.Nullable<bool> CustomerException_Recycle
		{
			get
			{
				return this._CustomerException_Recycle;
			}
			set
			{
				if ((this._CustomerException_Recycle != value))
				{
					this.SendPropertyChanging();
					this._CustomerException_Recycle = value;
					this.SendPropertyChanged("CustomerException_Recycle");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerException_RecycleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CustomerException_RecycleDate
		{
			get
			{
				return this._CustomerException_RecycleDate;
			}
			set
			{
				if ((this._CustomerException_RecycleDate != value))
				{
					this.SendPropertyChanging();
					this._CustomerException_RecycleDate = value;
					this.SendPropertyChanged("CustomerException_RecycleDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerException_RecycleUSID", DbType="Int")]
		public System.Nullable<int> CustomerException_RecycleUSID
		{
			get
			{
				return this._CustomerException_RecycleUSID;
			}
			set
			{
				if ((this._CustomerException_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._CustomerException_RecycleUSID = value;
					this.SendPropertyChanged("CustomerException_RecycleUSID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerException_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> CustomerException_DateSet
		{
			get
			{
				return this._CustomerException_DateSet;
			}
			set
			{
				if ((this._CustomerException_DateSet != value))
				{
					this.SendPropertyChanging();
					this._CustomerException_DateSet = value;
					this.SendPropertyChanged("CustomerException_DateSet");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check skips the call when nothing has subscribed, which is the case for an
		/// entity not attached to a context.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notification, a new args object is built on each call so it can
		/// carry the name of the property that changed.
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
