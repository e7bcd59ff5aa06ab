/*
 * Maps rows of dbo.SMSCustomerGroup to tracked LINQ to SQL objects: an identity key, a required
 * title, three recycle columns, and a set of SMSCustomerGroupDetail rows that point back at the
 * group. Setters skip equal values and bracket each write with PropertyChanging and
 * PropertyChanged. Adding a detail to SMSCustomerGroupDetails runs attach_SMSCustomerGroupDetails,
 * which assigns the detail's SMSCustomerGroup property. That setter, in the detail class, then
 * copies this group's SMSCustomerGroup_Id into the detail's key column, so both sides of the link
 * agree.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
    [System.Data.Linq.Mapping.TableAttribute(Name = "dbo.SMSCustomerGroup")]
    public class SMSCustomerGroup : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Static args instance shared by every group for every PropertyChanging event, so raising
        /// it allocates nothing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _SMSCustomerGroup_Id;

        private string _SMSCustomerGroup_Title;

        private System.Nullable<bool> _SMSCustomerGroup_Recycle;

        private System.Nullable<int> _SMSCustomerGroup_RecycleUSID;

        private System.Nullable<System.DateTime> _SMSCustomerGroup_RecycleDateSet;
        /// <summary>
        /// Created once in the constructor and never reassigned, so the attach and detach callbacks
        /// stay bound.
        /// </summary>
        private EntitySet<SMSCustomerGroupDetail> _SMSCustomerGroupDetails;

        public SMSCustomerGroup()
        {
            _SMSCustomerGroupDetails = new EntitySet<SMSCustomerGroupDetail>(new Action<SMSCustomerGroupDetail>(attach_SMSCustomerGroupDetails), new Action<SMSCustomerGroupDetail>(detach_SMSCustomerGroupDetails));
        }

        /// <summary>
        /// Identity key: it is 0 on a new group until an insert is submitted, and AutoSync.OnInsert
        /// then writes the generated value through Storage.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SMSCustomerGroup_Id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int SMSCustomerGroup_Id
        {
            get
            {
                return this._SMSCustomerGroup_Id;
            }
            set
            {
                if ((this._SMSCustomerGroup_Id != value))
                {
                    this.SendPropertyChanging();
                    this._SMSCustomerGroup_Id = value;
                    this.SendPropertyChanged("SMSCustomerGroup_Id");
                }
            }
        }

        /// <summary>
        /// Declared NOT NULL with a 100-character limit; the setter checks neither rule, which is
        /// stated only in the mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SMSCustomerGroup_Title", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string SMSCustomerGroup_Title
        {
            get
            {
                return this._SMSCustomerGroup_Title;
            }
            set
            {
                if ((this._SMSCustomerGroup_Title != value))
                {
                    this.SendPropertyChanging();
                    this._SMSCustomerGroup_Title = value;
                    this.SendPropertyChanged("SMSCustomerGroup_Title");
                }
            }
        }

        /// <summary>
        /// Three-state flag: null, true and false each count as a different value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SMSCustomerGroup_Recycle", DbType = "Bit")]
        public System.Nullable<bool> SMSCustomerGroup_Recycle
        {
            get
            {
                return this._SMSCustomerGroup_Recycle;
            }
            set
            {
                if ((this._SMSCustomerGroup_Recycle != value))
                {
                    this.SendPropertyChanging();
                    this._SMSCustomerGroup_Recycle = value;
                    this.SendPropertyChanged("SMSCustomerGroup_Recycle");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SMSCustomerGroup_RecycleUSID", DbType = "Int")]
        public System.Nullable<int> SMSCustomerGroup_RecycleUSID
        {
            get
            {
                return this._SMSCustomerGroup_RecycleUSID;
            }
            set
            {
                if ((this._SMSCustomerGroup_RecycleUSID != value))
                {
                    this.SendPropertyChanging();
                    this._SMSCustomerGroup_RecycleUSID = value;
                    this.SendPropertyChanged("SMSCustomerGroup_RecycleUSID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SMSCustomerGroup_RecycleDateSet", DbType = "DateTime")]
        public System.Nullable<System.DateTime> SMSCustomerGroup_RecycleDateSet
        {
            get
            {
                return this._SMSCustomerGroup_RecycleDateSet;
            }
            set
            {
                if ((this._SMSCustomerGroup_RecycleDateSet != value))
                {
                    this.SendPropertyChanging();
                    this._SMSCustomerGroup_RecycleDateSet = value;
                    this.SendPropertyChanged("SMSCustomerGroup_RecycleDateSet");
                }
            }
        }

        /// <summary>
        /// One-to-many link matching SMSCustomerGroupDetail_SMSCustomerGroupId against this
        /// SMSCustomerGroup_Id.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "SMSCustomerGroup_SMSCustomerGroupDetail", Storage = "_SMSCustomerGroupDetails", ThisKey = "SMSCustomerGroup_Id", OtherKey = "SMSCustomerGroupDetail_SMSCustomerGroupId")]
        public EntitySet<SMSCustomerGroupDetail> SMSCustomerGroupDetails
        {
            get
            {
                return this._SMSCustomerGroupDetails;
            }
            set
            {
                // Replaces the set's contents in place, so the attach and detach callbacks run for
                // each item.
                this._SMSCustomerGroupDetails.Assign(value);
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscriber, for example before a DataContext tracks this group, the change
        /// happens without notification.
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
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// The detail's setter sees this group as a new value, removes the detail from any earlier
        /// group, and sets its key to this SMSCustomerGroup_Id; for a group not yet inserted that
        /// id is still 0.
        /// </summary>
        private void attach_SMSCustomerGroupDetails(SMSCustomerGroupDetail entity)
        {
            this.SendPropertyChanging();
            entity.SMSCustomerGroup = this;
        }

        /// <summary>
        /// Assigning null makes the detail's setter reset its group key to 0.
        /// </summary>
        private void detach_SMSCustomerGroupDetails(SMSCustomerGroupDetail entity)
        {
            this.SendPropertyChanging();
            entity.SMSCustomerGroup = null;
        }
    }
}
