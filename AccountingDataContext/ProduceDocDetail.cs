/*
 * Maps one row of dbo.ProduceDocDetail for LINQ to SQL and keeps its three associations consistent
 * in memory: two child collections, ProduceDocDetailAttributes and ProductSerials, both keyed on
 * this row's ID, and one parent reference to ProduceDocHeader through the DocHeaderId foreign key.
 * Scalar setters use the compare, notify-changing, store, notify-changed sequence that change
 * tracking depends on. The child collections are built with attach and detach callbacks that point
 * each added or removed child back at this detail, and the ProduceDocHeader setter updates both
 * the header's ProduceDocDetails collection and the raw foreign key field. Once the header
 * reference has been loaded or assigned, the foreign key can only be changed through
 * ProduceDocHeader, because its own setter then throws.
 */
namespace AccountingDataContext
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProduceDocDetail")]
	public class ProduceDocDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared, empty-named args reused for every PropertyChanging notification raised by this
		/// class, including those from the collection callbacks.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Identity key, 0 on a new object until insert; both child associations use it as ThisKey,
		/// so children match on it.
		/// </summary>
		private int _ProduceDocDetail_ID;
		/// <summary>
		/// Backing field for the foreign key to ProduceDocHeader_ID. The ProduceDocHeader setter
		/// writes this field directly, bypassing the property setter, so that path neither throws
		/// nor raises a separate notification for this property.
		/// </summary>
		private System.Nullable<int> _ProduceDocDetail_DocHeaderId;
		private System.Nullable<int> _ProduceDocDetail_Code;
		private System.Nullable<int> _ProduceDocDetail_TypeContent;
		private System.Nullable<int> _ProduceDocDetail_TypeBedBes;
		/// <summary>
		/// Money column, stored by SQL Server with four decimal places.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocDetail_Amount;
		private System.Nullable<int> _ProduceDocDetail_StoreId;
		/// <summary>
		/// Decimal(18,3) allows at most three digits after the decimal point in the column.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocDetail_QTY;
		private System.Nullable<System.DateTime> _ProduceDocDetail_Date;
		private System.Nullable<System.DateTime> _ProduceDocDetail_DateSet;
		private System.Nullable<int> _ProduceDocDetail_USID;
		private System.Nullable<bool> _ProduceDocDetail_Recycle;
		private System.Nullable<System.DateTime> _ProduceDocDetail_RecycleDateSet;
		private System.Nullable<int> _ProduceDocDetail_RecycleUSID;
		private System.Nullable<int> _ProduceDocDetail_ProductOrCustomerID;
		private System.Nullable<int> _ProduceDocDetail_ProductUnit;
		private System.Nullable<decimal> _ProduceDocDetail_Fee;
		private string _ProduceDocDetail_Description;
		
		/// <summary>
		/// Child rows whose ProduceDocDetailAttribute_FacrorDetailID equals this ID, created in the
		/// constructor with callbacks.
		/// </summary>
		private EntitySet<ProduceDocDetailAttribute> _ProduceDocDetailAttributes;
		
		private EntitySet<ProductSerial> _ProductSerials;
		
		/// <summary>
		/// Starts in its default state, in which HasLoadedOrAssignedValue is false; the foreign key
		/// setter and the ProduceDocHeader setter both branch on that flag.
		/// </summary>
		private EntityRef<ProduceDocHeader> _ProduceDocHeader;
		public ProduceDocDetail()
		{
			// The attach and detach delegates run when an entity is added to or removed from the
			// set, which is how the child's back reference is kept in step with collection edits.
			this._ProduceDocDetailAttributes = new EntitySet<ProduceDocDetailAttribute>(new Action<ProduceDocDetailAttribute>(this.attach_ProduceDocDetailAttributes), new Action<ProduceDocDetailAttribute>(this.detach_ProduceDocDetailAttributes));
			this._ProductSerials = new EntitySet<ProductSerial>(new Action<ProductSerial>(this.attach_ProductSerials), new Action<ProductSerial>(this.detach_ProductSerials));
			this._ProduceDocHeader = default(EntityRef<ProduceDocHeader>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProduceDocDetail_ID
		{
			get
			{
				return this._ProduceDocDetail_ID;
			}
			set
			{
				if ((this._ProduceDocDetail_ID != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_ID = value;
					this.SendPropertyChanged("ProduceDocDetail_ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_DocHeaderId", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_DocHeaderId
		{
			get
			{
				return this._ProduceDocDetail_DocHeaderId;
			}
			set
			{
				if ((this._ProduceDocDetail_DocHeaderId != value))
				{
					// Once the header entity is loaded or assigned, changing the raw key would
					// make it disagree with that entity, so the change is refused. For example,
					// after d.ProduceDocHeader = h, setting d.ProduceDocDetail_DocHeaderId to a
					// different number throws, while setting it to the same number passes the
					// outer check unchanged.
					if (this._ProduceDocHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProduceDocDetail_DocHeaderId = value;
					this.SendPropertyChanged("ProduceDocDetail_DocHeaderId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_Code", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_Code
		{
			get
			{
				return this._ProduceDocDetail_Code;
			}
			set
			{
				if ((this._ProduceDocDetail_Code != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_Code = value;
					this.SendPropertyChanged("ProduceDocDetail_Code");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_TypeContent", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_TypeContent
		{
			get
			{
				return this._ProduceDocDetail_TypeContent;
			}
			set
			{
				if ((this._ProduceDocDetail_TypeContent != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_TypeContent = value;
					this.SendPropertyChanged("ProduceDocDetail_TypeContent");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_TypeBedBes", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_TypeBedBes
		{
			get
			{
				return this._ProduceDocDetail_TypeBedBes;
			}
			set
			{
				if ((this._ProduceDocDetail_TypeBedBes != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_TypeBedBes = value;
					this.SendPropertyChanged("ProduceDocDetail_TypeBedBes");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_Amount", DbType="Money")]
		public System.Nullable<decimal> ProduceDocDetail_Amount
		{
			get
			{
				return this._ProduceDocDetail_Amount;
			}
			set
			{
				if ((this._ProduceDocDetail_Amount != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_Amount = value;
					this.SendPropertyChanged("ProduceDocDetail_Amount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_StoreId", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_StoreId
		{
			get
			{
				return this._ProduceDocDetail_StoreId;
			}
			set
			{
				if ((this._ProduceDocDetail_StoreId != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_StoreId = value;
					this.SendPropertyChanged("ProduceDocDetail_StoreId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_QTY", DbType="Decimal(18,3)")]
		public System.Nullable<decimal> ProduceDocDetail_QTY
		{
			get
			{
				return this._ProduceDocDetail_QTY;
			}
			set
			{
				if ((this._ProduceDocDetail_QTY != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_QTY = value;
					this.SendPropertyChanged("ProduceDocDetail_QTY");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceDocDetail_Date
		{
			get
			{
				return this._ProduceDocDetail_Date;
			}
			set
			{
				if ((this._ProduceDocDetail_Date != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_Date = value;
					this.SendPropertyChanged("ProduceDocDetail_Date");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceDocDetail_DateSet
		{
			get
			{
				return this._ProduceDocDetail_DateSet;
			}
			set
			{
				if ((this._ProduceDocDetail_DateSet != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_DateSet = value;
					this.SendPropertyChanged("ProduceDocDetail_DateSet");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_USID", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_USID
		{
			get
			{
				return this._ProduceDocDetail_USID;
			}
			set
			{
				if ((this._ProduceDocDetail_USID != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_USID = value;
					this.SendPropertyChanged("ProduceDocDetail_USID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_Recycle", DbType="Bit")]
		public System.Nullable<bool> ProduceDocDetail_Recycle
		{
			get
			{
				return this._ProduceDocDetail_Recycle;
			}
			set
			{
				if ((this._ProduceDocDetail_Recycle != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_Recycle = value;
					this.SendPropertyChanged("ProduceDocDetail_Recycle");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceDocDetail_RecycleDateSet
		{
			get
			{
				return this._ProduceDocDetail_RecycleDateSet;
			}
			set
			{
				if ((this._ProduceDocDetail_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_RecycleDateSet = value;
					this.SendPropertyChanged("ProduceDocDetail_RecycleDateSet");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_RecycleUSID", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_RecycleUSID
		{
			get
			{
				return this._ProduceDocDetail_RecycleUSID;
			}
			set
			{
				if ((this._ProduceDocDetail_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_RecycleUSID = value;
					this.SendPropertyChanged("ProduceDocDetail_RecycleUSID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_ProductOrCustomerID", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_ProductOrCustomerID
		{
			get
			{
				return this._ProduceDocDetail_ProductOrCustomerID;
			}
			set
			{
				if ((this._ProduceDocDetail_ProductOrCustomerID != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_ProductOrCustomerID = value;
					this.SendPropertyChanged("ProduceDocDetail_ProductOrCustomerID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_ProductUnit", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_ProductUnit
		{
			get
			{
				return this._ProduceDocDetail_ProductUnit;
			}
			set
			{
				if ((this._ProduceDocDetail_ProductUnit != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_ProductUnit = value;
					this.SendPropertyChanged("ProduceDocDetail_ProductUnit");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_Fee", DbType="Money")]
		public System.Nullable<decimal> ProduceDocDetail_Fee
		{
			get
			{
				return this._ProduceDocDetail_Fee;
			}
			set
			{
				if ((this._ProduceDocDetail_Fee != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_Fee = value;
					this.SendPropertyChanged("ProduceDocDetail_Fee");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_Description", DbType="NVarChar(MAX)")]
		public string ProduceDocDetail_Description
		{
			get
			{
				return this._ProduceDocDetail_Description;
			}
			set
			{
				if ((this._ProduceDocDetail_Description != value))
				{
					this.SendPropertyChanging();
					this._ProduceDocDetail_Description = value;
					this.SendPropertyChanged("ProduceDocDetail_Description");
				}
			}
		}

		/// <summary>
		/// Links this detail's ID to ProduceDocDetailAttribute_FacrorDetailID on each child row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProduceDocDetail_ProduceDocDetailAttribute", Storage="_ProduceDocDetailAttributes", ThisKey="ProduceDocDetail_ID", OtherKey="ProduceDocDetailAttribute_FacrorDetailID")]
		public EntitySet<ProduceDocDetailAttribute> ProduceDocDetailAttributes
		{
			get
			{
				return this._ProduceDocDetailAttributes;
			}
			set
			{
				// Assign loads the given entities into the existing set instead of replacing the
				// set object, so the callbacks wired in the constructor stay in effect.
				this._ProduceDocDetailAttributes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProduceDocDetail_ProductSerial", Storage="_ProductSerials", ThisKey="ProduceDocDetail_ID", OtherKey="ProductSerial_ProduceDetailID")]
		public EntitySet<ProductSerial> ProductSerials
		{
			get
			{
				return this._ProductSerials;
			}
			set
			{
				this._ProductSerials.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this side as the holder of the key: ProduceDocDetail_DocHeaderId
		/// refers to ProduceDocHeader_ID on the parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProduceDocHeader_ProduceDocDetail", Storage="_ProduceDocHeader", ThisKey="ProduceDocDetail_DocHeaderId", OtherKey="ProduceDocHeader_ID", IsForeignKey=true)]
		public ProduceDocHeader ProduceDocHeader
		{
			get
			{
				return this._ProduceDocHeader.Entity;
			}
			set
			{
				ProduceDocHeader previousValue = this._ProduceDocHeader.Entity;
				// The second condition lets the body run even when the values match but nothing
				// has been loaded or assigned yet; assigning null to an untouched reference then
				// still marks it as assigned and clears the foreign key.
				if (((previousValue != value) 
							|| (this._ProduceDocHeader.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal so that, when the header's
						// collection calls back to set this detail's ProduceDocHeader to null, the
						// setter sees null equal to null on an assigned reference and returns
						// instead of recursing.
						this._ProduceDocHeader.Entity = null;
						previousValue.ProduceDocDetails.Remove(this);
					}
					// The new entity is stored before it is added to the header's collection, so
					// the header's attach callback, which assigns this detail's ProduceDocHeader
					// back to the same header, finds previousValue equal to value and returns
					// immediately.
					this._ProduceDocHeader.Entity = value;
					if ((value != null))
					{
						value.ProduceDocDetails.Add(this);
						// The key is copied from the header's current ID. For a header not yet
						// inserted, that is whatever its ID field holds at this moment.
						this._ProduceDocDetail_DocHeaderId = value.ProduceDocHeader_ID;
					}
					else
					{
						// Detaching from any header sets the key to null, which is written as a
						// NULL column value.
						this._ProduceDocDetail_DocHeaderId = default(Nullable<int>);
					}
					// Only the association name is reported as changed, even though the foreign
					// key field changed as well.
					this.SendPropertyChanged("ProduceDocHeader");
				}
			}
		}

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
		
		/// <summary>
		/// Runs when an attribute is added to ProduceDocDetailAttributes. It first raises changing
		/// on this detail, then points the child's ProduceDocDetail at this object so both sides of
		/// the association agree.
		/// </summary>
		private void attach_ProduceDocDetailAttributes(ProduceDocDetailAttribute entity)
		{
			this.SendPropertyChanging();
			entity.ProduceDocDetail = this;
		}
		
		/// <summary>
		/// Runs when an attribute is removed. It clears the child's ProduceDocDetail reference so
		/// the child no longer points at this detail.
		/// </summary>
		private void detach_ProduceDocDetailAttributes(ProduceDocDetailAttribute entity)
		{
			this.SendPropertyChanging();
			entity.ProduceDocDetail = null;
		}
		
		/// <summary>
		/// Serial counterpart of the attribute attach callback: it sets the added ProductSerial's
		/// ProduceDocDetail to this detail, matching it through ProductSerial_ProduceDetailID.
		/// </summary>
		private void attach_ProductSerials(ProductSerial entity)
		{
			this.SendPropertyChanging();
			entity.ProduceDocDetail = this;
		}
		
		/// <summary>
		/// Clears the removed serial's ProduceDocDetail reference so it no longer points at this
		/// detail.
		/// </summary>
		private void detach_ProductSerials(ProductSerial entity)
		{
			this.SendPropertyChanging();
			entity.ProduceDocDetail = null;
		}
	}
}
#pragma warning restore 1591
