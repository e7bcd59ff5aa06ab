/*
 * Maps rows of dbo.PayRollTimeEntryAndExit to objects that hold a person key, two pairs of time
 * values, dates and recycle fields, and links each row to a PayRollPersonal through two
 * associations. Scalar setters share one pattern: compare, raise PropertyChanging, store, then
 * raise PropertyChanged. The PERSONALID setter and both association setters all write the single
 * _PERSONALID field. Assigning a PayRollPersonal copies its key and moves this row between the
 * parents' collections. Setting PERSONALID directly is refused once either association has been
 * loaded or assigned. The database generates ID when the row is inserted.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;


namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollTimeEntryAndExit")]
	public class PayRollTimeEntryAndExit : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging raise; the empty name tells listeners only that this
		/// object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _USID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_ENTRYTIME_1;
		
		private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_EXTIME_1;
		
		private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_ENTRYTIME_2;
		
		private System.Nullable<System.TimeSpan> _TIMEENTRYANDEXIT_EXTIME_2;
		
		private System.Nullable<System.DateTime> _TIMEENTRYANDEXIT_DATE;
		
		private System.Nullable<System.DateTime> _TIMEENTRYANDEXIT_DATESET;
		
		private System.Nullable<bool> _TIMEENTRYANDEXIT_Recycle;
		
		private System.Nullable<int> _TIMEENTRYANDEXIT_RecycleID;
		
		private System.Nullable<int> _TIMEENTRYANDEXIT_RecycleUSID;
		
		private System.Nullable<System.DateTime> _TIMEENTRYANDEXIT_RecycleDateSet;
		
		/// <summary>
		/// Both references are tied to the same PERSONALID column, so each holds a parent chosen by
		/// the same key value.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal;

		private EntityRef<PayRollPersonal> _PayRollPersonal1;
		
		/// <summary>
		/// A default EntityRef reports no loaded or assigned value, which keeps the PERSONALID
		/// setter usable until a context loads a parent or an association setter assigns one.
		/// </summary>
		public PayRollTimeEntryAndExit()
		{
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
		}
		
		/// <summary>
		/// The database fills this IDENTITY column on insert, and AutoSync.OnInsert copies the
		/// generated value back into ID after the insert completes.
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
					// Once a parent object is in place, the key may change only through an
					// association setter, which updates the key and the parent collections
					// together; a direct change would leave the reference pointing at a parent
					// with a different key.
					if (this._PayRollPersonal.HasLoadedOrAssignedValue || this._PayRollPersonal1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
				}
			}
		}
		
		/// <summary>
		/// SQL Time values map to nullable TimeSpan; null means no time was recorded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_ENTRYTIME_1", DbType="Time")]
		public System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_ENTRYTIME_1
		{
			get
			{
				return this._TIMEENTRYANDEXIT_ENTRYTIME_1;
			}
			set
			{
				if ((this._TIMEENTRYANDEXIT_ENTRYTIME_1 != value))
				{
					this.SendPropertyChanging();
					this._TIMEENTRYANDEXIT_ENTRYTIME_1 = value;
					this.SendPropertyChanged("TIMEENTRYANDEXIT_ENTRYTIME_1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_EXTIME_1", DbType="Time")]
		public System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_EXTIME_1
		{
			get
			{
				return this._TIMEENTRYANDEXIT_EXTIME_1;
			}
			set
			{
				if ((this._TIMEENTRYANDEXIT_EXTIME_1 != value))
				{
					this.SendPropertyChanging();
					this._TIMEENTRYANDEXIT_EXTIME_1 = value;
					this.SendPropertyChanged("TIMEENTRYANDEXIT_EXTIME_1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_ENTRYTIME_2", DbType="Time")]
		public System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_ENTRYTIME_2
		{
			get
			{
				return this._TIMEENTRYANDEXIT_ENTRYTIME_2;
			}
			set
			{
				if ((this._TIMEENTRYANDEXIT_ENTRYTIME_2 != value))
				{
					this.SendPropertyChanging();
					this._TIMEENTRYANDEXIT_ENTRYTIME_2 = value;
					this.SendPropertyChanged("TIMEENTRYANDEXIT_ENTRYTIME_2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_EXTIME_2", DbType="Time")]
		public System.Nullable<System.TimeSpan> TIMEENTRYANDEXIT_EXTIME_2
		{
			get
			{
				return this._TIMEENTRYANDEXIT_EXTIME_2;
			}
			set
			{
				if ((this._TIMEENTRYANDEXIT_EXTIME_2 != value))
				{
					this.SendPropertyChanging();
					this._TIMEENTRYANDEXIT_EXTIME_2 = value;
					this.SendPropertyChanged("TIMEENTRYANDEXIT_EXTIME_2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATE
		{
			get
			{
				return this._TIMEENTRYANDEXIT_DATE;
			}
			set
			{
				if ((this._TIMEENTRYANDEXIT_DATE != value))
				{
					this.SendPropertyChanging();
					this._TIMEENTRYANDEXIT_DATE = value;
					this.SendPropertyChanged("TIMEENTRYANDEXIT_DATE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> TIMEENTRYANDEXIT_DATESET
		{
			get
			{
				return this._TIMEENTRYANDEXIT_DATESET;
			}
			set
			{
				if ((this._TIMEENTRYANDEXIT_DATESET != value))
				{
					this.SendPropertyChanging();
					this._TIMEENTRYANDEXIT_DATESET = value;
					this.SendPropertyChanged("TIMEENTRYANDEXIT_DATESET");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_Recycle", DbType="Bit")]
		public System.Nullable<bool> TIMEENTRYANDEXIT_Recycle
		{
			get
			{
				return this._TIMEENTRYANDEXIT_Recycle;
			}
			set
			{
				if ((this._TIMEENTRYANDEXIT_Recycle != value))
				{
					this.SendPropertyChanging();
					this._TIMEENTRYANDEXIT_Recycle = value;
					this.SendPropertyChanged("TIMEENTRYANDEXIT_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_RecycleID", DbType="Int")]
		public System.Nullable<int> TIMEENTRYANDEXIT_RecycleID
		{
			get
			{
				return this._TIMEENTRYANDEXIT_RecycleID;
			}
			set
			{
				if ((this._TIMEENTRYANDEXIT_RecycleID != value))
				{
					this.SendPropertyChanging();
					this._TIMEENTRYANDEXIT_RecycleID = value;
					this.SendPropertyChanged("TIMEENTRYANDEXIT_RecycleID");
				}
			}
		}
		
		/// <summary>
		/// Stored as Int, unlike the NVarChar(20) USID column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_RecycleUSID", DbType="Int")]
		public System.Nullable<int> TIMEENTRYANDEXIT_RecycleUSID
		{
			get
			{
				return this._TIMEENTRYANDEXIT_RecycleUSID;
			}
			set
			{
				if ((this._TIMEENTRYANDEXIT_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._TIMEENTRYANDEXIT_RecycleUSID = value;
					this.SendPropertyChanged("TIMEENTRYANDEXIT_RecycleUSID");
				}
			}
		}
		
		/// <summary>
		/// This is a DateTime column, so the time of day is kept here, unlike the Date columns
		/// above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMEENTRYANDEXIT_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> TIMEENTRYANDEXIT_RecycleDateSet
		{
			get
			{
				return this._TIMEENTRYANDEXIT_RecycleDateSet;
			}
			set
			{
				if ((this._TIMEENTRYANDEXIT_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._TIMEENTRYANDEXIT_RecycleDateSet = value;
					this.SendPropertyChanged("TIMEENTRYANDEXIT_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTimeEntryAndExit", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// The second condition lets the first assignment run even when it equals the
				// current entity. For example, on a new object, setting null compares null with
				// null, yet the body still runs, marks the reference assigned and clears the key.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is updated,
						// so the reference no longer points at that parent while the removal runs.
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollTimeEntryAndExits.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollTimeEntryAndExits.Add(this);
						// The key is written to the field, not through PERSONALID, because that
						// setter would throw now that a reference is assigned. For the same
						// reason, no separate PERSONALID change event is raised.
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						// A null parent leaves this row with no key.
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		/// <summary>
		/// This setter writes the same _PERSONALID as PayRollPersonal, so the stored key reflects
		/// whichever association was assigned last.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTimeEntryAndExit1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal1
		{
			get
			{
				return this._PayRollPersonal1.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal1.Entity;
				if (((previousValue != value) 
							|| (this._PayRollPersonal1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal1.Entity = null;
						// Uses the parent's second collection, PayRollTimeEntryAndExits1, keeping
						// each association's own list in step.
						previousValue.PayRollTimeEntryAndExits1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollTimeEntryAndExits1.Add(this);
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised by every setter before it stores a value, so listeners see the old state first.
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
			// Listeners receive the exact property name, including PayRollPersonal or
			// PayRollPersonal1 for association changes.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
