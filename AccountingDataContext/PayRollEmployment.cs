/*
 * Represents one row of the dbo.PayRollEmployment table as a LINQ to SQL entity. Each column
 * property setter compares the new value with the stored one and does nothing if they are equal.
 * Otherwise it raises PropertyChanging, writes the backing field, and then raises PropertyChanged
 * with the property's name. Two association properties both link this row to a PayRollPersonal
 * through the same PERSONALID key. Assigning either of them updates the related person's matching
 * collection and copies that person's PERSONALID into this row's key.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Implementing both notification interfaces lets a LINQ to SQL DataContext track changes to
	/// this entity through events rather than by comparing snapshots.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollEmployment")]
	public class PayRollEmployment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance with an empty property name is passed on every PropertyChanging
		/// event, so listeners learn only that this object is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _USID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.DateTime> _EMPLOYMENT_DOINTERVIEW;
		
		private string _EMPLOYMENT_WOWTIME;
		
		private string _EMPLOYMENT_TRECORDS;
		
		private string _EMPLOYMENT_ERECORDS;
		
		private string _EMPLOYMENT_ASAID;
		
		private System.Nullable<int> _EMPLOYMENT_RSALARY;
		
		private string _EMPLOYMENT_STAPPEAL;
		
		private string _EMPLOYMENT_HINTRODUCTION;
		
		private System.Nullable<System.DateTime> _EMPLOYMENT_DATESET;
		
		private System.Nullable<System.DateTime> _EMPLOYMENT_EMPLOYMENT_DATE;
		
		/// <summary>
		/// Both EntityRef fields hold a PayRollPersonal matched on PERSONALID, and each one backs
		/// its own association property.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal;
		
		private EntityRef<PayRollPersonal> _PayRollPersonal1;

		public PayRollEmployment()
		{
			// A default EntityRef has no loaded or assigned value, so HasLoadedOrAssignedValue
			// stays false until a person is loaded or assigned; the PERSONALID setter relies on
			// this.
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
		}

		/// <summary>
		/// The database generates this identity key, and AutoSync.OnInsert reads the new value back
		/// into the entity after an insert.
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
				// The equality guard means that assigning the current value raises no events and
				// marks nothing as changed.
				if ((this._ID != value))
				{
					// PropertyChanging is raised before the field is written so a tracker can
					// capture the original state first.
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
				// The != comparison on Nullable<int> is lifted: null against 5 counts as a change,
				// while null against null does not.
				if ((this._PERSONALID != value))
				{
					// Once either association holds a person, the key can no longer be set
					// directly. For example, after PayRollPersonal = p, setting PERSONALID = 7
					// throws; change the key through the association property instead.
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
		/// DbType Date stores only the date part in the database column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPLOYMENT_DOINTERVIEW", DbType="Date")]
		public System.Nullable<System.DateTime> EMPLOYMENT_DOINTERVIEW
		{
			get
			{
				return this._EMPLOYMENT_DOINTERVIEW;
			}
			set
			{
				if ((this._EMPLOYMENT_DOINTERVIEW != value))
				{
					this.SendPropertyChanging();
					this._EMPLOYMENT_DOINTERVIEW = value;
					this.SendPropertyChanged("EMPLOYMENT_DOINTERVIEW");
				}
			}
		}
		
		/// <summary>
		/// String != compares by value, so assigning an equal but separate string instance raises
		/// no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPLOYMENT_WOWTIME", DbType="NVarChar(MAX)")]
		public string EMPLOYMENT_WOWTIME
		{
			get
			{
				return this._EMPLOYMENT_WOWTIME;
			}
			set
			{
				if ((this._EMPLOYMENT_WOWTIME != value))
				{
					this.SendPropertyChanging();
					this._EMPLOYMENT_WOWTIME = value;
					this.SendPropertyChanged("EMPLOYMENT_WOWTIME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPLOYMENT_TRECORDS", DbType="NVarChar(MAX)")]
		public string EMPLOYMENT_TRECORDS
		{
			get
			{
				return this._EMPLOYMENT_TRECORDS;
			}
			set
			{
				if ((this._EMPLOYMENT_TRECORDS != value))
				{
					this.SendPropertyChanging();
					this._EMPLOYMENT_TRECORDS = value;
					this.SendPropertyChanged("EMPLOYMENT_TRECORDS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPLOYMENT_ERECORDS", DbType="NVarChar(MAX)")]
		public string EMPLOYMENT_ERECORDS
		{
			get
			{
				return this._EMPLOYMENT_ERECORDS;
			}
			set
			{
				if ((this._EMPLOYMENT_ERECORDS != value))
				{
					this.SendPropertyChanging();
					this._EMPLOYMENT_ERECORDS = value;
					this.SendPropertyChanged("EMPLOYMENT_ERECORDS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPLOYMENT_ASAID", DbType="NVarChar(MAX)")]
		public string EMPLOYMENT_ASAID
		{
			get
			{
				return this._EMPLOYMENT_ASAID;
			}
			set
			{
				if ((this._EMPLOYMENT_ASAID != value))
				{
					this.SendPropertyChanging();
					this._EMPLOYMENT_ASAID = value;
					this.SendPropertyChanged("EMPLOYMENT_ASAID");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a missing value is stored as NULL rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPLOYMENT_RSALARY", DbType="Int")]
		public System.Nullable<int> EMPLOYMENT_RSALARY
		{
			get
			{
				return this._EMPLOYMENT_RSALARY;
			}
			set
			{
				if ((this._EMPLOYMENT_RSALARY != value))
				{
					this.SendPropertyChanging();
					this._EMPLOYMENT_RSALARY = value;
					this.SendPropertyChanged("EMPLOYMENT_RSALARY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPLOYMENT_STAPPEAL", DbType="NVarChar(MAX)")]
		public string EMPLOYMENT_STAPPEAL
		{
			get
			{
				return this._EMPLOYMENT_STAPPEAL;
			}
			set
			{
				if ((this._EMPLOYMENT_STAPPEAL != value))
				{
					this.SendPropertyChanging();
					this._EMPLOYMENT_STAPPEAL = value;
					this.SendPropertyChanged("EMPLOYMENT_STAPPEAL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPLOYMENT_HINTRODUCTION", DbType="NVarChar(MAX)")]
		public string EMPLOYMENT_HINTRODUCTION
		{
			get
			{
				return this._EMPLOYMENT_HINTRODUCTION;
			}
			set
			{
				if ((this._EMPLOYMENT_HINTRODUCTION != value))
				{
					this.SendPropertyChanging();
					this._EMPLOYMENT_HINTRODUCTION = value;
					this.SendPropertyChanged("EMPLOYMENT_HINTRODUCTION");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPLOYMENT_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> EMPLOYMENT_DATESET
		{
			get
			{
				return this._EMPLOYMENT_DATESET;
			}
			set
			{
				if ((this._EMPLOYMENT_DATESET != value))
				{
					this.SendPropertyChanging();
					this._EMPLOYMENT_DATESET = value;
					this.SendPropertyChanged("EMPLOYMENT_DATESET");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPLOYMENT_EMPLOYMENT_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> EMPLOYMENT_EMPLOYMENT_DATE
		{
			get
			{
				return this._EMPLOYMENT_EMPLOYMENT_DATE;
			}
			set
			{
				if ((this._EMPLOYMENT_EMPLOYMENT_DATE != value))
				{
					this.SendPropertyChanging();
					this._EMPLOYMENT_EMPLOYMENT_DATE = value;
					this.SendPropertyChanged("EMPLOYMENT_EMPLOYMENT_DATE");
				}
			}
		}
		
		/// <summary>
		/// This association joins this row's PERSONALID to the person's PERSONALID, with this side
		/// holding the foreign key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollEmployment", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// The second condition lets the very first assignment through even when the value
				// equals the current entity. For example, setting null on a never-loaded reference
				// still records null as assigned.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row is removed from the old person's
						// PayRollEmployments, so both sides stop pointing at each other.
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollEmployments.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollEmployments.Add(this);
						// This writes the backing field directly, because the PERSONALID setter
						// would throw now that the reference has an assigned value.
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						// Detaching from any person also clears the key to null.
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		/// <summary>
		/// This follows the same pattern as PayRollPersonal but uses the PayRollEmployments1
		/// collection. Both associations write the same _PERSONALID, so assigning one replaces the
		/// key that the other was based on.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollEmployment1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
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
						previousValue.PayRollEmployments1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollEmployments1.Add(this);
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
		
		/// <summary>
		/// Raised with the shared empty-name arguments before any property value changes.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a change, carrying the name of the property that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The same shared arguments object is reused on every call, so no per-change
				// allocation is made.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new arguments object is created for each call so that it can carry the
				// specific property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
