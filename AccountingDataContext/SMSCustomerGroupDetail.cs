/*
 * Maps rows of dbo.SMSCustomerGroupDetail, each tying one customer code to one SMSCustomerGroup
 * through the SMSCustomerGroupId key column. The key column and the SMSCustomerGroup reference are
 * two views of the same link. The reference setter rewrites the key and keeps the old and new
 * group's SMSCustomerGroupDetails sets in step. The key setter refuses to run once the reference
 * is loaded or assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace AccountingDataContext
{
    [System.Data.Linq.Mapping.TableAttribute(Name = "dbo.SMSCustomerGroupDetail")]
    public class SMSCustomerGroupDetail : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _SMSCustomerGroupDetail_Id;

        private int _SMSCustomerGroupDetail_SMSCustomerGroupId;

        private long _SMSCustomerGroupDetail_CustomerCode;

        /// <summary>
        /// Holds the parent group; whether it has been assigned or loaded is what the key setter
        /// checks.
        /// </summary>
        private EntityRef<SMSCustomerGroup> _SMSCustomerGroup;

        public SMSCustomerGroupDetail()
        {
            // A default EntityRef has no value loaded or assigned, so the key may still be set
            // directly.
            this._SMSCustomerGroup = default(EntityRef<SMSCustomerGroup>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SMSCustomerGroupDetail_Id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int SMSCustomerGroupDetail_Id
        {
            get
            {
                return this._SMSCustomerGroupDetail_Id;
            }
            set
            {
                if ((this._SMSCustomerGroupDetail_Id != value))
                {
                    this.SendPropertyChanging();
                    this._SMSCustomerGroupDetail_Id = value;
                    this.SendPropertyChanged("SMSCustomerGroupDetail_Id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SMSCustomerGroupDetail_SMSCustomerGroupId", DbType = "Int NOT NULL")]
        public int SMSCustomerGroupDetail_SMSCustomerGroupId
        {
            get
            {
                return this._SMSCustomerGroupDetail_SMSCustomerGroupId;
            }
            set
            {
                if ((this._SMSCustomerGroupDetail_SMSCustomerGroupId != value))
                {
                    // Once the reference holds a group, changing only the number would leave the
                    // two disagreeing, so the change is refused; change the group through the
                    // SMSCustomerGroup property instead.
                    if (this._SMSCustomerGroup.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SMSCustomerGroupDetail_SMSCustomerGroupId = value;
                    this.SendPropertyChanged("SMSCustomerGroupDetail_SMSCustomerGroupId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SMSCustomerGroupDetail_CustomerCode", DbType = "BigInt NOT NULL")]
        public long SMSCustomerGroupDetail_CustomerCode
        {
            get
            {
                return this._SMSCustomerGroupDetail_CustomerCode;
            }
            set
            {
                if ((this._SMSCustomerGroupDetail_CustomerCode != value))
                {
                    this.SendPropertyChanging();
                    this._SMSCustomerGroupDetail_CustomerCode = value;
                    this.SendPropertyChanged("SMSCustomerGroupDetail_CustomerCode");
                }
            }
        }

        /// <summary>
        /// IsForeignKey marks this side as holding the key column.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "SMSCustomerGroup_SMSCustomerGroupDetail", Storage = "_SMSCustomerGroup", ThisKey = "SMSCustomerGroupDetail_SMSCustomerGroupId", OtherKey = "SMSCustomerGroup_Id", IsForeignKey = true)]
        public SMSCustomerGroup SMSCustomerGroup
        {
            get
            {
                return this._SMSCustomerGroup.Entity;
            }
            set
            {
                SMSCustomerGroup previousValue = this._SMSCustomerGroup.Entity;
                // Proceeds when the group differs, or when the reference has never been set, so
                // that a first assignment is recorded even if it is null.
                if (((previousValue != value)
                            || (this._SMSCustomerGroup.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before Remove because Remove runs the group's detach callback,
                        // which assigns null back into this setter. With the reference already
                        // null and marked assigned, that nested call finds nothing to change and
                        // returns.
                        this._SMSCustomerGroup.Entity = null;
                        previousValue.SMSCustomerGroupDetails.Remove(this);
                    }
                    this._SMSCustomerGroup.Entity = value;
                    if ((value != null))
                    {
                        // Add runs the group's attach callback, which assigns value back into this
                        // setter; the reference already equals value, so the nested call returns
                        // at once.
                        value.SMSCustomerGroupDetails.Add(this);
                        // Written to the field, not the property, to bypass the exception in the
                        // key setter; for example, a group whose SMSCustomerGroup_Id is 7 sets the
                        // key to 7.
                        this._SMSCustomerGroupDetail_SMSCustomerGroupId = value.SMSCustomerGroup_Id;
                    }
                    else
                    {
                        // Clearing the group sets the key to 0. Only the SMSCustomerGroup property
                        // raises PropertyChanged; the key property raises none.
                        this._SMSCustomerGroupDetail_SMSCustomerGroupId = default(int);
                    }
                    this.SendPropertyChanged("SMSCustomerGroup");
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
    }
}
