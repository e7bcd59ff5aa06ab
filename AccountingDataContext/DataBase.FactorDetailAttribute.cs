/*
 * Maps a row of dbo.FactorDetailAttribute and links it to its parent FactorDetail through
 * FactorDetailAttribute_FacrorDetailID. The key column and the FactorDetail reference are kept in
 * step. Assigning the reference rewrites the key, and once the reference is loaded or assigned the
 * key can no longer be set directly. The reference setter also updates the parent's
 * FactorDetailAttributes collection, so both sides of the link agree in memory.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FactorDetailAttribute")]
	public partial class FactorDetailAttribute : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _ID;
		private System.Nullable<int> _FactorDetailAttribute_AttributeValueID;
		private System.Nullable<int> _FactorDetailAttribute_FacrorDetailID;
		private System.Nullable<bool> _FactorDetailAttribute_Recycle;
		/// <summary>
		/// Holds the parent FactorDetail. It is empty until it is loaded or assigned, and its
		/// HasLoadedOrAssignedValue flag gates the key setter.
		/// </summary>
		private EntityRef<FactorDetail> _FactorDetail;

		partial void OnCreated();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnFactorDetailAttribute_AttributeValueIDChanging(System.Nullable<int> value);
		partial void OnFactorDetailAttribute_AttributeValueIDChanged();
		partial void OnFactorDetailAttribute_FacrorDetailIDChanging(System.Nullable<int> value);
		partial void OnFactorDetailAttribute_FacrorDetailIDChanged();
		partial void OnFactorDetailAttribute_RecycleChanging(System.Nullable<bool> value);
		partial void OnFactorDetailAttribute_RecycleChanged();

		public FactorDetailAttribute()
		{
			// This starts the reference as unloaded and unassigned, so the key column can still be
			// set directly on a fresh object.
			this._FactorDetail = default(EntityRef<FactorDetail>);
			OnCreated();
		}
		/// <summary>
		/// The database assigns this identity value, and it is read back after insert.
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
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetailAttribute_AttributeValueID", DbType="Int")]
		public System.Nullable<int> FactorDetailAttribute_AttributeValueID
		{
			get
			{
				return this._FactorDetailAttribute_AttributeValueID;
			}
			set
			{
				if ((this._FactorDetailAttribute_AttributeValueID != value))
				{
					this.OnFactorDetailAttribute_AttributeValueIDChanging(value);
					this.SendPropertyChanging();
					this._FactorDetailAttribute_AttributeValueID = value;
					this.SendPropertyChanged("FactorDetailAttribute_AttributeValueID");
					this.OnFactorDetailAttribute_AttributeValueIDChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetailAttribute_FacrorDetailID", DbType="Int")]
		public System.Nullable<int> FactorDetailAttribute_FacrorDetailID
		{
			get
			{
				return this._FactorDetailAttribute_FacrorDetailID;
			}
			set
			{
				if ((this._FactorDetailAttribute_FacrorDetailID != value))
				{
					// Once the parent reference holds an entity, changing the raw key would leave
					// the two disagreeing, so this throws
					// ForeignKeyReferenceAlreadyHasValueException. Change the parent through the
					// FactorDetail property instead.
					if (this._FactorDetail.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFactorDetailAttribute_FacrorDetailIDChanging(value);
					this.SendPropertyChanging();
					this._FactorDetailAttribute_FacrorDetailID = value;
					this.SendPropertyChanged("FactorDetailAttribute_FacrorDetailID");
					this.OnFactorDetailAttribute_FacrorDetailIDChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetailAttribute_Recycle", DbType="Bit")]
		public System.Nullable<bool> FactorDetailAttribute_Recycle
		{
			get
			{
				return this._FactorDetailAttribute_Recycle;
			}
			set
			{
				if ((this._FactorDetailAttribute_Recycle != value))
				{
					this.OnFactorDetailAttribute_RecycleChanging(value);
					this.SendPropertyChanging();
					this._FactorDetailAttribute_Recycle = value;
					this.SendPropertyChanged("FactorDetailAttribute_Recycle");
					this.OnFactorDetailAttribute_RecycleChanged();
				}
			}
		}
		/// <summary>
		/// IsForeignKey marks this side as holding the key: FactorDetailAttribute_FacrorDetailID
		/// here matches FactorDetail_ID on the parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FactorDetail_FactorDetailAttribute", Storage="_FactorDetail", ThisKey="FactorDetailAttribute_FacrorDetailID", OtherKey="FactorDetail_ID", IsForeignKey=true)]
		public FactorDetail FactorDetail
		{
			get
			{
				return this._FactorDetail.Entity;
			}
			set
			{
				FactorDetail previousValue = this._FactorDetail.Entity;
				// The block runs when the parent really changes, or on a first assignment even if
				// the value matches, so that first call marks the reference assigned and syncs the
				// key.
				if (((previousValue != value) 
							|| (this._FactorDetail.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If Remove calls back into this
						// setter with null, previousValue is then null and the reference counts as
						// assigned, so the call does nothing.
						this._FactorDetail.Entity = null;
						previousValue.FactorDetailAttributes.Remove(this);
					}
					this._FactorDetail.Entity = value;
					if ((value != null))
					{
						// The entity was stored first, so a callback from Add that sets
						// FactorDetail to the same value is a no-op. The key is then copied to the
						// field: a parent with FactorDetail_ID 7 makes the key 7.
						value.FactorDetailAttributes.Add(this);
						// This writes the field directly rather than the property, which skips the
						// guard that would now throw and raises no separate event for the key.
						this._FactorDetailAttribute_FacrorDetailID = value.FactorDetail_ID;
					}
					else
					{
						// Assigning null detaches the row and sets its key to null.
						this._FactorDetailAttribute_FacrorDetailID = default(Nullable<int>);
					}
					this.SendPropertyChanged("FactorDetail");
				}
			}
		}

        /// <summary>
        /// A shared args object with an empty name, used for every PropertyChanging call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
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
