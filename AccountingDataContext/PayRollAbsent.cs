/*
 * Maps each row of the dbo.PayRollAbsent table to a PayRollAbsent object for LINQ to SQL. A row
 * holds a nullable date, a start time, an end time, a set date and USID for one person. Every
 * property setter follows the same order: skip an unchanged value, run the Changing hook, raise
 * PropertyChanging, write the field, raise PropertyChanged, then run the Changed hook, so a
 * DataContext can track edits. PERSONALID is the key behind two navigation properties,
 * PayRollPersonal and PayRollPersonal1. Both of them write that same field and keep the person's
 * matching collection in step.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollAbsent")]
	public partial class PayRollAbsent : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging event,
		/// so listeners learn only that something in this row is about to change, not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ABSENT_ID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.DateTime> _ABSENT_DATETIME;
		
		private System.Nullable<System.TimeSpan> _ABSENT_TIMESTART;
		
		private System.Nullable<System.TimeSpan> _ABSENT_TIMEEND;
		
		private System.Nullable<System.DateTime> _DATESET;
		
		private string _USID;
		
		/// <summary>
		/// Each reference holds the person whose PERSONALID matches this row's key. It starts empty
		/// and is filled by loading or by assigning the navigation property.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal;
		
		private EntityRef<PayRollPersonal> _PayRollPersonal1;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// If no other part of the partial class supplies a body for one of these hooks, the calls
		/// to it are dropped and cost nothing. A body can validate or react to the incoming value.
		/// </summary>
		partial void OnCreated();
		partial void OnABSENT_IDChanging(int value);
		partial void OnABSENT_IDChanged();
		partial void OnPERSONALIDChanging(System.Nullable<int> value);
		partial void OnPERSONALIDChanged();
		partial void OnABSENT_DATETIMEChanging(System.Nullable<System.DateTime> value);
		partial void OnABSENT_DATETIMEChanged();
		partial void OnABSENT_TIMESTARTChanging(System.Nullable<System.TimeSpan> value);
		partial void OnABSENT_TIMESTARTChanged();
		partial void OnABSENT_TIMEENDChanging(System.Nullable<System.TimeSpan> value);
		partial void OnABSENT_TIMEENDChanged();
		partial void OnDATESETChanging(System.Nullable<System.DateTime> value);
		partial void OnDATESETChanged();
		partial void OnUSIDChanging(string value);
		partial void OnUSIDChanged();
		#endregion

		/// <summary>
		/// Both references start empty, neither loaded nor assigned, so PERSONALID can still be set
		/// directly. OnCreated runs last, so a hook already sees the initialized references.
		/// </summary>
		public PayRollAbsent()
		{
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
			OnCreated();
		}

		/// <summary>
		/// Identity primary key filled in by the database. AutoSync.OnInsert copies the generated
		/// number back into this property after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ABSENT_ID
		{
			get
			{
				return this._ABSENT_ID;
			}
			set
			{
				if ((this._ABSENT_ID != value))
				{
					this.OnABSENT_IDChanging(value);
					this.SendPropertyChanging();
					this._ABSENT_ID = value;
					this.SendPropertyChanged("ABSENT_ID");
					this.OnABSENT_IDChanged();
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
				// Lifted nullable comparison: null against null counts as equal and does nothing,
				// while null against 5, or 5 against 6, counts as a change.
				if ((this._PERSONALID != value))
				{
					// Once either navigation reference has been loaded or assigned, setting the
					// key directly throws. For example, a new object can take PERSONALID = 7;
					// after PayRollPersonal is assigned, setting 8 throws, so change the person
					// through the reference instead.
					if (this._PayRollPersonal.HasLoadedOrAssignedValue || this._PayRollPersonal1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPERSONALIDChanging(value);
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
					this.OnPERSONALIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_DATETIME", DbType="DateTime")]
		public System.Nullable<System.DateTime> ABSENT_DATETIME
		{
			get
			{
				return this._ABSENT_DATETIME;
			}
			set
			{
				if ((this._ABSENT_DATETIME != value))
				{
					this.OnABSENT_DATETIMEChanging(value);
					this.SendPropertyChanging();
					this._ABSENT_DATETIME = value;
					this.SendPropertyChanged("ABSENT_DATETIME");
					this.OnABSENT_DATETIMEChanged();
				}
			}
		}
		
		/// <summary>
		/// The Time column maps to TimeSpan. Nothing here compares ABSENT_TIMESTART with
		/// ABSENT_TIMEEND.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_TIMESTART", DbType="Time")]
		public System.Nullable<System.TimeSpan> ABSENT_TIMESTART
		{
			get
			{
				return this._ABSENT_TIMESTART;
			}
			set
			{
				if ((this._ABSENT_TIMESTART != value))
				{
					this.OnABSENT_TIMESTARTChanging(value);
					this.SendPropertyChanging();
					this._ABSENT_TIMESTART = value;
					this.SendPropertyChanged("ABSENT_TIMESTART");
					this.OnABSENT_TIMESTARTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_TIMEEND", DbType="Time")]
		public System.Nullable<System.TimeSpan> ABSENT_TIMEEND
		{
			get
			{
				return this._ABSENT_TIMEEND;
			}
			set
			{
				if ((this._ABSENT_TIMEEND != value))
				{
					this.OnABSENT_TIMEENDChanging(value);
					this.SendPropertyChanging();
					this._ABSENT_TIMEEND = value;
					this.SendPropertyChanged("ABSENT_TIMEEND");
					this.OnABSENT_TIMEENDChanged();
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
					this.OnDATESETChanging(value);
					this.SendPropertyChanging();
					this._DATESET = value;
					this.SendPropertyChanged("DATESET");
					this.OnDATESETChanged();
				}
			}
		}
		
		/// <summary>
		/// The column holds at most 20 characters, and the setter does not check length. Strings
		/// compare by content, so assigning equal text raises no events.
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
					this.OnUSIDChanging(value);
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
					this.OnUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollAbsent", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// Proceeds when the person differs, or when the reference has never been loaded or
				// assigned. In the second case even an equal value goes through and marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before Remove. If removal calls back into this
					// setter with null, the test above then finds nothing to change and the call
					// does not loop.
					if ((previousValue != null))
					{
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollAbsents.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollAbsents.Add(this);
						// Writes the backing field rather than PERSONALID, which bypasses the key
						// guard and the PERSONALID hooks and events. Assigning null resets the key
						// to null.
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		/// <summary>
		/// A second association on the same PERSONALID, kept in the person's PayRollAbsents1
		/// collection. Both setters write _PERSONALID, so whichever reference is assigned last
		/// decides the stored key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollAbsent1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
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
						previousValue.PayRollAbsents1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollAbsents1.Add(this);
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
		/// Raised before a field is written, so a change tracker can still read the old value. Does
		/// nothing when no listener is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the write, with a new args object that names the property.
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
