/*
 * Maps each row of the dbo.CurrencyBuy table to an object through LINQ to SQL and links it to
 * related rows. Scalar properties use the same compare, raise PropertyChanging, write, raise
 * PropertyChanged pattern on private backing fields. Three EntitySet collections hold child rows
 * whose foreign key points back to CurrencyBuy_ID. Their attach and detach callbacks, wired in the
 * constructor, set or clear each child's CurrencyBuy reference whenever an item is added or
 * removed. A single EntityRef holds the parent CurrencyUnit, and its setter keeps the reference,
 * the parent's CurrencyBuys collection and the CurrencyBuy_CurrencyUnitID field in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace AccountingDataContext
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.CurrencyBuy")]
    public class CurrencyBuy : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// A single static instance with an empty property name is reused for every
        /// PropertyChanging raise, including the ones fired from the attach and detach callbacks.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region Properties

        private int _CurrencyBuy_ID;

        private System.Nullable<int> _CurrencyBuy_CurrencyUnitID;

        private string _CurrencyBuy_ProductName;

        private System.Nullable<System.DateTime> _CurrencyBuy_BuyDate;
        
        private string _CurrencyBuy_Vendor;

        /// <summary>
        /// Float columns map to double? and Money columns to decimal?, so a quantity or percentage
        /// may carry binary rounding while a currency amount does not.
        /// </summary>
        private System.Nullable<double> _CurrencyBuy_NomberOfBuy;

        private System.Nullable<decimal> _CurrencyBuy_BuyFiAmount;

        private System.Nullable<double> _CurrencyBuy_DiscountPercent;

        private System.Nullable<decimal> _CurrencyBuy_DiscountAmount;

        /// <summary>
        /// Child collections and parent reference; these fields are read and written only through
        /// the association properties and the callbacks below.
        /// </summary>
        private EntitySet<BuyClearingDuration> _BuyClearingDurations;

        private EntitySet<ProductCostCurrency> _ProductCostCurrencies;
        
        private EntitySet<ProductSerialCurr> _ProductSerialCurrs;

        private EntityRef<CurrencyUnit> _CurrencyUnit;

        #endregion

        public CurrencyBuy()
        {
            // Each EntitySet gets an onAdd and an onRemove callback, so adding a child to a
            // collection runs attach_*, which points the child back at this object, and removing a
            // child runs detach_*, which clears that pointer.
            this._BuyClearingDurations = new EntitySet<BuyClearingDuration>(new Action<BuyClearingDuration>(this.attach_BuyClearingDurations), new Action<BuyClearingDuration>(this.detach_BuyClearingDurations));
            this._ProductCostCurrencies = new EntitySet<ProductCostCurrency>(new Action<ProductCostCurrency>(this.attach_ProductCostCurrencies), new Action<ProductCostCurrency>(this.detach_ProductCostCurrencies));
            this._ProductSerialCurrs = new EntitySet<ProductSerialCurr>(new Action<ProductSerialCurr>(this.attach_ProductSerialCurrs), new Action<ProductSerialCurr>(this.detach_ProductSerialCurrs));
            // An empty EntityRef has HasLoadedOrAssignedValue false, which is what allows
            // CurrencyBuy_CurrencyUnitID to be set directly until a CurrencyUnit is loaded or
            // assigned.
            this._CurrencyUnit = default(EntityRef<CurrencyUnit>);
        }

        #region"EFMethods"

        /// <summary>
        /// Identity primary key assigned by the server on insert and read back afterwards, because
        /// of AutoSync.OnInsert; the three child associations use this value as ThisKey.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyBuy_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int CurrencyBuy_ID
        {
            get
            {
                return this._CurrencyBuy_ID;
            }
            set
            {
                if ((this._CurrencyBuy_ID != value))
                {
                    this.SendPropertyChanging();
                    this._CurrencyBuy_ID = value;
                    this.SendPropertyChanged("CurrencyBuy_ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyBuy_CurrencyUnitID", DbType = "Int")]
        public System.Nullable<int> CurrencyBuy_CurrencyUnitID
        {
            get
            {
                return this._CurrencyBuy_CurrencyUnitID;
            }
            set
            {
                if ((this._CurrencyBuy_CurrencyUnitID != value))
                {
                    // Once the CurrencyUnit reference has been loaded or assigned, the raw key can
                    // no longer be changed here, so that the key and the reference cannot
                    // disagree. For example, after assigning a unit with id 3, setting this
                    // property to 4 throws ForeignKeyReferenceAlreadyHasValueException; the change
                    // has to go through the CurrencyUnit property instead.
                    if (this._CurrencyUnit.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CurrencyBuy_CurrencyUnitID = value;
                    this.SendPropertyChanged("CurrencyBuy_CurrencyUnitID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyBuy_ProductName", DbType = "NVarChar(MAX)")]
        public string CurrencyBuy_ProductName
        {
            get
            {
                return this._CurrencyBuy_ProductName;
            }
            set
            {
                if ((this._CurrencyBuy_ProductName != value))
                {
                    this.SendPropertyChanging();
                    this._CurrencyBuy_ProductName = value;
                    this.SendPropertyChanged("CurrencyBuy_ProductName");
                }
            }
        }

        /// <summary>
        /// The column type is Date, so any time-of-day part of the DateTime is not kept by the
        /// database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyBuy_BuyDate", DbType = "Date")]
        public System.Nullable<System.DateTime> CurrencyBuy_BuyDate
        {
            get
            {
                return this._CurrencyBuy_BuyDate;
            }
            set
            {
                if ((this._CurrencyBuy_BuyDate != value))
                {
                    this.SendPropertyChanging();
                    this._CurrencyBuy_BuyDate = value;
                    this.SendPropertyChanged("CurrencyBuy_BuyDate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyBuy_Vendor", DbType = "NVarChar(MAX)")]
        public string CurrencyBuy_Vendor
        {
            get
            {
                return this._CurrencyBuy_Vendor;
            }
            set
            {
                if ((this._CurrencyBuy_Vendor != value))
                {
                    this.SendPropertyChanging();
                    this._CurrencyBuy_Vendor = value;
                    this.SendPropertyChanged("CurrencyBuy_Vendor");
                }
            }
        }
        
        /// <summary>
        /// The float column maps to double?; the comparison in the setter below is exact, so any
        /// bit-level difference counts as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyBuy_NomberOfBuy", DbType = "Float")]
        public System.Nullable<double> CurrencyBuy_NomberOfBuy
        {
            get
            {
                return this._CurrencyBuy_NomberOfBuy;
            }
            set
            {
                if ((this._CurrencyBuy_NomberOfBuy != value))
                {
                    this.SendPropertyChanging();
                    this._CurrencyBuy_NomberOfBuy = value;
                    this.SendPropertyChanged("CurrencyBuy_NomberOfBuy");
                }
            }
        }

        /// <summary>
        /// Money column mapped to decimal?; the lifted != treats null against null as equal and
        /// null against 0 as different.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyBuy_BuyFiAmount", DbType = "Money")]
        public System.Nullable<decimal> CurrencyBuy_BuyFiAmount
        {
            get
            {
                return this._CurrencyBuy_BuyFiAmount;
            }
            set
            {
                if ((this._CurrencyBuy_BuyFiAmount != value))
                {
                    this.SendPropertyChanging();
                    this._CurrencyBuy_BuyFiAmount = value;
                    this.SendPropertyChanged("CurrencyBuy_BuyFiAmount");
                }
            }
        }
        
        /// <summary>
        /// Stored independently of CurrencyBuy_DiscountAmount; neither setter derives or checks one
        /// value from the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyBuy_DiscountPercent", DbType = "Float")]
        public System.Nullable<double> CurrencyBuy_DiscountPercent
        {
            get
            {
                return this._CurrencyBuy_DiscountPercent;
            }
            set
            {
                if ((this._CurrencyBuy_DiscountPercent != value))
                {
                    this.SendPropertyChanging();
                    this._CurrencyBuy_DiscountPercent = value;
                    this.SendPropertyChanged("CurrencyBuy_DiscountPercent");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyBuy_DiscountAmount", DbType = "Money")]
        public System.Nullable<decimal> CurrencyBuy_DiscountAmount
        {
            get
            {
                return this._CurrencyBuy_DiscountAmount;
            }
            set
            {
                if ((this._CurrencyBuy_DiscountAmount != value))
                {
                    this.SendPropertyChanging();
                    this._CurrencyBuy_DiscountAmount = value;
                    this.SendPropertyChanged("CurrencyBuy_DiscountAmount");
                }
            }
        }

        /// <summary>
        /// BuyClearingDuration rows whose BuyClearingDuration_CurrencyBuyID equals this
        /// CurrencyBuy_ID; LINQ to SQL fills the set from that key match.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "CurrencyBuy_BuyClearingDuration", Storage = "_BuyClearingDurations", ThisKey = "CurrencyBuy_ID", OtherKey = "BuyClearingDuration_CurrencyBuyID")]
        public EntitySet<BuyClearingDuration> BuyClearingDurations
        {
            get
            {
                return this._BuyClearingDurations;
            }
            set
            {
                // Assign replaces the contents of the existing set instead of swapping in a new
                // instance, so the attach and detach callbacks wired in the constructor stay in
                // effect for every item moved in or out.
                this._BuyClearingDurations.Assign(value);
            }
        }

        /// <summary>
        /// ProductCostCurrency rows are matched on ProductCostCurrency_CurrencyBuyID; the setter
        /// below likewise keeps the same set instance and its callbacks.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "CurrencyBuy_ProductCostCurrency", Storage = "_ProductCostCurrencies", ThisKey = "CurrencyBuy_ID", OtherKey = "ProductCostCurrency_CurrencyBuyID")]
        public EntitySet<ProductCostCurrency> ProductCostCurrencies
        {
            get
            {
                return this._ProductCostCurrencies;
            }
            set
            {
                this._ProductCostCurrencies.Assign(value);
            }
        }
        
        /// <summary>
        /// ProductSerialCurr rows are matched on ProductSerialCurr_BuyID, which is named
        /// differently from the other two child keys but still points at CurrencyBuy_ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "CurrencyBuy_ProductSerialCurr", Storage = "_ProductSerialCurrs", ThisKey = "CurrencyBuy_ID", OtherKey = "ProductSerialCurr_BuyID")]
        public EntitySet<ProductSerialCurr> ProductSerialCurrs
        {
            get
            {
                return this._ProductSerialCurrs;
            }
            set
            {
                this._ProductSerialCurrs.Assign(value);
            }
        }
        
        /// <summary>
        /// Parent side of the foreign key CurrencyBuy_CurrencyUnitID to CurrencyUnit_ID. The getter
        /// returns the referenced entity, which is null when no unit is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "CurrencyUnit_CurrencyBuy", Storage = "_CurrencyUnit", ThisKey = "CurrencyBuy_CurrencyUnitID", OtherKey = "CurrencyUnit_ID", IsForeignKey = true)]
        public CurrencyUnit CurrencyUnit
        {
            get
            {
                return this._CurrencyUnit.Entity;
            }
            set
            {
                CurrencyUnit previousValue = this._CurrencyUnit.Entity;
                // The setter proceeds when the reference changes, or when nothing has been loaded
                // or assigned yet; the second case lets a first assignment of null still mark the
                // reference as assigned.
                if (((previousValue != value) ||
                    (this._CurrencyUnit.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before leaving the old parent's CurrencyBuys
                        // collection. If that removal calls back into this setter, the callback
                        // then finds null matching the null it assigns on an already assigned
                        // reference, and it returns without repeating the work.
                        this._CurrencyUnit.Entity = null;
                        previousValue.CurrencyBuys.Remove(this);
                    }
                    this._CurrencyUnit.Entity = value;
                    if ((value != null))
                    {
                        // The object joins the new parent's collection, and the key field is
                        // written directly rather than through CurrencyBuy_CurrencyUnitID, whose
                        // setter would throw now that the reference is assigned. For example,
                        // assigning a unit whose CurrencyUnit_ID is 3 sets the key to 3.
                        value.CurrencyBuys.Add(this);
                        this._CurrencyBuy_CurrencyUnitID = value.CurrencyUnit_ID;
                    }
                    else
                    {
                        // Clearing the reference also clears the foreign key, so assigning null
                        // leaves CurrencyBuy_CurrencyUnitID null rather than holding the old
                        // parent's id.
                        this._CurrencyBuy_CurrencyUnitID = default(Nullable<int>);
                    }
                    // Only CurrencyUnit is named in the changed event; no separate event is raised
                    // for the key field written above.
                    this.SendPropertyChanged("CurrencyUnit");
                }
            }
        }

        #endregion

        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising the event when no handler is subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new PropertyChangedEventArgs is built on each call so that it can carry the specific
        /// property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when a BuyClearingDuration is added to BuyClearingDurations. Raising changing on
        /// this object first lets a tracker note it, and the child's CurrencyBuy setter is then
        /// pointed here.
        /// </summary>
        private void attach_BuyClearingDurations(BuyClearingDuration entity)
        {
            this.SendPropertyChanging();
            entity.CurrencyBuy = this;
        }

        /// <summary>
        /// Runs when a child is removed from the set, and clears the child's back-reference through
        /// its own CurrencyBuy setter.
        /// </summary>
        private void detach_BuyClearingDurations(BuyClearingDuration entity)
        {
            this.SendPropertyChanging();
            entity.CurrencyBuy = null;
        }

        /// <summary>
        /// The same add-side pairing as above, applied to ProductCostCurrencies.
        /// </summary>
        private void attach_ProductCostCurrencies(ProductCostCurrency entity)
        {
            this.SendPropertyChanging();
            entity.CurrencyBuy = this;
        }
        
        /// <summary>
        /// The removal counterpart for ProductCostCurrencies; it assigns null to the child's
        /// CurrencyBuy.
        /// </summary>
        private void detach_ProductCostCurrencies(ProductCostCurrency entity)
        {
            this.SendPropertyChanging();
            entity.CurrencyBuy = null;
        }
        
        /// <summary>
        /// The add-side callback for ProductSerialCurrs, which points the child at this object.
        /// </summary>
        private void attach_ProductSerialCurrs(ProductSerialCurr entity)
        {
            this.SendPropertyChanging();
            entity.CurrencyBuy = this;
        }

        /// <summary>
        /// The removal-side callback for ProductSerialCurrs, which clears the child's CurrencyBuy.
        /// </summary>
        private void detach_ProductSerialCurrs(ProductSerialCurr entity)
        {
            this.SendPropertyChanging();
            entity.CurrencyBuy = null;
        }
    }
}
