/*
 * Maps rows of dbo.PayRollTimingPrivate to objects that hold a person key, a date, two enter and
 * exit time pairs, a description and audit fields, with two associations to PayRollPersonal. Each
 * scalar setter raises PropertyChanging, stores the value and raises PropertyChanged, and does
 * nothing when the value is unchanged. Both association setters keep _PERSONALID equal to the
 * assigned parent's key and add or remove this row in that parent's matching collection. Once
 * either reference is loaded or assigned, PERSONALID can no longer be set directly.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;


namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollTimingPrivate")]
	public class PayRollTimingPrivate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One reused args object with an empty name is passed for every changing notification.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.DateTime> _TIMINGPRIVATE_DATE;
		
		private System.Nullable<System.TimeSpan> _TIMINGPRIVATE_ENTER1;
		
		private System.Nullable<System.TimeSpan> _TIMINGPRIVATE_EXIT1;
		
		private System.Nullable<System.TimeSpan> _TIMINGPRIVATE_ENTER2;
		
		private System.Nullable<System.TimeSpan> _TIMINGPRIVATE_EXIT2;
		
		private string _TIMINGPRIVATE_DESCRIPTION;
		
		private string _USID;
		
		private System.Nullable<System.DateTime> _DATESET;
		
		private EntityRef<PayRollPersonal> _PayRollPersonal;

		private EntityRef<PayRollPersonal> _PayRollPersonal1;
		
		/// <summary>
		/// Starting both references at their default means neither counts as loaded or assigned, so
		/// PERSONALID may be set freely on a new object.
		/// </summary>
		public PayRollTimingPrivate()
		{
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
		}
		
		/// <summary>
		/// Generated by the database as an IDENTITY value; AutoSync.OnInsert refreshes ID from the
		/// inserted row.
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
					// Throws when either association already holds a parent, since changing only
					// the key would contradict that parent's PERSONALID.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPRIVATE_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> TIMINGPRIVATE_DATE
		{
			get
			{
				return this._TIMINGPRIVATE_DATE;
			}
			set
			{
				if ((this._TIMINGPRIVATE_DATE != value))
				{
					this.SendPropertyChanging();
					this._TIMINGPRIVATE_DATE = value;
					this.SendPropertyChanged("TIMINGPRIVATE_DATE");
				}
			}
		}
		
		/// <summary>
		/// SQL Time columns map to nullable TimeSpan; null means the time is absent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPRIVATE_ENTER1", DbType="Time")]
		public System.Nullable<System.TimeSpan> TIMINGPRIVATE_ENTER1
		{
			get
			{
				return this._TIMINGPRIVATE_ENTER1;
			}
			set
			{
				if ((this._TIMINGPRIVATE_ENTER1 != value))
				{
					this.SendPropertyChanging();
					this._TIMINGPRIVATE_ENTER1 = value;
					this.SendPropertyChanged("TIMINGPRIVATE_ENTER1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPRIVATE_EXIT1", DbType="Time")]
		public System.Nullable<System.TimeSpan> TIMINGPRIVATE_EXIT1
		{
			get
			{
				return this._TIMINGPRIVATE_EXIT1;
			}
			set
			{
				if ((this._TIMINGPRIVATE_EXIT1 != value))
				{
					this.SendPropertyChanging();
					this._TIMINGPRIVATE_EXIT1 = value;
					this.SendPropertyChanged("TIMINGPRIVATE_EXIT1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPRIVATE_ENTER2", DbType="Time")]
		public System.Nullable<System.TimeSpan> TIMINGPRIVATE_ENTER2
		{
			get
			{
				return this._TIMINGPRIVATE_ENTER2;
			}
			set
			{
				if ((this._TIMINGPRIVATE_ENTER2 != value))
				{
					this.SendPropertyChanging();
					this._TIMINGPRIVATE_ENTER2 = value;
					this.SendPropertyChanged("TIMINGPRIVATE_ENTER2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPRIVATE_EXIT2", DbType="Time")]
		public System.Nullable<System.TimeSpan> TIMINGPRIVATE_EXIT2
		{
			get
			{
				return this._TIMINGPRIVATE_EXIT2;
			}
			set
			{
				if ((this._TIMINGPRIVATE_EXIT2 != value))
				{
					this.SendPropertyChanging();
					this._TIMINGPRIVATE_EXIT2 = value;
					this.SendPropertyChanged("TIMINGPRIVATE_EXIT2");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) puts no practical length limit on the description.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPRIVATE_DESCRIPTION", DbType="NVarChar(MAX)")]
		public string TIMINGPRIVATE_DESCRIPTION
		{
			get
			{
				return this._TIMINGPRIVATE_DESCRIPTION;
			}
			set
			{
				if ((this._TIMINGPRIVATE_DESCRIPTION != value))
				{
					this.SendPropertyChanging();
					this._TIMINGPRIVATE_DESCRIPTION = value;
					this.SendPropertyChanged("TIMINGPRIVATE_DESCRIPTION");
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
		/// This is a Date column, so only the date part of an assigned DateTime is kept.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATESET", DbType="Date")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTimingPrivate", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// Runs when the parent differs or when nothing has been loaded or assigned yet.
				// For example, on a new object, assigning null still runs the body and marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Detaches from the old parent first: the reference is cleared, then this
						// row is removed from that parent's PayRollTimingPrivates.
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollTimingPrivates.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollTimingPrivates.Add(this);
						// The field is set directly because the PERSONALID setter would now throw
						// with a reference assigned.
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						// A null parent resets the key to null.
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		/// <summary>
		/// This setter shares the key field with PayRollPersonal. For example, assigning a parent
		/// with PERSONALID 4 here and then one with 9 to PayRollPersonal leaves _PERSONALID at 9.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTimingPrivate1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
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
						// Works on PayRollTimingPrivates1, the collection paired with this second
						// association.
						previousValue.PayRollTimingPrivates1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollTimingPrivates1.Add(this);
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
		/// Called before every stored change so a tracker can record the old values.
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
			// Unlike the changing notification, this one names the property that changed.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
