/*
 * Maps one row of the dbo.PishProduceDetail table to an object that LINQ to SQL can query, track
 * and write back. Each column property keeps its value in a private field. Its setter does nothing
 * when the value is unchanged; otherwise it raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property's name, and the DataContext's change tracker relies on that
 * sequence. Two foreign-key links, PishProduce and Product, are held in EntityRef fields. Their
 * setters keep the parent's PishProduceDetails collection and the matching key field in step with
 * each other. Once a link has been loaded or assigned, its key can only be changed through the
 * navigation property, because the key setter throws instead.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PishProduceDetail")]
	public partial class PishProduceDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is passed to every PropertyChanging notification, so no object is
		/// allocated per change; its empty property name tells listeners only that something on
		/// this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key: it stays at the int default of zero until an insert is submitted and the
		/// database value is read back.
		/// </summary>
		private int _PishProduceDetail_ID;
		
		/// <summary>
		/// Key behind the PishProduce link. Besides its own setter, the PishProduce setter writes
		/// this field directly, without raising a notification for the key property.
		/// </summary>
		private System.Nullable<int> _PishProduceDetail_PishProduceID;
		
		private System.Nullable<int> _PishProduceDetail_ReferFactoDetailID;
		
		/// <summary>
		/// Key behind the Product link. The Product setter also writes it directly, in the same way
		/// as the PishProduce key.
		/// </summary>
		private System.Nullable<int> _PishProduceDetail_ProductID;
		
		private System.Nullable<int> _PishProduceDetail_VisitorID;
		
		private System.Nullable<int> _PishProduceDetail_StoreID;
		
		/// <summary>
		/// Percentage fields use double (Float columns) and amount fields use decimal (Money
		/// columns); in every nullable field, null stands for a NULL column.
		/// </summary>
		private System.Nullable<double> _PishProduceDetail_VisitorPercent;
		
		private System.Nullable<decimal> _PishProduceDetail_VisitorAmount;
		
		private System.Nullable<decimal> _PishProduceDetail_Count;
		
		private System.Nullable<decimal> _PishProduceDetail_TotalCurrencyAmount;
		
		private System.Nullable<double> _PishProduceDetail_DiscountPercent1;
		
		private System.Nullable<decimal> _PishProduceDetail_DiscountAmount1;
		
		private System.Nullable<double> _PishProduceDetail_ClearingDuration;
		
		private System.Nullable<decimal> _PishProduceDetail_FeeAmount;
		
		private System.Nullable<decimal> _PishProduceDetail_TotalAmount;
		
		private string _PishProduceDetail_Description;
		
		private System.Nullable<System.DateTime> _PishProduceDetail_ExpireDate;
		
		private System.Nullable<double> _PishProduceDetail_DiscountPercent12;
		
		private System.Nullable<decimal> _PishProduceDetail_DiscountAmount12;
		
		private System.Nullable<double> _PishProduceDetail_TaxPercent;
		
		private System.Nullable<decimal> _PishProduceDetail_TaxAmount;
		
		private System.Nullable<double> _PishProduceDetail_DuesPercent;
		
		private System.Nullable<decimal> _PishProduceDetail_DuesAmount;
		
		private System.Nullable<int> _PishProduceDetail_CurrencyID;
		
		private System.Nullable<decimal> _PishProduceDetail_CurrencyPrice;
		
		private System.Nullable<int> _PishProduceDetail_ProductUnit;
		
		private System.Nullable<decimal> _PishProduceDetail_DisplayFee;
		
		private System.Nullable<decimal> _PishProduceDetail_DisplayCount;
		
		private System.Nullable<int> _PishProduceDetail_RelocationID;
		
		private System.Nullable<int> _PishProduceDetail_ProduceID;
		
		private System.Nullable<int> _PishProduceDetail_FactorID;

        /// <summary>
        /// The only 64-bit column on this row, mapped to BigInt.
        /// </summary>
        private System.Nullable<long> _PishProduceDetail_NumeratorStartFrom;

        private System.Nullable<decimal> _PishProduceDetail_RequestCount;

        private System.Nullable<int> _PishProduceDetail_ProduceID2;

        private System.Nullable<decimal> _PishProduceDetail_ProduceNumber2;

        /// <summary>
        /// Holds the parent PishProduce. In its default state it has no entity and
        /// HasLoadedOrAssignedValue is false, so the key setter still accepts changes.
        /// </summary>
        private EntityRef<PishProduce> _PishProduce;
		
		/// <summary>
		/// Holds the linked Product, and follows the same loaded-or-assigned rule that guards
		/// PishProduceDetail_ProductID.
		/// </summary>
		private EntityRef<Product> _Product;

		/// <summary>
		/// Both links start in the default EntityRef state: nothing loaded and nothing assigned.
		/// The key properties can therefore be set freely until a link is read or assigned.
		/// </summary>
		public PishProduceDetail()
		{
			this._PishProduce = default(EntityRef<PishProduce>);
			this._Product = default(EntityRef<Product>);
		}

		/// <summary>
		/// IsDbGenerated plus AutoSync.OnInsert means the database assigns this value on insert and
		/// the DataContext copies it back into the field afterwards, so a value set here before
		/// inserting is not the one that is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PishProduceDetail_ID
		{
			get
			{
				return this._PishProduceDetail_ID;
			}
			set
			{
				// The equality check keeps an identical assignment from raising events, so writing
				// the same id again does not mark the row as changed.
				if ((this._PishProduceDetail_ID != value))
				{
					// PropertyChanging has to fire before the field changes so that a listener can
					// still see the old value.
					this.SendPropertyChanging();
					this._PishProduceDetail_ID = value;
					this.SendPropertyChanged("PishProduceDetail_ID");
				}
			}
		}
		/// <summary>
		///- * Pish_Produceاشاره به 
		/// در تعاریف پیش صورحساب      
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_PishProduceID", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_PishProduceID
		{
			get
			{
				return this._PishProduceDetail_PishProduceID;
			}
			set
			{
				if ((this._PishProduceDetail_PishProduceID != value))
				{
					// After the PishProduce link has been loaded or assigned, changing the key
					// alone would leave the key and the linked object disagreeing, so a different
					// value throws here. Assigning the value the field already holds skips this
					// check because of the equality test above.
					if (this._PishProduce.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PishProduceDetail_PishProduceID = value;
					this.SendPropertyChanged("PishProduceDetail_PishProduceID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_ReferFactoDetailID", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_ReferFactoDetailID
		{
			get
			{
				return this._PishProduceDetail_ReferFactoDetailID;
			}
			set
			{
				if ((this._PishProduceDetail_ReferFactoDetailID != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_ReferFactoDetailID = value;
					this.SendPropertyChanged("PishProduceDetail_ReferFactoDetailID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_ProductID", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_ProductID
		{
			get
			{
				return this._PishProduceDetail_ProductID;
			}
			set
			{
				if ((this._PishProduceDetail_ProductID != value))
				{
					// Same guard for the Product link: a different product id throws once the
					// Product reference has been loaded or assigned, so change the product by
					// setting Product.
					if (this._Product.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PishProduceDetail_ProductID = value;
					this.SendPropertyChanged("PishProduceDetail_ProductID");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_VisitorID", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_VisitorID
		{
			get
			{
				return this._PishProduceDetail_VisitorID;
			}
			set
			{
				if ((this._PishProduceDetail_VisitorID != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_VisitorID = value;
					this.SendPropertyChanged("PishProduceDetail_VisitorID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_StoreID", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_StoreID
		{
			get
			{
				return this._PishProduceDetail_StoreID;
			}
			set
			{
				if ((this._PishProduceDetail_StoreID != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_StoreID = value;
					this.SendPropertyChanged("PishProduceDetail_StoreID");
				}
			}
		}
		
		/// <summary>
		///- * درصد ویزیتور 
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_VisitorPercent", DbType="Float")]
		public System.Nullable<double> PishProduceDetail_VisitorPercent
		{
			get
			{
				return this._PishProduceDetail_VisitorPercent;
			}
			set
			{
				// Lifted != on double? treats null and null as equal and null and a number as
				// different. Because NaN != NaN is true, assigning NaN raises both events every
				// time, even when the field already holds NaN.
				if ((this._PishProduceDetail_VisitorPercent != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_VisitorPercent = value;
					this.SendPropertyChanged("PishProduceDetail_VisitorPercent");
				}
			}
		}
		
		/// <summary>
		///- * مبلغ ویزیتور
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_VisitorAmount", DbType="Money")]
		public System.Nullable<decimal> PishProduceDetail_VisitorAmount
		{
			get
			{
				return this._PishProduceDetail_VisitorAmount;
			}
			set
			{
				// Decimal equality ignores scale: with the field at 1.0m, assigning 1.00m counts
				// as equal, so nothing is stored and no event fires, and the field keeps 1.0m.
				if ((this._PishProduceDetail_VisitorAmount != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_VisitorAmount = value;
					this.SendPropertyChanged("PishProduceDetail_VisitorAmount");
				}
			}
		}
		
		/// <summary>
		///- * تعداد قطعه/عدد
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_Count", DbType="Money")]
		public System.Nullable<decimal> PishProduceDetail_Count
		{
			get
			{
				return this._PishProduceDetail_Count;
			}
			set
			{
				// Count, like most amount fields here, is a Money column, which holds four decimal
				// places; a fractional count is possible.
				if ((this._PishProduceDetail_Count != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_Count = value;
					this.SendPropertyChanged("PishProduceDetail_Count");
				}
			}
		}
		
		/// <summary>
		///- * مبلغ ردیف کل
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_TotalCurrencyAmount", DbType="Money")]
		public System.Nullable<decimal> PishProduceDetail_TotalCurrencyAmount
		{
			get
			{
				return this._PishProduceDetail_TotalCurrencyAmount;
			}
			set
			{
				// Like every amount column on this row, this value is only stored as given.
				// Nothing in this class derives it from Count, FeeAmount, the discounts, tax or
				// dues.
				if ((this._PishProduceDetail_TotalCurrencyAmount != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_TotalCurrencyAmount = value;
					this.SendPropertyChanged("PishProduceDetail_TotalCurrencyAmount");
				}
			}
		}
		
		/// <summary>
		///- * درصد تخفیفی که به ردیف اعمال گردیده
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_DiscountPercent1", DbType="Float")]
		public System.Nullable<double> PishProduceDetail_DiscountPercent1
		{
			get
			{
				return this._PishProduceDetail_DiscountPercent1;
			}
			set
			{
				if ((this._PishProduceDetail_DiscountPercent1 != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_DiscountPercent1 = value;
					this.SendPropertyChanged("PishProduceDetail_DiscountPercent1");
				}
			}
		}
		
		/// <summary>
		///- * مبلغ تخفیف
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_DiscountAmount1", DbType="Money")]
		public System.Nullable<decimal> PishProduceDetail_DiscountAmount1
		{
			get
			{
				return this._PishProduceDetail_DiscountAmount1;
			}
			set
			{
				if ((this._PishProduceDetail_DiscountAmount1 != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_DiscountAmount1 = value;
					this.SendPropertyChanged("PishProduceDetail_DiscountAmount1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_ClearingDuration", DbType="Float")]
		public System.Nullable<double> PishProduceDetail_ClearingDuration
		{
			get
			{
				return this._PishProduceDetail_ClearingDuration;
			}
			set
			{
				if ((this._PishProduceDetail_ClearingDuration != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_ClearingDuration = value;
					this.SendPropertyChanged("PishProduceDetail_ClearingDuration");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_FeeAmount", DbType="Money")]
		public System.Nullable<decimal> PishProduceDetail_FeeAmount
		{
			get
			{
				return this._PishProduceDetail_FeeAmount;
			}
			set
			{
				if ((this._PishProduceDetail_FeeAmount != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_FeeAmount = value;
					this.SendPropertyChanged("PishProduceDetail_FeeAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> PishProduceDetail_TotalAmount
		{
			get
			{
				return this._PishProduceDetail_TotalAmount;
			}
			set
			{
				if ((this._PishProduceDetail_TotalAmount != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_TotalAmount = value;
					this.SendPropertyChanged("PishProduceDetail_TotalAmount");
				}
			}
		}
		
		/// <summary>
		///- * متن فاکتور          
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_Description", DbType="NVarChar(MAX)")]
		public string PishProduceDetail_Description
		{
			get
			{
				return this._PishProduceDetail_Description;
			}
			set
			{
				// String != compares contents, not references. Null and an empty string count as
				// different, so changing one into the other raises both events.
				if ((this._PishProduceDetail_Description != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_Description = value;
					this.SendPropertyChanged("PishProduceDetail_Description");
				}
			}
		}
		
		/// <summary>
		///- * تاریخ انقضاء             
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_ExpireDate", DbType="Date")]
		public System.Nullable<System.DateTime> PishProduceDetail_ExpireDate
		{
			get
			{
				return this._PishProduceDetail_ExpireDate;
			}
			set
			{
				// Nullable DateTime comparison looks only at ticks, so two values with the same
				// ticks but different Kind count as equal and raise no events.
				if ((this._PishProduceDetail_ExpireDate != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_ExpireDate = value;
					this.SendPropertyChanged("PishProduceDetail_ExpireDate");
				}
			}
		}
		
		/// <summary>
		///- * درصد تخفیفی که به ردیف اعمال گردیده
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_DiscountPercent12", DbType="Float")]
		public System.Nullable<double> PishProduceDetail_DiscountPercent12
		{
			get
			{
				return this._PishProduceDetail_DiscountPercent12;
			}
			set
			{
				if ((this._PishProduceDetail_DiscountPercent12 != value))
				{
					// Second discount percentage, stored independently of DiscountPercent1;
					// nothing in this class combines the two discounts.
					this.SendPropertyChanging();
					this._PishProduceDetail_DiscountPercent12 = value;
					this.SendPropertyChanged("PishProduceDetail_DiscountPercent12");
				}
			}
		}
		
		/// <summary>
		///- * مبلغ تخفیف
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_DiscountAmount12", DbType="Money")]
		public System.Nullable<decimal> PishProduceDetail_DiscountAmount12
		{
			get
			{
				return this._PishProduceDetail_DiscountAmount12;
			}
			set
			{
				if ((this._PishProduceDetail_DiscountAmount12 != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_DiscountAmount12 = value;
					this.SendPropertyChanged("PishProduceDetail_DiscountAmount12");
				}
			}
		}
		
		/// <summary>
		///- * درصد مالیاتی که به ردیف اعمال گردیده
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_TaxPercent", DbType="Float")]
		public System.Nullable<double> PishProduceDetail_TaxPercent
		{
			get
			{
				return this._PishProduceDetail_TaxPercent;
			}
			set
			{
				if ((this._PishProduceDetail_TaxPercent != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_TaxPercent = value;
					this.SendPropertyChanged("PishProduceDetail_TaxPercent");
				}
			}
		}
		
		/// <summary>
		///- * مبلغ مالیات
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_TaxAmount", DbType="Money")]
		public System.Nullable<decimal> PishProduceDetail_TaxAmount
		{
			get
			{
				return this._PishProduceDetail_TaxAmount;
			}
			set
			{
				if ((this._PishProduceDetail_TaxAmount != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_TaxAmount = value;
					this.SendPropertyChanged("PishProduceDetail_TaxAmount");
				}
			}
		}
		
		/// <summary>
		///- * درصد عوارض که به ردیف اعمال گردیده
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_DuesPercent", DbType="Float")]
		public System.Nullable<double> PishProduceDetail_DuesPercent
		{
			get
			{
				return this._PishProduceDetail_DuesPercent;
			}
			set
			{
				if ((this._PishProduceDetail_DuesPercent != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_DuesPercent = value;
					this.SendPropertyChanged("PishProduceDetail_DuesPercent");
				}
			}
		}
		
		/// <summary>
		///- * مبلغ عوارض
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_DuesAmount", DbType="Money")]
		public System.Nullable<decimal> PishProduceDetail_DuesAmount
		{
			get
			{
				return this._PishProduceDetail_DuesAmount;
			}
			set
			{
				if ((this._PishProduceDetail_DuesAmount != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_DuesAmount = value;
					this.SendPropertyChanged("PishProduceDetail_DuesAmount");
				}
			}
		}
		
		/// <summary>
		/// Plain id with no association: setting it is never blocked and loads no linked object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_CurrencyID", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_CurrencyID
		{
			get
			{
				return this._PishProduceDetail_CurrencyID;
			}
			set
			{
				if ((this._PishProduceDetail_CurrencyID != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_CurrencyID = value;
					this.SendPropertyChanged("PishProduceDetail_CurrencyID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> PishProduceDetail_CurrencyPrice
		{
			get
			{
				return this._PishProduceDetail_CurrencyPrice;
			}
			set
			{
				if ((this._PishProduceDetail_CurrencyPrice != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_CurrencyPrice = value;
					this.SendPropertyChanged("PishProduceDetail_CurrencyPrice");
				}
			}
		}
		
		/// <summary>
		///- * واحد محصول یا اجناس در مزموله این آیتم از فاکتور
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_ProductUnit", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_ProductUnit
		{
			get
			{
				return this._PishProduceDetail_ProductUnit;
			}
			set
			{
				if ((this._PishProduceDetail_ProductUnit != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_ProductUnit = value;
					this.SendPropertyChanged("PishProduceDetail_ProductUnit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_DisplayFee", DbType="Money")]
		public System.Nullable<decimal> PishProduceDetail_DisplayFee
		{
			get
			{
				return this._PishProduceDetail_DisplayFee;
			}
			set
			{
				if ((this._PishProduceDetail_DisplayFee != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_DisplayFee = value;
					this.SendPropertyChanged("PishProduceDetail_DisplayFee");
				}
			}
		}
		
		/// <summary>
		///- * تعداد محصول 
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_DisplayCount", DbType="Money")]
		public System.Nullable<decimal> PishProduceDetail_DisplayCount
		{
			get
			{
				return this._PishProduceDetail_DisplayCount;
			}
			set
			{
				if ((this._PishProduceDetail_DisplayCount != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_DisplayCount = value;
					this.SendPropertyChanged("PishProduceDetail_DisplayCount");
				}
			}
		}
		
		/// <summary>
		/// RelocationID, ProduceID, FactorID and ProduceID2 are plain int columns without links,
		/// so, unlike the two keys above, they can always be changed directly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_RelocationID", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_RelocationID
		{
			get
			{
				return this._PishProduceDetail_RelocationID;
			}
			set
			{
				if ((this._PishProduceDetail_RelocationID != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_RelocationID = value;
					this.SendPropertyChanged("PishProduceDetail_RelocationID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_ProduceID", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_ProduceID
		{
			get
			{
				return this._PishProduceDetail_ProduceID;
			}
			set
			{
				if ((this._PishProduceDetail_ProduceID != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_ProduceID = value;
					this.SendPropertyChanged("PishProduceDetail_ProduceID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_FactorID", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_FactorID
		{
			get
			{
				return this._PishProduceDetail_FactorID;
			}
			set
			{
				if ((this._PishProduceDetail_FactorID != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_FactorID = value;
					this.SendPropertyChanged("PishProduceDetail_FactorID");
				}
			}
		}
		
		/// <summary>
		/// Setting this to null writes NULL, which is different from zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_NumeratorStartFrom", DbType="BigInt")]
		public System.Nullable<long> PishProduceDetail_NumeratorStartFrom
		{
			get
			{
				return this._PishProduceDetail_NumeratorStartFrom;
			}
			set
			{
				if ((this._PishProduceDetail_NumeratorStartFrom != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_NumeratorStartFrom = value;
					this.SendPropertyChanged("PishProduceDetail_NumeratorStartFrom");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_RequestCount", DbType="Money")]
		public System.Nullable<decimal> PishProduceDetail_RequestCount
		{
			get
			{
				return this._PishProduceDetail_RequestCount;
			}
			set
			{
				if ((this._PishProduceDetail_RequestCount != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_RequestCount = value;
					this.SendPropertyChanged("PishProduceDetail_RequestCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_ProduceID2", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_ProduceID2
		{
			get
			{
				return this._PishProduceDetail_ProduceID2;
			}
			set
			{
				if ((this._PishProduceDetail_ProduceID2 != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_ProduceID2 = value;
					this.SendPropertyChanged("PishProduceDetail_ProduceID2");
				}
			}
		}
		
		/// <summary>
		/// Declared Decimal(18,0), so unlike the Money columns this column holds no digits after
		/// the decimal point.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_ProduceNumber2", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> PishProduceDetail_ProduceNumber2
		{
			get
			{
				return this._PishProduceDetail_ProduceNumber2;
			}
			set
			{
				if ((this._PishProduceDetail_ProduceNumber2 != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_ProduceNumber2 = value;
					this.SendPropertyChanged("PishProduceDetail_ProduceNumber2");
				}
			}
		}
				
		#region 外键关系声明
		/// <summary>
		/// Joins this row's PishProduceDetail_PishProduceID to the parent's PishProduce_ID;
		/// IsForeignKey marks this side as the child that holds the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PishProduce_PishProduceDetail", Storage="_PishProduce", ThisKey="PishProduceDetail_PishProduceID", OtherKey="PishProduce_ID", IsForeignKey=true)]
		public PishProduce PishProduce
		{
			get
			{
				// Reading Entity returns the assigned parent, or loads it on first access when the
				// DataContext supplies a deferred loader.
				return this._PishProduce.Entity;
			}
			set
			{
				// The old parent is captured first so this row can be detached from its collection
				// after the reference is replaced.
				PishProduce previousValue = this._PishProduce.Entity;
				// The second condition lets the first assignment through even when the value
				// matches the current Entity. For example, assigning null to a link that was never
				// loaded still marks it as assigned and sets the key to null.
				if (((previousValue != value) 
							|| (this._PishProduce.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove. If removing from the collection calls
						// back into this setter, it then finds no previous parent and does not try
						// to remove again.
						this._PishProduce.Entity = null;
						previousValue.PishProduceDetails.Remove(this);
					}
					this._PishProduce.Entity = value;
					if ((value != null))
					{
						// The row joins the new parent's collection, then copies the parent's key.
						// With a parent whose PishProduce_ID is 42, the key field becomes 42
						// without a notification for the key property.
						value.PishProduceDetails.Add(this);
						this._PishProduceDetail_PishProduceID = value.PishProduce_ID;
					}
					else
					{
						// A null parent leaves the key null, so a later save writes NULL for
						// PishProduceDetail_PishProduceID.
						this._PishProduceDetail_PishProduceID = default(Nullable<int>);
					}
					// This change notification names the link, not the key, even though the key
					// field was also rewritten.
					this.SendPropertyChanged("PishProduce");
				}
			}
		}
		
		/// <summary>
		/// Joins PishProduceDetail_ProductID to the product's Product_ID. The steps below match the
		/// PishProduce setter: detach from the old product's PishProduceDetails, attach to the new
		/// one, then copy or clear the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_PishProduceDetail", Storage="_Product", ThisKey="PishProduceDetail_ProductID", OtherKey="Product_ID", IsForeignKey=true)]
		public Product Product
		{
			get
			{
				return this._Product.Entity;
			}
			set
			{
				Product previousValue = this._Product.Entity;
				// The first assignment always goes through, even with the same reference, so the
				// link is marked as assigned and the key is made to match.
				if (((previousValue != value) 
							|| (this._Product.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before leaving the old product's collection, in
						// the same order and for the same reason as in the PishProduce setter.
						this._Product.Entity = null;
						previousValue.PishProduceDetails.Remove(this);
					}
					this._Product.Entity = value;
					if ((value != null))
					{
						value.PishProduceDetails.Add(this);
						// The key mirrors the product's Product_ID; for a product with Product_ID
						// 7, the key field becomes 7 without its own notification.
						this._PishProduceDetail_ProductID = value.Product_ID;
					}
					else
					{
						this._PishProduceDetail_ProductID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Product");
				}
			}
		}
		
		#endregion
				
		/// <summary>
		/// Fired before any mapped property or link changes, always with the shared empty-name
		/// arguments.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Fired after a change with the name of the property that changed; the link setters report
		/// the link name rather than the key.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised with the shared arguments, so a handler cannot tell which property is about to
		/// change and has to treat the whole object as changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new arguments carrying the property name on every call; it does nothing when no
		/// handler is attached.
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
