/*
 * Maps one row of the dbo.PayRollTool2 table onto a LINQ to SQL entity whose seventeen mapped
 * properties each wrap a private backing field named by the column attribute's Storage value.
 * Every setter follows the same path: it compares the new value with the field and, only when they
 * differ, raises PropertyChanging, stores the value, then raises PropertyChanged with the
 * property's name. A DataContext tracking the entity relies on the first event arriving before the
 * field changes, so those three steps must keep their order. Column types, nullability and lengths
 * live only in the attributes, not in any code checks.
 */
namespace AccountingDataContext
{
    using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
    
    
    /// <summary>
    /// Only members carrying ColumnAttribute are persisted; the events and the two helper methods
    /// are ignored by the mapper, and column names default to the property names because no Name is
    /// given.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollTool2")]
    public class PayRollTool2 : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared instance with an empty property name is passed for every PropertyChanging
        /// raise, so no allocation happens per set, but listeners learn only that this object is
        /// changing, not which member.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        
        /// <summary>
        /// Filled by the database on insert; see the ID property.
        /// </summary>
        private int _ID;
        
        private string _USID;
        
        private string _Tools_ColorPersent;
        
        private string _Tools_ColorAbsent;
        
        private string _Tools_ColorLeave;
        
        private string _Tools_ColorMission;
        
        private string _Tools_Dictionary;
        
        private string _Tools_Picture;
        
        /// <summary>
        /// Nullable fields map to nullable columns, and a null here is written as SQL NULL.
        /// </summary>
        private System.Nullable<System.DateTime> _Tools_BackUp_Day;
        
        private System.Nullable<int> _Tools_BackUp_PerDay;
        
        private System.Nullable<System.DateTime> _Tools_BackUp_TimeSet;
        
        private System.Nullable<System.DateTime> _Tools_BackUp_TimeBackUp;
        
        private string _Tools_BackUp_DateM;
        
        private string _Tools_BackUp_DateS;
        
        private System.Nullable<System.DateTime> _Tools_Recovery_TimeSet;
        
        private System.Nullable<System.DateTime> _Tools_Recovery_TimeRec;
        
        private System.Nullable<System.DateTime> _Tools_DATESET;
        
        /// <summary>
        /// LINQ to SQL calls this constructor when materialising rows and then writes the backing
        /// fields named in Storage directly, so loading a row raises no change events.
        /// </summary>
        public PayRollTool2()
        {
        }
        
        /// <summary>
        /// IsDbGenerated keeps ID out of the INSERT, and AutoSync.OnInsert makes SubmitChanges read
        /// the identity value back into _ID, so a new object reports 0 until it has been submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, 
            IsDbGenerated=true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // The equality guard makes repeated assignment harmless: setting ID to 7 when it
                // is already 7 raises no events and does not mark the row modified.
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// The setter does no length check, so a string longer than 50 characters is accepted here
        /// and only rejected by SQL Server when SubmitChanges writes it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="NVarChar(50)")]
        public string USID
        {
            get
            {
                return this._USID;
            }
            set
            {
                // String != compares content, so assigning an equal string from a different
                // instance raises nothing and leaves the row unchanged.
                if ((this._USID != value))
                {
                    this.SendPropertyChanging();
                    this._USID = value;
                    this.SendPropertyChanged("USID");
                }
            }
        }
        
