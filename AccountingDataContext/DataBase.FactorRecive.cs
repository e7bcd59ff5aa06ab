/*
 * Maps a row of dbo.FactorRecive that records an amount against a factor id and a receive id. Two
 * RecivePayment references, RecivePayment and RecivePayment1, both use the single
 * FactorRecive_ReciveID column, so whichever is assigned last decides its value. The key setter
 * refuses a direct change if either reference is loaded or assigned. Each reference setter updates
 * its own collection on the payment: FactorRecives or FactorRecives1.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FactorRecive")]
	public partial class FactorRecive : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _FactorRecive_ID;
		private System.Nullable<int> _FactorRecive_FactorID;
		private System.Nullable<int> _FactorRecive_ReciveID;
		private System.Nullable<decimal> _FactorRecive_Amount;
		/// <summary>
		/// This reference and the one below are separate EntityRefs that share one key field. Each
		/// has its own loaded or assigned flag.
		/// </summary>
		private EntityRef<RecivePayment> _RecivePayment;
		private EntityRef<RecivePayment> _RecivePayment1;

		partial void OnCreated();
		partial void OnFactorRecive_IDChanging(int value);
		partial void OnFactorRecive_IDChanged();
		partial void OnFactorRecive_FactorIDChanging(System.Nullable<int> value);
		partial void OnFactorRecive_FactorIDChanged();
		partial void OnFactorRecive_ReciveIDChanging(System.Nullable<int> value);
		partial void OnFactorRecive_ReciveIDChanged();
		partial void OnFactorRecive_AmountChanging(System.Nullable<decimal> value);
		partial void OnFactorRecive_AmountChanged();

		public FactorRecive()
		{
			// Both start unloaded, so the receive key is settable directly only until one of them
			// is used.
			this._RecivePayment = default(EntityRef<RecivePayment>);
			this._RecivePayment1 = default(EntityRef<RecivePayment>);
			OnCreated();
		}
		/// <summary>
		/// The database assigns this identity key, and it is read back on insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorRecive_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int FactorRecive_ID
		{
			get
			{
				return this._FactorRecive_ID;
			}
			set
			{
				if ((this._FactorRecive_ID != value))
				{
					this.OnFactorRecive_IDChanging(value);
					this.SendPropertyChanging();
					this._FactorRecive_ID = value;
					this.SendPropertyChanged("FactorRecive_ID");
					this.OnFactorRecive_IDChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorRecive_FactorID", DbType="Int")]
		public System.Nullable<int> FactorRecive_FactorID
		{
			get
			{
				return this._FactorRecive_FactorID;
			}
			set
			{
				// No reference in this class guards FactorRecive_FactorID, so this setter can
				// change it at any time with no exception.
				if ((this._FactorRecive_FactorID != value))
				{
					this.OnFactorRecive_FactorIDChanging(value);
					this.SendPropertyChanging();
					this._FactorRecive_FactorID = value;
					this.SendPropertyChanged("FactorRecive_FactorID");
					this.OnFactorRecive_FactorIDChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorRecive_ReciveID", DbType="Int")]
		public System.Nullable<int> FactorRecive_ReciveID
		{
			get
			{
				return this._FactorRecive_ReciveID;
			}
			set
			{
				if ((this._FactorRecive_ReciveID != value))
				{
					// The guard covers both references, because either one's setter writes this
					// same field. Once either holds an entity, the key can only change through a
					// reference property.
					if (this._RecivePayment.HasLoadedOrAssignedValue || this._RecivePayment1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFactorRecive_ReciveIDChanging(value);
					this.SendPropertyChanging();
					this._FactorRecive_ReciveID = value;
					this.SendPropertyChanged("FactorRecive_ReciveID");
					this.OnFactorRecive_ReciveIDChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorRecive_Amount", DbType="Money")]
		public System.Nullable<decimal> FactorRecive_Amount
		{
			get
			{
				return this._FactorRecive_Amount;
			}
			set
			{
				// The amount has no range or sign check here; any decimal or null is accepted.
				if ((this._FactorRecive_Amount != value))
				{
					this.OnFactorRecive_AmountChanging(value);
					this.SendPropertyChanging();
					this._FactorRecive_Amount = value;
					this.SendPropertyChanged("FactorRecive_Amount");
					this.OnFactorRecive_AmountChanged();
				}
			}
		}
		
		/// <summary>
		/// Joins FactorRecive_ReciveID to RecivePayment_ID, with the reverse side held in the
		/// payment's FactorRecives collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RecivePayment_FactorRecive", Storage="_RecivePayment", ThisKey="FactorRecive_ReciveID", OtherKey="RecivePayment_ID", IsForeignKey=true)]
		public RecivePayment RecivePayment
		{
			get
			{
				return this._RecivePayment.Entity;
			}
			set
			{
				RecivePayment previousValue = this._RecivePayment.Entity;
				// This runs on a real change or the first assignment, so even assigning the
				// current payment once marks the reference assigned.
				if (((previousValue != value) 
							|| (this._RecivePayment.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Nulling before Remove makes a reentrant null assignment from
						// FactorRecives a no-op.
						this._RecivePayment.Entity = null;
						previousValue.FactorRecives.Remove(this);
					}
					this._RecivePayment.Entity = value;
					if ((value != null))
					{
						value.FactorRecives.Add(this);
						// This overwrites the shared key. If RecivePayment1 already pointed at
						// payment 4 and this is set to payment 9, the key becomes 9 while
						// RecivePayment1 still refers to payment 4.
						this._FactorRecive_ReciveID = value.RecivePayment_ID;
					}
					else
					{
						this._FactorRecive_ReciveID = default(Nullable<int>);
					}
					this.SendPropertyChanged("RecivePayment");
				}
			}
		}
		
		/// <summary>
		/// This reference uses the same key pair as RecivePayment, but its reverse side is the
		/// payment's FactorRecives1 collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RecivePayment_FactorRecive1", Storage="_RecivePayment1", ThisKey="FactorRecive_ReciveID", OtherKey="RecivePayment_ID", IsForeignKey=true)]
		public RecivePayment RecivePayment1
		{
			get
			{
				return this._RecivePayment1.Entity;
			}
			set
			{
				RecivePayment previousValue = this._RecivePayment1.Entity;
				if (((previousValue != value) 
							|| (this._RecivePayment1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._RecivePayment1.Entity = null;
						// Only FactorRecives1 on the old payment is updated; the RecivePayment
						// reference and its FactorRecives entry are left untouched.
						previousValue.FactorRecives1.Remove(this);
					}
					this._RecivePayment1.Entity = value;
					if ((value != null))
					{
						value.FactorRecives1.Add(this);
						// This writes the same shared field as the setter above, so the last
						// assignment to either reference decides the stored receive id.
						this._FactorRecive_ReciveID = value.RecivePayment_ID;
					}
					else
					{
						// Setting RecivePayment1 to null clears the shared key, even when
						// RecivePayment still holds an entity.
						this._FactorRecive_ReciveID = default(Nullable<int>);
					}
					this.SendPropertyChanged("RecivePayment1");
				}
			}
		}

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// The shared empty-named args mean a PropertyChanging listener cannot tell which of the
		/// properties is changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// New args carry the property name, so a listener can tell RecivePayment from
		/// RecivePayment1.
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
