/*
 * Maps rows of the dbo.CheckState table to objects for LINQ to SQL: an identity key, a required
 * title of up to 250 characters and a nullable bit. Each property setter ignores an assignment
 * equal to the stored value. Otherwise it runs a partial Changing hook, raises PropertyChanging,
 * writes the field, raises PropertyChanged with the property's name and runs a partial Changed
 * hook. Raising PropertyChanging before the write lets a change tracker note the old value while
 * the field still holds it.
 */
namespace AccountingDataContext
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CheckState")]
    public partial class CheckState : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance is shared by every CheckState and every property, so changing notifications
        /// carry an empty property name. A handler learns only that some column of the sender is
        /// about to change, not which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _CheckState_ID;
        
        private string _CheckState_Title;
        
        private System.Nullable<bool> _CheckState_Recycle;
        
    #region Extensibility Method Definitions
    partial void OnCheckState_IDChanging(int value);
    partial void OnCheckState_IDChanged();
    partial void OnCheckState_TitleChanging(string value);
    partial void OnCheckState_TitleChanged();
    partial void OnCheckState_RecycleChanging(System.Nullable<bool> value);
    partial void OnCheckState_RecycleChanged();
    #endregion

        public CheckState()
        {
        }

        /// <summary>
        /// The database assigns this key. With AutoSync.OnInsert, LINQ to SQL reads it back after
        /// an insert and writes it straight into _CheckState_ID through Storage, so that refresh
        /// passes neither the setter nor its notifications. A new object holds 0 until then.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckState_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int CheckState_ID
        {
            get
            {
                return this._CheckState_ID;
            }
            set
            {
                if ((this._CheckState_ID != value))
                {
                    this.OnCheckState_IDChanging(value);
                    this.SendPropertyChanging();
                    this._CheckState_ID = value;
                    this.SendPropertyChanged("CheckState_ID");
                    this.OnCheckState_IDChanged();
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false declares the member non-nullable to the mapping. The setter itself makes
        /// no null check, and a new object starts with null here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckState_Title", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
        public string CheckState_Title
        {
            get
            {
                return this._CheckState_Title;
            }
            set
            {
                // String != compares contents ordinally. Assigning an equal string held in a
                // different instance raises nothing, while a change only in letter case counts as
                // a change.
                if ((this._CheckState_Title != value))
                {
                    this.OnCheckState_TitleChanging(value);
                    this.SendPropertyChanging();
                    this._CheckState_Title = value;
                    this.SendPropertyChanged("CheckState_Title");
                    this.OnCheckState_TitleChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckState_Recycle", DbType="Bit")]
        public System.Nullable<bool> CheckState_Recycle
        {
            get
            {
                return this._CheckState_Recycle;
            }
            set
            {
                // This is a lifted comparison: null to false, or false to null, counts as a
                // change, while null to null does not.
                if ((this._CheckState_Recycle != value))
                {
                    this.OnCheckState_RecycleChanging(value);
                    this.SendPropertyChanging();
                    this._CheckState_Recycle = value;
                    this.SendPropertyChanged("CheckState_Recycle");
                    this.OnCheckState_RecycleChanged();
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
