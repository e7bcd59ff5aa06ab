/*
 * Maps a row of dbo.PayRollEmployerGroup to a LINQ to SQL entity with a database-generated ID, a
 * name and a nullable EmployeGroup_Id. Each setter raises PropertyChanging before a write and
 * PropertyChanged after it, and does so only when the value differs.
 */
namespace AccountingDataContext
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollEmployerGroup")]
    public class PayRollEmployerGroup : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _ID;
        
        private string _EmployerGroup_Name;
        
        private System.Nullable<int> _EmployeGroup_Id;
        
        public PayRollEmployerGroup()
        {
        }
        
        /// <summary>
        /// The database assigns this identity and it is read back after an insert, so a new object
        /// holds 0 until it is saved.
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
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployerGroup_Name", DbType="NVarChar(MAX)")]
        public string EmployerGroup_Name
        {
            get
            {
                return this._EmployerGroup_Name;
            }
            set
            {
                if ((this._EmployerGroup_Name != value))
                {
                    this.SendPropertyChanging();
                    this._EmployerGroup_Name = value;
                    this.SendPropertyChanged("EmployerGroup_Name");
                }
            }
        }
        
        /// <summary>
        /// A plain nullable int column with no association attribute, so nothing here links it to
        /// another entity. With no Name in the Column attribute, the column name is this exact
        /// spelling.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeGroup_Id", DbType="Int")]
        public System.Nullable<int> EmployeGroup_Id
        {
            get
            {
                return this._EmployeGroup_Id;
            }
            set
            {
                if ((this._EmployeGroup_Id != value))
                {
                    this.SendPropertyChanging();
                    this._EmployeGroup_Id = value;
                    this.SendPropertyChanged("EmployeGroup_Id");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Uses the shared empty-name arguments, so listeners are not told which property is
        /// changing. It does nothing when there are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Creates new arguments naming the changed property on each call. It does nothing when
        /// there are no subscribers.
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
