/*
 * Maps each row of the dbo.PayRollEncourageAndRebuke table onto an object that LINQ to SQL can
 * query, insert and update. Each property wraps the private field named as Storage in its Column
 * attribute, so the data context reads and writes that field directly while application code goes
 * through the setter. Each setter does nothing when the new value equals the stored one. Otherwise
 * it raises PropertyChanging, stores the value, then raises PropertyChanged with the property's
 * name.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollEncourageAndRebuke")]
	public class PayRollEncourageAndRebuke : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance is reused for every changing notification, so no object is allocated
		/// per set; its empty property name tells listeners only that something on this object is
		/// about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _USID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<double> _ENCOURAGEANDREBUKE_AMOUNT;
		
		private System.Nullable<bool> _ENCOURAGEANDREBUKE_TYPE;
		
		private System.Nullable<System.DateTime> _ENCOURAGEANDREBUKE_DATE;
		
		private string _ENCOURAGEANDREBUKE_DESCRIPTION;
		
		private System.Nullable<System.DateTime> _ENCOURAGEANDREBUKE_DATESET;
		
		private System.Nullable<bool> _ENCOURAGEANDREBUKE_Recycle;
		
		private System.Nullable<int> _ENCOURAGEANDREBUKE_RecycleID;
		
		private System.Nullable<int> _ENCOURAGEANDREBUKE_RecycleUSID;
		
		private System.Nullable<System.DateTime> _ENCOURAGEANDREBUKE_RecycleDateSet;

		public PayRollEncourageAndRebuke()
		{
		}

		/// <summary>
		/// The database assigns this key as an IDENTITY, so LINQ to SQL leaves it out of the INSERT
		/// and AutoSync.OnInsert copies the generated number back into _ID after SubmitChanges; a
		/// value set by hand on a new object is not what gets stored.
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
					// Changing is raised before the field is written so that a tracking
					// DataContext, which listens to this event, can record the entity while it
					// still holds the old value.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// The 20-character limit exists only on the database side; the setter accepts a string of
		/// any length.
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
				// String inequality compares content, so assigning an equal but distinct string
				// raises no events.
				if ((this._USID != value))
				{
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONALID", DbType="Int")]
		public System.Nullable<int> PERSONALID
		{
			get
			{
				return this._PERSONALID;
			}
			set
			{
				// The comparison is lifted: null over null counts as equal and raises nothing,
				// while null over 5 or 5 over null counts as a change.
				if ((this._PERSONALID != value))
				{
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
				}
			}
		}
		
		/// <summary>
		/// SQL Server Float maps to double; because NaN never equals itself, assigning NaN when NaN
		/// is already stored still passes the check and raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_AMOUNT", DbType="Float")]
		public System.Nullable<double> ENCOURAGEANDREBUKE_AMOUNT
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_AMOUNT;
			}
			set
			{
				if ((this._ENCOURAGEANDREBUKE_AMOUNT != value))
				{
					this.SendPropertyChanging();
					this._ENCOURAGEANDREBUKE_AMOUNT = value;
					this.SendPropertyChanged("ENCOURAGEANDREBUKE_AMOUNT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_TYPE", DbType="Bit")]
		public System.Nullable<bool> ENCOURAGEANDREBUKE_TYPE
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_TYPE;
			}
			set
			{
				if ((this._ENCOURAGEANDREBUKE_TYPE != value))
				{
					this.SendPropertyChanging();
					this._ENCOURAGEANDREBUKE_TYPE = value;
					this.SendPropertyChanged("ENCOURAGEANDREBUKE_TYPE");
				}
			}
		}
		
		/// <summary>
		/// A Date column keeps only the calendar day, so any time of day set here is not stored,
		/// unlike RecycleDateSet, which is DateTime and keeps it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATE
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_DATE;
			}
			set
			{
				if ((this._ENCOURAGEANDREBUKE_DATE != value))
				{
					this.SendPropertyChanging();
					this._ENCOURAGEANDREBUKE_DATE = value;
					this.SendPropertyChanged("ENCOURAGEANDREBUKE_DATE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_DESCRIPTION", DbType="NVarChar(MAX)")]
		public string ENCOURAGEANDREBUKE_DESCRIPTION
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_DESCRIPTION;
			}
			set
			{
				if ((this._ENCOURAGEANDREBUKE_DESCRIPTION != value))
				{
					this.SendPropertyChanging();
					this._ENCOURAGEANDREBUKE_DESCRIPTION = value;
					this.SendPropertyChanged("ENCOURAGEANDREBUKE_DESCRIPTION");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATESET
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_DATESET;
			}
			set
			{
				if ((this._ENCOURAGEANDREBUKE_DATESET != value))
				{
					this.SendPropertyChanging();
					this._ENCOURAGEANDREBUKE_DATESET = value;
					this.SendPropertyChanged("ENCOURAGEANDREBUKE_DATESET");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_Recycle", DbType="Bit")]
		public System.Nullable<bool> ENCOURAGEANDREBUKE_Recycle
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_Recycle;
			}
			set
			{
				if ((this._ENCOURAGEANDREBUKE_Recycle != value))
				{
					this.SendPropertyChanging();
					this._ENCOURAGEANDREBUKE_Recycle = value;
					this.SendPropertyChanged("ENCOURAGEANDREBUKE_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_RecycleID", DbType="Int")]
		public System.Nullable<int> ENCOURAGEANDREBUKE_RecycleID
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_RecycleID;
			}
			set
			{
				if ((this._ENCOURAGEANDREBUKE_RecycleID != value))
				{
					this.SendPropertyChanging();
					this._ENCOURAGEANDREBUKE_RecycleID = value;
					this.SendPropertyChanged("ENCOURAGEANDREBUKE_RecycleID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_RecycleUSID", DbType="Int")]
		public System.Nullable<int> ENCOURAGEANDREBUKE_RecycleUSID
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_RecycleUSID;
			}
			set
			{
				if ((this._ENCOURAGEANDREBUKE_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._ENCOURAGEANDREBUKE_RecycleUSID = value;
					this.SendPropertyChanged("ENCOURAGEANDREBUKE_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_RecycleDateSet
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_RecycleDateSet;
			}
			set
			{
				if ((this._ENCOURAGEANDREBUKE_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._ENCOURAGEANDREBUKE_RecycleDateSet = value;
					this.SendPropertyChanged("ENCOURAGEANDREBUKE_RecycleDateSet");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no handler attached nothing happens, so an object not tracked by any context
		/// changes without notice.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new arguments object is built per call because each carries the name of the property
		/// that just changed, for example "ENCOURAGEANDREBUKE_AMOUNT" after the amount setter
		/// stores a new value.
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
