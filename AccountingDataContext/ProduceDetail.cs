/*
 * Maps one row of the dbo.ProduceDetail table to an object that LINQ to SQL can query, track and
 * save. Every scalar setter follows the same sequence: compare with the stored value, raise
 * PropertyChanging, write the backing field, then raise PropertyChanged with the property name, so
 * listeners only hear about real changes. The row links up to one ProduceHeader through
 * ProduceDetail_HeaderID and down to a set of ProduceDetailAttribute rows keyed by
 * ProduceDetail_ID. The header key and the header reference are kept in step: once the reference
 * has been loaded or assigned, the key can only change through the ProduceHeader property, and the
 * attribute set's callbacks keep each child's back-reference pointing at this object.
 */
namespace AccountingDataContext
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Binds the class to dbo.ProduceDetail. Each Column-marked property below names its backing
    /// field in Storage, so LINQ to SQL reads and writes that field directly when it loads rows,
    /// and the setters' events are not raised during loading.
    /// </summary>
    [Table(Name="dbo.ProduceDetail")]
    public class ProduceDetail : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance is shared by every object and every setter. The changing notification
        /// therefore carries an empty property name: listeners learn that the object is about to
        /// change but not which property, and no event-args object is allocated per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private int _ProduceDetail_ID;
        private int? _ProduceDetail_HeaderID;
        private int? _ProduceDetail_Type;
        private int? _ProduceDetail_Code;
        private decimal? _ProduceDetail_Debtor;
        private decimal? _ProduceDetail_Creditor;
        private double? _ProduceDetail_QTY;
        private int? _ProduceDetail_StoreID;
        private DateTime? _ProduceDetail_DateSet;
        private int? _ProduceDetail_USID;
        private bool? _ProduceDetail_Recycle;
        private DateTime? _ProduceDetail_RecycleDateSet;
        private int? _ProduceDetail_RecycleUSID;
        private int? _ProduceDetail_ProductOrCustomerID;
        private int? _ProduceDetail_ProductUnit;
        private decimal? _ProduceDetail_fee;
        private string _ProduceDetail_Description;
        private int? _ProduceDetail_Order;
        /// <summary>
        /// Child rows whose ProduceDetailAttribute_FacrorDetailID equals this row's
        /// ProduceDetail_ID. The set is created once in the constructor together with its attach
        /// and detach callbacks, and the property setter never replaces it.
        /// </summary>
        private EntitySet<ProduceDetailAttribute> _ProduceDetailAttributes;
        /// <summary>
        /// Holds the parent header once it is loaded or assigned. Its HasLoadedOrAssignedValue flag
        /// decides whether ProduceDetail_HeaderID may still be set directly.
        /// </summary>
        private EntityRef<ProduceHeader> _ProduceHeader;

        public ProduceDetail()
        {
            // The two callbacks run when an attribute is added to or removed from the set, so
            // adding a child through the collection also sets the child's side of the link.
            this._ProduceDetailAttributes = new EntitySet<ProduceDetailAttribute>(new Action<ProduceDetailAttribute>(this.attach_ProduceDetailAttributes), new Action<ProduceDetailAttribute>(this.detach_ProduceDetailAttributes));
            // Starts with nothing loaded or assigned, so ProduceDetail_HeaderID stays freely
            // settable until a header is loaded or assigned.
            this._ProduceHeader = new EntityRef<ProduceHeader>();
        }

        /// <summary>
        /// Runs when an attribute joins the set. It raises PropertyChanging first, so a tracker
        /// sees this detail as modified, and then points the child at this detail.
        /// </summary>
        private void attach_ProduceDetailAttributes(ProduceDetailAttribute entity)
        {
            this.SendPropertyChanging();
            entity.ProduceDetail = this;
        }

        /// <summary>
        /// Mirror of the attach callback for removal: it clears the child's ProduceDetail reference
        /// and does not delete the child row.
        /// </summary>
        private void detach_ProduceDetailAttributes(ProduceDetailAttribute entity)
        {
            this.SendPropertyChanging();
            entity.ProduceDetail = null;
        }

        /// <summary>
        /// Runs after the field has been written, with the property's name. It does nothing when no
        /// handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs before any field is written, so a listener such as the LINQ to SQL change tracker
        /// can record the values as they were. Raising it after the assignment would hide the
        /// original state from that listener.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Identity primary key generated by the database. AutoSync.OnInsert makes LINQ to SQL copy
        /// the generated value back into the field after an insert, so a new object reads 0 here
        /// until it has been submitted.
        /// </summary>
        [Column(Storage="_ProduceDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ProduceDetail_ID
        {
            get
            {
                return this._ProduceDetail_ID;
            }
            set
            {
                // Plain int comparison, so assigning the current value raises no events.
                if (this._ProduceDetail_ID != value)
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_ID = value;
                    this.SendPropertyChanged("ProduceDetail_ID");
                }
            }
        }

        [Column(Storage="_ProduceDetail_HeaderID", DbType="Int")]
        public int? ProduceDetail_HeaderID
        {
            get
            {
                return this._ProduceDetail_HeaderID;
            }
            set
            {
                int? nullable = this._ProduceDetail_HeaderID;
                int? nullable2 = value;
                // A nullable comparison needs both tests. GetValueOrDefault alone treats null and
                // 0 as equal, since both give 0, so a change from null to 0 is caught only by the
                // HasValue test. A change from 5 to 7 is caught by the first test. Equal values,
                // including null to null, raise nothing.
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    // Once a header object has been loaded or assigned, changing the raw key would
                    // leave the key disagreeing with that object, so the setter throws instead.
                    // Change the link through the ProduceHeader property, which updates the key
                    // itself.
                    if (this._ProduceHeader.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ProduceDetail_HeaderID = value;
                    this.SendPropertyChanged("ProduceDetail_HeaderID");
                }
            }
        }

        /// <summary>
        /// Like the other plain Int columns here (Code, StoreID, USID, RecycleUSID,
        /// ProductOrCustomerID, ProductUnit and Order), this one belongs to no association in this
        /// class. Its setter has no foreign-key guard and can change at any time.
        /// </summary>
        [Column(Storage="_ProduceDetail_Type", DbType="Int")]
        public int? ProduceDetail_Type
        {
            get
            {
                return this._ProduceDetail_Type;
            }
            set
            {
                int? nullable = this._ProduceDetail_Type;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_Type = value;
                    this.SendPropertyChanged("ProduceDetail_Type");
                }
            }
        }

        [Column(Storage="_ProduceDetail_Code", DbType="Int")]
        public int? ProduceDetail_Code
        {
            get
            {
                return this._ProduceDetail_Code;
            }
            set
            {
                int? nullable = this._ProduceDetail_Code;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_Code = value;
                    this.SendPropertyChanged("ProduceDetail_Code");
                }
            }
        }

        /// <summary>
        /// The SQL Money column maps to a nullable decimal, so amounts are kept exactly in base 10.
        /// Under the null-aware comparison an amount of 0 and a missing amount (null) are different
        /// values and raise change events.
        /// </summary>
        [Column(Storage="_ProduceDetail_Debtor", DbType="Money")]
        public decimal? ProduceDetail_Debtor
        {
            get
            {
                return this._ProduceDetail_Debtor;
            }
            set
            {
                decimal? nullable = this._ProduceDetail_Debtor;
                decimal? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_Debtor = value;
                    this.SendPropertyChanged("ProduceDetail_Debtor");
                }
            }
        }

        [Column(Storage="_ProduceDetail_Creditor", DbType="Money")]
        public decimal? ProduceDetail_Creditor
        {
            get
            {
                return this._ProduceDetail_Creditor;
            }
            set
            {
                decimal? nullable = this._ProduceDetail_Creditor;
                decimal? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_Creditor = value;
                    this.SendPropertyChanged("ProduceDetail_Creditor");
                }
            }
        }

        /// <summary>
        /// The Float column maps to a nullable double. A quantity of 0 and an unset quantity (null)
        /// stay distinct both here and in the database.
        /// </summary>
        [Column(Storage="_ProduceDetail_QTY", DbType="Float")]
        public double? ProduceDetail_QTY
        {
            get
            {
                return this._ProduceDetail_QTY;
            }
            set
            {
                double? nullable = this._ProduceDetail_QTY;
                double? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_QTY = value;
                    this.SendPropertyChanged("ProduceDetail_QTY");
                }
            }
        }

        [Column(Storage="_ProduceDetail_StoreID", DbType="Int")]
        public int? ProduceDetail_StoreID
        {
            get
            {
                return this._ProduceDetail_StoreID;
            }
            set
            {
                int? nullable = this._ProduceDetail_StoreID;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_StoreID = value;
                    this.SendPropertyChanged("ProduceDetail_StoreID");
                }
            }
        }

        /// <summary>
        /// DateTime equality compares ticks only. Assigning the same moment with a different
        /// DateTimeKind therefore counts as no change and raises nothing.
        /// </summary>
        [Column(Storage="_ProduceDetail_DateSet", DbType="DateTime")]
        public DateTime? ProduceDetail_DateSet
        {
            get
            {
                return this._ProduceDetail_DateSet;
            }
            set
            {
                DateTime? nullable = this._ProduceDetail_DateSet;
                DateTime? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_DateSet = value;
                    this.SendPropertyChanged("ProduceDetail_DateSet");
                }
            }
        }

        [Column(Storage="_ProduceDetail_USID", DbType="Int")]
        public int? ProduceDetail_USID
        {
            get
            {
                return this._ProduceDetail_USID;
            }
            set
            {
                int? nullable = this._ProduceDetail_USID;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_USID = value;
                    this.SendPropertyChanged("ProduceDetail_USID");
                }
            }
        }

        /// <summary>
        /// Three states: null, false and true. Going from null to false counts as a change, because
        /// GetValueOrDefault gives false for both but HasValue differs.
        /// </summary>
        [Column(Storage="_ProduceDetail_Recycle", DbType="Bit")]
        public bool? ProduceDetail_Recycle
        {
            get
            {
                return this._ProduceDetail_Recycle;
            }
            set
            {
                bool? nullable = this._ProduceDetail_Recycle;
                bool? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_Recycle = value;
                    this.SendPropertyChanged("ProduceDetail_Recycle");
                }
            }
        }

        [Column(Storage="_ProduceDetail_RecycleDateSet", DbType="DateTime")]
        public DateTime? ProduceDetail_RecycleDateSet
        {
            get
            {
                return this._ProduceDetail_RecycleDateSet;
            }
            set
            {
                DateTime? nullable = this._ProduceDetail_RecycleDateSet;
                DateTime? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_RecycleDateSet = value;
                    this.SendPropertyChanged("ProduceDetail_RecycleDateSet");
                }
            }
        }

        [Column(Storage="_ProduceDetail_RecycleUSID", DbType="Int")]
        public int? ProduceDetail_RecycleUSID
        {
            get
            {
                return this._ProduceDetail_RecycleUSID;
            }
            set
            {
                int? nullable = this._ProduceDetail_RecycleUSID;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_RecycleUSID = value;
                    this.SendPropertyChanged("ProduceDetail_RecycleUSID");
                }
            }
        }

        [Column(Storage="_ProduceDetail_ProductOrCustomerID", DbType="Int")]
        public int? ProduceDetail_ProductOrCustomerID
        {
            get
            {
                return this._ProduceDetail_ProductOrCustomerID;
            }
            set
            {
                int? nullable = this._ProduceDetail_ProductOrCustomerID;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_ProductOrCustomerID = value;
                    this.SendPropertyChanged("ProduceDetail_ProductOrCustomerID");
                }
            }
        }

        [Column(Storage="_ProduceDetail_ProductUnit", DbType="Int")]
        public int? ProduceDetail_ProductUnit
        {
            get
            {
                return this._ProduceDetail_ProductUnit;
            }
            set
            {
                int? nullable = this._ProduceDetail_ProductUnit;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_ProductUnit = value;
                    this.SendPropertyChanged("ProduceDetail_ProductUnit");
                }
            }
        }

        [Column(Storage="_ProduceDetail_fee", DbType="Money")]
        public decimal? ProduceDetail_fee
        {
            get
            {
                return this._ProduceDetail_fee;
            }
            set
            {
                decimal? nullable = this._ProduceDetail_fee;
                decimal? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_fee = value;
                    this.SendPropertyChanged("ProduceDetail_fee");
                }
            }
        }

        /// <summary>
        /// The string != operator compares contents, so assigning an equal copy raises nothing.
        /// Null and the empty string are different values and do raise events.
        /// </summary>
        [Column(Storage="_ProduceDetail_Description", DbType="NVarChar(MAX)")]
        public string ProduceDetail_Description
        {
            get
            {
                return this._ProduceDetail_Description;
            }
            set
            {
                if (this._ProduceDetail_Description != value)
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_Description = value;
                    this.SendPropertyChanged("ProduceDetail_Description");
                }
            }
        }

        [Column(Storage="_ProduceDetail_Order", DbType="Int")]
        public int? ProduceDetail_Order
        {
            get
            {
                return this._ProduceDetail_Order;
            }
            set
            {
                int? nullable = this._ProduceDetail_Order;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.SendPropertyChanging();
                    this._ProduceDetail_Order = value;
                    this.SendPropertyChanged("ProduceDetail_Order");
                }
            }
        }

        /// <summary>
        /// The setter passes the incoming sequence to Assign on the existing EntitySet instead of
        /// swapping the object, so the callbacks wired in the constructor stay attached.
        /// </summary>
        [Association(Name="ProduceDetail_ProduceDetailAttribute", Storage="_ProduceDetailAttributes", ThisKey="ProduceDetail_ID", OtherKey="ProduceDetailAttribute_FacrorDetailID")]
        public EntitySet<ProduceDetailAttribute> ProduceDetailAttributes
        {
            get
            {
                return this._ProduceDetailAttributes;
            }
            set
            {
                this._ProduceDetailAttributes.Assign(value);
            }
        }

        /// <summary>
        /// IsForeignKey marks this side as the key holder: ProduceDetail_HeaderID refers to
        /// ProduceHeader.ID.
        /// </summary>
        [Association(Name="ProduceHeader_ProduceDetail", Storage="_ProduceHeader", ThisKey="ProduceDetail_HeaderID", OtherKey="ID", IsForeignKey=true)]
        public ProduceHeader ProduceHeader
        {
            get
            {
                return this._ProduceHeader.Entity;
            }
            set
            {
                ProduceHeader entity = this._ProduceHeader.Entity;
                // The setter proceeds when the header differs, or when it is the same but has
                // never been loaded or assigned. For example, assigning null to a fresh detail
                // still runs: it marks the reference as assigned and sets the key to null.
                if (((entity != value) || !this._ProduceHeader.HasLoadedOrAssignedValue))
                {
                    this.SendPropertyChanging();
                    if (entity != null)
                    {
                        // The reference is cleared before the old header's collection is touched.
                        // If that removal leads back into this setter, the call finds the
                        // reference already null and returns without acting again.
                        this._ProduceHeader.Entity = null;
                        entity.ProduceDetails.Remove(this);
                    }
                    this._ProduceHeader.Entity = value;
                    if (value != null)
                    {
                        // The detail joins the new header's ProduceDetails, and then the header's
                        // ID is copied into the key field directly. Writing the field rather than
                        // the ProduceDetail_HeaderID property avoids that setter's guard, which
                        // would throw now that the reference is assigned. A header with ID 42
                        // leaves the key at 42.
                        value.ProduceDetails.Add(this);
                        this._ProduceDetail_HeaderID = new int?(value.ID);
                    }
                    else
                    {
                        // With no header, the key is null.
                        this._ProduceDetail_HeaderID = null;
                    }
                    // Only "ProduceHeader" is named in this notification. No separate
                    // PropertyChanged is raised for ProduceDetail_HeaderID, even though its value
                    // may have changed.
                    this.SendPropertyChanged("ProduceHeader");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised through SendPropertyChanging with the shared empty-name arguments, before every
        /// real change to a column or link.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
    }
}
