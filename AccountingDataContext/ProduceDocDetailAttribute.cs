/*
 * Maps rows of the dbo.ProduceDocDetailAttribute table as a LINQ to SQL entity, and the class is
 * declared partial. Every column setter compares the new value with the old, raises
 * PropertyChanging, writes the field and then raises PropertyChanged. The nullable key
 * ProduceDocDetailAttribute_FacrorDetailID mirrors the ProduceDocDetail reference. The reference
 * setter updates the key and both parents' ProduceDocDetailAttributes collections. The key setter
 * rejects direct edits once a parent is present.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProduceDocDetailAttribute")]
	public partial class ProduceDocDetailAttribute : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// The empty property name in this shared instance means that some unspecified property of
		/// the object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _ProduceDocDetailAttribute_AttributeValueID;
		
		private System.Nullable<int> _ProduceDocDetailAttribute_FacrorDetailID;
		
		private System.Nullable<bool> _ProduceDocDetailAttribute_Recycle;

        private EntityRef<ProduceDocDetail> _ProduceDocDetail;

        public ProduceDocDetailAttribute()
        {
            // Until the context loads it or code assigns it, this reference has no loaded or
            // assigned value.
            this._ProduceDocDetail = default(EntityRef<ProduceDocDetail>);
        }

		
		/// <summary>
		/// IsDbGenerated means the value comes from the database identity, and AutoSync.OnInsert
		/// refreshes it after insertion.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetailAttribute_AttributeValueID", DbType="Int")]
		public System.Nullable<int> ProduceDocDetailAttribute_AttributeValueID
		{
			get
			{
				return this._ProduceDocDetailAttribute_AttributeValueID;
			}
			set
			{
				// Comparing nullable values treats null equal to null, so reassigning null raises
				// nothing.
				if ((this._ProduceDocDetailAttribute_AttributeValueID != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetailAttribute_AttributeValueID = value;
					this.SendPropertyChanged("ProduceDocDetailAttribute_AttributeValueID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetailAttribute_FacrorDetailID", DbType="Int")]
		public System.Nullable<int> ProduceDocDetailAttribute_FacrorDetailID
		{
			get
			{
				return this._ProduceDocDetailAttribute_FacrorDetailID;
			}
			set
			{
				if ((this._ProduceDocDetailAttribute_FacrorDetailID != value))
				{
					// Writing the key while a parent reference exists would leave the two out of
					// sync, so it throws ForeignKeyReferenceAlreadyHasValueException.
					if (this._ProduceDocDetail.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProduceDocDetailAttribute_FacrorDetailID = value;
					this.SendPropertyChanged("ProduceDocDetailAttribute_FacrorDetailID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetailAttribute_Recycle", DbType="Bit")]
		public System.Nullable<bool> ProduceDocDetailAttribute_Recycle
		{
			get
			{
				return this._ProduceDocDetailAttribute_Recycle;
			}
			set
			{
				if ((this._ProduceDocDetailAttribute_Recycle != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetailAttribute_Recycle = value;
					this.SendPropertyChanged("ProduceDocDetailAttribute_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProduceDocDetail_ProduceDocDetailAttribute", Storage="_ProduceDocDetail", ThisKey="ProduceDocDetailAttribute_FacrorDetailID", OtherKey="ProduceDocDetail_ID", IsForeignKey=true)]
		public ProduceDocDetail ProduceDocDetail
		{
			get
			{
				return this._ProduceDocDetail.Entity;
			}
			set
			{
				ProduceDocDetail previousValue = this._ProduceDocDetail.Entity;
				// Either a different parent or a reference never yet loaded lets the body run.
				if (((previousValue != value) 
							|| (this._ProduceDocDetail.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is nulled first so that reentry during Remove sees no
						// previous parent.
						this._ProduceDocDetail.Entity = null;
						previousValue.ProduceDocDetailAttributes.Remove(this);
					}
					this._ProduceDocDetail.Entity = value;
					if ((value != null))
					{
						value.ProduceDocDetailAttributes.Add(this);
						// The key follows the parent's ProduceDocDetail_ID. The field is set
						// directly because the key setter would throw now that the reference is
						// assigned.
						this._ProduceDocDetailAttribute_FacrorDetailID = value.ProduceDocDetail_ID;
					}
					else
					{
						// With no parent, the key becomes null.
						this._ProduceDocDetailAttribute_FacrorDetailID = default(Nullable<int>);
					}
					this.SendPropertyChanged("ProduceDocDetail");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// PropertyChanging is raised before the field is written so listeners can see the
				// original value.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Each change allocates fresh args naming the property.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
