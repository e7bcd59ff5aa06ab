/*
 * Maps rows of dbo.SizeTitle for LINQ to SQL: a database-generated key and twenty nullable text
 * columns, SizeTitle1 through SizeTitle20, each NVarChar(250). Every text property repeats one
 * setter shape. An unchanged string is ignored; otherwise the partial Changing hook sees the
 * incoming text, PropertyChanging fires with an empty name, the field takes the new reference,
 * PropertyChanged fires with the property's name and the partial Changed hook runs. The two
 * protected Send methods are the single route to both events, and the static empty-name argument
 * is shared by all instances.
 */
namespace AccountingDataContext
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SizeTitle")]
    public partial class SizeTitle : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Built once and never replaced, so every changing notification from any SizeTitle reuses
        /// it. Handlers must look at the sender, not the argument, to learn which object is
        /// changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// 0 on a new object; the database value arrives only after an insert.
        /// </summary>
        private int _SizeTitle_ID;
        
        /// <summary>
        /// All twenty title fields start null. Null and an empty string are different values both
        /// to the setter's comparison and to the NVarChar column.
        /// </summary>
        private string _SizeTitle1;
        
        private string _SizeTitle2;
        
        private string _SizeTitle3;
        
        private string _SizeTitle4;
        
        private string _SizeTitle5;
        
        private string _SizeTitle6;
        
        private string _SizeTitle7;
        
        private string _SizeTitle8;
        
        private string _SizeTitle9;
        
        private string _SizeTitle10;
        
        private string _SizeTitle11;
        
        private string _SizeTitle12;
        
        private string _SizeTitle13;
        
        private string _SizeTitle14;
        
        private string _SizeTitle15;
        
        private string _SizeTitle16;
        
        private string _SizeTitle17;
        
        private string _SizeTitle18;
        
        private string _SizeTitle19;
        
        private string _SizeTitle20;
        
    #region Extensibility Method Definitions
    /// <summary>
    /// There are twenty-one Changing/Changed pairs, one per mapped column. Any pair left without a
    /// body costs nothing, and the arguments passed to it are not evaluated. A Changing body can
    /// inspect the proposed string or reject it by throwing, leaving the field and subscribers
    /// untouched.
    /// </summary>
    partial void OnSizeTitle_IDChanging(int value);
    partial void OnSizeTitle_IDChanged();
    partial void OnSizeTitle1Changing(string value);
    partial void OnSizeTitle1Changed();
    partial void OnSizeTitle2Changing(string value);
    partial void OnSizeTitle2Changed();
    partial void OnSizeTitle3Changing(string value);
    partial void OnSizeTitle3Changed();
    partial void OnSizeTitle4Changing(string value);
    partial void OnSizeTitle4Changed();
    partial void OnSizeTitle5Changing(string value);
    partial void OnSizeTitle5Changed();
    partial void OnSizeTitle6Changing(string value);
    partial void OnSizeTitle6Changed();
    partial void OnSizeTitle7Changing(string value);
    partial void OnSizeTitle7Changed();
    partial void OnSizeTitle8Changing(string value);
    partial void OnSizeTitle8Changed();
    partial void OnSizeTitle9Changing(string value);
    partial void OnSizeTitle9Changed();
    partial void OnSizeTitle10Changing(string value);
    partial void OnSizeTitle10Changed();
    partial void OnSizeTitle11Changing(string value);
    partial void OnSizeTitle11Changed();
    partial void OnSizeTitle12Changing(string value);
    partial void OnSizeTitle12Changed();
    partial void OnSizeTitle13Changing(string value);
    partial void OnSizeTitle13Changed();
    partial void OnSizeTitle14Changing(string value);
    partial void OnSizeTitle14Changed();
    partial void OnSizeTitle15Changing(string value);
    partial void OnSizeTitle15Changed();
    partial void OnSizeTitle16Changing(string value);
    partial void OnSizeTitle16Changed();
    partial void OnSizeTitle17Changing(string value);
    partial void OnSizeTitle17Changed();
    partial void OnSizeTitle18Changing(string value);
    partial void OnSizeTitle18Changed();
    partial void OnSizeTitle19Changing(string value);
    partial void OnSizeTitle19Changed();
    partial void OnSizeTitle20Changing(string value);
    partial void OnSizeTitle20Changed();
    #endregion

        /// <summary>
        /// Nothing here sets defaults, so a new SizeTitle has every title null and key 0.
        /// </summary>
        public SizeTitle()
        {
        }

        /// <summary>
        /// This is the identity key. LINQ to SQL sends no value for it on insert and, because of
        /// AutoSync.OnInsert, fetches the generated number back into _SizeTitle_ID directly, so no
        /// hook or event fires for that refresh.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int SizeTitle_ID
        {
            get
            {
                return this._SizeTitle_ID;
            }
            set
            {
                // Uses integer comparison, so setting the key to its current value, such as 0 on a
                // new object, does nothing.
                if ((this._SizeTitle_ID != value))
                {
                    this.OnSizeTitle_IDChanging(value);
                    this.SendPropertyChanging();
                    this._SizeTitle_ID = value;
                    this.SendPropertyChanged("SizeTitle_ID");
                    this.OnSizeTitle_IDChanged();
                }
            }
        }
        
        /// <summary>
        /// NVarChar(250) caps each title at 250 UTF-16 code units in the database. The property
        /// accepts longer strings, and the column definition is the only place the limit appears.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle1", DbType="NVarChar(250)")]
        public string SizeTitle1
        {
            get
            {
                return this._SizeTitle1;
            }
            set
            {
                // String != is an ordinal content comparison. "M" to a new "M" raises nothing, "m"
                // to "M" raises the full sequence, and null to "" counts as a change.
                if ((this._SizeTitle1 != value))
                {
                    // Called with the incoming text while _SizeTitle1 still holds the old one.
                    this.OnSizeTitle1Changing(value);
                    // Fires before the assignment so a change-tracking listener can still read the
                    // old title from the field.
                    this.SendPropertyChanging();
                    this._SizeTitle1 = value;
                    // This literal is what PropertyChanged subscribers see. It is written by hand
                    // in each block and must equal the property name.
                    this.SendPropertyChanged("SizeTitle1");
                    // Follows the public event, so a body here runs after subscribers have already
                    // reacted.
                    this.OnSizeTitle1Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle2", DbType="NVarChar(250)")]
        public string SizeTitle2
        {
            get
            {
                return this._SizeTitle2;
            }
            set
            {
                if ((this._SizeTitle2 != value))
                {
                    this.OnSizeTitle2Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle2 = value;
                    this.SendPropertyChanged("SizeTitle2");
                    this.OnSizeTitle2Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle3", DbType="NVarChar(250)")]
        public string SizeTitle3
        {
            get
            {
                return this._SizeTitle3;
            }
            set
            {
                if ((this._SizeTitle3 != value))
                {
                    this.OnSizeTitle3Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle3 = value;
                    this.SendPropertyChanged("SizeTitle3");
                    this.OnSizeTitle3Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle4", DbType="NVarChar(250)")]
        public string SizeTitle4
        {
            get
            {
                return this._SizeTitle4;
            }
            set
            {
                if ((this._SizeTitle4 != value))
                {
                    this.OnSizeTitle4Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle4 = value;
                    this.SendPropertyChanged("SizeTitle4");
                    this.OnSizeTitle4Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle5", DbType="NVarChar(250)")]
        public string SizeTitle5
        {
            get
            {
                return this._SizeTitle5;
            }
            set
            {
                if ((this._SizeTitle5 != value))
                {
                    this.OnSizeTitle5Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle5 = value;
                    this.SendPropertyChanged("SizeTitle5");
                    this.OnSizeTitle5Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle6", DbType="NVarChar(250)")]
        public string SizeTitle6
        {
            get
            {
                return this._SizeTitle6;
            }
            set
            {
                if ((this._SizeTitle6 != value))
                {
                    this.OnSizeTitle6Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle6 = value;
                    this.SendPropertyChanged("SizeTitle6");
                    this.OnSizeTitle6Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle7", DbType="NVarChar(250)")]
        public string SizeTitle7
        {
            get
            {
                return this._SizeTitle7;
            }
            set
            {
                if ((this._SizeTitle7 != value))
                {
                    this.OnSizeTitle7Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle7 = value;
                    this.SendPropertyChanged("SizeTitle7");
                    this.OnSizeTitle7Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle8", DbType="NVarChar(250)")]
        public string SizeTitle8
        {
            get
            {
                return this._SizeTitle8;
            }
            set
            {
                if ((this._SizeTitle8 != value))
                {
                    this.OnSizeTitle8Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle8 = value;
                    this.SendPropertyChanged("SizeTitle8");
                    this.OnSizeTitle8Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle9", DbType="NVarChar(250)")]
        public string SizeTitle9
        {
            get
            {
                return this._SizeTitle9;
            }
            set
            {
                if ((this._SizeTitle9 != value))
                {
                    this.OnSizeTitle9Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle9 = value;
                    this.SendPropertyChanged("SizeTitle9");
                    this.OnSizeTitle9Changed();
                }
            }
        }
        
        /// <summary>
        /// Storage names _SizeTitle10, and LINQ to SQL loads and refreshes this column through that
        /// field. Reading rows from the database therefore never runs this setter or its hooks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle10", DbType="NVarChar(250)")]
        public string SizeTitle10
        {
            get
            {
                return this._SizeTitle10;
            }
            set
            {
                if ((this._SizeTitle10 != value))
                {
                    this.OnSizeTitle10Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle10 = value;
                    this.SendPropertyChanged("SizeTitle10");
                    this.OnSizeTitle10Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle11", DbType="NVarChar(250)")]
        public string SizeTitle11
        {
            get
            {
                return this._SizeTitle11;
            }
            set
            {
                if ((this._SizeTitle11 != value))
                {
                    this.OnSizeTitle11Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle11 = value;
                    this.SendPropertyChanged("SizeTitle11");
                    this.OnSizeTitle11Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle12", DbType="NVarChar(250)")]
        public string SizeTitle12
        {
            get
            {
                return this._SizeTitle12;
            }
            set
            {
                if ((this._SizeTitle12 != value))
                {
                    this.OnSizeTitle12Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle12 = value;
                    this.SendPropertyChanged("SizeTitle12");
                    this.OnSizeTitle12Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle13", DbType="NVarChar(250)")]
        public string SizeTitle13
        {
            get
            {
                return this._SizeTitle13;
            }
            set
            {
                if ((this._SizeTitle13 != value))
                {
                    this.OnSizeTitle13Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle13 = value;
                    this.SendPropertyChanged("SizeTitle13");
                    this.OnSizeTitle13Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle14", DbType="NVarChar(250)")]
        public string SizeTitle14
        {
            get
            {
                return this._SizeTitle14;
            }
            set
            {
                if ((this._SizeTitle14 != value))
                {
                    this.OnSizeTitle14Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle14 = value;
                    this.SendPropertyChanged("SizeTitle14");
                    this.OnSizeTitle14Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle15", DbType="NVarChar(250)")]
        public string SizeTitle15
        {
            get
            {
                return this._SizeTitle15;
            }
            set
            {
                // The comparison is on contents, not references. Reassigning a title copied from
                // another row with identical text leaves this object's notifications silent.
                if ((this._SizeTitle15 != value))
                {
                    this.OnSizeTitle15Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle15 = value;
                    this.SendPropertyChanged("SizeTitle15");
                    this.OnSizeTitle15Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle16", DbType="NVarChar(250)")]
        public string SizeTitle16
        {
            get
            {
                return this._SizeTitle16;
            }
            set
            {
                if ((this._SizeTitle16 != value))
                {
                    this.OnSizeTitle16Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle16 = value;
                    this.SendPropertyChanged("SizeTitle16");
                    this.OnSizeTitle16Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle17", DbType="NVarChar(250)")]
        public string SizeTitle17
        {
            get
            {
                return this._SizeTitle17;
            }
            set
            {
                if ((this._SizeTitle17 != value))
                {
                    this.OnSizeTitle17Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle17 = value;
                    this.SendPropertyChanged("SizeTitle17");
                    this.OnSizeTitle17Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle18", DbType="NVarChar(250)")]
        public string SizeTitle18
        {
            get
            {
                return this._SizeTitle18;
            }
            set
            {
                if ((this._SizeTitle18 != value))
                {
                    this.OnSizeTitle18Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle18 = value;
                    this.SendPropertyChanged("SizeTitle18");
                    this.OnSizeTitle18Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle19", DbType="NVarChar(250)")]
        public string SizeTitle19
        {
            get
            {
                return this._SizeTitle19;
            }
            set
            {
                if ((this._SizeTitle19 != value))
                {
                    this.OnSizeTitle19Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle19 = value;
                    this.SendPropertyChanged("SizeTitle19");
                    this.OnSizeTitle19Changed();
                }
            }
        }
        
        /// <summary>
        /// This is the last numbered title column. Another one would need a field, a hook pair, a
        /// property with its own Storage name and a matching literal for SendPropertyChanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeTitle20", DbType="NVarChar(250)")]
        public string SizeTitle20
        {
            get
            {
                return this._SizeTitle20;
            }
            set
            {
                if ((this._SizeTitle20 != value))
                {
                    this.OnSizeTitle20Changing(value);
                    this.SendPropertyChanging();
                    this._SizeTitle20 = value;
                    this.SendPropertyChanged("SizeTitle20");
                    this.OnSizeTitle20Changed();
                }
            }
        }

        /// <summary>
        /// Handlers attached here run inside the setter and before the write, so an exception from
        /// any of them aborts the assignment.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Handlers receive the property's name, one of the twenty-one literals used in this class.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Every setter calls this right before changing its field, so overriding it in a subclass
        /// affects all twenty-one properties.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers, the event is not invoked.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Builds a new argument for each notification, so the name a handler reads always belongs
        /// to the property just set.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // The field already holds the new value when this runs. A throwing handler leaves
                // the object changed but skips the partial Changed hook.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
