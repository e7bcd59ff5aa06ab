/*
 * Maps each row of the dbo.[Check] table to an object that LINQ to SQL can query, track and write
 * back. Every column is a private field behind a property. Each setter skips equal values, raises
 * PropertyChanging before the write and raises PropertyChanged with the property's name after it,
 * which is how a tracking DataContext learns that the row needs an UPDATE. Three EntitySet
 * collections hold the rows of other tables whose key columns point at Check_ID. The constructor
 * wires each set to a pair of callbacks that set or clear the child's Check property whenever an
 * item is added to or removed from the set.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace AccountingDataContext
{
    [System.Data.Linq.Mapping.TableAttribute(Name = "dbo.[Check]")]
    public partial class Check : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One static args instance is shared by every Check and every setter, so raising
        /// PropertyChanging allocates nothing; the changed property's name travels only with
        /// PropertyChanged.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing field for the identity key; it is 0 on a new Check until an insert is submitted
        /// and LINQ to SQL copies the generated value back.
        /// </summary>
        private int _Check_ID;

        /// <summary>
        /// The nullable fields mirror columns declared without NOT NULL; on a new Check each of
        /// them, and each string field, starts out null.
        /// </summary>
        private System.Nullable<int> _Check_AllBankID;

        private System.Nullable<int> _Check_ReferID;

        private System.Nullable<int> _Check_CustomerID;

        private string _Check_RowID;

        private string _Check_SerialID;

        private System.Nullable<int> _Check_Recipient;

        private string _Check_checking;

        private string _Check_BranchName;

        private string _Check_Description;

        private System.Nullable<decimal> _Check_Amount;

        private System.Nullable<System.DateTime> _Check_DeliveryDate;

        private System.Nullable<System.DateTime> _Check_CalendarDate;

        private System.Nullable<System.DateTime> _Check_RecoveryDate;

        private System.Nullable<System.DateTime> _Check_ReturnsDate;

        private System.Nullable<System.DateTime> _Check_TransferDate;

        private System.Nullable<int> _Check_USID;

        private System.Nullable<System.DateTime> _Check_DateSet;

        private System.Nullable<bool> _Check_Recycle;

        private System.Nullable<int> _Check_EditID;

        private System.Nullable<int> _Check_RecycleUSID;

        private System.Nullable<System.DateTime> _Check_RecycleDateSet;

        private System.Nullable<int> _Check_CurrencyID;

        private System.Nullable<decimal> _Check_CurrencyPrice;

        private System.Nullable<long> _Check_CustomerCode;

        private System.Nullable<int> _Check_OldID;

        private System.Nullable<int> _Check_Status;

        private System.Nullable<int> _Check_UserOwner;

        /// <summary>
        /// Holds BankOperationDetail rows whose BankOperationDetail_checkID equals this Check_ID;
        /// it is created once in the constructor and never replaced.
        /// </summary>
        private EntitySet<BankOperationDetail> _BankOperationDetails;

        /// <summary>
        /// Holds CheckPerformance rows keyed by CheckPerformance_CheckID.
        /// </summary>
        private EntitySet<CheckPerformance> _CheckPerformances;

        /// <summary>
        /// Holds RecivePaymentDetail rows keyed by RecivePaymentDetail_CheckID.
        /// </summary>
        private EntitySet<RecivePaymentDetail> _RecivePaymentDetails;

        /// <summary>
        /// Each EntitySet gets its attach method as the add callback and its detach method as the
        /// remove callback, so every add and remove keeps the child's Check property pointing at
        /// this object or at null. This includes the adds and removes made by Assign in the
        /// collection setters.
        /// </summary>
        public Check()
        {
            this._BankOperationDetails = new EntitySet<BankOperationDetail>(new Action<BankOperationDetail>(this.attach_BankOperationDetails), new Action<BankOperationDetail>(this.detach_BankOperationDetails));
            this._CheckPerformances = new EntitySet<CheckPerformance>(new Action<CheckPerformance>(this.attach_CheckPerformances), new Action<CheckPerformance>(this.detach_CheckPerformances));
            this._RecivePaymentDetails = new EntitySet<RecivePaymentDetail>(new Action<RecivePaymentDetail>(this.attach_RecivePaymentDetails), new Action<RecivePaymentDetail>(this.detach_RecivePaymentDetails));
        }
        /// <summary>
        /// Primary key generated by SQL Server. IsDbGenerated keeps it out of the INSERT.
        /// AutoSync.OnInsert writes the new value into _Check_ID through Storage after the insert,
        /// so that write bypasses the setter and its notifications.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Check_ID
        {
            get
            {
                return this._Check_ID;
            }
            set
            {
                // Equal values return early, so assigning the current key raises no events and the
                // DataContext sees no change.
                if ((this._Check_ID != value))
                {
                    // PropertyChanging must fire before the field changes, because a tracking
                    // DataContext uses it to copy the entity's original values; firing it after
                    // the write would lose the old value.
                    this.SendPropertyChanging();
                    this._Check_ID = value;
                    // Fired only once the field holds the new value, so listeners that read
                    // Check_ID see the updated key.
                    this.SendPropertyChanged("Check_ID");
                }
            }
        }

        /// <summary>
        /// Plain nullable int column; no association is mapped on it in this class, so no entity
        /// reference is kept in step with it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_AllBankID", DbType = "Int")]
        public System.Nullable<int> Check_AllBankID
        {
            get
            {
                return this._Check_AllBankID;
            }
            set
            {
                // Lifted comparison on int?: null to null counts as equal and raises nothing,
                // while null to 5 or 5 to null counts as a change and raises both events.
                if ((this._Check_AllBankID != value))
                {
                    this.SendPropertyChanging();
                    this._Check_AllBankID = value;
                    this.SendPropertyChanged("Check_AllBankID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_ReferID", DbType = "Int")]
        public System.Nullable<int> Check_ReferID
        {
            get
            {
                return this._Check_ReferID;
            }
            set
            {
                if ((this._Check_ReferID != value))
                {
                    this.SendPropertyChanging();
                    this._Check_ReferID = value;
                    this.SendPropertyChanged("Check_ReferID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_CustomerID", DbType = "Int")]
        public System.Nullable<int> Check_CustomerID
        {
            get
            {
                return this._Check_CustomerID;
            }
            set
            {
                if ((this._Check_CustomerID != value))
                {
                    this.SendPropertyChanging();
                    this._Check_CustomerID = value;
                    this.SendPropertyChanged("Check_CustomerID");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) string column with no length check in the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_RowID", DbType = "NVarChar(MAX)")]
        public string Check_RowID
        {
            get
            {
                return this._Check_RowID;
            }
            set
            {
                // String != is ordinal equality, so null versus an empty string, or a change of
                // letter case alone, counts as a change and raises both events.
                if ((this._Check_RowID != value))
                {
                    this.SendPropertyChanging();
                    this._Check_RowID = value;
                    this.SendPropertyChanged("Check_RowID");
                }
            }
        }

        /// <summary>
        /// Stored as free text; the setter applies no format rule.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_SerialID", DbType = "NVarChar(MAX)")]
        public string Check_SerialID
        {
            get
            {
                return this._Check_SerialID;
            }
            set
            {
                if ((this._Check_SerialID != value))
                {
                    this.SendPropertyChanging();
                    this._Check_SerialID = value;
                    this.SendPropertyChanged("Check_SerialID");
                }
            }
        }

        /// <summary>
        /// Stored as a plain int; no association is mapped on it here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_Recipient", DbType = "Int")]
        public System.Nullable<int> Check_Recipient
        {
            get
            {
                return this._Check_Recipient;
            }
            set
            {
                if ((this._Check_Recipient != value))
                {
                    this.SendPropertyChanging();
                    this._Check_Recipient = value;
                    this.SendPropertyChanged("Check_Recipient");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_checking", DbType = "NVarChar(MAX)")]
        public string Check_checking
        {
            get
            {
                return this._Check_checking;
            }
            set
            {
                if ((this._Check_checking != value))
                {
                    this.SendPropertyChanging();
                    this._Check_checking = value;
                    this.SendPropertyChanged("Check_checking");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_BranchName", DbType = "NVarChar(MAX)")]
        public string Check_BranchName
        {
            get
            {
                return this._Check_BranchName;
            }
            set
            {
                if ((this._Check_BranchName != value))
                {
                    this.SendPropertyChanging();
                    this._Check_BranchName = value;
                    this.SendPropertyChanged("Check_BranchName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_Description", DbType = "NVarChar(MAX)")]
        public string Check_Description
        {
            get
            {
                return this._Check_Description;
            }
            set
            {
                if ((this._Check_Description != value))
                {
                    this.SendPropertyChanging();
                    this._Check_Description = value;
                    this.SendPropertyChanged("Check_Description");
                }
            }
        }

        /// <summary>
        /// SQL money keeps four decimal places, so a decimal with more fractional digits does not
        /// round-trip unchanged through this column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_Amount", DbType = "Money")]
        public System.Nullable<decimal> Check_Amount
        {
            get
            {
                return this._Check_Amount;
            }
            set
            {
                if ((this._Check_Amount != value))
                {
                    this.SendPropertyChanging();
                    this._Check_Amount = value;
                    this.SendPropertyChanged("Check_Amount");
                }
            }
        }

        /// <summary>
        /// A Date column stores no time of day, so a DateTime with a time part comes back from the
        /// database as midnight of the same day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_DeliveryDate", DbType = "Date")]
        public System.Nullable<System.DateTime> Check_DeliveryDate
        {
            get
            {
                return this._Check_DeliveryDate;
            }
            set
            {
                // DateTime equality compares ticks only, so two values for the same instant with
                // different Kind count as equal and raise no events.
                if ((this._Check_DeliveryDate != value))
                {
                    this.SendPropertyChanging();
                    this._Check_DeliveryDate = value;
                    this.SendPropertyChanged("Check_DeliveryDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_CalendarDate", DbType = "Date")]
        public System.Nullable<System.DateTime> Check_CalendarDate
        {
            get
            {
                return this._Check_CalendarDate;
            }
            set
            {
                if ((this._Check_CalendarDate != value))
                {
                    this.SendPropertyChanging();
                    this._Check_CalendarDate = value;
                    this.SendPropertyChanged("Check_CalendarDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_RecoveryDate", DbType = "Date")]
        public System.Nullable<System.DateTime> Check_RecoveryDate
        {
            get
            {
                return this._Check_RecoveryDate;
            }
            set
            {
                if ((this._Check_RecoveryDate != value))
                {
                    this.SendPropertyChanging();
                    this._Check_RecoveryDate = value;
                    this.SendPropertyChanged("Check_RecoveryDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_ReturnsDate", DbType = "Date")]
        public System.Nullable<System.DateTime> Check_ReturnsDate
        {
            get
            {
                return this._Check_ReturnsDate;
            }
            set
            {
                if ((this._Check_ReturnsDate != value))
                {
                    this.SendPropertyChanging();
                    this._Check_ReturnsDate = value;
                    this.SendPropertyChanged("Check_ReturnsDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_TransferDate", DbType = "Date")]
        public System.Nullable<System.DateTime> Check_TransferDate
        {
            get
            {
                return this._Check_TransferDate;
            }
            set
            {
                if ((this._Check_TransferDate != value))
                {
                    this.SendPropertyChanging();
                    this._Check_TransferDate = value;
                    this.SendPropertyChanged("Check_TransferDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_USID", DbType = "Int")]
        public System.Nullable<int> Check_USID
        {
            get
            {
                return this._Check_USID;
            }
            set
            {
                if ((this._Check_USID != value))
                {
                    this.SendPropertyChanging();
                    this._Check_USID = value;
                    this.SendPropertyChanged("Check_USID");
                }
            }
        }

        /// <summary>
        /// Unlike the Date columns above, this DateTime column keeps the time of day, at SQL
        /// datetime's resolution of about one three-hundredth of a second.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_DateSet", DbType = "DateTime")]
        public System.Nullable<System.DateTime> Check_DateSet
        {
            get
            {
                return this._Check_DateSet;
            }
            set
            {
                if ((this._Check_DateSet != value))
                {
                    this.SendPropertyChanging();
                    this._Check_DateSet = value;
                    this.SendPropertyChanged("Check_DateSet");
                }
            }
        }

        /// <summary>
        /// Three-state flag: null, true and false are distinct to the setter's comparison, so going
        /// from null to false raises both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_Recycle", DbType = "Bit")]
        public System.Nullable<bool> Check_Recycle
        {
            get
            {
                return this._Check_Recycle;
            }
            set
            {
                if ((this._Check_Recycle != value))
                {
                    this.SendPropertyChanging();
                    this._Check_Recycle = value;
                    this.SendPropertyChanged("Check_Recycle");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_EditID", DbType = "Int")]
        public System.Nullable<int> Check_EditID
        {
            get
            {
                return this._Check_EditID;
            }
            set
            {
                if ((this._Check_EditID != value))
                {
                    this.SendPropertyChanging();
                    this._Check_EditID = value;
                    this.SendPropertyChanged("Check_EditID");
                }
            }
        }

        /// <summary>
        /// The recycle user and time columns are independent; no setter in this class fills them
        /// when Check_Recycle changes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_RecycleUSID", DbType = "Int")]
        public System.Nullable<int> Check_RecycleUSID
        {
            get
            {
                return this._Check_RecycleUSID;
            }
            set
            {
                if ((this._Check_RecycleUSID != value))
                {
                    this.SendPropertyChanging();
                    this._Check_RecycleUSID = value;
                    this.SendPropertyChanged("Check_RecycleUSID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_RecycleDateSet", DbType = "DateTime")]
        public System.Nullable<System.DateTime> Check_RecycleDateSet
        {
            get
            {
                return this._Check_RecycleDateSet;
            }
            set
            {
                if ((this._Check_RecycleDateSet != value))
                {
                    this.SendPropertyChanging();
                    this._Check_RecycleDateSet = value;
                    this.SendPropertyChanged("Check_RecycleDateSet");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_CurrencyID", DbType = "Int")]
        public System.Nullable<int> Check_CurrencyID
        {
            get
            {
                return this._Check_CurrencyID;
            }
            set
            {
                if ((this._Check_CurrencyID != value))
                {
                    this.SendPropertyChanging();
                    this._Check_CurrencyID = value;
                    this.SendPropertyChanged("Check_CurrencyID");
                }
            }
        }

        /// <summary>
        /// Also a Money column, with the same four-decimal limit as Check_Amount.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_CurrencyPrice", DbType = "Money")]
        public System.Nullable<decimal> Check_CurrencyPrice
        {
            get
            {
                return this._Check_CurrencyPrice;
            }
            set
            {
                if ((this._Check_CurrencyPrice != value))
                {
                    this.SendPropertyChanging();
                    this._Check_CurrencyPrice = value;
                    this.SendPropertyChanged("Check_CurrencyPrice");
                }
            }
        }

        /// <summary>
        /// BigInt maps to long, so codes beyond the range of int fit here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_CustomerCode", DbType = "BigInt")]
        public System.Nullable<long> Check_CustomerCode
        {
            get
            {
                return this._Check_CustomerCode;
            }
            set
            {
                if ((this._Check_CustomerCode != value))
                {
                    this.SendPropertyChanging();
                    this._Check_CustomerCode = value;
                    this.SendPropertyChanged("Check_CustomerCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_OldID", DbType = "Int")]
        public System.Nullable<int> Check_OldID
        {
            get
            {
                return this._Check_OldID;
            }
            set
            {
                if ((this._Check_OldID != value))
                {
                    this.SendPropertyChanging();
                    this._Check_OldID = value;
                    this.SendPropertyChanged("Check_OldID");
                }
            }
        }

        /// <summary>
        /// Stored as a plain int; this class defines no set of allowed values for it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_Status", DbType = "Int")]
        public System.Nullable<int> Check_Status
        {
            get
            {
                return this._Check_Status;
            }
            set
            {
                if ((this._Check_Status != value))
                {
                    this.SendPropertyChanging();
                    this._Check_Status = value;
                    this.SendPropertyChanged("Check_Status");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_UserOwner", DbType = "Int")]
        public System.Nullable<int> Check_UserOwner
        {
            get
            {
                return this._Check_UserOwner;
            }
            set
            {
                if ((this._Check_UserOwner != value))
                {
                    this.SendPropertyChanging();
                    this._Check_UserOwner = value;
                    this.SendPropertyChanged("Check_UserOwner");
                }
            }
        }

        /// <summary>
        /// One-to-many link. LINQ to SQL fills this set with the BankOperationDetail rows whose
        /// BankOperationDetail_checkID equals this Check_ID, by default loading them the first time
        /// the set is enumerated.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Check_BankOperationDetail", Storage = "_BankOperationDetails", ThisKey = "Check_ID", OtherKey = "BankOperationDetail_checkID")]
        public EntitySet<BankOperationDetail> BankOperationDetails
        {
            get
            {
                return this._BankOperationDetails;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than swapping the field.
                // The callbacks from the constructor therefore stay bound and run for each item
                // removed and each item added.
                this._BankOperationDetails.Assign(value);
            }
        }

        /// <summary>
        /// Same one-to-many pattern, matching CheckPerformance_CheckID against Check_ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Check_CheckPerformance", Storage = "_CheckPerformances", ThisKey = "Check_ID", OtherKey = "CheckPerformance_CheckID")]
        public EntitySet<CheckPerformance> CheckPerformances
        {
            get
            {
                return this._CheckPerformances;
            }
            set
            {
                // Same in-place replacement as BankOperationDetails.
                this._CheckPerformances.Assign(value);
            }
        }

        /// <summary>
        /// Same one-to-many pattern, matching RecivePaymentDetail_CheckID against Check_ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Check_RecivePaymentDetail", Storage = "_RecivePaymentDetails", ThisKey = "Check_ID", OtherKey = "RecivePaymentDetail_CheckID")]
        public EntitySet<RecivePaymentDetail> RecivePaymentDetails
        {
            get
            {
                return this._RecivePaymentDetails;
            }
            set
            {
                // Same in-place replacement as BankOperationDetails.
                this._RecivePaymentDetails.Assign(value);
            }
        }

        /// <summary>
        /// Both events are raised only through the two Send methods below; a DataContext subscribes
        /// to PropertyChanging when it begins tracking this entity.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a derived class can change how the notification is raised. The null test
        /// lets a Check with no subscribers, such as one not yet attached to a DataContext, change
        /// silently.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object is built on each call because it carries the property name passed in
        /// by the setter.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Runs when a BankOperationDetail is added to BankOperationDetails, including each add
        /// made by Assign.
        /// </summary>
        private void attach_BankOperationDetails(BankOperationDetail entity)
        {
            // This Check is reported as changing before the child's reference moves, so a tracker
            // can snapshot this Check first.
            this.SendPropertyChanging();
            entity.Check = this;
        }

        /// <summary>
        /// Runs on removal; it raises PropertyChanging, then sets the child's Check property to
        /// null.
        /// </summary>
        private void detach_BankOperationDetails(BankOperationDetail entity)
        {
            this.SendPropertyChanging();
            entity.Check = null;
        }

        /// <summary>
        /// Add callback for CheckPerformances, the same steps as attach_BankOperationDetails.
        /// </summary>
        private void attach_CheckPerformances(CheckPerformance entity)
        {
            this.SendPropertyChanging();
            entity.Check = this;
        }

        /// <summary>
        /// Remove callback for CheckPerformances.
        /// </summary>
        private void detach_CheckPerformances(CheckPerformance entity)
        {
            this.SendPropertyChanging();
            entity.Check = null;
        }

        /// <summary>
        /// Add callback for RecivePaymentDetails, the same steps as attach_BankOperationDetails.
        /// </summary>
        private void attach_RecivePaymentDetails(RecivePaymentDetail entity)
        {
            this.SendPropertyChanging();
            entity.Check = this;
        }

        /// <summary>
        /// Remove callback for RecivePaymentDetails.
        /// </summary>
        private void detach_RecivePaymentDetails(RecivePaymentDetail entity)
        {
            this.SendPropertyChanging();
            entity.Check = null;
        }
    }
}
