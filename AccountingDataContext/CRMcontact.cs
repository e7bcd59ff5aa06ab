/*
 * Maps each row of the dbo.CRMcontact table to an object through LINQ to SQL attributes, with one
 * private field per column and a public property over it. Every setter follows the same path:
 * compare the incoming value with the field and stop if they are equal, otherwise raise
 * PropertyChanging, store the value, then raise PropertyChanged with the property name. The two
 * events are what a DataContext change tracker and bound UI listen to. The class holds no
 * associations to other entities, so each property stands alone and no call order is required.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace AccountingDataContext
{
    /// <summary>
    /// Each ColumnAttribute below names its backing field in Storage, so LINQ to SQL reads and
    /// writes that field directly when it builds objects from query results; loading a row
    /// therefore runs no setter and raises no events.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.CRMcontact")]
    public class CRMcontact : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// A single static instance with an empty property name is reused for every
        /// PropertyChanging raise in this class, so no allocation happens per change, but a
        /// listener cannot tell from these arguments which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region Properties

        /// <summary>
        /// Backing fields hold one column value each; value types are wrapped in Nullable where the
        /// column allows NULL, and _ID is the only value-type field that cannot be null.
        /// </summary>
        private int _ID;

        private string _CRMcontact_Title;

        private string _CRMcontact_Description;

        private System.Nullable<int> _CRMcontact_USID;

        private System.Nullable<bool> _Recycled;

        private System.Nullable<int> _Recycle_USID;

        private System.Nullable<int> _RecycledID;

        private System.Nullable<System.DateTime> _Recycle_DateTime;

        private System.Nullable<int> _CRMcontact_CustomerID;

        private System.Nullable<System.DateTime> _CRMcontact_DateTime;

        private System.Nullable<System.TimeSpan> _CRMcontact_DurationTime;

        private string _CRMcontact_ContactTellNumber;

        private System.Nullable<int> _CRMcontact_Status;

        private System.Nullable<System.DateTime> _CRMcontact_DateTimeSet;

        #endregion

        /// <summary>
        /// No associations exist to wire up, so construction leaves every field at its default: ID
        /// is 0 and every other field is null.
        /// </summary>
        public CRMcontact()
        {
        }

        #region"EFMethods"

        /// <summary>
        /// Identity primary key: IsDbGenerated means the server assigns the value on insert, and
        /// AutoSync.OnInsert reads it back after the insert, so a new object shows 0 here until
        /// changes are submitted and then holds the generated key.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // The equality guard makes re-assigning the current value a no-op: setting ID from
                // 5 to 5 raises no events and does not mark the object as modified.
                if ((this._ID != value))
                {
                    // PropertyChanging must come before the write so a listener can still see the
                    // old value; PropertyChanged follows with the property name once the new value
                    // is in place.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_Title", DbType = "NVarChar(MAX)")]
        public string CRMcontact_Title
        {
            get
            {
                return this._CRMcontact_Title;
            }
            set
            {
                // The string != operator compares text rather than references, so assigning an
                // equal string from another instance is skipped, while going from null to any
                // string counts as a change.
                if ((this._CRMcontact_Title != value))
                {
                    this.SendPropertyChanging();
                    this._CRMcontact_Title = value;
                    this.SendPropertyChanged("CRMcontact_Title");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_Description", DbType = "NVarChar(MAX)")]
        public string CRMcontact_Description
        {
            get
            {
                return this._CRMcontact_Description;
            }
            set
            {
                if ((this._CRMcontact_Description != value))
                {
                    this.SendPropertyChanging();
                    this._CRMcontact_Description = value;
                    this.SendPropertyChanged("CRMcontact_Description");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_USID", DbType = "Int")]
        public System.Nullable<int> CRMcontact_USID
        {
            get
            {
                return this._CRMcontact_USID;
            }
            set
            {
                // Comparison on int? is lifted: null against null counts as equal and raises
                // nothing, while null against 7 counts as different and raises both events.
                if ((this._CRMcontact_USID != value))
                {
                    this.SendPropertyChanging();
                    this._CRMcontact_USID = value;
                    this.SendPropertyChanged("CRMcontact_USID");
                }
            }
        }
        
        /// <summary>
        /// The Bit column maps to bool?, giving three states: true, false, or null when the column
        /// holds NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Recycled", DbType = "Bit")]
        public System.Nullable<bool> Recycled
        {
            get
            {
                return this._Recycled;
            }
            set
            {
                if ((this._Recycled != value))
                {
                    this.SendPropertyChanging();
                    this._Recycled = value;
                    this.SendPropertyChanged("Recycled");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Recycle_USID", DbType = "Int")]
        public System.Nullable<int> Recycle_USID
        {
            get
            {
                return this._Recycle_USID;
            }
            set
            {
                if ((this._Recycle_USID != value))
                {
                    this.SendPropertyChanging();
                    this._Recycle_USID = value;
                    this.SendPropertyChanged("Recycle_USID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecycledID", DbType = "Int")]
        public System.Nullable<int> RecycledID
        {
            get
            {
                return this._RecycledID;
            }
            set
            {
                if ((this._RecycledID != value))
                {
                    this.SendPropertyChanging();
                    this._RecycledID = value;
                    this.SendPropertyChanged("RecycledID");
                }
            }
        }

        /// <summary>
        /// DateTime column mapped to DateTime?; null stands for a NULL value in the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Recycle_DateTime", DbType = "DateTime")]
        public System.Nullable<System.DateTime> Recycle_DateTime
        {
            get
            {
                return this._Recycle_DateTime;
            }
            set
            {
                if ((this._Recycle_DateTime != value))
                {
                    this.SendPropertyChanging();
                    this._Recycle_DateTime = value;
                    this.SendPropertyChanged("Recycle_DateTime");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_CustomerID", DbType = "Int")]
        public System.Nullable<int> CRMcontact_CustomerID
        {
            get
            {
                return this._CRMcontact_CustomerID;
            }
            set
            {
                if ((this._CRMcontact_CustomerID != value))
                {
                    this.SendPropertyChanging();
                    this._CRMcontact_CustomerID = value;
                    this.SendPropertyChanged("CRMcontact_CustomerID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_DateTime", DbType = "DateTime")]
        public System.Nullable<System.DateTime> CRMcontact_DateTime
        {
            get
            {
                return this._CRMcontact_DateTime;
            }
            set
            {
                if ((this._CRMcontact_DateTime != value))
                {
                    this.SendPropertyChanging();
                    this._CRMcontact_DateTime = value;
                    this.SendPropertyChanged("CRMcontact_DateTime");
                }
            }
        }
        
        /// <summary>
        /// The Time column maps to TimeSpan?, so this value is a span of time rather than a date.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_DurationTime", DbType = "Time")]
        public System.Nullable<System.TimeSpan> CRMcontact_DurationTime
        {
            get
            {
                return this._CRMcontact_DurationTime;
            }
            set
            {
                if ((this._CRMcontact_DurationTime != value))
                {
                    this.SendPropertyChanging();
                    this._CRMcontact_DurationTime = value;
                    this.SendPropertyChanged("CRMcontact_DurationTime");
                }
            }
        }

        /// <summary>
        /// Stored as NVarChar(MAX) like the other strings, so no length is enforced on the object
        /// side.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_ContactTellNumber", DbType = "NVarChar(MAX)")]
        public string CRMcontact_ContactTellNumber
        {
            get
            {
                return this._CRMcontact_ContactTellNumber;
            }
            set
            {
                if ((this._CRMcontact_ContactTellNumber != value))
                {
                    this.SendPropertyChanging();
                    this._CRMcontact_ContactTellNumber = value;
                    this.SendPropertyChanged("CRMcontact_ContactTellNumber");
                }
            }
        }
        
        /// <summary>
        /// Plain nullable int column; no range or set of allowed values is checked in this setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_Status", DbType = "Int")]
        public System.Nullable<int> CRMcontact_Status
        {
            get
            {
                return this._CRMcontact_Status;
            }
            set
            {
                if ((this._CRMcontact_Status != value))
                {
                    this.SendPropertyChanging();
                    this._CRMcontact_Status = value;
                    this.SendPropertyChanged("CRMcontact_Status");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_DateTimeSet", DbType = "DateTime")]
        public System.Nullable<System.DateTime> CRMcontact_DateTimeSet
        {
            get
            {
                return this._CRMcontact_DateTimeSet;
            }
            set
            {
                if ((this._CRMcontact_DateTimeSet != value))
                {
                    this.SendPropertyChanging();
                    this._CRMcontact_DateTimeSet = value;
                    this.SendPropertyChanged("CRMcontact_DateTimeSet");
                }
            }
        }
        
        #endregion
        
        /// <summary>
        /// Raised before any property value changes, always with the shared empty-name arguments.
        /// </summary>
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Raised after a property value changes, carrying that property's name.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The null check skips raising the event when nothing is subscribed; invoking a delegate
        /// field that is null would throw a NullReferenceException.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing event, a new PropertyChangedEventArgs is built on each call so that
        /// it can carry the specific property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
