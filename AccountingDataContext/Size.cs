/*
 * Maps rows of dbo.Size for LINQ to SQL: a database-generated key and twenty nullable decimal
 * columns, Size1 through Size20, each declared Decimal(15,4). The twenty value properties differ
 * only in their field, hook pair and the name passed to SendPropertyChanged. Each setter returns
 * early on an equal value; otherwise it calls its partial Changing hook, raises PropertyChanging
 * with a shared empty-name argument, writes the field, raises PropertyChanged with its own name
 * and calls its partial Changed hook. PropertyChanged subscribers can therefore tell which column
 * moved, while PropertyChanging subscribers cannot.
 */
namespace AccountingDataContext
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Size")]
    public partial class Size : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// This is created once for the type and handed to every PropertyChanging call, so raising
        /// that event allocates nothing per assignment, unlike SendPropertyChanged.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Stays 0 on a new object until an insert brings back the database-assigned value.
        /// </summary>
        private int _Size_ID;
        
        /// <summary>
        /// Each of the twenty decimal fields starts as null, so an object saved without touching
        /// them writes NULL into every Size column.
        /// </summary>
        private System.Nullable<decimal> _Size1;
        
        private System.Nullable<decimal> _Size2;
        
        private System.Nullable<decimal> _Size3;
        
        private System.Nullable<decimal> _Size4;
        
        private System.Nullable<decimal> _Size5;
        
        private System.Nullable<decimal> _Size6;
        
        private System.Nullable<decimal> _Size7;
        
        private System.Nullable<decimal> _Size8;
        
        private System.Nullable<decimal> _Size9;
        
        private System.Nullable<decimal> _Size10;
        
        private System.Nullable<decimal> _Size11;
        
        private System.Nullable<decimal> _Size12;
        
        private System.Nullable<decimal> _Size13;
        
        private System.Nullable<decimal> _Size14;
        
        private System.Nullable<decimal> _Size15;
        
        private System.Nullable<decimal> _Size16;
        
        private System.Nullable<decimal> _Size17;
        
        private System.Nullable<decimal> _Size18;
        
        private System.Nullable<decimal> _Size19;
        
        private System.Nullable<decimal> _Size20;
        
    #region Extensibility Method Definitions
    /// <summary>
    /// Each hook pair is optional. When no part of the class supplies a body, calls to it vanish
    /// along with the evaluation of their arguments. A Changing hook receives the incoming value
    /// while the field still holds the old one, so a body can compare both or throw to reject the
    /// assignment before any event fires.
    /// </summary>
    partial void OnSize_IDChanging(int value);
    partial void OnSize_IDChanged();
    partial void OnSize1Changing(System.Nullable<decimal> value);
    partial void OnSize1Changed();
    partial void OnSize2Changing(System.Nullable<decimal> value);
    partial void OnSize2Changed();
    partial void OnSize3Changing(System.Nullable<decimal> value);
    partial void OnSize3Changed();
    partial void OnSize4Changing(System.Nullable<decimal> value);
    partial void OnSize4Changed();
    partial void OnSize5Changing(System.Nullable<decimal> value);
    partial void OnSize5Changed();
    partial void OnSize6Changing(System.Nullable<decimal> value);
    partial void OnSize6Changed();
    partial void OnSize7Changing(System.Nullable<decimal> value);
    partial void OnSize7Changed();
    partial void OnSize8Changing(System.Nullable<decimal> value);
    partial void OnSize8Changed();
    partial void OnSize9Changing(System.Nullable<decimal> value);
    partial void OnSize9Changed();
    partial void OnSize10Changing(System.Nullable<decimal> value);
    partial void OnSize10Changed();
    partial void OnSize11Changing(System.Nullable<decimal> value);
    partial void OnSize11Changed();
    partial void OnSize12Changing(System.Nullable<decimal> value);
    partial void OnSize12Changed();
    partial void OnSize13Changing(System.Nullable<decimal> value);
    partial void OnSize13Changed();
    partial void OnSize14Changing(System.Nullable<decimal> value);
    partial void OnSize14Changed();
    partial void OnSize15Changing(System.Nullable<decimal> value);
    partial void OnSize15Changed();
    partial void OnSize16Changing(System.Nullable<decimal> value);
    partial void OnSize16Changed();
    partial void OnSize17Changing(System.Nullable<decimal> value);
    partial void OnSize17Changed();
    partial void OnSize18Changing(System.Nullable<decimal> value);
    partial void OnSize18Changed();
    partial void OnSize19Changing(System.Nullable<decimal> value);
    partial void OnSize19Changed();
    partial void OnSize20Changing(System.Nullable<decimal> value);
    partial void OnSize20Changed();
    #endregion

        /// <summary>
        /// Does no work, so a new Size has key 0 and all twenty values null until they are set.
        /// </summary>
        public Size()
        {
        }

        /// <summary>
        /// IsDbGenerated with AutoSync.OnInsert means the database picks the key and LINQ to SQL
        /// reads it back after the insert. It writes _Size_ID directly through Storage, so that
        /// refresh fires no notifications and no hooks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int Size_ID
        {
            get
            {
                return this._Size_ID;
            }
            set
            {
                // Assigning the key by hand goes through the same notification path as the other
                // columns.
                if ((this._Size_ID != value))
                {
                    this.OnSize_IDChanging(value);
                    this.SendPropertyChanging();
                    this._Size_ID = value;
                    this.SendPropertyChanged("Size_ID");
                    this.OnSize_IDChanged();
                }
            }
        }
        
        /// <summary>
        /// Decimal(15,4) leaves eleven digits before the point and four after, so the widest value
        /// the column holds is 99,999,999,999.9999. The same limits apply to all twenty Size
        /// columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size1", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size1
        {
            get
            {
                return this._Size1;
            }
            set
            {
                // This is a lifted decimal comparison. 2.5 replaced by 2.50 is equal and raises
                // nothing, while null replaced by 0, or 0 by null, counts as a change and runs the
                // full sequence.
                if ((this._Size1 != value))
                {
                    // Runs first, so the hook sees the new value while _Size1 still holds the old
                    // one. If it throws, no event fires and nothing is written.
                    this.OnSize1Changing(value);
                    // Must come before the write, because a listener that records original values
                    // reads the field during this call.
                    this.SendPropertyChanging();
                    this._Size1 = value;
                    // The literal must match the property name exactly for listeners that look the
                    // property up by name. It is the only clue to which column changed, since the
                    // changing event carries none.
                    this.SendPropertyChanged("Size1");
                    // Runs last, after listeners have already seen the new value, so a body here
                    // reacts to a completed change.
                    this.OnSize1Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size2", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size2
        {
            get
            {
                return this._Size2;
            }
            set
            {
                if ((this._Size2 != value))
                {
                    this.OnSize2Changing(value);
                    this.SendPropertyChanging();
                    this._Size2 = value;
                    this.SendPropertyChanged("Size2");
                    this.OnSize2Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size3", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size3
        {
            get
            {
                return this._Size3;
            }
            set
            {
                if ((this._Size3 != value))
                {
                    this.OnSize3Changing(value);
                    this.SendPropertyChanging();
                    this._Size3 = value;
                    this.SendPropertyChanged("Size3");
                    this.OnSize3Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size4", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size4
        {
            get
            {
                return this._Size4;
            }
            set
            {
                if ((this._Size4 != value))
                {
                    this.OnSize4Changing(value);
                    this.SendPropertyChanging();
                    this._Size4 = value;
                    this.SendPropertyChanged("Size4");
                    this.OnSize4Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size5", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size5
        {
            get
            {
                return this._Size5;
            }
            set
            {
                if ((this._Size5 != value))
                {
                    this.OnSize5Changing(value);
                    this.SendPropertyChanging();
                    this._Size5 = value;
                    this.SendPropertyChanged("Size5");
                    this.OnSize5Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size6", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size6
        {
            get
            {
                return this._Size6;
            }
            set
            {
                if ((this._Size6 != value))
                {
                    this.OnSize6Changing(value);
                    this.SendPropertyChanging();
                    this._Size6 = value;
                    this.SendPropertyChanged("Size6");
                    this.OnSize6Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size7", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size7
        {
            get
            {
                return this._Size7;
            }
            set
            {
                if ((this._Size7 != value))
                {
                    this.OnSize7Changing(value);
                    this.SendPropertyChanging();
                    this._Size7 = value;
                    this.SendPropertyChanged("Size7");
                    this.OnSize7Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size8", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size8
        {
            get
            {
                return this._Size8;
            }
            set
            {
                if ((this._Size8 != value))
                {
                    this.OnSize8Changing(value);
                    this.SendPropertyChanging();
                    this._Size8 = value;
                    this.SendPropertyChanged("Size8");
                    this.OnSize8Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size9", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size9
        {
            get
            {
                return this._Size9;
            }
            set
            {
                if ((this._Size9 != value))
                {
                    this.OnSize9Changing(value);
                    this.SendPropertyChanging();
                    this._Size9 = value;
                    this.SendPropertyChanged("Size9");
                    this.OnSize9Changed();
                }
            }
        }
        
        /// <summary>
        /// Follows the same pattern as Size1. Copying such a block for a new column means changing
        /// the Storage name, the field, both hook names and the literal together.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size10", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size10
        {
            get
            {
                return this._Size10;
            }
            set
            {
                if ((this._Size10 != value))
                {
                    this.OnSize10Changing(value);
                    this.SendPropertyChanging();
                    this._Size10 = value;
                    this.SendPropertyChanged("Size10");
                    this.OnSize10Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size11", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size11
        {
            get
            {
                return this._Size11;
            }
            set
            {
                if ((this._Size11 != value))
                {
                    this.OnSize11Changing(value);
                    this.SendPropertyChanging();
                    this._Size11 = value;
                    this.SendPropertyChanged("Size11");
                    this.OnSize11Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size12", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size12
        {
            get
            {
                return this._Size12;
            }
            set
            {
                if ((this._Size12 != value))
                {
                    this.OnSize12Changing(value);
                    this.SendPropertyChanging();
                    this._Size12 = value;
                    this.SendPropertyChanged("Size12");
                    this.OnSize12Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size13", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size13
        {
            get
            {
                return this._Size13;
            }
            set
            {
                if ((this._Size13 != value))
                {
                    this.OnSize13Changing(value);
                    this.SendPropertyChanging();
                    this._Size13 = value;
                    this.SendPropertyChanged("Size13");
                    this.OnSize13Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size14", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size14
        {
            get
            {
                return this._Size14;
            }
            set
            {
                if ((this._Size14 != value))
                {
                    this.OnSize14Changing(value);
                    this.SendPropertyChanging();
                    this._Size14 = value;
                    this.SendPropertyChanged("Size14");
                    this.OnSize14Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size15", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size15
        {
            get
            {
                return this._Size15;
            }
            set
            {
                // Each column compares only against its own field. Assigning one value to several
                // Size properties raises events only for those whose stored value differs.
                if ((this._Size15 != value))
                {
                    this.OnSize15Changing(value);
                    this.SendPropertyChanging();
                    this._Size15 = value;
                    this.SendPropertyChanged("Size15");
                    this.OnSize15Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size16", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size16
        {
            get
            {
                return this._Size16;
            }
            set
            {
                if ((this._Size16 != value))
                {
                    this.OnSize16Changing(value);
                    this.SendPropertyChanging();
                    this._Size16 = value;
                    this.SendPropertyChanged("Size16");
                    this.OnSize16Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size17", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size17
        {
            get
            {
                return this._Size17;
            }
            set
            {
                if ((this._Size17 != value))
                {
                    this.OnSize17Changing(value);
                    this.SendPropertyChanging();
                    this._Size17 = value;
                    this.SendPropertyChanged("Size17");
                    this.OnSize17Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size18", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size18
        {
            get
            {
                return this._Size18;
            }
            set
            {
                if ((this._Size18 != value))
                {
                    this.OnSize18Changing(value);
                    this.SendPropertyChanging();
                    this._Size18 = value;
                    this.SendPropertyChanged("Size18");
                    this.OnSize18Changed();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size19", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size19
        {
            get
            {
                return this._Size19;
            }
            set
            {
                if ((this._Size19 != value))
                {
                    this.OnSize19Changing(value);
                    this.SendPropertyChanging();
                    this._Size19 = value;
                    this.SendPropertyChanged("Size19");
                    this.OnSize19Changed();
                }
            }
        }
        
        /// <summary>
        /// This is the last of the twenty numbered columns. Its Storage names _Size20, the field
        /// LINQ to SQL reads and writes directly when loading or refreshing the row, bypassing this
        /// setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size20", DbType="Decimal(15,4)")]
        public System.Nullable<decimal> Size20
        {
            get
            {
                return this._Size20;
            }
            set
            {
                if ((this._Size20 != value))
                {
                    this.OnSize20Changing(value);
                    this.SendPropertyChanging();
                    this._Size20 = value;
                    this.SendPropertyChanged("Size20");
                    this.OnSize20Changed();
                }
            }
        }

        /// <summary>
        /// Subscribed handlers run synchronously inside each setter, before the field is written.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Raised after the write, with the property name, so handlers read the new value from the
        /// sender.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual, and every setter routes through here, so a derived class can override it to add
        /// or suppress changing notifications for all twenty-one properties at once.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Objects without subscribers skip the call entirely. With subscribers, each handler
            // runs in turn, and an exception from one stops the setter before the field changes.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Allocates a fresh argument object on every call because the name varies, unlike the
        /// shared changing argument.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Reached only after the field holds the new value. An exception here propagates
                // out of the setter with the write already done and the partial Changed hook
                // skipped.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
