/*
 * Maps a row of dbo.PrintSetting to an object whose properties raise the standard property-change
 * events. Every setter follows one pattern: compare with the stored field, and only on a
 * difference raise PropertyChanging, store the value, then raise PropertyChanged with the
 * property's name. LINQ to SQL fills the private fields named in each ColumnAttribute's Storage
 * directly when reading rows, so loading raises no events; they fire only when code assigns
 * through a property. PrintSetting_ID is the database-generated key and every other column is
 * nullable.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
    /// <summary>
    /// Each instance stands for one row of dbo.PrintSetting; the class is not partial, so any extra
    /// members have to be added here.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.PrintSetting")]
    public class PrintSetting : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args instance with an empty property name serves every PropertyChanging
        /// raise, so nothing is allocated per change and handlers cannot learn from it which
        /// property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Nothing to initialise: fields start at 0 or null until a query or a caller fills them.
        /// </summary>
        public PrintSetting()
        {
        }

        #region PrintSetting_ID
        private int _PrintSetting_ID;

        /// <summary>
        /// IDENTITY with IsDbGenerated means inserts leave this column out and the database picks
        /// the number; AutoSync.OnInsert copies it back into _PrintSetting_ID after the insert, so
        /// a new object reads 0 until SubmitChanges has run.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintSetting_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY",
            IsPrimaryKey = true, IsDbGenerated = true)]
        public int PrintSetting_ID
        {
            get
            {
                return this._PrintSetting_ID;
            }
            set
            {
                // Assigning the value already held, such as 5 over 5, raises nothing.
                if ((this._PrintSetting_ID != value))
                {
                    this.SendPropertyChanging();
                    this._PrintSetting_ID = value;
                    this.SendPropertyChanged("PrintSetting_ID");
                }
            }
        }
        #endregion

        #region PrintSetting_Printer
        private string _PrintSetting_Printer;

        /// <summary>
        /// NVarChar(MAX) puts no length cap on the stored text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintSetting_Printer", DbType = "NVarChar(MAX)")]
        public string PrintSetting_Printer
        {
            get
            {
                return this._PrintSetting_Printer;
            }
            set
            {
                // String != compares text ordinally: "A4" to "a4" counts as a change, and so does
                // null to "".
                if ((this._PrintSetting_Printer != value))
                {
                    this.SendPropertyChanging();
                    this._PrintSetting_Printer = value;
                    this.SendPropertyChanged("PrintSetting_Printer");
                }
            }
        }
        #endregion

        #region PrintSetting_TypeOperation
        private string _PrintSetting_TypeOperation;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintSetting_TypeOperation", DbType = "NVarChar(MAX)")]
        public string PrintSetting_TypeOperation
        {
            get
            {
                return this._PrintSetting_TypeOperation;
            }
            set
            {
                if ((this._PrintSetting_TypeOperation != value))
                {
                    this.SendPropertyChanging();
                    this._PrintSetting_TypeOperation = value;
                    this.SendPropertyChanged("PrintSetting_TypeOperation");
                }
            }
        }
        #endregion

        #region PrintSetting_FormatTitle
        private string _PrintSetting_FormatTitle;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintSetting_FormatTitle", DbType = "NVarChar(MAX)")]
        public string PrintSetting_FormatTitle
        {
            get
            {
                return this._PrintSetting_FormatTitle;
            }
            set
            {
                if ((this._PrintSetting_FormatTitle != value))
                {
                    this.SendPropertyChanging();
                    this._PrintSetting_FormatTitle = value;
                    this.SendPropertyChanged("PrintSetting_FormatTitle");
                }
            }
        }
        #endregion

        #region PrintSetting_Count
        /// <summary>
        /// The DbType has no NOT NULL, so the column accepts NULL, matching the Nullable&lt;int&gt;
        /// field.
        /// </summary>
        private System.Nullable<int> _PrintSetting_Count;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintSetting_Count", DbType = "Int")]
        public System.Nullable<int> PrintSetting_Count
        {
            get
            {
                return this._PrintSetting_Count;
            }
            set
            {
                // Lifted comparison: null and 0 are unequal, so clearing a count of 0 to null, or
                // the reverse, raises both events.
                if ((this._PrintSetting_Count != value))
                {
                    this.SendPropertyChanging();
                    this._PrintSetting_Count = value;
                    this.SendPropertyChanged("PrintSetting_Count");
                }
            }
        }
        #endregion

        #region PrintSetting_IsActive
        /// <summary>
        /// Three states: true, false and null; nothing in this class treats null as false.
        /// </summary>
        private System.Nullable<bool> _PrintSetting_IsActive;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintSetting_IsActive", DbType = "Bit")]
        public System.Nullable<bool> PrintSetting_IsActive
        {
            get
            {
                return this._PrintSetting_IsActive;
            }
            set
            {
                // Changing from null to false counts as a change and raises both events.
                if ((this._PrintSetting_IsActive != value))
                {
                    this.SendPropertyChanging();
                    this._PrintSetting_IsActive = value;
                    this.SendPropertyChanged("PrintSetting_IsActive");
                }
            }
        }
        #endregion

        #region PrintSetting_USID
        private System.Nullable<int> _PrintSetting_USID;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintSetting_USID", DbType = "Int")]
        public System.Nullable<int> PrintSetting_USID
        {
            get
            {
                return this._PrintSetting_USID;
            }
            set
            {
                if ((this._PrintSetting_USID != value))
                {
                    this.SendPropertyChanging();
                    this._PrintSetting_USID = value;
                    this.SendPropertyChanged("PrintSetting_USID");
                }
            }
        }
        #endregion

        #region PrintSetting_DateSet
        /// <summary>
        /// SQL Server DateTime keeps time in steps of about 3 ms, so a value read back after saving
        /// may differ in its last digits from the one assigned.
        /// </summary>
        private System.Nullable<System.DateTime> _PrintSetting_DateSet;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintSetting_DateSet", DbType = "DateTime")]
        public System.Nullable<System.DateTime> PrintSetting_DateSet
        {
            get
            {
                return this._PrintSetting_DateSet;
            }
            set
            {
                // DateTime equality compares ticks only, so the same ticks with a different Kind
                // count as equal and raise nothing.
                if ((this._PrintSetting_DateSet != value))
                {
                    this.SendPropertyChanging();
                    this._PrintSetting_DateSet = value;
                    this.SendPropertyChanged("PrintSetting_DateSet");
                }
            }
        }
        #endregion

        #region PrintSetting_PreShow
        private System.Nullable<bool> _PrintSetting_PreShow;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintSetting_PreShow", DbType = "Bit")]
        public System.Nullable<bool> PrintSetting_PreShow
        {
            get
            {
                return this._PrintSetting_PreShow;
            }
            set
            {
                if ((this._PrintSetting_PreShow != value))
                {
                    this.SendPropertyChanging();
                    this._PrintSetting_PreShow = value;
                    this.SendPropertyChanged("PrintSetting_PreShow");
                }
            }
        }
        #endregion

        #region PrintSetting_Receyle
        private System.Nullable<bool> _PrintSetting_Receyle;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintSetting_Receyle", DbType = "Bit")]
        public System.Nullable<bool> PrintSetting_Receyle
        {
            get
            {
                return this._PrintSetting_Receyle;
            }
            set
            {
                if ((this._PrintSetting_Receyle != value))
                {
                    this.SendPropertyChanging();
                    this._PrintSetting_Receyle = value;
                    this.SendPropertyChanged("PrintSetting_Receyle");
                }
            }
        }
        #endregion

        #region PrintSetting_RceyleDate
        private System.Nullable<System.DateTime> _PrintSetting_RceyleDate;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintSetting_RceyleDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> PrintSetting_RceyleDate
        {
            get
            {
                return this._PrintSetting_RceyleDate;
            }
            set
            {
                if ((this._PrintSetting_RceyleDate != value))
                {
                    this.SendPropertyChanging();
                    this._PrintSetting_RceyleDate = value;
                    this.SendPropertyChanged("PrintSetting_RceyleDate");
                }
            }
        }
        #endregion

        #region PrintSetting_ReceyleUserId
        private System.Nullable<int> _PrintSetting_ReceyleUserId;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintSetting_ReceyleUserId", DbType = "Int")]
        public System.Nullable<int> PrintSetting_ReceyleUserId
        {
            get
            {
                return this._PrintSetting_ReceyleUserId;
            }
            set
            {
                if ((this._PrintSetting_ReceyleUserId != value))
                {
                    this.SendPropertyChanging();
                    this._PrintSetting_ReceyleUserId = value;
                    this.SendPropertyChanged("PrintSetting_ReceyleUserId");
                }
            }
        }
        #endregion

        #region PrintSetting_Format
        /// <summary>
        /// Separate from PrintSetting_FormatTitle; neither setter updates the other.
        /// </summary>
        private System.Nullable<int> _PrintSetting_Format;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintSetting_Format", DbType = "Int")]
        public System.Nullable<int> PrintSetting_Format
        {
            get
            {
                return this._PrintSetting_Format;
            }
            set
            {
                if ((this._PrintSetting_Format != value))
                {
                    this.SendPropertyChanging();
                    this._PrintSetting_Format = value;
                    this.SendPropertyChanged("PrintSetting_Format");
                }
            }
        }
        #endregion



        /// <summary>
        /// A DataContext tracking this entity listens here; raising it before each store lets the
        /// context learn the entity is about to change.
        /// </summary>
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after the new value is stored, carrying the property's name.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging with the shared empty-name args, and does nothing when there are
        /// no subscribers; virtual, so a subclass can change how the raise happens.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds fresh args with propertyName on each call; the setters pass the names as
        /// literals, so renaming a property means editing its string too, or listeners keep getting
        /// the old name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
