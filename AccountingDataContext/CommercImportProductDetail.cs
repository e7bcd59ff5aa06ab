/*
 * Maps one row of the dbo.CommercImportProductDetail table to an object that LINQ to SQL can load,
 * track and save. Each column has a private field, named in its ColumnAttribute's Storage, and a
 * public property whose setter runs a fixed sequence: compare with the stored value, call a
 * partial Changing hook, raise PropertyChanging, store, raise PropertyChanged with the property
 * name, then call a partial Changed hook. The change events are how a tracking DataContext learns
 * that the entity must be written back. The partial hooks let another part of this partial class
 * react to or check edits. The class declares no associations to other tables.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CommercImportProductDetail")]
	public partial class CommercImportProductDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object with an empty property name is shared by every instance and every
		/// property, so PropertyChanging never says which column is about to change; it only
		/// signals that some change is coming, which is enough for a change tracker to copy the
		/// original values before the first edit.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key storage; LINQ to SQL writes this field directly, through the Storage name,
		/// when it loads rows and after an insert, so those writes raise no change events.
		/// </summary>
		private int _ImportProductDetails_ID;
		
		private System.Nullable<int> _ImportProductDetails_ImportProductID;
		
		/// <summary>
		/// Nullable double mapped to a SQL Float column; unlike the decimal columns it is binary
		/// floating point, so a rate such as 0.1 is held only approximately.
		/// </summary>
		private System.Nullable<double> _ImportProductDetails_ExchangeRate;
		
		/// <summary>
		/// The price columns use decimal mapped to Decimal(18,2), so the column declares two digits
		/// after the point.
		/// </summary>
		private System.Nullable<decimal> _ImportProductDetails_PriceUSD;
		
		private System.Nullable<decimal> _ImportProductDetails_PriceCNY;
		
		private System.Nullable<int> _ImportProductDetails_Part;
		
		private System.Nullable<int> _ImportProductDetails_TypeAccessID;
		
		/// <summary>
		/// String fields hold null when the database value is NULL; the NVarChar(50) ones declare a
		/// 50-character limit and the NVarChar(MAX) ones declare none, and nothing in this class
		/// checks length before a save.
		/// </summary>
		private string _ImportProductDetails_ProductGrops;
		
		private string _ImportProductDetails_ProductOrgin;
		
		private System.Nullable<int> _ImportProductDetails_ProductGrid;
		
		/// <summary>
		/// TariffCode is an int column while HSCode is a decimal one; they are separate fields and
		/// nothing here keeps them consistent with each other.
		/// </summary>
		private System.Nullable<int> _ImportProductDetails_TariffCode;
		
		private System.Nullable<int> _ImportProductDetails_ProductID;
		
		private System.Nullable<int> _ImportProductDetails_CurnncyOrderDetailID;
		
		/// <summary>
		/// Stored as text; the class does no parsing or validation of what these strings contain,
		/// so code that calculates with them must parse them itself.
		/// </summary>
		private string _ImportProductDetails_EntranceFees;
		
		private string _ImportProductDetails_HoghoghVorodi;
		
		private string _ImportProductDetails_NameCurnncy;
		
		/// <summary>
		/// Weight is declared Decimal(18,4), the only column in this class with four decimal
		/// places.
		/// </summary>
		private System.Nullable<decimal> _ImportProductDetails_Weight;
		
		private System.Nullable<decimal> _ImportProductDetails_HSCode;
		
		private string _ImportProductDetails_Description;
		
		private string _ImportProductDetails_PriceTon;
		
		private System.Nullable<decimal> _ImportProductDetails_UnitPricFOB;
		
		private System.Nullable<decimal> _ImportProductDetails_TotalPricFOB;
		
		private string _ImportProductDetails_PartProduct;
		
		private string _ImportProductDetails_ProductGridProduct;

        private string _ImportProductDetails_labaleFee;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial method declarations: a call to one that has no implementing body anywhere in the
    /// partial class has no effect and its argument is not evaluated, so the setters cost nothing
    /// extra unless a hook is written. A Changing hook receives the new value before it is stored
    /// and before any event fires, so an implementation can inspect it or throw to block the
    /// assignment with the entity left unchanged.
    /// </summary>
    partial void OnCreated();
    partial void OnImportProductDetails_IDChanging(int value);
    partial void OnImportProductDetails_IDChanged();
    partial void OnImportProductDetails_ImportProductIDChanging(System.Nullable<int> value);
    partial void OnImportProductDetails_ImportProductIDChanged();
    partial void OnImportProductDetails_ExchangeRateChanging(System.Nullable<double> value);
    partial void OnImportProductDetails_ExchangeRateChanged();
    partial void OnImportProductDetails_PriceUSDChanging(System.Nullable<decimal> value);
    partial void OnImportProductDetails_PriceUSDChanged();
    partial void OnImportProductDetails_PriceCNYChanging(System.Nullable<decimal> value);
    partial void OnImportProductDetails_PriceCNYChanged();
    partial void OnImportProductDetails_PartChanging(System.Nullable<int> value);
    partial void OnImportProductDetails_PartChanged();
    partial void OnImportProductDetails_TypeAccessIDChanging(System.Nullable<int> value);
    partial void OnImportProductDetails_TypeAccessIDChanged();
    partial void OnImportProductDetails_ProductGropsChanging(string value);
    partial void OnImportProductDetails_ProductGropsChanged();
    partial void OnImportProductDetails_ProductOrginChanging(string value);
    partial void OnImportProductDetails_ProductOrginChanged();
    partial void OnImportProductDetails_ProductGridChanging(System.Nullable<int> value);
    partial void OnImportProductDetails_ProductGridChanged();
    partial void OnImportProductDetails_TariffCodeChanging(System.Nullable<int> value);
    partial void OnImportProductDetails_TariffCodeChanged();
    partial void OnImportProductDetails_ProductIDChanging(System.Nullable<int> value);
    partial void OnImportProductDetails_ProductIDChanged();
    partial void OnImportProductDetails_CurnncyOrderDetailIDChanging(System.Nullable<int> value);
    partial void OnImportProductDetails_CurnncyOrderDetailIDChanged();
    partial void OnImportProductDetails_EntranceFeesChanging(string value);
    partial void OnImportProductDetails_EntranceFeesChanged();
    partial void OnImportProductDetails_HoghoghVorodiChanging(string value);
    partial void OnImportProductDetails_HoghoghVorodiChanged();
    partial void OnImportProductDetails_NameCurnncyChanging(string value);
    partial void OnImportProductDetails_NameCurnncyChanged();
    partial void OnImportProductDetails_WeightChanging(System.Nullable<decimal> value);
    partial void OnImportProductDetails_WeightChanged();
    partial void OnImportProductDetails_HSCodeChanging(System.Nullable<decimal> value);
    partial void OnImportProductDetails_HSCodeChanged();
    partial void OnImportProductDetails_DescriptionChanging(string value);
    partial void OnImportProductDetails_DescriptionChanged();
    partial void OnImportProductDetails_PriceTonChanging(string value);
    partial void OnImportProductDetails_PriceTonChanged();
    partial void OnImportProductDetails_UnitPricFOBChanging(System.Nullable<decimal> value);
    partial void OnImportProductDetails_UnitPricFOBChanged();
    partial void OnImportProductDetails_TotalPricFOBChanging(System.Nullable<decimal> value);
    partial void OnImportProductDetails_TotalPricFOBChanged();
    partial void OnImportProductDetails_PartProductChanging(string value);
    partial void OnImportProductDetails_PartProductChanged();
    partial void OnImportProductDetails_ProductGridProductChanging(string value);
    partial void OnImportProductDetails_ProductGridProductChanged();
    partial void OnImportProductDetails_labaleFeeChanging(string value);
    partial void OnImportProductDetails_labaleFeeChanged();
    #endregion
		/// <summary>
		/// Raised with the shared empty-name args before any field changes; LINQ to SQL listens for
		/// this on tracked entities so it can copy the original state.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field is stored and carries the exact property name, so a data binding
		/// can refresh that one column.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached, for example on an instance created with new
		/// and not yet attached to a DataContext; it is virtual so a subclass can change how the
		/// notice goes out.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new args object on each call because the name differs per property; the string
		/// passed must match the property name exactly or listeners matching by name will miss the
		/// update.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Only calls the OnCreated hook; fields keep their defaults, so the ID is 0 and every
		/// nullable or string column is null until set or loaded.
		/// </summary>
		public CommercImportProductDetail()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns this identity on insert
		/// and LINQ to SQL copies it back into the field afterwards, so a value set here before an
		/// insert is not the one the row gets.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ImportProductDetails_ID
		{
			get
			{
				return this._ImportProductDetails_ID;
			}
			set
			{
				// Setting the same ID again is a no-op: no hook runs and no event fires.
				if ((this._ImportProductDetails_ID != value))
				{
					this.OnImportProductDetails_IDChanging(value);
					// PropertyChanging has to come before the assignment below; the tracker copies
					// original state on this event, and raising it after the store would record
					// the new value as the original, so the change would not be detected as an
					// update.
					this.SendPropertyChanging();
					this._ImportProductDetails_ID = value;
					this.SendPropertyChanged("ImportProductDetails_ID");
					// The Changed hook runs last, after listeners have already seen
					// PropertyChanged, so code in it sees the new value in place.
					this.OnImportProductDetails_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_ImportProductID", DbType="Int")]
		public System.Nullable<int> ImportProductDetails_ImportProductID
		{
			get
			{
				return this._ImportProductDetails_ImportProductID;
			}
			set
			{
				// Lifted comparison on int?: null to 5 differs and runs the full sequence, null to
				// null counts as equal and does nothing, and 5 back to null differs again.
				if ((this._ImportProductDetails_ImportProductID != value))
				{
					this.OnImportProductDetails_ImportProductIDChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_ImportProductID = value;
					this.SendPropertyChanged("ImportProductDetails_ImportProductID");
					this.OnImportProductDetails_ImportProductIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_ExchangeRate", DbType="Float")]
		public System.Nullable<double> ImportProductDetails_ExchangeRate
		{
			get
			{
				return this._ImportProductDetails_ExchangeRate;
			}
			set
			{
				// For double? the != test is true whenever either side is NaN, so assigning NaN
				// over NaN runs the hooks and events every time, while two nulls compare equal and
				// do nothing.
				if ((this._ImportProductDetails_ExchangeRate != value))
				{
					this.OnImportProductDetails_ExchangeRateChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_ExchangeRate = value;
					this.SendPropertyChanged("ImportProductDetails_ExchangeRate");
					this.OnImportProductDetails_ExchangeRateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_PriceUSD", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> ImportProductDetails_PriceUSD
		{
			get
			{
				return this._ImportProductDetails_PriceUSD;
			}
			set
			{
				// Decimal comparison is by value, so 1.0 and 1.00 are equal and assigning one over
				// the other raises nothing, with the stored value keeping its old scale.
				if ((this._ImportProductDetails_PriceUSD != value))
				{
					this.OnImportProductDetails_PriceUSDChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_PriceUSD = value;
					this.SendPropertyChanged("ImportProductDetails_PriceUSD");
					this.OnImportProductDetails_PriceUSDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_PriceCNY", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> ImportProductDetails_PriceCNY
		{
			get
			{
				return this._ImportProductDetails_PriceCNY;
			}
			set
			{
				if ((this._ImportProductDetails_PriceCNY != value))
				{
					this.OnImportProductDetails_PriceCNYChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_PriceCNY = value;
					this.SendPropertyChanged("ImportProductDetails_PriceCNY");
					this.OnImportProductDetails_PriceCNYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_Part", DbType="Int")]
		public System.Nullable<int> ImportProductDetails_Part
		{
			get
			{
				return this._ImportProductDetails_Part;
			}
			set
			{
				if ((this._ImportProductDetails_Part != value))
				{
					this.OnImportProductDetails_PartChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_Part = value;
					this.SendPropertyChanged("ImportProductDetails_Part");
					this.OnImportProductDetails_PartChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_TypeAccessID", DbType="Int")]
		public System.Nullable<int> ImportProductDetails_TypeAccessID
		{
			get
			{
				return this._ImportProductDetails_TypeAccessID;
			}
			set
			{
				if ((this._ImportProductDetails_TypeAccessID != value))
				{
					this.OnImportProductDetails_TypeAccessIDChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_TypeAccessID = value;
					this.SendPropertyChanged("ImportProductDetails_TypeAccessID");
					this.OnImportProductDetails_TypeAccessIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_ProductGrops", DbType="NVarChar(50)")]
		public string ImportProductDetails_ProductGrops
		{
			get
			{
				return this._ImportProductDetails_ProductGrops;
			}
			set
			{
				// String != compares contents, so assigning an equal string built elsewhere raises
				// nothing, but null and the empty string differ and switching between them runs
				// the full sequence.
				if ((this._ImportProductDetails_ProductGrops != value))
				{
					this.OnImportProductDetails_ProductGropsChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_ProductGrops = value;
					this.SendPropertyChanged("ImportProductDetails_ProductGrops");
					this.OnImportProductDetails_ProductGropsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_ProductOrgin", DbType="NVarChar(50)")]
		public string ImportProductDetails_ProductOrgin
		{
			get
			{
				return this._ImportProductDetails_ProductOrgin;
			}
			set
			{
				if ((this._ImportProductDetails_ProductOrgin != value))
				{
					this.OnImportProductDetails_ProductOrginChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_ProductOrgin = value;
					this.SendPropertyChanged("ImportProductDetails_ProductOrgin");
					this.OnImportProductDetails_ProductOrginChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_ProductGrid", DbType="Int")]
		public System.Nullable<int> ImportProductDetails_ProductGrid
		{
			get
			{
				return this._ImportProductDetails_ProductGrid;
			}
			set
			{
				if ((this._ImportProductDetails_ProductGrid != value))
				{
					this.OnImportProductDetails_ProductGridChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_ProductGrid = value;
					this.SendPropertyChanged("ImportProductDetails_ProductGrid");
					this.OnImportProductDetails_ProductGridChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_TariffCode", DbType="Int")]
		public System.Nullable<int> ImportProductDetails_TariffCode
		{
			get
			{
				return this._ImportProductDetails_TariffCode;
			}
			set
			{
				if ((this._ImportProductDetails_TariffCode != value))
				{
					this.OnImportProductDetails_TariffCodeChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_TariffCode = value;
					this.SendPropertyChanged("ImportProductDetails_TariffCode");
					this.OnImportProductDetails_TariffCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_ProductID", DbType="Int")]
		public System.Nullable<int> ImportProductDetails_ProductID
		{
			get
			{
				return this._ImportProductDetails_ProductID;
			}
			set
			{
				if ((this._ImportProductDetails_ProductID != value))
				{
					this.OnImportProductDetails_ProductIDChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_ProductID = value;
					this.SendPropertyChanged("ImportProductDetails_ProductID");
					this.OnImportProductDetails_ProductIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_CurnncyOrderDetailID", DbType="Int")]
		public System.Nullable<int> ImportProductDetails_CurnncyOrderDetailID
		{
			get
			{
				return this._ImportProductDetails_CurnncyOrderDetailID;
			}
			set
			{
				if ((this._ImportProductDetails_CurnncyOrderDetailID != value))
				{
					this.OnImportProductDetails_CurnncyOrderDetailIDChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_CurnncyOrderDetailID = value;
					this.SendPropertyChanged("ImportProductDetails_CurnncyOrderDetailID");
					this.OnImportProductDetails_CurnncyOrderDetailIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_EntranceFees", DbType="NVarChar(50)")]
		public string ImportProductDetails_EntranceFees
		{
			get
			{
				return this._ImportProductDetails_EntranceFees;
			}
			set
			{
				if ((this._ImportProductDetails_EntranceFees != value))
				{
					this.OnImportProductDetails_EntranceFeesChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_EntranceFees = value;
					this.SendPropertyChanged("ImportProductDetails_EntranceFees");
					this.OnImportProductDetails_EntranceFeesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_HoghoghVorodi", DbType="NVarChar(50)")]
		public string ImportProductDetails_HoghoghVorodi
		{
			get
			{
				return this._ImportProductDetails_HoghoghVorodi;
			}
			set
			{
				if ((this._ImportProductDetails_HoghoghVorodi != value))
				{
					this.OnImportProductDetails_HoghoghVorodiChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_HoghoghVorodi = value;
					this.SendPropertyChanged("ImportProductDetails_HoghoghVorodi");
					this.OnImportProductDetails_HoghoghVorodiChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_NameCurnncy", DbType="NVarChar(50)")]
		public string ImportProductDetails_NameCurnncy
		{
			get
			{
				return this._ImportProductDetails_NameCurnncy;
			}
			set
			{
				if ((this._ImportProductDetails_NameCurnncy != value))
				{
					this.OnImportProductDetails_NameCurnncyChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_NameCurnncy = value;
					this.SendPropertyChanged("ImportProductDetails_NameCurnncy");
					this.OnImportProductDetails_NameCurnncyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_Weight", DbType="Decimal(18,4)")]
		public System.Nullable<decimal> ImportProductDetails_Weight
		{
			get
			{
				return this._ImportProductDetails_Weight;
			}
			set
			{
				if ((this._ImportProductDetails_Weight != value))
				{
					this.OnImportProductDetails_WeightChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_Weight = value;
					this.SendPropertyChanged("ImportProductDetails_Weight");
					this.OnImportProductDetails_WeightChanged();
				}
			}
		}
		
		/// <summary>
		/// HSCode is a decimal, not text, so leading zeros are not kept: an entered 0123 is held as
		/// 123.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_HSCode", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> ImportProductDetails_HSCode
		{
			get
			{
				return this._ImportProductDetails_HSCode;
			}
			set
			{
				if ((this._ImportProductDetails_HSCode != value))
				{
					this.OnImportProductDetails_HSCodeChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_HSCode = value;
					this.SendPropertyChanged("ImportProductDetails_HSCode");
					this.OnImportProductDetails_HSCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) declares no length limit, unlike the NVarChar(50) text columns above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_Description", DbType="NVarChar(MAX)")]
		public string ImportProductDetails_Description
		{
			get
			{
				return this._ImportProductDetails_Description;
			}
			set
			{
				if ((this._ImportProductDetails_Description != value))
				{
					this.OnImportProductDetails_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_Description = value;
					this.SendPropertyChanged("ImportProductDetails_Description");
					this.OnImportProductDetails_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_PriceTon", DbType="NVarChar(MAX)")]
		public string ImportProductDetails_PriceTon
		{
			get
			{
				return this._ImportProductDetails_PriceTon;
			}
			set
			{
				if ((this._ImportProductDetails_PriceTon != value))
				{
					this.OnImportProductDetails_PriceTonChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_PriceTon = value;
					this.SendPropertyChanged("ImportProductDetails_PriceTon");
					this.OnImportProductDetails_PriceTonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_UnitPricFOB", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> ImportProductDetails_UnitPricFOB
		{
			get
			{
				return this._ImportProductDetails_UnitPricFOB;
			}
			set
			{
				if ((this._ImportProductDetails_UnitPricFOB != value))
				{
					this.OnImportProductDetails_UnitPricFOBChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_UnitPricFOB = value;
					this.SendPropertyChanged("ImportProductDetails_UnitPricFOB");
					this.OnImportProductDetails_UnitPricFOBChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored independently of UnitPricFOB and Weight; nothing here recomputes it when either
		/// of those changes, so a caller that changes one must set this too.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_TotalPricFOB", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> ImportProductDetails_TotalPricFOB
		{
			get
			{
				return this._ImportProductDetails_TotalPricFOB;
			}
			set
			{
				if ((this._ImportProductDetails_TotalPricFOB != value))
				{
					this.OnImportProductDetails_TotalPricFOBChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_TotalPricFOB = value;
					this.SendPropertyChanged("ImportProductDetails_TotalPricFOB");
					this.OnImportProductDetails_TotalPricFOBChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_PartProduct", DbType="NVarChar(MAX)")]
		public string ImportProductDetails_PartProduct
		{
			get
			{
				return this._ImportProductDetails_PartProduct;
			}
			set
			{
				if ((this._ImportProductDetails_PartProduct != value))
				{
					this.OnImportProductDetails_PartProductChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_PartProduct = value;
					this.SendPropertyChanged("ImportProductDetails_PartProduct");
					this.OnImportProductDetails_PartProductChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProductDetails_ProductGridProduct", DbType="NVarChar(MAX)")]
		public string ImportProductDetails_ProductGridProduct
		{
			get
			{
				return this._ImportProductDetails_ProductGridProduct;
			}
			set
			{
				if ((this._ImportProductDetails_ProductGridProduct != value))
				{
					this.OnImportProductDetails_ProductGridProductChanging(value);
					this.SendPropertyChanging();
					this._ImportProductDetails_ProductGridProduct = value;
					this.SendPropertyChanged("ImportProductDetails_ProductGridProduct");
					this.OnImportProductDetails_ProductGridProductChanged();
				}
			}
		}

        /// <summary>
        /// The Storage string must name the field above exactly, because LINQ to SQL finds the
        /// backing field by that string and reads and writes it directly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProductDetails_labaleFee", DbType = "NVarChar(MAX)")]
        public string ImportProductDetails_labaleFee
        {
            get
            {
                return this._ImportProductDetails_labaleFee;
            }
            set
            {
                if ((this._ImportProductDetails_labaleFee != value))
                {
                    this.OnImportProductDetails_labaleFeeChanging(value);
                    this.SendPropertyChanging();
                    this._ImportProductDetails_labaleFee = value;
                    // The name passed is the property name, not the field name with its leading
                    // underscore, since that is what listeners match on.
                    this.SendPropertyChanged("ImportProductDetails_labaleFee");
                    this.OnImportProductDetails_labaleFeeChanged();
                }
            }
        }
	}
}
#pragma warning restore 1591
