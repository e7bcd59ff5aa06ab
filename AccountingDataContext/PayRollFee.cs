/*
 * Maps each row of the dbo.PayRollFee table to a LINQ to SQL entity whose setters raise change
 * notifications, so that a DataContext can track edits. LINQ to SQL fills the private scalar
 * fields directly when it reads rows. The two EntityRef fields hold optional links to a
 * PayRollPersonal row. Both links and the PERSONALID property share the one _PERSONALID field, so
 * assigning either link rewrites the key. Once either link holds a value, the key can no longer be
 * set directly.
 */
namespace AccountingDataContext
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollFee")]
	public class PayRollFee : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every instance and every property share this one object, so raising PropertyChanging
		/// allocates nothing. Because the property name is empty, a listener cannot tell from it
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _USID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.DateTime> _FEE_FDATE;
		
		private System.Nullable<double> _FEE_FAMOUNT;
		
		private System.Nullable<System.DateTime> _FEE_DATESET;
		
		/// <summary>
		/// Both references start unloaded. HasLoadedOrAssignedValue stays false until LINQ to SQL
		/// loads the row or a setter assigns it, and the PERSONALID setter depends on that flag.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal;

		private EntityRef<PayRollPersonal> _PayRollPersonal1;

		public PayRollFee()
		{
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns the identity and LINQ to
		/// SQL copies it back into _ID after the insert is submitted. Until then a new fee reads 0.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONALID", DbType="Int")]
		public System.Nullable<int> PERSONALID
		{
			get
			{
				return this._PERSONALID;
			}
			set
			{
				// This is a lifted comparison. Null against null counts as equal and raises
				// nothing, while null against 5, or 5 against 7, goes on to notify.
				if ((this._PERSONALID != value))
				{
					// Once either reference is loaded or assigned, a direct key change throws. To
					// change the key, assign PayRollPersonal or PayRollPersonal1 instead.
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
		/// The Date column type stores no time of day, so a value of 10:30 on a given day comes
		/// back at midnight after a reload.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEE_FDATE", DbType="Date")]
		public System.Nullable<System.DateTime> FEE_FDATE
		{
			get
			{
				return this._FEE_FDATE;
			}
			set
			{
				if ((this._FEE_FDATE != value))
				{
					this.SendPropertyChanging();
					this._FEE_FDATE = value;
					this.SendPropertyChanged("FEE_FDATE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEE_FAMOUNT", DbType="Float")]
		public System.Nullable<double> FEE_FAMOUNT
		{
			get
			{
				return this._FEE_FAMOUNT;
			}
			set
			{
				if ((this._FEE_FAMOUNT != value))
				{
					this.SendPropertyChanging();
					this._FEE_FAMOUNT = value;
					this.SendPropertyChanged("FEE_FAMOUNT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEE_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> FEE_DATESET
		{
			get
			{
				return this._FEE_DATESET;
			}
			set
			{
				if ((this._FEE_DATESET != value))
				{
					this.SendPropertyChanging();
					this._FEE_DATESET = value;
					this.SendPropertyChanged("FEE_DATESET");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollFee", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// The second test makes the body run when the reference was never loaded, even if
				// value equals the current null. That marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing from the old parent's
						// collection. If that removal calls back into this setter, previousValue
						// is already null, so the removal does not repeat.
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollFees.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollFees.Add(this);
						// The key goes straight into the field, because the PERSONALID setter
						// would now throw, and no PERSONALID notification is raised. Since both
						// references share this field, the key seen by PayRollPersonal1 changes as
						// well.
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						// Unlinking also sets the key to null.
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollFee1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal1
        {
			get
			{
				return this._PayRollPersonal1.Entity;
			}
			set
			{
				// These are the same steps as the PayRollPersonal setter, but they use the
				// PayRollFees1 collection of the referenced row.
				PayRollPersonal previousValue = this._PayRollPersonal1.Entity;
				if (((previousValue != value) 
							|| (this._PayRollPersonal1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal1.Entity = null;
						previousValue.PayRollFees1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollFees1.Add(this);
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
		/// This runs before any field is overwritten, so a DataContext listening here can record
		/// the original values first.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
