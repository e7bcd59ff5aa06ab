/*
 * Maps each row of the dbo.PayRollInOutCycle table to a LINQ to SQL entity keyed by the generated
 * INOUTCTCLE_ID rather than by a column named ID. Besides PERSONALID and USID, it carries the
 * nullable DateTime values INOUTCTCLE_IN and INOUTCTCLE_OUT, a DATESET timestamp, and four columns
 * under the INOUTCTCLE_Recycle prefix. Every setter uses the same compare, notify, store, notify
 * steps, so a DataContext subscribed to the events can record and submit edits. No setter checks
 * relations between columns.
 */
namespace AccountingDataContext
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollInOutCycle")]
	public class PayRollInOutCycle : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared object serves every PropertyChanging event, so raising it allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _INOUTCTCLE_ID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.DateTime> _INOUTCTCLE_IN;
		
		private System.Nullable<System.DateTime> _INOUTCTCLE_OUT;
		
		private System.Nullable<System.DateTime> _DATESET;
		
		private string _USID;
		
		private System.Nullable<bool> _INOUTCTCLE_Recycle;
		
		private System.Nullable<int> _INOUTCTCLE_RecycleID;
		
		private System.Nullable<int> _INOUTCTCLE_RecycleUSID;
		
		private System.Nullable<System.DateTime> _INOUTCTCLE_RecycleDateSet;

		public PayRollInOutCycle()
		{
		}
		
		/// <summary>
		/// The key has its own name here, so code written against ID on the other entities does not
		/// apply. The database assigns it, and AutoSync copies it back after the insert is
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INOUTCTCLE_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int INOUTCTCLE_ID
		{
			get
			{
				return this._INOUTCTCLE_ID;
			}
			set
			{
				if ((this._INOUTCTCLE_ID != value))
				{
					this.SendPropertyChanging();
					this._INOUTCTCLE_ID = value;
					this.SendPropertyChanged("INOUTCTCLE_ID");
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
				if ((this._PERSONALID != value))
				{
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
				}
			}
		}
		
		/// <summary>
		/// No setter requires INOUTCTCLE_OUT to come after INOUTCTCLE_IN, or either one to be set.
		/// Each can be null independently.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INOUTCTCLE_IN", DbType="DateTime")]
		public System.Nullable<System.DateTime> INOUTCTCLE_IN
		{
			get
			{
				return this._INOUTCTCLE_IN;
			}
			set
			{
				if ((this._INOUTCTCLE_IN != value))
				{
					this.SendPropertyChanging();
					this._INOUTCTCLE_IN = value;
					this.SendPropertyChanged("INOUTCTCLE_IN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INOUTCTCLE_OUT", DbType="DateTime")]
		public System.Nullable<System.DateTime> INOUTCTCLE_OUT
		{
			get
			{
				return this._INOUTCTCLE_OUT;
			}
			set
			{
				if ((this._INOUTCTCLE_OUT != value))
				{
					this.SendPropertyChanging();
					this._INOUTCTCLE_OUT = value;
					this.SendPropertyChanged("INOUTCTCLE_OUT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATESET", DbType="DateTime")]
		public System.Nullable<System.DateTime> DATESET
		{
			get
			{
				return this._DATESET;
			}
			set
			{
				if ((this._DATESET != value))
				{
					this.SendPropertyChanging();
					this._DATESET = value;
					this.SendPropertyChanged("DATESET");
				}
			}
		}
		
		/// <summary>
		/// The column holds at most 20 characters, and the setter does not check the length.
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
		
		/// <summary>
		/// The setter only stores this value and leaves the other three INOUTCTCLE_Recycle columns
		/// untouched, so callers must set those separately.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INOUTCTCLE_Recycle", DbType="Bit")]
		public System.Nullable<bool> INOUTCTCLE_Recycle
		{
			get
			{
				return this._INOUTCTCLE_Recycle;
			}
			set
			{
				if ((this._INOUTCTCLE_Recycle != value))
				{
					this.SendPropertyChanging();
					this._INOUTCTCLE_Recycle = value;
					this.SendPropertyChanged("INOUTCTCLE_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INOUTCTCLE_RecycleID", DbType="Int")]
		public System.Nullable<int> INOUTCTCLE_RecycleID
		{
			get
			{
				return this._INOUTCTCLE_RecycleID;
			}
			set
			{
				if ((this._INOUTCTCLE_RecycleID != value))
				{
					this.SendPropertyChanging();
					this._INOUTCTCLE_RecycleID = value;
					this.SendPropertyChanged("INOUTCTCLE_RecycleID");
				}
			}
		}
		
		/// <summary>
		/// This column is typed as int?, unlike the string USID column above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INOUTCTCLE_RecycleUSID", DbType="Int")]
		public System.Nullable<int> INOUTCTCLE_RecycleUSID
		{
			get
			{
				return this._INOUTCTCLE_RecycleUSID;
			}
			set
			{
				if ((this._INOUTCTCLE_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._INOUTCTCLE_RecycleUSID = value;
					this.SendPropertyChanged("INOUTCTCLE_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INOUTCTCLE_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> INOUTCTCLE_RecycleDateSet
		{
			get
			{
				return this._INOUTCTCLE_RecycleDateSet;
			}
			set
			{
				if ((this._INOUTCTCLE_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._INOUTCTCLE_RecycleDateSet = value;
					this.SendPropertyChanged("INOUTCTCLE_RecycleDateSet");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// It fires before the field changes, which lets a listening DataContext snapshot the
		/// original values before the first edit.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs is created on every call, carrying the name passed by the
		/// setter.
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
