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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FactorDetail")]
	public partial class FactorDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared, read-only-in-practice instance is reused for every changing notification, so
		/// no allocation happens per edit, but listeners of PropertyChanging cannot tell which
		/// property is about to change; the property name is only carried by PropertyChanged.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key filled in by the database; it stays 0 on a new, unsaved object until
		/// SubmitChanges inserts the row.
		/// </summary>
		private int _FactorDetail_ID;
		
		/// <summary>
		/// Foreign key to the parent Factor; it must agree with _Factor once that reference is
		/// loaded or assigned, which the Factor setter keeps true.
		/// </summary>
		private System.Nullable<int> _FactorDetail_FactorID;
		
		private System.Nullable<int> _FactorDetail_ReferFactoDetailID;
		
		private System.Nullable<int> _FactorDetail_ProductID;
		
		/// <summary>
		/// Foreign key mirrored by _Storage in the same way as _FactorDetail_FactorID is mirrored
		/// by _Factor.
		/// </summary>
		private System.Nullable<int> _FactorDetail_StoreID;
		
		private System.Nullable<decimal> _FactorDetail_Count;
		
		private System.Nullable<decimal> _FactorDetail_TotalCurrencyAmount;
		
		private System.Nullable<double> _FactorDetail_DiscountPercent1;
		
		private System.Nullable<decimal> _FactorDetail_DiscountAmount1;
		
		private System.Nullable<double> _FactorDetail_ClearingDuration;
		
		private System.Nullable<decimal> _FactorDetail_FeeAmount;
		
		private System.Nullable<decimal> _FactorDetail_TotalAmount;
		
		private string _FactorDetail_Description;
		
		private System.Nullable<System.DateTime> _FactorDetail_ExpireDate;
		
		private System.Nullable<double> _FactorDetail_DiscountPercent12;
		
		private System.Nullable<decimal> _FactorDetail_DiscountAmount12;
		
		private System.Nullable<double> _FactorDetail_TaxPercent;
		
		private System.Nullable<decimal> _FactorDetail_TaxAmount;
		
		private System.Nullable<double> _Factor_VisitorPercent;
		
		private System.Nullable<decimal> _Factor_VisitorAmount;
		
		/// <summary>
		/// A plain nullable int with no association attribute, so unlike _FactorDetail_StoreID it
		/// has no entity reference and no guard on change.
		/// </summary>
		private System.Nullable<int> _Factor_FinalStoreID;
		
		private System.Nullable<int> _FactorDetail_VisitorID;
		
		private System.Nullable<double> _FactorDetail_DuesPercent;
		
		private System.Nullable<decimal> _FactorDetail_DuesAmount;
		
		private System.Nullable<int> _FactorDetail_CurrencyID;
		
		private System.Nullable<decimal> _FactorDetail_CurrencyPrice;
		
		private System.Nullable<int> _FactorDetail_HavaleDetailID;
		
		private System.Nullable<int> _FactorDetail_EditID;
		
		private System.Nullable<int> _FactorDetail_ProductUnit;
		
		private System.Nullable<decimal> _FactorDetail_DisplayFee;
		
		private System.Nullable<decimal> _FactorDetail_DisplayCount;
		
		private string _FactorDetail_RowStore;
		
		private string _FactorDetail_HavaleStore;
		
		private System.Nullable<decimal> _FactorDetail_Heigth;
		
		private System.Nullable<decimal> _FactorDetail_Width;
		
		private System.Nullable<decimal> _FactorDetail_Length;
		
		private System.Nullable<decimal> _FactorDetail_DetailCount;
		
		private System.Nullable<decimal> _FactorDetail_Fee_Unit2_PackingDetail;
		
		private System.Nullable<decimal> _FactorDetail_Count2;
		
		/// <summary>
		/// Child rows whose FactorDetailAttribute_FacrorDetailID column points at FactorDetail_ID;
		/// the constructor wires its attach and detach callbacks.
		/// </summary>
		private EntitySet<FactorDetailAttribute> _FactorDetailAttributes;
		
		private EntitySet<Guaranty> _Guaranties;
		
		private EntitySet<ProductCost> _ProductCosts;
		
		private EntitySet<ProductSerial> _ProductSerials;
		
		/// <summary>
		/// Lazily loaded or explicitly assigned parent; its HasLoadedOrAssignedValue flag decides
		/// whether FactorDetail_FactorID may still be set directly.
		/// </summary>
		private EntityRef<Factor> _Factor;

		private EntityRef<Storage> _Storage;

		private EntityRef<Product> _Product;

		/// <summary>
		/// Runs for objects created in code and for objects LINQ to SQL materializes from query
		/// results, so every instance starts with empty, callback-wired collections.
		/// </summary>
		public FactorDetail()
		{
			// Passing attach and detach delegates makes the EntitySet call them whenever an item
			// is added or removed, which is how the child's back reference is kept in sync.
			this._FactorDetailAttributes = new EntitySet<FactorDetailAttribute>(new Action<FactorDetailAttribute>(this.attach_FactorDetailAttributes), new Action<FactorDetailAttribute>(this.detach_FactorDetailAttributes));
			this._Guaranties = new EntitySet<Guaranty>(new Action<Guaranty>(this.attach_Guaranties), new Action<Guaranty>(this.detach_Guaranties));
			this._ProductCosts = new EntitySet<ProductCost>(new Action<ProductCost>(this.attach_ProductCosts), new Action<ProductCost>(this.detach_ProductCosts));
			this._ProductSerials = new EntitySet<ProductSerial>(new Action<ProductSerial>(this.attach_ProductSerials), new Action<ProductSerial>(this.detach_ProductSerials));
			// A default EntityRef holds no entity and reports no loaded or assigned value, so the
			// foreign key ID setters are allowed until a parent is loaded or assigned.
			this._Factor = default(EntityRef<Factor>);
			this._Storage = default(EntityRef<Storage>);
			this._Product = default(EntityRef<Product>);
		}

		/// <summary>
		/// Called before a field changes so the change tracker can snapshot the original values; it
		/// must run before the assignment, not after, or the old value is lost.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Skips the call when no handler is attached, for example on an object no data context
			// is tracking.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the field holds its new value, with the property name so bound controls
		/// refresh just that column.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// AutoSync.OnInsert makes LINQ to SQL read the generated identity back into this property
		/// right after the insert, so children saved in the same SubmitChanges can use the new key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int FactorDetail_ID
		{
			get
			{
				return this._FactorDetail_ID;
			}
			set
			{
				// An unchanged value raises no events and marks nothing as modified, so
				// re-assigning the same number leaves the row out of the UPDATE.
				if ((this._FactorDetail_ID != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_ID = value;
					this.SendPropertyChanged("FactorDetail_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_FactorID", DbType="Int")]
		public System.Nullable<int> FactorDetail_FactorID
		{
			get
			{
				return this._FactorDetail_FactorID;
			}
			set
			{
				// Lifted nullable comparison: null and 5 count as different, null and null as
				// equal, so setting null on a null key is a no-op.
				if ((this._FactorDetail_FactorID != value))
				{
					// Once the Factor reference is loaded or assigned, the key may only change
					// through the Factor property, otherwise the ID and the object would disagree;
					// the check runs before SendPropertyChanging so a rejected change sends no
					// notification.
					if (this._Factor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._FactorDetail_FactorID = value;
					this.SendPropertyChanged("FactorDetail_FactorID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ReferFactoDetailID", DbType="Int")]
		public System.Nullable<int> FactorDetail_ReferFactoDetailID
		{
			get
			{
				return this._FactorDetail_ReferFactoDetailID;
			}
			set
			{
				if ((this._FactorDetail_ReferFactoDetailID != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_ReferFactoDetailID = value;
					this.SendPropertyChanged("FactorDetail_ReferFactoDetailID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ProductID", DbType="Int")]
		public System.Nullable<int> FactorDetail_ProductID
		{
			get
			{
				return this._FactorDetail_ProductID;
			}
			set
			{
				if ((this._FactorDetail_ProductID != value))
				{
					// Same rule as for FactorDetail_FactorID: after Product is loaded or assigned,
					// set Product instead of this ID or this exception is thrown.
					if (this._Product.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._FactorDetail_ProductID = value;
					this.SendPropertyChanged("FactorDetail_ProductID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_StoreID", DbType="Int")]
		public System.Nullable<int> FactorDetail_StoreID
		{
			get
			{
				return this._FactorDetail_StoreID;
			}
			set
			{
				if ((this._FactorDetail_StoreID != value))
				{
					// Same guard for the storage key; to change it after Storage is loaded, assign
					// the Storage property.
					if (this._Storage.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._FactorDetail_StoreID = value;
					this.SendPropertyChanged("FactorDetail_StoreID");
				}
			}
		}
		
		/// <summary>
		/// Mapped to a Money column, so values are stored with the precision of that SQL type
		/// regardless of how many decimal places the decimal carries in memory.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Count", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_Count
		{
			get
			{
				return this._FactorDetail_Count;
			}
			set
			{
				// Example: changing the count from 3 to 3 raises nothing; from 3 to 4 raises
				// PropertyChanging, stores 4, then raises PropertyChanged with
				// "FactorDetail_Count".
				if ((this._FactorDetail_Count != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_Count = value;
					this.SendPropertyChanged("FactorDetail_Count");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TotalCurrencyAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_TotalCurrencyAmount
		{
			get
			{
				return this._FactorDetail_TotalCurrencyAmount;
			}
			set
			{
				if ((this._FactorDetail_TotalCurrencyAmount != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_TotalCurrencyAmount = value;
					this.SendPropertyChanged("FactorDetail_TotalCurrencyAmount");
				}
			}
		}
		
		/// <summary>
		/// A double mapped to a SQL Float column, unlike the Money-typed amount properties that use
		/// decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountPercent1", DbType="Float")]
		public System.Nullable<double> FactorDetail_DiscountPercent1
		{
			get
			{
				return this._FactorDetail_DiscountPercent1;
			}
			set
			{
				// Because this compares doubles, a NaN value never equals itself, so assigning NaN
				// over NaN still raises both events.
				if ((this._FactorDetail_DiscountPercent1 != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_DiscountPercent1 = value;
					this.SendPropertyChanged("FactorDetail_DiscountPercent1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountAmount1", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DiscountAmount1
		{
			get
			{
				return this._FactorDetail_DiscountAmount1;
			}
			set
			{
				if ((this._FactorDetail_DiscountAmount1 != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_DiscountAmount1 = value;
					this.SendPropertyChanged("FactorDetail_DiscountAmount1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ClearingDuration", DbType="Float")]
		public System.Nullable<double> FactorDetail_ClearingDuration
		{
			get
			{
				return this._FactorDetail_ClearingDuration;
			}
			set
			{
				if ((this._FactorDetail_ClearingDuration != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_ClearingDuration = value;
					this.SendPropertyChanged("FactorDetail_ClearingDuration");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_FeeAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_FeeAmount
		{
			get
			{
				return this._FactorDetail_FeeAmount;
			}
			set
			{
				if ((this._FactorDetail_FeeAmount != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_FeeAmount = value;
					this.SendPropertyChanged("FactorDetail_FeeAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_TotalAmount
		{
			get
			{
				return this._FactorDetail_TotalAmount;
			}
			set
			{
				if ((this._FactorDetail_TotalAmount != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_TotalAmount = value;
					this.SendPropertyChanged("FactorDetail_TotalAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Description", DbType="NVarChar(MAX)")]
		public string FactorDetail_Description
		{
			get
			{
				return this._FactorDetail_Description;
			}
			set
			{
				// String != compares contents, not references, so a different string instance with
				// the same text does not count as a change.
				if ((this._FactorDetail_Description != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_Description = value;
					this.SendPropertyChanged("FactorDetail_Description");
				}
			}
		}
		
		/// <summary>
		/// The Date column type keeps only the calendar date, so any time part set here does not
		/// survive a save and reload.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ExpireDate", DbType="Date")]
		public System.Nullable<System.DateTime> FactorDetail_ExpireDate
		{
			get
			{
				return this._FactorDetail_ExpireDate;
			}
			set
			{
				if ((this._FactorDetail_ExpireDate != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_ExpireDate = value;
					this.SendPropertyChanged("FactorDetail_ExpireDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountPercent12", DbType="Float")]
		public System.Nullable<double> FactorDetail_DiscountPercent12
		{
			get
			{
				return this._FactorDetail_DiscountPercent12;
			}
			set
			{
				if ((this._FactorDetail_DiscountPercent12 != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_DiscountPercent12 = value;
					this.SendPropertyChanged("FactorDetail_DiscountPercent12");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountAmount12", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DiscountAmount12
		{
			get
			{
				return this._FactorDetail_DiscountAmount12;
			}
			set
			{
				if ((this._FactorDetail_DiscountAmount12 != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_DiscountAmount12 = value;
					this.SendPropertyChanged("FactorDetail_DiscountAmount12");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TaxPercent", DbType="Float")]
		public System.Nullable<double> FactorDetail_TaxPercent
		{
			get
			{
				return this._FactorDetail_TaxPercent;
			}
			set
			{
				if ((this._FactorDetail_TaxPercent != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_TaxPercent = value;
					this.SendPropertyChanged("FactorDetail_TaxPercent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TaxAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_TaxAmount
		{
			get
			{
				return this._FactorDetail_TaxAmount;
			}
			set
			{
				if ((this._FactorDetail_TaxAmount != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_TaxAmount = value;
					this.SendPropertyChanged("FactorDetail_TaxAmount");
				}
			}
		}
		
		/// <summary>
		/// Stored on this detail row even though the property name starts with Factor_; it is an
		/// ordinary column of dbo.FactorDetail.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_VisitorPercent", DbType="Float")]
		public System.Nullable<double> Factor_VisitorPercent
		{
			get
			{
				return this._Factor_VisitorPercent;
			}
			set
			{
				if ((this._Factor_VisitorPercent != value))
				{
					this.SendPropertyChanging();
					this._Factor_VisitorPercent = value;
					this.SendPropertyChanged("Factor_VisitorPercent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_VisitorAmount", DbType="Money")]
		public System.Nullable<decimal> Factor_VisitorAmount
		{
			get
			{
				return this._Factor_VisitorAmount;
			}
			set
			{
				if ((this._Factor_VisitorAmount != value))
				{
					this.SendPropertyChanging();
					this._Factor_VisitorAmount = value;
					this.SendPropertyChanged("Factor_VisitorAmount");
				}
			}
		}
		
		/// <summary>
		/// Not tied to any entity reference, so it can be set freely at any time without the
		/// foreign key exception used by FactorDetail_StoreID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FinalStoreID", DbType="Int")]
		public System.Nullable<int> Factor_FinalStoreID
		{
			get
			{
				return this._Factor_FinalStoreID;
			}
			set
			{
				if ((this._Factor_FinalStoreID != value))
				{
					this.SendPropertyChanging();
					this._Factor_FinalStoreID = value;
					this.SendPropertyChanged("Factor_FinalStoreID");
				}
			}
		}
		
		/// <summary>
		/// Only an integer column here; no association is declared for it, so no related object is
		/// loaded or kept in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_VisitorID", DbType="Int")]
		public System.Nullable<int> FactorDetail_VisitorID
		{
			get
			{
				return this._FactorDetail_VisitorID;
			}
			set
			{
				if ((this._FactorDetail_VisitorID != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_VisitorID = value;
					this.SendPropertyChanged("FactorDetail_VisitorID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DuesPercent", DbType="Float")]
		public System.Nullable<double> FactorDetail_DuesPercent
		{
			get
			{
				return this._FactorDetail_DuesPercent;
			}
			set
			{
				if ((this._FactorDetail_DuesPercent != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_DuesPercent = value;
					this.SendPropertyChanged("FactorDetail_DuesPercent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DuesAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DuesAmount
		{
			get
			{
				return this._FactorDetail_DuesAmount;
			}
			set
			{
				if ((this._FactorDetail_DuesAmount != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_DuesAmount = value;
					this.SendPropertyChanged("FactorDetail_DuesAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_CurrencyID", DbType="Int")]
		public System.Nullable<int> FactorDetail_CurrencyID
		{
			get
			{
				return this._FactorDetail_CurrencyID;
			}
			set
			{
				if ((this._FactorDetail_CurrencyID != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_CurrencyID = value;
					this.SendPropertyChanged("FactorDetail_CurrencyID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_CurrencyPrice
		{
			get
			{
				return this._FactorDetail_CurrencyPrice;
			}
			set
			{
				if ((this._FactorDetail_CurrencyPrice != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_CurrencyPrice = value;
					this.SendPropertyChanged("FactorDetail_CurrencyPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_HavaleDetailID", DbType="Int")]
		public System.Nullable<int> FactorDetail_HavaleDetailID
		{
			get
			{
				return this._FactorDetail_HavaleDetailID;
			}
			set
			{
				if ((this._FactorDetail_HavaleDetailID != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_HavaleDetailID = value;
					this.SendPropertyChanged("FactorDetail_HavaleDetailID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_EditID", DbType="Int")]
		public System.Nullable<int> FactorDetail_EditID
		{
			get
			{
				return this._FactorDetail_EditID;
			}
			set
			{
				if ((this._FactorDetail_EditID != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_EditID = value;
					this.SendPropertyChanged("FactorDetail_EditID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ProductUnit", DbType="Int")]
		public System.Nullable<int> FactorDetail_ProductUnit
		{
			get
			{
				return this._FactorDetail_ProductUnit;
			}
			set
			{
				if ((this._FactorDetail_ProductUnit != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_ProductUnit = value;
					this.SendPropertyChanged("FactorDetail_ProductUnit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DisplayFee", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DisplayFee
		{
			get
			{
				return this._FactorDetail_DisplayFee;
			}
			set
			{
				if ((this._FactorDetail_DisplayFee != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_DisplayFee = value;
					this.SendPropertyChanged("FactorDetail_DisplayFee");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DisplayCount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DisplayCount
		{
			get
			{
				return this._FactorDetail_DisplayCount;
			}
			set
			{
				if ((this._FactorDetail_DisplayCount != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_DisplayCount = value;
					this.SendPropertyChanged("FactorDetail_DisplayCount");
				}
			}
		}
		
		/// <summary>
		/// Mapped to NVarChar(50); nothing in this setter checks the length, so an overlong string
		/// is only rejected by the database when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_RowStore", DbType="NVarChar(50)")]
		public string FactorDetail_RowStore
		{
			get
			{
				return this._FactorDetail_RowStore;
			}
			set
			{
				if ((this._FactorDetail_RowStore != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_RowStore = value;
					this.SendPropertyChanged("FactorDetail_RowStore");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_HavaleStore", DbType="NVarChar(50)")]
		public string FactorDetail_HavaleStore
		{
			get
			{
				return this._FactorDetail_HavaleStore;
			}
			set
			{
				if ((this._FactorDetail_HavaleStore != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_HavaleStore = value;
					this.SendPropertyChanged("FactorDetail_HavaleStore");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Heigth", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_Heigth
		{
			get
			{
				return this._FactorDetail_Heigth;
			}
			set
			{
				if ((this._FactorDetail_Heigth != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_Heigth = value;
					this.SendPropertyChanged("FactorDetail_Heigth");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Width", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_Width
		{
			get
			{
				return this._FactorDetail_Width;
			}
			set
			{
				if ((this._FactorDetail_Width != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_Width = value;
					this.SendPropertyChanged("FactorDetail_Width");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Length", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_Length
		{
			get
			{
				return this._FactorDetail_Length;
			}
			set
			{
				if ((this._FactorDetail_Length != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_Length = value;
					this.SendPropertyChanged("FactorDetail_Length");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DetailCount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DetailCount
		{
			get
			{
				return this._FactorDetail_DetailCount;
			}
			set
			{
				if ((this._FactorDetail_DetailCount != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_DetailCount = value;
					this.SendPropertyChanged("FactorDetail_DetailCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Fee_Unit2_PackingDetail", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_Fee_Unit2_PackingDetail
		{
			get
			{
				return this._FactorDetail_Fee_Unit2_PackingDetail;
			}
			set
			{
				if ((this._FactorDetail_Fee_Unit2_PackingDetail != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_Fee_Unit2_PackingDetail = value;
					this.SendPropertyChanged("FactorDetail_Fee_Unit2_PackingDetail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Count2", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_Count2
		{
			get
			{
				return this._FactorDetail_Count2;
			}
			set
			{
				if ((this._FactorDetail_Count2 != value))
				{
					this.SendPropertyChanging();
					this._FactorDetail_Count2 = value;
					this.SendPropertyChanged("FactorDetail_Count2");
				}
			}
		}
		
		/// <summary>
		/// ThisKey is this row's identity and OtherKey the child's column, so a child belongs here
		/// when its FactorDetailAttribute_FacrorDetailID equals FactorDetail_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FactorDetail_FactorDetailAttribute", Storage="_FactorDetailAttributes", ThisKey="FactorDetail_ID", OtherKey="FactorDetailAttribute_FacrorDetailID")]
		public EntitySet<FactorDetailAttribute> FactorDetailAttributes
		{
			get
			{
				return this._FactorDetailAttributes;
			}
			set
			{
				// Assign replaces the current contents with the given items; removed items go
				// through detach_FactorDetailAttributes and added ones through
				// attach_FactorDetailAttributes.
				this._FactorDetailAttributes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FactorDetail_Guaranty", Storage="_Guaranties", ThisKey="FactorDetail_ID", OtherKey="Guaranty_FactorDetailID")]
		public EntitySet<Guaranty> Guaranties
		{
			get
			{
				return this._Guaranties;
			}
			set
			{
				// Replaces the guaranty list through the EntitySet so each removed or added item
				// passes through the detach or attach callback.
				this._Guaranties.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FactorDetail_ProductCost", Storage="_ProductCosts", ThisKey="FactorDetail_ID", OtherKey="ProductCost_FactorDetail_ID")]
		public EntitySet<ProductCost> ProductCosts
		{
			get
			{
				return this._ProductCosts;
			}
			set
			{
				// Same replacement path for product costs, keeping each ProductCost's back
				// reference consistent with this collection.
				this._ProductCosts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FactorDetail_ProductSerial", Storage="_ProductSerials", ThisKey="FactorDetail_ID", OtherKey="ProductSerial_FactorDetailID")]
		public EntitySet<ProductSerial> ProductSerials
		{
			get
			{
				return this._ProductSerials;
			}
			set
			{
				// Same replacement path for product serials, keeping each ProductSerial's back
				// reference consistent with this collection.
				this._ProductSerials.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this row as the dependent side: FactorDetail_FactorID holds the key
		/// of the Factor it belongs to.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Factor_FactorDetail", Storage="_Factor", ThisKey="FactorDetail_FactorID", OtherKey="Factor_ID", IsForeignKey=true)]
		public Factor Factor
		{
			get
			{
				// Reading this may trigger a deferred load of the parent through the data context
				// if it has not been loaded yet.
				return this._Factor.Entity;
			}
			set
			{
				Factor previousValue = this._Factor.Entity;
				// The second condition lets a first assignment go through even when the value
				// equals the current one (for example null on an unloaded reference), so the
				// reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._Factor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing from the old parent's
						// collection, so if that removal calls back into this setter it finds no
						// previous parent and does not remove a second time.
						this._Factor.Entity = null;
						previousValue.FactorDetails.Remove(this);
					}
					// From here on HasLoadedOrAssignedValue is true, so later direct writes to
					// FactorDetail_FactorID through its property would throw.
					this._Factor.Entity = value;
					if ((value != null))
					{
						value.FactorDetails.Add(this);
						// Writes the backing field instead of the property because the property
						// guard would now throw; example: moving a row from factor 7 to factor 9
						// removes it from 7's FactorDetails, adds it to 9's and sets the key to 9.
						this._FactorDetail_FactorID = value.Factor_ID;
					}
					else
					{
						// Detaching from any factor also clears the key, so the saved row gets
						// NULL in FactorDetail_FactorID.
						this._FactorDetail_FactorID = default(Nullable<int>);
					}
					// Only "Factor" is reported as changed; no separate PropertyChanged is raised
					// for the key column updated above.
					this.SendPropertyChanged("Factor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Storage_FactorDetail", Storage="_Storage", ThisKey="FactorDetail_StoreID", OtherKey="Storage_ID", IsForeignKey=true)]
		public Storage Storage
		{
			get
			{
				return this._Storage.Entity;
			}
			set
			{
				Storage previousValue = this._Storage.Entity;
				// Same rule as the Factor setter: a real change or a first assignment of the
				// storage reference goes through.
				if (((previousValue != value) 
							|| (this._Storage.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared first so a callback from the old storage's collection during
						// Remove sees no previous storage.
						this._Storage.Entity = null;
						previousValue.FactorDetails.Remove(this);
					}
					this._Storage.Entity = value;
					if ((value != null))
					{
						value.FactorDetails.Add(this);
						// Keeps FactorDetail_StoreID equal to the new storage's Storage_ID,
						// bypassing the guarded public setter.
						this._FactorDetail_StoreID = value.Storage_ID;
					}
					else
					{
						this._FactorDetail_StoreID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Storage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_FactorDetail", Storage="_Product", ThisKey="FactorDetail_ProductID", OtherKey="Product_ID", IsForeignKey=true)]
		public Product Product
		{
			get
			{
				return this._Product.Entity;
			}
			set
			{
				Product previousValue = this._Product.Entity;
				// Same rule as the Factor and Storage setters, applied to the product reference.
				if (((previousValue != value) 
							|| (this._Product.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared first so a callback from the old product's collection during
						// Remove sees no previous product.
						this._Product.Entity = null;
						previousValue.FactorDetails.Remove(this);
					}
					this._Product.Entity = value;
					if ((value != null))
					{
						value.FactorDetails.Add(this);
						// Copies Product_ID into the key field; if the product is new and unsaved
						// its ID is whatever it holds at this moment.
						this._FactorDetail_ProductID = value.Product_ID;
					}
					else
					{
						// Clearing the product also nulls the foreign key column written on save.
						this._FactorDetail_ProductID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Product");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by the FactorDetailAttributes EntitySet when an item is added; it notifies a
		/// pending change on this row and then points the child's FactorDetail reference here so
		/// both sides agree.
		/// </summary>
		private void attach_FactorDetailAttributes(FactorDetailAttribute entity)
		{
			this.SendPropertyChanging();
			entity.FactorDetail = this;
		}
		
		/// <summary>
		/// Called when an item is removed from FactorDetailAttributes; it clears the child's
		/// reference to this row after notifying the change.
		/// </summary>
		private void detach_FactorDetailAttributes(FactorDetailAttribute entity)
		{
			this.SendPropertyChanging();
			entity.FactorDetail = null;
		}
		
		/// <summary>
		/// Attach callback for Guaranties, set up in the constructor; it runs after the item joins
		/// the collection.
		/// </summary>
		private void attach_Guaranties(Guaranty entity)
		{
			this.SendPropertyChanging();
			entity.FactorDetail = this;
		}
		
		/// <summary>
		/// Detach callback for Guaranties; the guaranty's FactorDetail reference is set to null.
		/// </summary>
		private void detach_Guaranties(Guaranty entity)
		{
			this.SendPropertyChanging();
			entity.FactorDetail = null;
		}
		
		/// <summary>
		/// Attach callback for ProductCosts, keeping the cost's FactorDetail reference on this row.
		/// </summary>
		private void attach_ProductCosts(ProductCost entity)
		{
			this.SendPropertyChanging();
			entity.FactorDetail = this;
		}
		
		/// <summary>
		/// Detach callback for ProductCosts; the cost's FactorDetail reference is set to null.
		/// </summary>
		private void detach_ProductCosts(ProductCost entity)
		{
			this.SendPropertyChanging();
			entity.FactorDetail = null;
		}
		
		/// <summary>
		/// Attach callback for ProductSerials, keeping the serial's FactorDetail reference on this
		/// row.
		/// </summary>
		private void attach_ProductSerials(ProductSerial entity)
		{
			this.SendPropertyChanging();
			entity.FactorDetail = this;
		}
		
		/// <summary>
		/// Detach callback for ProductSerials; the serial's FactorDetail reference is set to null.
		/// </summary>
		private void detach_ProductSerials(ProductSerial entity)
		{
			this.SendPropertyChanging();
			entity.FactorDetail = null;
		}
	}
}
#pragma warning restore 1591