        /// <summary>
        /// Like the other NVarChar(50) string properties, null is allowed and stored as SQL NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_ColorPersent", DbType="NVarChar(50)")]
        public string Tools_ColorPersent
        {
            get
            {
                return this._Tools_ColorPersent;
            }
            set
            {
                if ((this._Tools_ColorPersent != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_ColorPersent = value;
                    this.SendPropertyChanged("Tools_ColorPersent");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_ColorAbsent", DbType="NVarChar(50)")]
        public string Tools_ColorAbsent
        {
            get
            {
                return this._Tools_ColorAbsent;
            }
            set
            {
                if ((this._Tools_ColorAbsent != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_ColorAbsent = value;
                    this.SendPropertyChanged("Tools_ColorAbsent");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_ColorLeave", DbType="NVarChar(50)")]
        public string Tools_ColorLeave
        {
            get
            {
                return this._Tools_ColorLeave;
            }
            set
            {
                if ((this._Tools_ColorLeave != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_ColorLeave = value;
                    this.SendPropertyChanged("Tools_ColorLeave");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_ColorMission", DbType="NVarChar(50)")]
        public string Tools_ColorMission
        {
            get
            {
                return this._Tools_ColorMission;
            }
            set
            {
                if ((this._Tools_ColorMission != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_ColorMission = value;
                    this.SendPropertyChanged("Tools_ColorMission");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Dictionary", DbType="NVarChar(50)")]
        public string Tools_Dictionary
        {
            get
            {
                return this._Tools_Dictionary;
            }
            set
            {
                if ((this._Tools_Dictionary != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_Dictionary = value;
                    this.SendPropertyChanged("Tools_Dictionary");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Picture", DbType="NVarChar(50)")]
        public string Tools_Picture
        {
            get
            {
                return this._Tools_Picture;
            }
            set
            {
                if ((this._Tools_Picture != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_Picture = value;
                    this.SendPropertyChanged("Tools_Picture");
                }
            }
        }
        
        /// <summary>
        /// The SQL date type holds no time of day, so a DateTime with a time part comes back at
        /// midnight after a round trip; this holds for every Date-typed column here, including
        /// those whose names contain Time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_Day", DbType="Date")]
        public System.Nullable<System.DateTime> Tools_BackUp_Day
        {
            get
            {
                return this._Tools_BackUp_Day;
            }
            set
            {
                // The lifted != on nullables treats two nulls as equal and null against any value
                // as different, so clearing a null field raises nothing while clearing a set one
                // raises both events.
                if ((this._Tools_BackUp_Day != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_BackUp_Day = value;
                    this.SendPropertyChanged("Tools_BackUp_Day");
                }
            }
        }
        
        /// <summary>
        /// Mapped as a nullable Int column; null and 0 are different values here and both pass the
        /// guard as distinct.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_PerDay", DbType="Int")]
        public System.Nullable<int> Tools_BackUp_PerDay
        {
            get
            {
                return this._Tools_BackUp_PerDay;
            }
            set
            {
                if ((this._Tools_BackUp_PerDay != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_BackUp_PerDay = value;
                    this.SendPropertyChanged("Tools_BackUp_PerDay");
                }
            }
        }
        
        /// <summary>
        /// Despite its name this column is Date-typed, so only the calendar day survives storage.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_TimeSet", DbType="Date")]
        public System.Nullable<System.DateTime> Tools_BackUp_TimeSet
        {
            get
            {
                return this._Tools_BackUp_TimeSet;
            }
            set
            {
                if ((this._Tools_BackUp_TimeSet != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_BackUp_TimeSet = value;
                    this.SendPropertyChanged("Tools_BackUp_TimeSet");
                }
            }
        }
        
        /// <summary>
        /// Same Date mapping as above; any time component assigned here is lost once the row is
        /// saved and reloaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_TimeBackUp", DbType="Date")]
        public System.Nullable<System.DateTime> Tools_BackUp_TimeBackUp
        {
            get
            {
                return this._Tools_BackUp_TimeBackUp;
            }
            set
            {
                if ((this._Tools_BackUp_TimeBackUp != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_BackUp_TimeBackUp = value;
                    this.SendPropertyChanged("Tools_BackUp_TimeBackUp");
                }
            }
        }
        
        /// <summary>
        /// NVarChar(MAX) gives this and Tools_BackUp_DateS no practical length limit, unlike the
        /// 50-character string columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_DateM", DbType="NVarChar(MAX)")]
        public string Tools_BackUp_DateM
        {
            get
            {
                return this._Tools_BackUp_DateM;
            }
            set
            {
                if ((this._Tools_BackUp_DateM != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_BackUp_DateM = value;
                    this.SendPropertyChanged("Tools_BackUp_DateM");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_DateS", DbType="NVarChar(MAX)")]
        public string Tools_BackUp_DateS
        {
            get
            {
                return this._Tools_BackUp_DateS;
            }
            set
            {
                if ((this._Tools_BackUp_DateS != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_BackUp_DateS = value;
                    this.SendPropertyChanged("Tools_BackUp_DateS");
                }
            }
        }
        
        /// <summary>
        /// Another Date column; the setter pattern and null handling match the other nullable
        /// DateTime properties.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Recovery_TimeSet", DbType="Date")]
        public System.Nullable<System.DateTime> Tools_Recovery_TimeSet
        {
            get
            {
                return this._Tools_Recovery_TimeSet;
            }
            set
            {
                if ((this._Tools_Recovery_TimeSet != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_Recovery_TimeSet = value;
                    this.SendPropertyChanged("Tools_Recovery_TimeSet");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Recovery_TimeRec", DbType="Date")]
        public System.Nullable<System.DateTime> Tools_Recovery_TimeRec
        {
            get
            {
                return this._Tools_Recovery_TimeRec;
            }
            set
            {
                if ((this._Tools_Recovery_TimeRec != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_Recovery_TimeRec = value;
                    this.SendPropertyChanged("Tools_Recovery_TimeRec");
                }
            }
        }
        
        /// <summary>
        /// Last mapped column; it follows the same guard, notify and store order as every other
        /// property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_DATESET", DbType="Date")]
        public System.Nullable<System.DateTime> Tools_DATESET
        {
            get
            {
                return this._Tools_DATESET;
            }
            set
            {
                if ((this._Tools_DATESET != value))
                {
                    this.SendPropertyChanging();
                    this._Tools_DATESET = value;
                    this.SendPropertyChanged("Tools_DATESET");
                }
            }
        }
        
        /// <summary>
        /// The DataContext's change tracker subscribes to this when the entity is attached, letting
        /// it record the row as modified before the field is overwritten.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Carries the property name, which data binding uses to refresh only the affected member.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual so a derived class can hook every property change in one place; with no
        /// subscribers the call does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// A new args object is built per raise from the name literal passed by each setter, so
        /// renaming a property without updating that literal leaves listeners watching a name that
        /// is never sent.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
