/*
 * Maps rows of dbo.PrimaryFloatCodingDefaultValue for LINQ to SQL: a database-generated integer
 * key plus two nullable columns, Coding and ReferID. Every setter follows one fixed order: partial
 * Changing hook, PropertyChanging, field write, PropertyChanged with the property name, then
 * partial Changed hook. It does nothing when the new value equals the stored one. The two Send
 * methods are the only places the events are raised.
 */
namespace AccountingDataContext
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrimaryFloatCodingDefaultValue")]
    public partial class PrimaryFloatCodingDefaultValue : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _ID;
        
        private System.Nullable<decimal> _Coding;
        
        private System.Nullable<int> _ReferID;
        
    #region Extensibility Method Definitions
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnCodingChanging(System.Nullable<decimal> value);
    partial void OnCodingChanged();
    partial void OnReferIDChanging(System.Nullable<int> value);
    partial void OnReferIDChanged();
    #endregion

        public PrimaryFloatCodingDefaultValue()
        {
        }

        /// <summary>
        /// The database fills this key on insert and LINQ to SQL copies it back into _ID through
        /// Storage, skipping the setter. A new object carries 0 until then.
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
                    this.OnIDChanging(value);
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                    this.OnIDChanged();
                }
            }
        }
        
        /// <summary>
        /// Decimal(18,0) keeps eighteen digits with a scale of zero, so the column holds no
        /// fractional part even though the property is a decimal.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding", DbType="Decimal(18,0)")]
        public System.Nullable<decimal> Coding
        {
            get
            {
                return this._Coding;
            }
            set
            {
                // Decimal equality ignores trailing zeros, so 5 replaced by 5.0 raises no events.
                // Null against 0 is still a change.
                if ((this._Coding != value))
                {
                    this.OnCodingChanging(value);
                    this.SendPropertyChanging();
                    this._Coding = value;
                    this.SendPropertyChanged("Coding");
                    this.OnCodingChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferID", DbType="Int")]
        public System.Nullable<int> ReferID
        {
            get
            {
                return this._ReferID;
            }
            set
            {
                if ((this._ReferID != value))
                {
                    this.OnReferIDChanging(value);
                    this.SendPropertyChanging();
                    this._ReferID = value;
                    this.SendPropertyChanged("ReferID");
                    this.OnReferIDChanged();
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // If a PropertyChanging handler throws, the setter stops here and the field keeps
                // its old value.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A handler that throws here leaves the field already updated and the partial
                // Changed hook skipped.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
