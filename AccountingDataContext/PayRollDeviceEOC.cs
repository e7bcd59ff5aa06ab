/*
 * Maps one row of dbo.PayRollDeviceEOC to an object that LINQ to SQL can query, track and save; it
 * has no associations to other entities. Each setter compares the new value with the stored field,
 * and only when they differ does it raise PropertyChanging, write the field and raise
 * PropertyChanged, so a change tracker can capture the original value before it is overwritten.
 * Every property except DEVICE_ID is nullable, so a freshly constructed object holds null in all
 * of them, while DEVICE_ID holds 0 until the database assigns it.
 */
namespace AccountingDataContext
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollDeviceEOC")]
    public class PayRollDeviceEOC : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// A single shared argument object with an empty property name serves every
        /// PropertyChanging call, so no allocation is made per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private long _DEVICE_ID;
        
        private System.Nullable<long> _DEVICE_CARDID;
        
        private System.Nullable<System.DateTime> _DEVICE_DATETIME;
        
        private System.Nullable<int> _DEVICE_PersonalId;
        
        private System.Nullable<System.TimeSpan> _DEVICE_Time;
        
        private string _DEVICE_TYPEREC1;
        
        private string _DEVICE_TYPEREC2;
        
        private System.Nullable<bool> _DEVICE_IsMission;
        
        private System.Nullable<bool> _DEVICE_IsLeaveOfAbsence;
        
        private System.Nullable<bool> _DEVICE_stutus;
        
        private System.Nullable<bool> _DEVICE_ISSAVE;
        
        private string _DEVICE_RawData;
        
        private System.Nullable<System.DateTime> _DEVICE_DATESET;
        
        private System.Nullable<int> _DEVICE_SaveIdLast;
        
        /// <summary>
        /// There are no entity references to set up, so every field starts at its type's default.
        /// </summary>
        public PayRollDeviceEOC()
        {
        }
        
        /// <summary>
        /// The BigInt identity maps to long. The database creates the value, and with
        /// AutoSync.OnInsert it is written back into _DEVICE_ID after an insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEVICE_ID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public long DEVICE_ID
        {
            get
            {
                return this._DEVICE_ID;
            }
            set
            {
                if ((this._DEVICE_ID != value))
                {
                    this.SendPropertyChanging();
                    this._DEVICE_ID = value;
                    this.SendPropertyChanged("DEVICE_ID");
                }
            }
        }
        
        /// <summary>
        /// The BigInt column maps to a nullable long, so values beyond the int range fit, and null
        /// means the column is empty.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEVICE_CARDID", DbType="BigInt")]
        public System.Nullable<long> DEVICE_CARDID
        {
            get
            {
                return this._DEVICE_CARDID;
            }
            set
            {
                if ((this._DEVICE_CARDID != value))
                {
                    this.SendPropertyChanging();
                    this._DEVICE_CARDID = value;
                    this.SendPropertyChanged("DEVICE_CARDID");
                }
            }
        }
        
        /// <summary>
        /// Holds a full date and time, unlike DEVICE_Time, which holds only a TimeSpan. The two are
        /// separate columns, and nothing in these setters keeps them consistent with each other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEVICE_DATETIME", DbType="DateTime")]
        public System.Nullable<System.DateTime> DEVICE_DATETIME
        {
            get
            {
                return this._DEVICE_DATETIME;
            }
            set
            {
                if ((this._DEVICE_DATETIME != value))
                {
                    this.SendPropertyChanging();
                    this._DEVICE_DATETIME = value;
                    this.SendPropertyChanged("DEVICE_DATETIME");
                }
            }
        }
        
        /// <summary>
        /// A plain nullable int column with no association attribute. Unlike PERSONALID in
        /// PayRollDependence, it can be changed at any time without any reference check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEVICE_PersonalId", DbType="Int")]
        public System.Nullable<int> DEVICE_PersonalId
        {
            get
            {
                return this._DEVICE_PersonalId;
            }
            set
            {
                if ((this._DEVICE_PersonalId != value))
                {
                    this.SendPropertyChanging();
                    this._DEVICE_PersonalId = value;
                    this.SendPropertyChanged("DEVICE_PersonalId");
                }
            }
        }
        
        /// <summary>
        /// The Time column maps to a nullable TimeSpan, and the setter places no range limit on the
        /// span it accepts.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEVICE_Time", DbType="Time")]
        public System.Nullable<System.TimeSpan> DEVICE_Time
        {
            get
            {
                return this._DEVICE_Time;
            }
            set
            {
                if ((this._DEVICE_Time != value))
                {
                    this.SendPropertyChanging();
                    this._DEVICE_Time = value;
                    this.SendPropertyChanged("DEVICE_Time");
                }
            }
        }
        
        /// <summary>
        /// Free text of unlimited length. The != test on strings compares content, so assigning an
        /// equal string that is a different instance raises no events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEVICE_TYPEREC1", DbType="NVarChar(MAX)")]
        public string DEVICE_TYPEREC1
        {
            get
            {
                return this._DEVICE_TYPEREC1;
            }
            set
            {
                if ((this._DEVICE_TYPEREC1 != value))
                {
                    this.SendPropertyChanging();
                    this._DEVICE_TYPEREC1 = value;
                    this.SendPropertyChanged("DEVICE_TYPEREC1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEVICE_TYPEREC2", DbType="NVarChar(MAX)")]
        public string DEVICE_TYPEREC2
        {
            get
            {
                return this._DEVICE_TYPEREC2;
            }
            set
            {
                if ((this._DEVICE_TYPEREC2 != value))
                {
                    this.SendPropertyChanging();
                    this._DEVICE_TYPEREC2 = value;
                    this.SendPropertyChanged("DEVICE_TYPEREC2");
                }
            }
        }
        
        /// <summary>
        /// Bit columns map to nullable bools, so this flag and the three after it each have three
        /// states: true, false, or null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEVICE_IsMission", DbType="Bit")]
        public System.Nullable<bool> DEVICE_IsMission
        {
            get
            {
                return this._DEVICE_IsMission;
            }
            set
            {
                if ((this._DEVICE_IsMission != value))
                {
                    this.SendPropertyChanging();
                    this._DEVICE_IsMission = value;
                    this.SendPropertyChanged("DEVICE_IsMission");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEVICE_IsLeaveOfAbsence", DbType="Bit")]
        public System.Nullable<bool> DEVICE_IsLeaveOfAbsence
        {
            get
            {
                return this._DEVICE_IsLeaveOfAbsence;
            }
            set
            {
                if ((this._DEVICE_IsLeaveOfAbsence != value))
                {
                    this.SendPropertyChanging();
                    this._DEVICE_IsLeaveOfAbsence = value;
                    this.SendPropertyChanged("DEVICE_IsLeaveOfAbsence");
                }
            }
        }
        
        /// <summary>
        /// No Name is given in the Column attribute, so the property name itself, spelled as it
        /// stands, is the column name; renaming the property would map it to a different column.
        /// The same holds for every property in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEVICE_stutus", DbType="Bit")]
        public System.Nullable<bool> DEVICE_stutus
        {
            get
            {
                return this._DEVICE_stutus;
            }
            set
            {
                if ((this._DEVICE_stutus != value))
                {
                    this.SendPropertyChanging();
                    this._DEVICE_stutus = value;
                    this.SendPropertyChanged("DEVICE_stutus");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEVICE_ISSAVE", DbType="Bit")]
        public System.Nullable<bool> DEVICE_ISSAVE
        {
            get
            {
                return this._DEVICE_ISSAVE;
            }
            set
            {
                if ((this._DEVICE_ISSAVE != value))
                {
                    this.SendPropertyChanging();
                    this._DEVICE_ISSAVE = value;
                    this.SendPropertyChanged("DEVICE_ISSAVE");
                }
            }
        }
        
        /// <summary>
        /// Free text of unlimited length, stored exactly as assigned, with no parsing or checks in
        /// the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEVICE_RawData", DbType="NVarChar(MAX)")]
        public string DEVICE_RawData
        {
            get
            {
                return this._DEVICE_RawData;
            }
            set
            {
                if ((this._DEVICE_RawData != value))
                {
                    this.SendPropertyChanging();
                    this._DEVICE_RawData = value;
                    this.SendPropertyChanged("DEVICE_RawData");
                }
            }
        }
        
        /// <summary>
        /// This column is DateTime and keeps the time of day, unlike DEPENDENCE_DATESET in
        /// PayRollDependence, which uses Date.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEVICE_DATESET", DbType="DateTime")]
        public System.Nullable<System.DateTime> DEVICE_DATESET
        {
            get
            {
                return this._DEVICE_DATESET;
            }
            set
            {
                if ((this._DEVICE_DATESET != value))
                {
                    this.SendPropertyChanging();
                    this._DEVICE_DATESET = value;
                    this.SendPropertyChanged("DEVICE_DATESET");
                }
            }
        }
        
        /// <summary>
        /// A nullable int column with no association, so nothing in this class ties it to another
        /// table's key.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEVICE_SaveIdLast", DbType="Int")]
        public System.Nullable<int> DEVICE_SaveIdLast
        {
            get
            {
                return this._DEVICE_SaveIdLast;
            }
            set
            {
                if ((this._DEVICE_SaveIdLast != value))
                {
                    this.SendPropertyChanging();
                    this._DEVICE_SaveIdLast = value;
                    this.SendPropertyChanged("DEVICE_SaveIdLast");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Tells listeners that some property is about to change, without naming it, using the
        /// shared arguments. It does nothing when there are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Names the property just written and creates new arguments on each call. It does nothing
        /// when there are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
