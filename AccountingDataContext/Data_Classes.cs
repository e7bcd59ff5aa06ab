#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollSettingSystem")]
	public partial class PayRollSettingSystem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every PayRollSettingSystem object and carries an empty
		/// property name, so PropertyChanging tells listeners that some property is about to change
		/// but not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity key, read and written through the ID property.
		/// </summary>
		private int _ID;
		
		private string _SETTINGSYSTEM_ENGLISHNAME;
		
		private string _SETTINGSYSTEM_PERSIANNAME;
		
		/// <summary>
		/// Nullable columns stay null until they are set or loaded, which is different from 0 or
		/// false.
		/// </summary>
		private System.Nullable<int> _SETTINGSYSTEM_Code;
		
		private System.Nullable<bool> _SETTINGSYSTEM_FLAG;
		
		private string _SETTINGSYSTEM_SHARH;
		
		private System.Nullable<System.DateTime> _SETTINGSYSTEM_DateValue;
		
		private System.Nullable<bool> _SETTINGSYSTEM_Recycle;
		
		private System.Nullable<int> _SETTINGSYSTEM_RecycleID;
		
		private System.Nullable<int> _SETTINGSYSTEM_RecycleUSID;
		
		private System.Nullable<System.DateTime> _SETTINGSYSTEM_RecycleDateSet;
		
    public PayRollSettingSystem()
		{
		}
		
		/// <summary>
		/// This is an identity column, so the database assigns the value. AutoSync.OnInsert copies
		/// the generated number back into _ID after the row is inserted.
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
				// Assigning the value already held raises no events, so the row is not treated as
				// changed.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETTINGSYSTEM_ENGLISHNAME", DbType="NVarChar(MAX)")]
		public string SETTINGSYSTEM_ENGLISHNAME
		{
			get
			{
				return this._SETTINGSYSTEM_ENGLISHNAME;
			}
			set
			{
				// String != compares text, not references, so assigning an equal string from
				// another instance raises no events.
				if ((this._SETTINGSYSTEM_ENGLISHNAME != value))
				{
					this.SendPropertyChanging();
					this._SETTINGSYSTEM_ENGLISHNAME = value;
					this.SendPropertyChanged("SETTINGSYSTEM_ENGLISHNAME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETTINGSYSTEM_PERSIANNAME", DbType="NVarChar(MAX)")]
		public string SETTINGSYSTEM_PERSIANNAME
		{
			get
			{
				return this._SETTINGSYSTEM_PERSIANNAME;
			}
			set
			{
				if ((this._SETTINGSYSTEM_PERSIANNAME != value))
				{
					this.SendPropertyChanging();
					this._SETTINGSYSTEM_PERSIANNAME = value;
					this.SendPropertyChanged("SETTINGSYSTEM_PERSIANNAME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETTINGSYSTEM_Code", DbType="Int")]
		public System.Nullable<int> SETTINGSYSTEM_Code
		{
			get
			{
				return this._SETTINGSYSTEM_Code;
			}
			set
			{
				// The lifted != operator treats null and 0 as different. For example, changing
				// from null to 0 raises both events, but changing from null to null raises
				// neither.
				if ((this._SETTINGSYSTEM_Code != value))
				{
					this.SendPropertyChanging();
					this._SETTINGSYSTEM_Code = value;
					this.SendPropertyChanged("SETTINGSYSTEM_Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETTINGSYSTEM_FLAG", DbType="Bit")]
		public System.Nullable<bool> SETTINGSYSTEM_FLAG
		{
			get
			{
				return this._SETTINGSYSTEM_FLAG;
			}
			set
			{
				if ((this._SETTINGSYSTEM_FLAG != value))
				{
					this.SendPropertyChanging();
					this._SETTINGSYSTEM_FLAG = value;
					this.SendPropertyChanged("SETTINGSYSTEM_FLAG");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETTINGSYSTEM_SHARH", DbType="NVarChar(MAX)")]
		public string SETTINGSYSTEM_SHARH
		{
			get
			{
				return this._SETTINGSYSTEM_SHARH;
			}
			set
			{
				if ((this._SETTINGSYSTEM_SHARH != value))
				{
					this.SendPropertyChanging();
					this._SETTINGSYSTEM_SHARH = value;
					this.SendPropertyChanged("SETTINGSYSTEM_SHARH");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETTINGSYSTEM_DateValue", DbType="DateTime")]
		public System.Nullable<System.DateTime> SETTINGSYSTEM_DateValue
		{
			get
			{
				return this._SETTINGSYSTEM_DateValue;
			}
			set
			{
				if ((this._SETTINGSYSTEM_DateValue != value))
				{
					this.SendPropertyChanging();
					this._SETTINGSYSTEM_DateValue = value;
					this.SendPropertyChanged("SETTINGSYSTEM_DateValue");
				}
			}
		}
		
		/// <summary>
		/// Bit column maps to bool?, so a row can hold true, false or null here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETTINGSYSTEM_Recycle", DbType="Bit")]
		public System.Nullable<bool> SETTINGSYSTEM_Recycle
		{
			get
			{
				return this._SETTINGSYSTEM_Recycle;
			}
			set
			{
				if ((this._SETTINGSYSTEM_Recycle != value))
				{
					this.SendPropertyChanging();
					this._SETTINGSYSTEM_Recycle = value;
					this.SendPropertyChanged("SETTINGSYSTEM_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETTINGSYSTEM_RecycleID", DbType="Int")]
		public System.Nullable<int> SETTINGSYSTEM_RecycleID
		{
			get
			{
				return this._SETTINGSYSTEM_RecycleID;
			}
			set
			{
				if ((this._SETTINGSYSTEM_RecycleID != value))
				{
					this.SendPropertyChanging();
					this._SETTINGSYSTEM_RecycleID = value;
					this.SendPropertyChanged("SETTINGSYSTEM_RecycleID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETTINGSYSTEM_RecycleUSID", DbType="Int")]
		public System.Nullable<int> SETTINGSYSTEM_RecycleUSID
		{
			get
			{
				return this._SETTINGSYSTEM_RecycleUSID;
			}
			set
			{
				if ((this._SETTINGSYSTEM_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._SETTINGSYSTEM_RecycleUSID = value;
					this.SendPropertyChanged("SETTINGSYSTEM_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETTINGSYSTEM_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> SETTINGSYSTEM_RecycleDateSet
		{
			get
			{
				return this._SETTINGSYSTEM_RecycleDateSet;
			}
			set
			{
				if ((this._SETTINGSYSTEM_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._SETTINGSYSTEM_RecycleDateSet = value;
					this.SendPropertyChanged("SETTINGSYSTEM_RecycleDateSet");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Checking for null avoids invoking the event when no handler is attached. The method is
		/// virtual, so a subclass can change how the notification is sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one builds new args on each call so that they carry the
		/// property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Row type for dbo.PayRollState. Its PERSONALID column links each row to a PayRollPersonal
	/// through two separate associations.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollState")]
	public class PayRollState : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		/// <summary>
		/// NVarChar(20) limits the stored text to 20 characters on the database side. The setter
		/// does not check the length.
		/// </summary>
		private string _USID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.DateTime> _STATE_MONTH;
		
		private System.Nullable<double> _STATE_AMOUNTALL;
		
		private System.Nullable<double> _STATE_PAYMENT;
		
		private System.Nullable<System.DateTime> _STATE_DATESET;
		
		/// <summary>
		/// Holds the PayRollPersonal for the association named PayRollPersonal_PayRollState. The
		/// entity is loaded or assigned through this field.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal;

		/// <summary>
		/// A second reference to the same parent type, also keyed on PERSONALID and backed by the
		/// PayRollStates1 collection on the parent.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal1;

    /// <summary>
    /// Both references start as default EntityRef values, with no entity loaded or assigned, so
    /// PERSONALID can still be set directly on a new object.
    /// </summary>
    public PayRollState()
		{
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
		}
		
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
					// Once either reference holds an entity, the key belongs to that association.
					// For example, after state.PayRollPersonal = p, setting state.PERSONALID = 5
					// throws ForeignKeyReferenceAlreadyHasValueException. To change the key in
					// that case, assign the reference instead.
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
		/// DbType Date holds a calendar date only, so the database keeps no time-of-day part of
		/// this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE_MONTH", DbType="Date")]
		public System.Nullable<System.DateTime> STATE_MONTH
		{
			get
			{
				return this._STATE_MONTH;
			}
			set
			{
				if ((this._STATE_MONTH != value))
				{
					this.SendPropertyChanging();
					this._STATE_MONTH = value;
					this.SendPropertyChanged("STATE_MONTH");
				}
			}
		}
		
		/// <summary>
		/// Float columns map to double? and are stored as binary floating point, not as exact
		/// decimals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE_AMOUNTALL", DbType="Float")]
		public System.Nullable<double> STATE_AMOUNTALL
		{
			get
			{
				return this._STATE_AMOUNTALL;
			}
			set
			{
				if ((this._STATE_AMOUNTALL != value))
				{
					this.SendPropertyChanging();
					this._STATE_AMOUNTALL = value;
					this.SendPropertyChanged("STATE_AMOUNTALL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE_PAYMENT", DbType="Float")]
		public System.Nullable<double> STATE_PAYMENT
		{
			get
			{
				return this._STATE_PAYMENT;
			}
			set
			{
				if ((this._STATE_PAYMENT != value))
				{
					this.SendPropertyChanging();
					this._STATE_PAYMENT = value;
					this.SendPropertyChanged("STATE_PAYMENT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> STATE_DATESET
		{
			get
			{
				return this._STATE_DATESET;
			}
			set
			{
				if ((this._STATE_DATESET != value))
				{
					this.SendPropertyChanging();
					this._STATE_DATESET = value;
					this.SendPropertyChanged("STATE_DATESET");
				}
			}
		}
		
		/// <summary>
		/// The association links this row's PERSONALID to the parent's PERSONALID. IsForeignKey
		/// marks this side as the one holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollState", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// The second condition lets the first assignment go ahead even when it repeats the
				// current value, such as null on a new object. The reference is then marked as
				// assigned.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is changed,
						// so the old link is already gone when the row leaves that collection.
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollStates.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						// Adding the row to the new parent's PayRollStates keeps the parent's side
						// of the link in step with this reference.
						value.PayRollStates.Add(this);
						// The key is written to the field, not through the PERSONALID property.
						// That skips the exception check in that setter, and no PropertyChanged
						// event is raised for PERSONALID.
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						// Assigning null clears the key, so the row no longer points to any
						// parent.
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		/// <summary>
		/// This second association writes the same _PERSONALID field. Assigning a parent here
		/// therefore also changes the key that the first association is mapped on.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollState1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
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
						// Works like the first reference, but removes the row from PayRollStates1,
						// the parent's collection for this second association.
						previousValue.PayRollStates1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollStates1.Add(this);
						// Copies the new parent's key into the shared field, in the same way as
						// the first association.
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
		/// Reuses the shared empty args, so the name of the changing property is not passed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Sends the name of the property that changed, such as "PayRollPersonal1" after the second
		/// association is reassigned.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Row type for dbo.PayRollTax. Each row holds a from amount, a to amount and a percent, and
	/// nothing here computes with them: the class only stores the values and raises change events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollTax")]
	public class PayRollTax : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the TAX_ID key. This table names its key TAX_ID instead of ID.
		/// </summary>
		private int _TAX_ID;
		
		private string _USID;
		
		private System.Nullable<System.DateTime> _DATESET;
		
		private System.Nullable<double> _TAX_FROMAMOUNT;
		
		private System.Nullable<double> _TAX_TOAMOUNT;
		
		private System.Nullable<double> _TAX_PERCENT;
		
    public PayRollTax()
		{
		}
		
		/// <summary>
		/// Identity key generated by the database and read back into _TAX_ID after insert, as with
		/// the ID columns of the other two tables.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAX_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int TAX_ID
		{
			get
			{
				return this._TAX_ID;
			}
			set
			{
				// Events fire only when the new value differs from the stored one.
				if ((this._TAX_ID != value))
				{
					this.SendPropertyChanging();
					this._TAX_ID = value;
					this.SendPropertyChanged("TAX_ID");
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
		/// Date column: any time-of-day part of the assigned DateTime is not kept by the database
		/// type.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAX_FROMAMOUNT", DbType="Float")]
		public System.Nullable<double> TAX_FROMAMOUNT
		{
			get
			{
				return this._TAX_FROMAMOUNT;
			}
			set
			{
				// Nullable double comparison: two nulls count as equal, but a number and null
				// count as different.
				if ((this._TAX_FROMAMOUNT != value))
				{
					this.SendPropertyChanging();
					this._TAX_FROMAMOUNT = value;
					this.SendPropertyChanged("TAX_FROMAMOUNT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAX_TOAMOUNT", DbType="Float")]
		public System.Nullable<double> TAX_TOAMOUNT
		{
			get
			{
				return this._TAX_TOAMOUNT;
			}
			set
			{
				if ((this._TAX_TOAMOUNT != value))
				{
					this.SendPropertyChanging();
					this._TAX_TOAMOUNT = value;
					this.SendPropertyChanged("TAX_TOAMOUNT");
				}
			}
		}
		
		/// <summary>
		/// Stored as a plain double. The code applies no range check, so any value, including a
		/// negative one, is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAX_PERCENT", DbType="Float")]
		public System.Nullable<double> TAX_PERCENT
		{
			get
			{
				return this._TAX_PERCENT;
			}
			set
			{
				if ((this._TAX_PERCENT != value))
				{
					this.SendPropertyChanging();
					this._TAX_PERCENT = value;
					this.SendPropertyChanged("TAX_PERCENT");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same pattern as the other two classes: the shared empty args, raised only when a handler
		/// is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new args carrying the property name each time a value actually changes.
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
