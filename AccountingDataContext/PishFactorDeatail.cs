/*
 * Maps one row of the dbo.PishFactorDeatail table to a LINQ to SQL entity, with each property
 * wrapping the private storage field named in its ColumnAttribute. Every scalar setter follows the
 * same sequence: it skips equal values, runs the partial Changing hook, raises PropertyChanging,
 * writes the field, raises PropertyChanged with the property name, and then runs the partial
 * Changed hook. The FactorID and ProductID key columns share state with the PishFactor and Product
 * references. Assigning a reference rewrites its key field directly, and once a reference is
 * loaded or assigned, writing the key property throws. Child PishFactorDetailAttribute rows live
 * in an EntitySet whose add and remove callbacks point each child back at this detail.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PishFactorDeatail")]
	public partial class PishFactorDeatail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance serves every PropertyChanging notification. The notification carries no
		/// property name, so no new args object is needed for each write.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key. It stays 0 on a new object unless set, and after an insert is submitted,
		/// AutoSync.OnInsert writes the database-generated value back here through Storage rather
		/// than through the setter.
		/// </summary>
		private int _PishFactorDetail_ID;
		
		/// <summary>
		/// Foreign key to PishFactor_ID, where null means no parent. It is written both by its own
		/// property setter and, directly, by the PishFactor association setter, which keeps it
		/// equal to the assigned parent's key.
		/// </summary>
		private System.Nullable<int> _PishFactorDetail_FactorID;
		
		private System.Nullable<int> _PishFactorDetail_ReferFactoDetailID;
		
		/// <summary>
		/// Foreign key to Product_ID, kept in step with _Product in the same way that
		/// _PishFactorDetail_FactorID is kept in step with _PishFactor.
		/// </summary>
		private System.Nullable<int> _PishFactorDetail_ProductID;
		
		private System.Nullable<int> _PishFactorDetail_VisitorID;
		
		private System.Nullable<int> _PishFactorDetail_StoreID;
		
		private System.Nullable<double> _PishFactorDetail_VisitorPercent;
		
		private System.Nullable<decimal> _PishFactorDetail_VisitorAmount;
		
		private System.Nullable<decimal> _PishFactorDetail_Count;
		
		private System.Nullable<decimal> _PishFactorDetail_TotalCurrencyAmount;
		
		private System.Nullable<double> _PishFactorDetail_DiscountPercent1;
		
		private System.Nullable<decimal> _PishFactorDetail_DiscountAmount1;
		
		private System.Nullable<double> _PishFactorDetail_ClearingDuration;
		
		private System.Nullable<decimal> _PishFactorDetail_FeeAmount;
		
		private System.Nullable<decimal> _PishFactorDetail_TotalAmount;
		
		/// <summary>
		/// NVarChar(MAX) text. Null and the empty string are different values to the setter's
		/// comparison, so switching between them counts as a change and raises events.
		/// </summary>
		private string _PishFactorDetail_Description;
		
		private System.Nullable<System.DateTime> _PishFactorDetail_ExpireDate;
		
		private System.Nullable<double> _PishFactorDetail_DiscountPercent12;
		
		private System.Nullable<decimal> _PishFactorDetail_DiscountAmount12;
		
		private System.Nullable<double> _PishFactorDetail_TaxPercent;
		
		private System.Nullable<decimal> _PishFactorDetail_TaxAmount;
		
		private System.Nullable<double> _PishFactorDetail_DuesPercent;
		
		private System.Nullable<decimal> _PishFactorDetail_DuesAmount;
		
		private System.Nullable<int> _PishFactorDetail_CurrencyID;
		
		private System.Nullable<decimal> _PishFactorDetail_CurrencyPrice;
		
		private System.Nullable<int> _PishFactorDetail_ProductUnit;
		
		private System.Nullable<decimal> _PishFactorDetail_DisplayFee;
		
		private System.Nullable<decimal> _PishFactorDetail_DisplayCount;
		
		private string _PishFactorDetail_RowStore;
		
		private string _PishFactorDetail_HavaleStore;
		
		private System.Nullable<decimal> _PishFactorDetail_Count2;

        #region Associations

        /// <summary>
        /// Holds the children whose PishFactorDetailAttribute_FacrorDetailID matches this row's ID.
        /// It is created once in the constructor and is never replaced, because the property setter
        /// copies into it instead.
        /// </summary>
        private EntitySet<PishFactorDetailAttribute> _PishFactorDetailAttributes;

        /// <summary>
        /// Parent reference behind the PishFactor property. Until it is loaded or assigned,
        /// HasLoadedOrAssignedValue is false, and that is what still allows
        /// PishFactorDetail_FactorID to be set directly.
        /// </summary>
        private EntityRef<PishFactor> _PishFactor;
		
		/// <summary>
		/// Product reference, guarded and synchronized with _PishFactorDetail_ProductID in the same
		/// way as the parent reference.
		/// </summary>
		private EntityRef<Product> _Product;
        #endregion
		
		/// <summary>
		/// Builds the empty association holders. Scalar fields keep their type defaults, so every
		/// nullable column starts as null and the ID starts at 0.
		/// </summary>
		public PishFactorDeatail()
		{
			// The set invokes the first callback when an entity is added and the second when one
			// is removed. This is how a child's back-reference gets set or cleared without the
			// caller doing it.
			this._PishFactorDetailAttributes = new EntitySet<PishFactorDetailAttribute>(new Action<PishFactorDetailAttribute>(this.attach_PishFactorDetailAttributes), new Action<PishFactorDetailAttribute>(this.detach_PishFactorDetailAttributes));
			// A default EntityRef holds no entity and reports nothing loaded or assigned, so the
			// key setters stay usable until a parent or product is attached.
			this._PishFactor = default(EntityRef<PishFactor>);
			this._Product = default(EntityRef<Product>);
			// Runs last, so any OnCreated implementation already sees initialized associations.
			OnCreated();
		}
		
		/// <summary>
		/// Storage makes LINQ to SQL read and write the field directly when it materializes rows.
		/// Loading an entity therefore bypasses the setter, its hooks and its events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PishFactorDetail_ID
		{
			get
			{
				return this._PishFactorDetail_ID;
			}
			set
			{
				// Equality guard used by every scalar setter. Assigning the current value does
				// nothing: no hook runs and no change is reported.
				if ((this._PishFactorDetail_ID != value))
				{
					// The Changing hook receives the incoming value while the field still holds
					// the old one, so an implementation can compare the two, or throw to stop the
					// write, before any listener is told.
					this.OnPishFactorDetail_IDChanging(value);
					// Raised before the write, so a tracking DataContext can capture the entity's
					// state as it was before the change.
					this.SendPropertyChanging();
					this._PishFactorDetail_ID = value;
					// The name is passed as a string literal, so it must stay identical to the
					// property name for listeners matching on names to react.
					this.SendPropertyChanged("PishFactorDetail_ID");
					this.OnPishFactorDetail_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_FactorID", DbType="Int")]
		public System.Nullable<int> PishFactorDetail_FactorID
		{
			get
			{
				return this._PishFactorDetail_FactorID;
			}
			set
			{
				// Nullable comparison treats two nulls as equal and treats null against a value as
				// different. For example, null to null is a no-op, while null to 5 goes ahead.
				if ((this._PishFactorDetail_FactorID != value))
				{
					// Once the PishFactor reference has been loaded or assigned, the key can only
					// change through that reference. For example, after detail.PishFactor has been
					// read, setting this to 7 throws, so the key and the reference cannot point at
					// different rows. Because the check comes after the equality guard, assigning
					// the same key never throws, and a detail whose PishFactor was never touched
					// can still take a new key.
					if (this._PishFactor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPishFactorDetail_FactorIDChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_FactorID = value;
					this.SendPropertyChanged("PishFactorDetail_FactorID");
					this.OnPishFactorDetail_FactorIDChanged();
				}
			}
		}
		
		/// <summary>
		/// No association is mapped on this column, so unlike the two foreign keys its setter has
		/// no reference guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_ReferFactoDetailID", DbType="Int")]
		public System.Nullable<int> PishFactorDetail_ReferFactoDetailID
		{
			get
			{
				return this._PishFactorDetail_ReferFactoDetailID;
			}
			set
			{
				if ((this._PishFactorDetail_ReferFactoDetailID != value))
				{
					this.OnPishFactorDetail_ReferFactoDetailIDChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_ReferFactoDetailID = value;
					this.SendPropertyChanged("PishFactorDetail_ReferFactoDetailID");
					this.OnPishFactorDetail_ReferFactoDetailIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_ProductID", DbType="Int")]
		public System.Nullable<int> PishFactorDetail_ProductID
		{
			get
			{
				return this._PishFactorDetail_ProductID;
			}
			set
			{
				if ((this._PishFactorDetail_ProductID != value))
				{
					// Same guard as the factor key. While a Product is loaded or assigned, change
					// the product through the Product property instead, which rewrites this key
					// itself.
					if (this._Product.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPishFactorDetail_ProductIDChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_ProductID = value;
					this.SendPropertyChanged("PishFactorDetail_ProductID");
					this.OnPishFactorDetail_ProductIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_VisitorID", DbType="Int")]
		public System.Nullable<int> PishFactorDetail_VisitorID
		{
			get
			{
				return this._PishFactorDetail_VisitorID;
			}
			set
			{
				if ((this._PishFactorDetail_VisitorID != value))
				{
					this.OnPishFactorDetail_VisitorIDChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_VisitorID = value;
					this.SendPropertyChanged("PishFactorDetail_VisitorID");
					this.OnPishFactorDetail_VisitorIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_StoreID", DbType="Int")]
		public System.Nullable<int> PishFactorDetail_StoreID
		{
			get
			{
				return this._PishFactorDetail_StoreID;
			}
			set
			{
				if ((this._PishFactorDetail_StoreID != value))
				{
					this.OnPishFactorDetail_StoreIDChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_StoreID = value;
					this.SendPropertyChanged("PishFactorDetail_StoreID");
					this.OnPishFactorDetail_StoreIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Percent stored as double?. Because NaN never equals itself, assigning double.NaN passes
		/// the guard every time and raises change events even when the field already holds NaN.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_VisitorPercent", DbType="Float")]
		public System.Nullable<double> PishFactorDetail_VisitorPercent
		{
			get
			{
				return this._PishFactorDetail_VisitorPercent;
			}
			set
			{
				if ((this._PishFactorDetail_VisitorPercent != value))
				{
					this.OnPishFactorDetail_VisitorPercentChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_VisitorPercent = value;
					this.SendPropertyChanged("PishFactorDetail_VisitorPercent");
					this.OnPishFactorDetail_VisitorPercentChanged();
				}
			}
		}
		
		/// <summary>
		/// Amount columns are independent of their percent partners. No setter derives
		/// VisitorAmount from VisitorPercent or the reverse, so callers must keep such pairs
		/// consistent themselves.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_VisitorAmount", DbType="Money")]
		public System.Nullable<decimal> PishFactorDetail_VisitorAmount
		{
			get
			{
				return this._PishFactorDetail_VisitorAmount;
			}
			set
			{
				if ((this._PishFactorDetail_VisitorAmount != value))
				{
					this.OnPishFactorDetail_VisitorAmountChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_VisitorAmount = value;
					this.SendPropertyChanged("PishFactorDetail_VisitorAmount");
					this.OnPishFactorDetail_VisitorAmountChanged();
				}
			}
		}
		
		/// <summary>
		/// Count is a decimal mapped to Money, so fractional quantities such as 2.5 can be stored.
		/// SQL money keeps four decimal places, so digits beyond the fourth do not survive a round
		/// trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_Count", DbType="Money")]
		public System.Nullable<decimal> PishFactorDetail_Count
		{
			get
			{
				return this._PishFactorDetail_Count;
			}
			set
			{
				if ((this._PishFactorDetail_Count != value))
				{
					this.OnPishFactorDetail_CountChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_Count = value;
					this.SendPropertyChanged("PishFactorDetail_Count");
					this.OnPishFactorDetail_CountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_TotalCurrencyAmount", DbType="Money")]
		public System.Nullable<decimal> PishFactorDetail_TotalCurrencyAmount
		{
			get
			{
				return this._PishFactorDetail_TotalCurrencyAmount;
			}
			set
			{
				if ((this._PishFactorDetail_TotalCurrencyAmount != value))
				{
					this.OnPishFactorDetail_TotalCurrencyAmountChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_TotalCurrencyAmount = value;
					this.SendPropertyChanged("PishFactorDetail_TotalCurrencyAmount");
					this.OnPishFactorDetail_TotalCurrencyAmountChanged();
				}
			}
		}
		
		/// <summary>
		/// First discount pair. DiscountPercent12 and DiscountAmount12 further down are separate
		/// columns with their own storage and hooks, and neither pair is computed from the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_DiscountPercent1", DbType="Float")]
		public System.Nullable<double> PishFactorDetail_DiscountPercent1
		{
			get
			{
				return this._PishFactorDetail_DiscountPercent1;
			}
			set
			{
				if ((this._PishFactorDetail_DiscountPercent1 != value))
				{
					this.OnPishFactorDetail_DiscountPercent1Changing(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_DiscountPercent1 = value;
					this.SendPropertyChanged("PishFactorDetail_DiscountPercent1");
					this.OnPishFactorDetail_DiscountPercent1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_DiscountAmount1", DbType="Money")]
		public System.Nullable<decimal> PishFactorDetail_DiscountAmount1
		{
			get
			{
				return this._PishFactorDetail_DiscountAmount1;
			}
			set
			{
				if ((this._PishFactorDetail_DiscountAmount1 != value))
				{
					this.OnPishFactorDetail_DiscountAmount1Changing(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_DiscountAmount1 = value;
					this.SendPropertyChanged("PishFactorDetail_DiscountAmount1");
					this.OnPishFactorDetail_DiscountAmount1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_ClearingDuration", DbType="Float")]
		public System.Nullable<double> PishFactorDetail_ClearingDuration
		{
			get
			{
				return this._PishFactorDetail_ClearingDuration;
			}
			set
			{
				if ((this._PishFactorDetail_ClearingDuration != value))
				{
					this.OnPishFactorDetail_ClearingDurationChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_ClearingDuration = value;
					this.SendPropertyChanged("PishFactorDetail_ClearingDuration");
					this.OnPishFactorDetail_ClearingDurationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_FeeAmount", DbType="Money")]
		public System.Nullable<decimal> PishFactorDetail_FeeAmount
		{
			get
			{
				return this._PishFactorDetail_FeeAmount;
			}
			set
			{
				if ((this._PishFactorDetail_FeeAmount != value))
				{
					this.OnPishFactorDetail_FeeAmountChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_FeeAmount = value;
					this.SendPropertyChanged("PishFactorDetail_FeeAmount");
					this.OnPishFactorDetail_FeeAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> PishFactorDetail_TotalAmount
		{
			get
			{
				return this._PishFactorDetail_TotalAmount;
			}
			set
			{
				// The total is stored exactly as given. Nothing here recomputes it from FeeAmount,
				// Count, discounts, tax or dues, so changing those leaves this value as it was.
				if ((this._PishFactorDetail_TotalAmount != value))
				{
					this.OnPishFactorDetail_TotalAmountChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_TotalAmount = value;
					this.SendPropertyChanged("PishFactorDetail_TotalAmount");
					this.OnPishFactorDetail_TotalAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_Description", DbType="NVarChar(MAX)")]
		public string PishFactorDetail_Description
		{
			get
			{
				return this._PishFactorDetail_Description;
			}
			set
			{
				// Strings compare by value here, so reassigning an equal string held in a
				// different object raises no events.
				if ((this._PishFactorDetail_Description != value))
				{
					this.OnPishFactorDetail_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_Description = value;
					this.SendPropertyChanged("PishFactorDetail_Description");
					this.OnPishFactorDetail_DescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped to SQL Date, which has no time part, so any time of day set on this value is not
		/// kept by the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_ExpireDate", DbType="Date")]
		public System.Nullable<System.DateTime> PishFactorDetail_ExpireDate
		{
			get
			{
				return this._PishFactorDetail_ExpireDate;
			}
			set
			{
				if ((this._PishFactorDetail_ExpireDate != value))
				{
					this.OnPishFactorDetail_ExpireDateChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_ExpireDate = value;
					this.SendPropertyChanged("PishFactorDetail_ExpireDate");
					this.OnPishFactorDetail_ExpireDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_DiscountPercent12", DbType="Float")]
		public System.Nullable<double> PishFactorDetail_DiscountPercent12
		{
			get
			{
				return this._PishFactorDetail_DiscountPercent12;
			}
			set
			{
				if ((this._PishFactorDetail_DiscountPercent12 != value))
				{
					this.OnPishFactorDetail_DiscountPercent12Changing(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_DiscountPercent12 = value;
					this.SendPropertyChanged("PishFactorDetail_DiscountPercent12");
					this.OnPishFactorDetail_DiscountPercent12Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_DiscountAmount12", DbType="Money")]
		public System.Nullable<decimal> PishFactorDetail_DiscountAmount12
		{
			get
			{
				return this._PishFactorDetail_DiscountAmount12;
			}
			set
			{
				if ((this._PishFactorDetail_DiscountAmount12 != value))
				{
					this.OnPishFactorDetail_DiscountAmount12Changing(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_DiscountAmount12 = value;
					this.SendPropertyChanged("PishFactorDetail_DiscountAmount12");
					this.OnPishFactorDetail_DiscountAmount12Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_TaxPercent", DbType="Float")]
		public System.Nullable<double> PishFactorDetail_TaxPercent
		{
			get
			{
				return this._PishFactorDetail_TaxPercent;
			}
			set
			{
				if ((this._PishFactorDetail_TaxPercent != value))
				{
					this.OnPishFactorDetail_TaxPercentChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_TaxPercent = value;
					this.SendPropertyChanged("PishFactorDetail_TaxPercent");
					this.OnPishFactorDetail_TaxPercentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_TaxAmount", DbType="Money")]
		public System.Nullable<decimal> PishFactorDetail_TaxAmount
		{
			get
			{
				return this._PishFactorDetail_TaxAmount;
			}
			set
			{
				if ((this._PishFactorDetail_TaxAmount != value))
				{
					this.OnPishFactorDetail_TaxAmountChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_TaxAmount = value;
					this.SendPropertyChanged("PishFactorDetail_TaxAmount");
					this.OnPishFactorDetail_TaxAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_DuesPercent", DbType="Float")]
		public System.Nullable<double> PishFactorDetail_DuesPercent
		{
			get
			{
				return this._PishFactorDetail_DuesPercent;
			}
			set
			{
				if ((this._PishFactorDetail_DuesPercent != value))
				{
					this.OnPishFactorDetail_DuesPercentChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_DuesPercent = value;
					this.SendPropertyChanged("PishFactorDetail_DuesPercent");
					this.OnPishFactorDetail_DuesPercentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_DuesAmount", DbType="Money")]
		public System.Nullable<decimal> PishFactorDetail_DuesAmount
		{
			get
			{
				return this._PishFactorDetail_DuesAmount;
			}
			set
			{
				if ((this._PishFactorDetail_DuesAmount != value))
				{
					this.OnPishFactorDetail_DuesAmountChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_DuesAmount = value;
					this.SendPropertyChanged("PishFactorDetail_DuesAmount");
					this.OnPishFactorDetail_DuesAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_CurrencyID", DbType="Int")]
		public System.Nullable<int> PishFactorDetail_CurrencyID
		{
			get
			{
				return this._PishFactorDetail_CurrencyID;
			}
			set
			{
				if ((this._PishFactorDetail_CurrencyID != value))
				{
					this.OnPishFactorDetail_CurrencyIDChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_CurrencyID = value;
					this.SendPropertyChanged("PishFactorDetail_CurrencyID");
					this.OnPishFactorDetail_CurrencyIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> PishFactorDetail_CurrencyPrice
		{
			get
			{
				return this._PishFactorDetail_CurrencyPrice;
			}
			set
			{
				if ((this._PishFactorDetail_CurrencyPrice != value))
				{
					this.OnPishFactorDetail_CurrencyPriceChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_CurrencyPrice = value;
					this.SendPropertyChanged("PishFactorDetail_CurrencyPrice");
					this.OnPishFactorDetail_CurrencyPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_ProductUnit", DbType="Int")]
		public System.Nullable<int> PishFactorDetail_ProductUnit
		{
			get
			{
				return this._PishFactorDetail_ProductUnit;
			}
			set
			{
				if ((this._PishFactorDetail_ProductUnit != value))
				{
					this.OnPishFactorDetail_ProductUnitChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_ProductUnit = value;
					this.SendPropertyChanged("PishFactorDetail_ProductUnit");
					this.OnPishFactorDetail_ProductUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_DisplayFee", DbType="Money")]
		public System.Nullable<decimal> PishFactorDetail_DisplayFee
		{
			get
			{
				return this._PishFactorDetail_DisplayFee;
			}
			set
			{
				if ((this._PishFactorDetail_DisplayFee != value))
				{
					this.OnPishFactorDetail_DisplayFeeChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_DisplayFee = value;
					this.SendPropertyChanged("PishFactorDetail_DisplayFee");
					this.OnPishFactorDetail_DisplayFeeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_DisplayCount", DbType="Money")]
		public System.Nullable<decimal> PishFactorDetail_DisplayCount
		{
			get
			{
				return this._PishFactorDetail_DisplayCount;
			}
			set
			{
				if ((this._PishFactorDetail_DisplayCount != value))
				{
					this.OnPishFactorDetail_DisplayCountChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_DisplayCount = value;
					this.SendPropertyChanged("PishFactorDetail_DisplayCount");
					this.OnPishFactorDetail_DisplayCountChanged();
				}
			}
		}
		
		/// <summary>
		/// The column holds at most 50 characters, and no setter checks the length, so an over-long
		/// string is only caught by the database when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_RowStore", DbType="NVarChar(50)")]
		public string PishFactorDetail_RowStore
		{
			get
			{
				return this._PishFactorDetail_RowStore;
			}
			set
			{
				if ((this._PishFactorDetail_RowStore != value))
				{
					this.OnPishFactorDetail_RowStoreChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_RowStore = value;
					this.SendPropertyChanged("PishFactorDetail_RowStore");
					this.OnPishFactorDetail_RowStoreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_HavaleStore", DbType="NVarChar(50)")]
		public string PishFactorDetail_HavaleStore
		{
			get
			{
				return this._PishFactorDetail_HavaleStore;
			}
			set
			{
				if ((this._PishFactorDetail_HavaleStore != value))
				{
					this.OnPishFactorDetail_HavaleStoreChanging(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_HavaleStore = value;
					this.SendPropertyChanged("PishFactorDetail_HavaleStore");
					this.OnPishFactorDetail_HavaleStoreChanged();
				}
			}
		}
		
		/// <summary>
		/// A second count column beside PishFactorDetail_Count. No code here links the two or keeps
		/// them equal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetail_Count2", DbType="Money")]
		public System.Nullable<decimal> PishFactorDetail_Count2
		{
			get
			{
				return this._PishFactorDetail_Count2;
			}
			set
			{
				if ((this._PishFactorDetail_Count2 != value))
				{
					this.OnPishFactorDetail_Count2Changing(value);
					this.SendPropertyChanging();
					this._PishFactorDetail_Count2 = value;
					this.SendPropertyChanged("PishFactorDetail_Count2");
					this.OnPishFactorDetail_Count2Changed();
				}
			}
		}

        #region Childs

        /// <summary>
        /// Maps the one-to-many link by matching ThisKey, PishFactorDetail_ID on this row, against
        /// OtherKey, PishFactorDetailAttribute_FacrorDetailID on each child. It is not marked
        /// IsForeignKey because the key lives on the child side.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "PishFactorDeatail_PishFactorDetailAttribute", Storage = "_PishFactorDetailAttributes", ThisKey = "PishFactorDetail_ID", OtherKey = "PishFactorDetailAttribute_FacrorDetailID")]
        public EntitySet<PishFactorDetailAttribute> PishFactorDetailAttributes
        {
            get
            {
                return this._PishFactorDetailAttributes;
            }
            set
            {
                // Assign copies the given children into the existing set instead of swapping the
                // field. The attach and detach callbacks therefore fire for children added and
                // removed, and the instance created in the constructor stays in use.
                this._PishFactorDetailAttributes.Assign(value);
            }
        }

        #endregion


        #region Parents

        /// <summary>
        /// IsForeignKey marks this side as the one holding the key: ThisKey
        /// PishFactorDetail_FactorID refers to PishFactor_ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="PishFactor_PishFactorDeatail", Storage="_PishFactor", ThisKey="PishFactorDetail_FactorID", OtherKey="PishFactor_ID", IsForeignKey=true)]
		public PishFactor PishFactor
		{
			get
			{
				return this._PishFactor.Entity;
			}
			set
			{
				// Captures the current parent so that it can be unlinked before the new one is
				// linked.
				PishFactor previousValue = this._PishFactor.Entity;
				// Proceeds when a different object is assigned, or when nothing has been loaded or
				// assigned yet. This way, even assigning null to an untouched reference records an
				// explicit assignment and fixes the key at null.
				if (((previousValue != value) 
							|| (this._PishFactor.HasLoadedOrAssignedValue == false)))
				{
					// Raised once before any field changes, so the whole reassignment shows up as
					// one pending change.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this detail is removed from the old
						// parent's collection. If that removal calls back into this setter, the
						// setter finds null already set and the guard stops a second pass.
						this._PishFactor.Entity = null;
						previousValue.PishFactorDeatails.Remove(this);
					}
					// Set before this detail is added to the new parent's collection, so any
					// callback from that collection into this setter sees the same object and
					// stops at the guard.
					this._PishFactor.Entity = value;
					if ((value != null))
					{
						value.PishFactorDeatails.Add(this);
						// Writes the storage field rather than the key property, because the
						// property would throw now that the reference holds a value. For example,
						// a parent with PishFactor_ID 12 gives this detail a FactorID of 12, with
						// no FactorID change event raised.
						this._PishFactorDetail_FactorID = value.PishFactor_ID;
					}
					else
					{
						// Assigning null detaches the parent and clears the key, so a detail with
						// FactorID 12 ends up with FactorID null.
						this._PishFactorDetail_FactorID = default(Nullable<int>);
					}
					// Only the reference's name is reported, even though the key field changed as
					// well.
					this.SendPropertyChanged("PishFactor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_PishFactorDeatail", Storage="_Product", ThisKey="PishFactorDetail_ProductID", OtherKey="Product_ID", IsForeignKey=true)]
		public Product Product
		{
			get
			{
				return this._Product.Entity;
			}
			set
			{
				Product previousValue = this._Product.Entity;
				// Same flow as the PishFactor setter: unlink from the previous product's
				// PishFactorDeatails, link to the new one, then copy Product_ID into the key
				// field, or clear the key when null is assigned.
				if (((previousValue != value) 
							|| (this._Product.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the removal for the same reason as the parent reference:
						// a call back into this setter then stops at the guard.
						this._Product.Entity = null;
						previousValue.PishFactorDeatails.Remove(this);
					}
					this._Product.Entity = value;
					if ((value != null))
					{
						value.PishFactorDeatails.Add(this);
						// Direct field write, because the ProductID property throws once _Product
						// holds a value.
						this._PishFactorDetail_ProductID = value.Product_ID;
					}
					else
					{
						this._PishFactorDetail_ProductID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Product");
				}
			}
        }

        #endregion


        #region Changed Handlers

        /// <summary>
        /// Partial hooks with no body here. When no other part of the class supplies a body, calls
        /// to them are dropped entirely and cost nothing.
        /// </summary>
        partial void OnCreated();
		
		/// <summary>
		/// Changing hooks take the new value while the field still holds the old one; Changed hooks
		/// take no argument and run after PropertyChanged.
		/// </summary>
		partial void OnPishFactorDetail_IDChanging(int value);
		
		partial void OnPishFactorDetail_IDChanged();
		
		partial void OnPishFactorDetail_FactorIDChanging(System.Nullable<int> value);
		
		partial void OnPishFactorDetail_FactorIDChanged();
		
		partial void OnPishFactorDetail_ReferFactoDetailIDChanging(System.Nullable<int> value);
		
		partial void OnPishFactorDetail_ReferFactoDetailIDChanged();
		
		partial void OnPishFactorDetail_ProductIDChanging(System.Nullable<int> value);
		
		partial void OnPishFactorDetail_ProductIDChanged();
		
		partial void OnPishFactorDetail_VisitorIDChanging(System.Nullable<int> value);
		
		partial void OnPishFactorDetail_VisitorIDChanged();
		
		partial void OnPishFactorDetail_StoreIDChanging(System.Nullable<int> value);
		
		partial void OnPishFactorDetail_StoreIDChanged();
		
		partial void OnPishFactorDetail_VisitorPercentChanging(System.Nullable<double> value);
		
		partial void OnPishFactorDetail_VisitorPercentChanged();
		
		partial void OnPishFactorDetail_VisitorAmountChanging(System.Nullable<decimal> value);
		
		partial void OnPishFactorDetail_VisitorAmountChanged();
		
		partial void OnPishFactorDetail_CountChanging(System.Nullable<decimal> value);
		
		partial void OnPishFactorDetail_CountChanged();
		
		partial void OnPishFactorDetail_TotalCurrencyAmountChanging(System.Nullable<decimal> value);
		
		partial void OnPishFactorDetail_TotalCurrencyAmountChanged();
		
		partial void OnPishFactorDetail_DiscountPercent1Changing(System.Nullable<double> value);
		
		partial void OnPishFactorDetail_DiscountPercent1Changed();
		
		partial void OnPishFactorDetail_DiscountAmount1Changing(System.Nullable<decimal> value);
		
		partial void OnPishFactorDetail_DiscountAmount1Changed();
		
		partial void OnPishFactorDetail_ClearingDurationChanging(System.Nullable<double> value);
		
		partial void OnPishFactorDetail_ClearingDurationChanged();
		
		partial void OnPishFactorDetail_FeeAmountChanging(System.Nullable<decimal> value);
		
		partial void OnPishFactorDetail_FeeAmountChanged();
		
		partial void OnPishFactorDetail_TotalAmountChanging(System.Nullable<decimal> value);
		
		partial void OnPishFactorDetail_TotalAmountChanged();
		
		partial void OnPishFactorDetail_DescriptionChanging(string value);
		
		partial void OnPishFactorDetail_DescriptionChanged();
		
		partial void OnPishFactorDetail_ExpireDateChanging(System.Nullable<System.DateTime> value);
		
		partial void OnPishFactorDetail_ExpireDateChanged();
		
		partial void OnPishFactorDetail_DiscountPercent12Changing(System.Nullable<double> value);
		
		partial void OnPishFactorDetail_DiscountPercent12Changed();
		
		partial void OnPishFactorDetail_DiscountAmount12Changing(System.Nullable<decimal> value);
		
		partial void OnPishFactorDetail_DiscountAmount12Changed();
		
		partial void OnPishFactorDetail_TaxPercentChanging(System.Nullable<double> value);
		
		partial void OnPishFactorDetail_TaxPercentChanged();
		
		partial void OnPishFactorDetail_TaxAmountChanging(System.Nullable<decimal> value);
		
		partial void OnPishFactorDetail_TaxAmountChanged();
		
		partial void OnPishFactorDetail_DuesPercentChanging(System.Nullable<double> value);
		
		partial void OnPishFactorDetail_DuesPercentChanged();
		
		partial void OnPishFactorDetail_DuesAmountChanging(System.Nullable<decimal> value);
		
		partial void OnPishFactorDetail_DuesAmountChanged();
		
		partial void OnPishFactorDetail_CurrencyIDChanging(System.Nullable<int> value);
		
		partial void OnPishFactorDetail_CurrencyIDChanged();
		
		partial void OnPishFactorDetail_CurrencyPriceChanging(System.Nullable<decimal> value);
		
		partial void OnPishFactorDetail_CurrencyPriceChanged();
		
		partial void OnPishFactorDetail_ProductUnitChanging(System.Nullable<int> value);
		
		partial void OnPishFactorDetail_ProductUnitChanged();
		
		partial void OnPishFactorDetail_DisplayFeeChanging(System.Nullable<decimal> value);
		
		partial void OnPishFactorDetail_DisplayFeeChanged();
		
		partial void OnPishFactorDetail_DisplayCountChanging(System.Nullable<decimal> value);
		
		partial void OnPishFactorDetail_DisplayCountChanged();
		
		partial void OnPishFactorDetail_RowStoreChanging(string value);
		
		partial void OnPishFactorDetail_RowStoreChanged();
		
		partial void OnPishFactorDetail_HavaleStoreChanging(string value);
		
		partial void OnPishFactorDetail_HavaleStoreChanged();
		
		partial void OnPishFactorDetail_Count2Changing(System.Nullable<decimal> value);
		
		partial void OnPishFactorDetail_Count2Changed();
        #endregion
		
		/// <summary>
		/// Raised before each tracked write, always with an empty property name. LINQ to SQL
		/// listens to it to know when to keep an entity's original values.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each scalar or reference write with that property's name, including from
		/// association setters, but not for key fields those setters write directly.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can intercept every change notification. It raises the event only
		/// when at least one handler is attached.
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
				// A new args object is created on each call because each carries a different
				// property name, unlike the shared empty changing args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Add callback of the child set. It announces a pending change on this detail, then points
		/// the child at this detail, so the child's reference matches the collection it was added
		/// to.
		/// </summary>
		private void attach_PishFactorDetailAttributes(PishFactorDetailAttribute entity)
		{
			this.SendPropertyChanging();
			entity.PishFactorDeatail = this;
		}
		
		/// <summary>
		/// Remove callback of the child set. It announces a pending change, then clears the child's
		/// back-reference so that a removed child no longer points at this detail.
		/// </summary>
		private void detach_PishFactorDetailAttributes(PishFactorDetailAttribute entity)
		{
			this.SendPropertyChanging();
			entity.PishFactorDeatail = null;
		}
	}
}
#pragma warning restore 1591
