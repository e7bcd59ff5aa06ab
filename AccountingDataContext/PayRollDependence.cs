/*
 * Maps one row of the dbo.PayRollDependence table to an object that LINQ to SQL can query, track
 * and save. Each column is held in a private field and exposed through a property. Every property
 * setter compares the new value with the stored one, and only when they differ does it raise
 * PropertyChanging, write the field and raise PropertyChanged, which is how a change tracker
 * learns the entity is dirty. PERSONALID is shared by two references to PayRollPersonal: assigning
 * either reference rewrites the key, while assigning the key directly is refused once either
 * reference has been loaded or assigned.
 */
namespace AccountingDataContext
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    
    
    /// <summary>
    /// The Table name binds this class to dbo.PayRollDependence, and each property with a Column
    /// attribute becomes one column of that table. The Storage names tell LINQ to SQL which private
    /// field to read and write directly, bypassing the setters, when it fills an object from a row.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollDependence")]
    public class PayRollDependence : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared instance serves every PropertyChanging notification, because the empty
        /// property name carries no per-property data and so no new arguments are needed per
        /// change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _ID;
        
        private string _USID;
        
        private System.Nullable<int> _PERSONALID;
        
        private string _DEPENDENCE_NCODE;
        
        private string _DEPENDENCE_NAME;
        
        private string _DEPENDENCE_FAMILY;
        
        private string _DEPENDENCE_IDNUM;
        
        private string _DEPENDENCE_FNAME;
        
        private System.Nullable<System.DateTime> _DEPENDENCE_BDATE;
        
        private System.Nullable<bool> _DEPENDENCE_GENDER;
        
        private string _DEPENDENCE_BPLACE;
        
        private string _DEPENDENCE_DEPEND;
        
        private System.Nullable<System.DateTime> _DEPENDENCE_DATESET;
        
        /// <summary>
        /// Holds the PayRollPersonal reference for the first association. Its
        /// HasLoadedOrAssignedValue flag is what the PERSONALID setter checks before allowing a
        /// direct key change.
        /// </summary>
        private EntityRef<PayRollPersonal> _PayRollPersonal;
        
        /// <summary>
        /// Second reference to PayRollPersonal, joined on the same PERSONALID key as
        /// _PayRollPersonal but mirrored in the parent's PayRollDependences1 collection rather than
        /// PayRollDependences.
        /// </summary>
        private EntityRef<PayRollPersonal> _PayRollPersonal1;
        
        public PayRollDependence()
        {
            // Both references start empty, with nothing loaded or assigned, so on a new object
            // PERSONALID can be set directly until one of the association properties is used.
            this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
            this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
        }
        
        /// <summary>
        /// The database generates this identity value. With AutoSync.OnInsert it is read back after
        /// an insert and written through the _ID storage field, so a new object holds 0 until it
        /// has been saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    // PropertyChanging must fire before the field is written so a listening
                    // tracker can capture the old value; fired afterwards, the new value would be
                    // taken as the original.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// The setter itself does not enforce the 20-character limit declared for this column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="NVarChar(20)")]
        public string USID
        {
            get
            {
                return this._USID;
            }
            set
            {
                if ((this._USID != value))
                {
                    this.SendPropertyChanging();
                    this._USID = value;
                    this.SendPropertyChanged("USID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONALID", DbType="Int")]
        public System.Nullable<int> PERSONALID
        {
            get
            {
                return this._PERSONALID;
            }
            set
            {
                if ((this._PERSONALID != value))
                {
                    // Changing the key while either reference is loaded or assigned would put it
                    // out of step with the referenced person, so it throws. For example, after
                    // PayRollPersonal is set to a person whose PERSONALID is 12, setting
                    // PERSONALID to 15 throws, and the key must be changed by assigning a
                    // different PayRollPersonal instead. Because the check sits inside the
                    // inequality test, re-setting 12 does not throw.
                    if ((this._PayRollPersonal.HasLoadedOrAssignedValue || this._PayRollPersonal1.HasLoadedOrAssignedValue))
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PERSONALID = value;
                    this.SendPropertyChanged("PERSONALID");
                }
            }
        }
        
        /// <summary>
        /// The mapping marks this column NOT NULL with CanBeNull false, but the setter itself
        /// accepts null; the non-null rule comes only from this attribute and the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_NCODE", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string DEPENDENCE_NCODE
        {
            get
            {
                return this._DEPENDENCE_NCODE;
            }
            set
            {
                if ((this._DEPENDENCE_NCODE != value))
                {
                    this.SendPropertyChanging();
                    this._DEPENDENCE_NCODE = value;
                    this.SendPropertyChanged("DEPENDENCE_NCODE");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_NAME", DbType="NVarChar(MAX)")]
        public string DEPENDENCE_NAME
        {
            get
            {
                return this._DEPENDENCE_NAME;
            }
            set
            {
                if ((this._DEPENDENCE_NAME != value))
                {
                    this.SendPropertyChanging();
                    this._DEPENDENCE_NAME = value;
                    this.SendPropertyChanged("DEPENDENCE_NAME");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_FAMILY", DbType="NVarChar(MAX)")]
        public string DEPENDENCE_FAMILY
        {
            get
            {
                return this._DEPENDENCE_FAMILY;
            }
            set
            {
                if ((this._DEPENDENCE_FAMILY != value))
                {
                    this.SendPropertyChanging();
                    this._DEPENDENCE_FAMILY = value;
                    this.SendPropertyChanged("DEPENDENCE_FAMILY");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_IDNUM", DbType="NVarChar(MAX)")]
        public string DEPENDENCE_IDNUM
        {
            get
            {
                return this._DEPENDENCE_IDNUM;
            }
            set
            {
                if ((this._DEPENDENCE_IDNUM != value))
                {
                    this.SendPropertyChanging();
                    this._DEPENDENCE_IDNUM = value;
                    this.SendPropertyChanged("DEPENDENCE_IDNUM");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_FNAME", DbType="NVarChar(MAX)")]
        public string DEPENDENCE_FNAME
        {
            get
            {
                return this._DEPENDENCE_FNAME;
            }
            set
            {
                if ((this._DEPENDENCE_FNAME != value))
                {
                    this.SendPropertyChanging();
                    this._DEPENDENCE_FNAME = value;
                    this.SendPropertyChanged("DEPENDENCE_FNAME");
                }
            }
        }
        
        /// <summary>
        /// The Date column type keeps no time of day, so any time part of the assigned DateTime is
        /// not kept in the database. The same holds for DEPENDENCE_DATESET.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_BDATE", DbType="Date")]
        public System.Nullable<System.DateTime> DEPENDENCE_BDATE
        {
            get
            {
                return this._DEPENDENCE_BDATE;
            }
            set
            {
                if ((this._DEPENDENCE_BDATE != value))
                {
                    this.SendPropertyChanging();
                    this._DEPENDENCE_BDATE = value;
                    this.SendPropertyChanged("DEPENDENCE_BDATE");
                }
            }
        }
        
        /// <summary>
        /// Bit maps to a nullable bool, giving three states: true, false, or null when the column
        /// holds no value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_GENDER", DbType="Bit")]
        public System.Nullable<bool> DEPENDENCE_GENDER
        {
            get
            {
                return this._DEPENDENCE_GENDER;
            }
            set
            {
                if ((this._DEPENDENCE_GENDER != value))
                {
                    this.SendPropertyChanging();
                    this._DEPENDENCE_GENDER = value;
                    this.SendPropertyChanged("DEPENDENCE_GENDER");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_BPLACE", DbType="NVarChar(MAX)")]
        public string DEPENDENCE_BPLACE
        {
            get
            {
                return this._DEPENDENCE_BPLACE;
            }
            set
            {
                if ((this._DEPENDENCE_BPLACE != value))
                {
                    this.SendPropertyChanging();
                    this._DEPENDENCE_BPLACE = value;
                    this.SendPropertyChanged("DEPENDENCE_BPLACE");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_DEPEND", DbType="NVarChar(MAX)")]
        public string DEPENDENCE_DEPEND
        {
            get
            {
                return this._DEPENDENCE_DEPEND;
            }
            set
            {
                if ((this._DEPENDENCE_DEPEND != value))
                {
                    this.SendPropertyChanging();
                    this._DEPENDENCE_DEPEND = value;
                    this.SendPropertyChanged("DEPENDENCE_DEPEND");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_DATESET", DbType="Date")]
        public System.Nullable<System.DateTime> DEPENDENCE_DATESET
        {
            get
            {
                return this._DEPENDENCE_DATESET;
            }
            set
            {
                if ((this._DEPENDENCE_DATESET != value))
                {
                    this.SendPropertyChanging();
                    this._DEPENDENCE_DATESET = value;
                    this.SendPropertyChanged("DEPENDENCE_DATESET");
                }
            }
        }
        
        /// <summary>
        /// Joins this row's PERSONALID to the parent's PERSONALID. IsForeignKey marks this side as
        /// the one that holds the key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollDependence", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
        public PayRollPersonal PayRollPersonal
        {
            get
            {
                return this._PayRollPersonal.Entity;
            }
            set
            {
                PayRollPersonal previousValue = this._PayRollPersonal.Entity;
                // The body also runs when the value is unchanged but nothing has yet been loaded
                // or assigned. That first assignment, even of null, marks the reference as
                // assigned and sets the key.
                if (((previousValue != value) 
                            || (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove is called, so any re-entrant call
                        // to this setter made during the removal finds no previous parent to
                        // detach.
                        this._PayRollPersonal.Entity = null;
                        previousValue.PayRollDependences.Remove(this);
                    }
                    this._PayRollPersonal.Entity = value;
                    if ((value != null))
                    {
                        value.PayRollDependences.Add(this);
                        // The key is written to the field rather than through the PERSONALID
                        // setter, which would throw now that the reference is assigned, so no
                        // PERSONALID change event is raised. For example, assigning a person with
                        // PERSONALID 12 sets _PERSONALID to 12.
                        this._PERSONALID = value.PERSONALID;
                    }
                    else
                    {
                        // Assigning null sets the key to null, so the row no longer points at any
                        // person.
                        this._PERSONALID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("PayRollPersonal");
                }
            }
        }
        
        /// <summary>
        /// Second association over the same PERSONALID column. Because both setters write the
        /// single _PERSONALID field, assigning PayRollPersonal1 also changes the key the first
        /// association joins on, and the reverse is also true.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollDependence1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
        public PayRollPersonal PayRollPersonal1
        {
            get
            {
                return this._PayRollPersonal1.Entity;
            }
            set
            {
                PayRollPersonal previousValue = this._PayRollPersonal1.Entity;
                if (((previousValue != value) 
                            || (this._PayRollPersonal1.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._PayRollPersonal1.Entity = null;
                        previousValue.PayRollDependences1.Remove(this);
                    }
                    this._PayRollPersonal1.Entity = value;
                    if ((value != null))
                    {
                        value.PayRollDependences1.Add(this);
                        // Same direct key copy as in PayRollPersonal, bypassing the PERSONALID
                        // setter's reference check.
                        this._PERSONALID = value.PERSONALID;
                    }
                    else
                    {
                        this._PERSONALID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("PayRollPersonal1");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Tells listeners that some property is about to change, without saying which one. It does
        /// nothing when there are no subscribers, and it is virtual so a subclass can extend it.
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
