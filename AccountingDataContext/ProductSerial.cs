/*
 * Maps a row of dbo.ProductSerial to a LINQ to SQL entity that holds a serial string. The row
 * links to up to three parent rows and to a set of Guaranty children. Scalar setters compare with
 * the stored value, raise PropertyChanging, write the field and raise PropertyChanged. Three
 * nullable key columns pair with three references: ProductSerial_FactorDetailID with FactorDetail,
 * ProductSerial_ProduceDetailID with ProduceDocDetail, and StorageSerial_StorageDetailID with
 * HavaleDetail. For each pair, the key setter throws once its reference is loaded or assigned,
 * while the reference setter moves this serial between the parents' ProductSerials collections and
 * rewrites the key field itself.
 */
namespace AccountingDataContext
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table(Name="dbo.ProductSerial")]
    public partial class ProductSerial : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by all instances, so changing notifications name no property and allocate nothing
        /// per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private int _ProductSerial_ID;
        /// <summary>
        /// Key for the FactorDetail association, matched against FactorDetail_ID.
        /// </summary>
        private int? _ProductSerial_FactorDetailID;
        private int? _ProductSerial_ReferID;
        private string _ProductSerial_Serial;
        private bool? _ProductSerial_Recycle;
        private DateTime? _ProductSerial_RecycleDateSet;
        private int? _ProductSerial_RecycleUSID;
        private int? _ProductSerial_EditID;
        private DateTime? _ProductSerial_ExpireDate;
        /// <summary>
        /// Key for the ProduceDocDetail association, matched against ProduceDocDetail_ID.
        /// </summary>
        private int? _ProductSerial_ProduceDetailID;
        /// <summary>
        /// Key for the HavaleDetail association, matched against HavaleDetail_ID.
        /// </summary>
        private int? _StorageSerial_StorageDetailID;
        private int? _ProductSerial_ProductID;
        private DateTime? _ProductSerial_DateSet;
        /// <summary>
        /// Guaranty rows whose Guaranty_SerialID equals this row's ProductSerial_ID.
        /// </summary>
        private EntitySet<Guaranty> _Guaranties;
        /// <summary>
        /// The three references below hold the parents that the three key fields point to. Each
        /// reference's HasLoadedOrAssignedValue flag controls whether its key may be set directly.
        /// </summary>
        private EntityRef<HavaleDetail> _HavaleDetail;
        private EntityRef<ProduceDocDetail> _ProduceDocDetail;
        private EntityRef<FactorDetail> _FactorDetail;

        public ProductSerial()
        {
            // The callbacks run whenever a Guaranty is added to or removed from the set, so each
            // child's ProductSerial reference follows its membership.
            this._Guaranties = new EntitySet<Guaranty>(new Action<Guaranty>(this.attach_Guaranties), new Action<Guaranty>(this.detach_Guaranties));
            // All three references start with nothing loaded or assigned, so every paired key can
            // be set directly until its reference is used.
            this._HavaleDetail = new EntityRef<HavaleDetail>();
            this._ProduceDocDetail = new EntityRef<ProduceDocDetail>();
            this._FactorDetail = new EntityRef<FactorDetail>();
        }

        /// <summary>
        /// Called when a Guaranty joins the set. It announces the change on this serial first, then
        /// points the guaranty here.
        /// </summary>
        private void attach_Guaranties(Guaranty entity)
        {
            this.SendPropertyChanging();
            entity.ProductSerial = this;
        }

        /// <summary>
        /// Called when a Guaranty leaves the set. It clears the guaranty's link to this serial and
        /// does not delete the guaranty.
        /// </summary>
        private void detach_Guaranties(Guaranty entity)
        {
            this.SendPropertyChanging();
            entity.ProductSerial = null;
        }

        /// <summary>
        /// Runs after the field is written. It does nothing without subscribers.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Must run before the field changes, so a listener such as the LINQ to SQL change tracker
        /// can capture the original values.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Database-generated identity. AutoSync.OnInsert copies the new value into this field
        /// after insertion, so it is 0 on an unsaved object.
        /// </summary>
        [Column(Storage="_ProductSerial_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ProductSerial_ID
        {
            get
            {
                return this._ProductSerial_ID;
            }
            set
            {
                if (this._ProductSerial_ID != value)
                {
                    this.SendPropertyChanging();
                    this._ProductSerial_ID = value;
                    this.SendPropertyChanged("ProductSerial_ID");
                }
            }
        }

        [Column(Storage="_ProductSerial_FactorDetailID", DbType="Int")]
        public int? ProductSerial_FactorDetailID
        {
            get
            {
                return this._ProductSerial_FactorDetailID;
            }
            set
            {
                int? nullable = this._ProductSerial_FactorDetailID;
                int? nullable2 = value;
                // Both tests are needed. Null and 0 share GetValueOrDefault 0, so only HasValue
                // tells them apart. Same-value assignments raise nothing.
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    // Once FactorDetail is loaded or assigned, a direct key change would
                    // contradict that object, so it throws. Use the FactorDetail property instead.
                    if (this._FactorDetail.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ProductSerial_FactorDetailID = value;
                    this.SendPropertyChanged("ProductSerial_FactorDetailID");
                }
            }
        }

        /// <summary>
        /// ReferID, EditID and ProductID belong to no association in this class, so their setters
        /// carry no foreign-key guard.
        /// </summary>
        [Column(Storage="_ProductSerial_ReferID", DbType="Int")]
        public int? ProductSerial_ReferID
        {
            get
            {
                return this._ProductSerial_ReferID;
            }
            set
            {
                int? nullable = this._ProductSerial_ReferID;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProductSerial_ReferID = value;
                    this.SendPropertyChanged("ProductSerial_ReferID");
                }
            }
        }

        /// <summary>
        /// Content comparison on strings: an equal copy raises nothing, but null versus an empty
        /// string counts as a change.
        /// </summary>
        [Column(Storage="_ProductSerial_Serial", DbType="NVarChar(MAX)")]
        public string ProductSerial_Serial
        {
            get
            {
                return this._ProductSerial_Serial;
            }
            set
            {
                if (this._ProductSerial_Serial != value)
                {
                    this.SendPropertyChanging();
                    this._ProductSerial_Serial = value;
                    this.SendPropertyChanged("ProductSerial_Serial");
                }
            }
        }

        /// <summary>
        /// A three-state flag. A move from null to false registers through the HasValue test.
        /// </summary>
        [Column(Storage="_ProductSerial_Recycle", DbType="Bit")]
        public bool? ProductSerial_Recycle
        {
            get
            {
                return this._ProductSerial_Recycle;
            }
            set
            {
                bool? nullable = this._ProductSerial_Recycle;
                bool? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProductSerial_Recycle = value;
                    this.SendPropertyChanged("ProductSerial_Recycle");
                }
            }
        }

        [Column(Storage="_ProductSerial_RecycleDateSet", DbType="DateTime")]
        public DateTime? ProductSerial_RecycleDateSet
        {
            get
            {
                return this._ProductSerial_RecycleDateSet;
            }
            set
            {
                DateTime? nullable = this._ProductSerial_RecycleDateSet;
                DateTime? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProductSerial_RecycleDateSet = value;
                    this.SendPropertyChanged("ProductSerial_RecycleDateSet");
                }
            }
        }

        [Column(Storage="_ProductSerial_RecycleUSID", DbType="Int")]
        public int? ProductSerial_RecycleUSID
        {
            get
            {
                return this._ProductSerial_RecycleUSID;
            }
            set
            {
                int? nullable = this._ProductSerial_RecycleUSID;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProductSerial_RecycleUSID = value;
                    this.SendPropertyChanged("ProductSerial_RecycleUSID");
                }
            }
        }

        [Column(Storage="_ProductSerial_EditID", DbType="Int")]
        public int? ProductSerial_EditID
        {
            get
            {
                return this._ProductSerial_EditID;
            }
            set
            {
                int? nullable = this._ProductSerial_EditID;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProductSerial_EditID = value;
                    this.SendPropertyChanged("ProductSerial_EditID");
                }
            }
        }

        /// <summary>
        /// Null means no expiry date is stored. Equality compares ticks only, ignoring
        /// DateTimeKind.
        /// </summary>
        [Column(Storage="_ProductSerial_ExpireDate", DbType="DateTime")]
        public DateTime? ProductSerial_ExpireDate
        {
            get
            {
                return this._ProductSerial_ExpireDate;
            }
            set
            {
                DateTime? nullable = this._ProductSerial_ExpireDate;
                DateTime? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProductSerial_ExpireDate = value;
                    this.SendPropertyChanged("ProductSerial_ExpireDate");
                }
            }
        }

        [Column(Storage="_ProductSerial_ProduceDetailID", DbType="Int")]
        public int? ProductSerial_ProduceDetailID
        {
            get
            {
                return this._ProductSerial_ProduceDetailID;
            }
            set
            {
                int? nullable = this._ProductSerial_ProduceDetailID;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    // The ProduceDocDetail reference guards this key. After that reference is
                    // loaded or assigned, only the ProduceDocDetail property may change the link.
                    if (this._ProduceDocDetail.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ProductSerial_ProduceDetailID = value;
                    this.SendPropertyChanged("ProductSerial_ProduceDetailID");
                }
            }
        }

        [Column(Storage="_StorageSerial_StorageDetailID", DbType="Int")]
        public int? StorageSerial_StorageDetailID
        {
            get
            {
                return this._StorageSerial_StorageDetailID;
            }
            set
            {
                int? nullable = this._StorageSerial_StorageDetailID;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    // The HavaleDetail reference guards this key in the same way. Set the link
                    // through the HavaleDetail property once that reference is in use.
                    if (this._HavaleDetail.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._StorageSerial_StorageDetailID = value;
                    this.SendPropertyChanged("StorageSerial_StorageDetailID");
                }
            }
        }

        [Column(Storage="_ProductSerial_ProductID", DbType="Int")]
        public int? ProductSerial_ProductID
        {
            get
            {
                return this._ProductSerial_ProductID;
            }
            set
            {
                int? nullable = this._ProductSerial_ProductID;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProductSerial_ProductID = value;
                    this.SendPropertyChanged("ProductSerial_ProductID");
                }
            }
        }

        [Column(Storage="_ProductSerial_DateSet", DbType="DateTime")]
        public DateTime? ProductSerial_DateSet
        {
            get
            {
                return this._ProductSerial_DateSet;
            }
            set
            {
                DateTime? nullable = this._ProductSerial_DateSet;
                DateTime? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProductSerial_DateSet = value;
                    this.SendPropertyChanged("ProductSerial_DateSet");
                }
            }
        }

        /// <summary>
        /// Assign refills the EntitySet created in the constructor, so its attach and detach
        /// callbacks stay in place.
        /// </summary>
        [Association(Name="ProductSerial_Guaranty", Storage="_Guaranties", ThisKey="ProductSerial_ID", OtherKey="Guaranty_SerialID")]
        public EntitySet<Guaranty> Guaranties
        {
            get
            {
                return this._Guaranties;
            }
            set
            {
                this._Guaranties.Assign(value);
            }
        }

        [Association(Name="HavaleDetail_ProductSerial", Storage="_HavaleDetail", ThisKey="StorageSerial_StorageDetailID", OtherKey="HavaleDetail_ID", IsForeignKey=true)]
        public HavaleDetail HavaleDetail
        {
            get
            {
                return this._HavaleDetail.Entity;
            }
            set
            {
                HavaleDetail entity = this._HavaleDetail.Entity;
                // The setter also runs for an unchanged value if the reference was never loaded or
                // assigned. For example, assigning null on a fresh serial marks the reference as
                // assigned and nulls the key.
                if (((entity != value) || !this._HavaleDetail.HasLoadedOrAssignedValue))
                {
                    this.SendPropertyChanging();
                    if (entity != null)
                    {
                        // The reference is cleared before removal from the old parent's
                        // collection, so a re-entrant call sees null and stops instead of removing
                        // twice.
                        this._HavaleDetail.Entity = null;
                        entity.ProductSerials.Remove(this);
                    }
                    this._HavaleDetail.Entity = value;
                    if (value != null)
                    {
                        // After joining the new parent's ProductSerials, the key field is written
                        // directly from HavaleDetail_ID. Going through
                        // StorageSerial_StorageDetailID would throw, because the reference is now
                        // assigned.
                        value.ProductSerials.Add(this);
                        this._StorageSerial_StorageDetailID = new int?(value.HavaleDetail_ID);
                    }
                    else
                    {
                        this._StorageSerial_StorageDetailID = null;
                    }
                    // Only "HavaleDetail" is reported. The key's own property raises no
                    // PropertyChanged here.
                    this.SendPropertyChanged("HavaleDetail");
                }
            }
        }

        [Association(Name="ProduceDocDetail_ProductSerial", Storage="_ProduceDocDetail", ThisKey="ProductSerial_ProduceDetailID", OtherKey="ProduceDocDetail_ID", IsForeignKey=true)]
        public ProduceDocDetail ProduceDocDetail
        {
            get
            {
                return this._ProduceDocDetail.Entity;
            }
            set
            {
                ProduceDocDetail entity = this._ProduceDocDetail.Entity;
                // Same rule as the other references: it acts on a different parent, or on a first
                // assignment.
                if (((entity != value) || !this._ProduceDocDetail.HasLoadedOrAssignedValue))
                {
                    this.SendPropertyChanging();
                    if (entity != null)
                    {
                        this._ProduceDocDetail.Entity = null;
                        entity.ProductSerials.Remove(this);
                    }
                    this._ProduceDocDetail.Entity = value;
                    if (value != null)
                    {
                        value.ProductSerials.Add(this);
                        // Copies ProduceDocDetail_ID into the key field, bypassing the guarded
                        // setter. A parent with ID 17 leaves ProductSerial_ProduceDetailID at 17,
                        // and null clears it.
                        this._ProductSerial_ProduceDetailID = new int?(value.ProduceDocDetail_ID);
                    }
                    else
                    {
                        this._ProductSerial_ProduceDetailID = null;
                    }
                    // Reports the reference name only, not ProductSerial_ProduceDetailID.
                    this.SendPropertyChanged("ProduceDocDetail");
                }
            }
        }

        [Association(Name="FactorDetail_ProductSerial", Storage="_FactorDetail", ThisKey="ProductSerial_FactorDetailID", OtherKey="FactorDetail_ID", IsForeignKey=true)]
        public FactorDetail FactorDetail
        {
            get
            {
                return this._FactorDetail.Entity;
            }
            set
            {
                FactorDetail entity = this._FactorDetail.Entity;
                // Skips the work only when the same FactorDetail is already loaded or assigned.
                if (((entity != value) || !this._FactorDetail.HasLoadedOrAssignedValue))
                {
                    this.SendPropertyChanging();
                    if (entity != null)
                    {
                        this._FactorDetail.Entity = null;
                        // The old parent is unhooked after the reference is nulled, so the two
                        // sides never both claim this serial.
                        entity.ProductSerials.Remove(this);
                    }
                    this._FactorDetail.Entity = value;
                    if (value != null)
                    {
                        value.ProductSerials.Add(this);
                        // The key follows the assigned parent's FactorDetail_ID. Assigning null
                        // resets it to null.
                        this._ProductSerial_FactorDetailID = new int?(value.FactorDetail_ID);
                    }
                    else
                    {
                        this._ProductSerial_FactorDetailID = null;
                    }
                    this.SendPropertyChanged("FactorDetail");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before each real change, with the shared empty-name arguments.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
    }
}
