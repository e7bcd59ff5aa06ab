/*
 * Maps three database tables to LINQ to SQL entity classes. Each public property is bound to a
 * column by its Column attribute, and its value lives in the private field named in Storage, which
 * the mapping fills directly when it loads a row. Every setter compares the new value with the
 * field and does nothing when they are equal. Otherwise it raises PropertyChanging, assigns the
 * field, then raises PropertyChanged with the property name, so a DataContext tracking the object
 * sees the edit before SubmitChanges builds its UPDATE. Company also owns two child collections,
 * and their attach and detach callbacks keep each child's Company reference in step with the
 * collection holding it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
    /// <summary>
    /// One instance stands for one row of dbo.ServerSetting. It has four mapped columns, and only
    /// the key is produced by the database.
    /// </summary>
    [Table(Name = "dbo.ServerSetting")]
    public class ServerSetting : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every ServerSetting instance and reused on each raise, because its property
        /// name is empty and it carries nothing specific to a call. Listeners of PropertyChanging
        /// therefore learn only which object is about to change, not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Written by the database on insert, so for a new, unsaved object it stays 0 until
        /// SubmitChanges reads the identity back.
        /// </summary>
        private int _ServerSettingid;
        private string _ServerAddress;
        private string _ConnectionString;
        /// <summary>
        /// Non-nullable, so a new object that never has UserID assigned is inserted with 0, which
        /// satisfies the NOT NULL column.
        /// </summary>
        private int _UserID;

        /// <summary>
        /// Raised before a field changes, always with the shared empty-name arguments.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// Raised after a field changes, with the name of the property whose value was replaced.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Leaves every field at its default: null for the strings and 0 for both ints.
        /// </summary>
        public ServerSetting()
        {
        }

        /// <summary>
        /// Primary key filled by the database. AutoSync.OnInsert makes the context copy the
        /// generated value into _ServerSettingid after the INSERT, and that copy goes through the
        /// field, not this setter.
        /// </summary>
        [Column(Storage = "_ServerSettingid", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ServerSettingid
        {
            get { return _ServerSettingid; }
            set
            {
                // Strings compare by content, so assigning an equal string raises no events and
                // the object is not treated as modified for this property.
                if (_ServerSettingid != value)
                {
                    // Raising before the assignment lets a listener still read the old value from
                    // the object; the changed event follows only after the field holds the new
                    // one.
                    SendPropertyChanging();
                    _ServerSettingid = value;
                    SendPropertyChanged("ServerSettingid");
                }
            }
        }

        /// <summary>
        /// No NOT NULL in the DbType, so null is a valid value here and is written as a database
        /// NULL.
        /// </summary>
        [Column(Storage = "_ServerAddress", DbType = "NVarChar(MAX)")]
        public string ServerAddress
        {
            get { return _ServerAddress; }
            set
            {
                if (_ServerAddress != value)
                {
                    SendPropertyChanging();
                    _ServerAddress = value;
                    SendPropertyChanged("ServerAddress");
                }
            }
        }

        /// <summary>
        /// Same pattern as ServerAddress: an unlimited-length, nullable text column with change
        /// notification around the assignment.
        /// </summary>
        [Column(Storage = "_ConnectionString", DbType = "NVarChar(MAX)")]
        public string ConnectionString
        {
            get { return _ConnectionString; }
            set
            {
                if (_ConnectionString != value)
                {
                    SendPropertyChanging();
                    _ConnectionString = value;
                    SendPropertyChanged("ConnectionString");
                }
            }
        }

        /// <summary>
        /// Setting 0 on a fresh object fires nothing, because the field already holds 0.
        /// </summary>
        [Column(Storage = "_UserID", DbType = "Int NOT NULL")]
        public int UserID
        {
            get { return _UserID; }
            set
            {
                if (_UserID != value)
                {
                    SendPropertyChanging();
                    _UserID = value;
                    SendPropertyChanged("UserID");
                }
            }
        }

        /// <summary>
        /// Shared by all setters of this class. Derived classes may override it, since it is
        /// virtual and protected.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscriber nothing is raised and the assignment in the setter still happens.
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new argument object is built on every call, because each one carries the property name
        /// passed in by the setter.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// One instance stands for one row of dbo.LogCheque. Every column except the identity key is
    /// nullable, so a row can be saved with only some values filled in.
    /// </summary>
    [Table(Name = "dbo.LogCheque")]
    public class LogCheque : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Same role as in ServerSetting: a single empty-name argument object reused for every
        /// PropertyChanging raise of this class.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _LogCheque_Id;
        /// <summary>
        /// Nullable so that a missing value maps to a database NULL rather than to 0.
        /// </summary>
        private int? _LogCheque_ChequeId;
        /// <summary>
        /// Old and New string columns are plain, separate fields; nothing in this class copies one
        /// into the other or compares them.
        /// </summary>
        private string _LogCheque_SerialIdOld;
        private string _LogCheque_SerialIdNew;
        private DateTime? _LogCheque_NewCalenderDate;
        private DateTime? _LogCheque_OldCalenderDate;
        /// <summary>
        /// decimal? so an absent amount stays null rather than becoming 0.
        /// </summary>
        private decimal? _LogCheque_OldAmount;
        private decimal? _LogCheque_NewAmount;
        private int? _LogCheque_ChequeOwnerID;
        private string _LogCheque_Description;
        private int? _LogCheque_USID;
        private int? _LogCheque_USID_TahvilDahande;
        private int? _LogCheque_USID_TahvilGirande;
        /// <summary>
        /// Held as a raw nullable int; this class gives its values no meaning and does not check
        /// them.
        /// </summary>
        private int? _LogCheque_Type;
        private DateTime? _LogCheque_DateSet;
        private string _LogCheque_RowIdOld;
        private string _LogCheque_RowIdNew;
        private DateTime? _LogCheque_Date;

        /// <summary>
        /// Raised before any column field changes, with the shared empty-name arguments.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// All nullable fields start as null and the key starts as 0 until the database assigns it
        /// on insert.
        /// </summary>
        public LogCheque()
        {
        }

        /// <summary>
        /// Identity key: the database generates it and AutoSync.OnInsert copies it into
        /// _LogCheque_Id after SubmitChanges inserts the row.
        /// </summary>
        [Column(Storage = "_LogCheque_Id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int LogCheque_Id
        {
            get { return _LogCheque_Id; }
            set
            {
                if (_LogCheque_Id != value)
                {
                    SendPropertyChanging();
                    _LogCheque_Id = value;
                    SendPropertyChanged("LogCheque_Id");
                }
            }
        }

        /// <summary>
        /// The inequality is lifted over nullables. Changing null to 5 raises both events, null to
        /// null raises none, and 5 to null raises both.
        /// </summary>
        [Column(Storage = "_LogCheque_ChequeId", DbType = "Int")]
        public int? LogCheque_ChequeId
        {
            get { return _LogCheque_ChequeId; }
            set
            {
                // This check compares the stored field, so a value the mapping loaded straight
                // into the field counts as the current one.
                if (_LogCheque_ChequeId != value)
                {
                    SendPropertyChanging();
                    _LogCheque_ChequeId = value;
                    SendPropertyChanged("LogCheque_ChequeId");
                }
            }
        }

        /// <summary>
        /// The 50-character limit exists only in the DbType. The setter does not check length, so a
        /// longer string reaches the database unchecked at submit.
        /// </summary>
        [Column(Storage = "_LogCheque_SerialIdOld", DbType = "NVarChar(50)")]
        public string LogCheque_SerialIdOld
        {
            get { return _LogCheque_SerialIdOld; }
            set
            {
                if (_LogCheque_SerialIdOld != value)
                {
                    SendPropertyChanging();
                    _LogCheque_SerialIdOld = value;
                    SendPropertyChanged("LogCheque_SerialIdOld");
                }
            }
        }

        [Column(Storage = "_LogCheque_SerialIdNew", DbType = "NVarChar(50)")]
        public string LogCheque_SerialIdNew
        {
            get { return _LogCheque_SerialIdNew; }
            set
            {
                if (_LogCheque_SerialIdNew != value)
                {
                    SendPropertyChanging();
                    _LogCheque_SerialIdNew = value;
                    SendPropertyChanged("LogCheque_SerialIdNew");
                }
            }
        }

        /// <summary>
        /// DateTime equality compares ticks only, so two values at the same instant but with a
        /// different Kind count as equal and raise no events.
        /// </summary>
        [Column(Storage = "_LogCheque_NewCalenderDate", DbType = "DateTime")]
        public DateTime? LogCheque_NewCalenderDate
        {
            get { return _LogCheque_NewCalenderDate; }
            set
            {
                if (_LogCheque_NewCalenderDate != value)
                {
                    SendPropertyChanging();
                    _LogCheque_NewCalenderDate = value;
                    SendPropertyChanged("LogCheque_NewCalenderDate");
                }
            }
        }

        [Column(Storage = "_LogCheque_OldCalenderDate", DbType = "DateTime")]
        public DateTime? LogCheque_OldCalenderDate
        {
            get { return _LogCheque_OldCalenderDate; }
            set
            {
                if (_LogCheque_OldCalenderDate != value)
                {
                    SendPropertyChanging();
                    _LogCheque_OldCalenderDate = value;
                    SendPropertyChanged("LogCheque_OldCalenderDate");
                }
            }
        }

        /// <summary>
        /// Money keeps four decimal places in the database, so digits beyond that in the decimal
        /// are not kept once saved.
        /// </summary>
        [Column(Storage = "_LogCheque_OldAmount", DbType = "Money")]
        public decimal? LogCheque_OldAmount
        {
            get { return _LogCheque_OldAmount; }
            set
            {
                // Decimal equality ignores scale. Replacing 1.0 with 1.00 counts as no change, so
                // the field keeps 1.0 and no events fire.
                if (_LogCheque_OldAmount != value)
                {
                    SendPropertyChanging();
                    _LogCheque_OldAmount = value;
                    SendPropertyChanged("LogCheque_OldAmount");
                }
            }
        }

        [Column(Storage = "_LogCheque_NewAmount", DbType = "Money")]
        public decimal? LogCheque_NewAmount
        {
            get { return _LogCheque_NewAmount; }
            set
            {
                if (_LogCheque_NewAmount != value)
                {
                    SendPropertyChanging();
                    _LogCheque_NewAmount = value;
                    SendPropertyChanged("LogCheque_NewAmount");
                }
            }
        }

        [Column(Storage = "_LogCheque_ChequeOwnerID", DbType = "Int")]
        public int? LogCheque_ChequeOwnerID
        {
            get { return _LogCheque_ChequeOwnerID; }
            set
            {
                if (_LogCheque_ChequeOwnerID != value)
                {
                    SendPropertyChanging();
                    _LogCheque_ChequeOwnerID = value;
                    SendPropertyChanged("LogCheque_ChequeOwnerID");
                }
            }
        }

        /// <summary>
        /// Unlimited-length, nullable text, unlike the 50-character serial and row-id columns.
        /// </summary>
        [Column(Storage = "_LogCheque_Description", DbType = "NVarChar(MAX)")]
        public string LogCheque_Description
        {
            get { return _LogCheque_Description; }
            set
            {
                if (_LogCheque_Description != value)
                {
                    SendPropertyChanging();
                    _LogCheque_Description = value;
                    SendPropertyChanged("LogCheque_Description");
                }
            }
        }

        /// <summary>
        /// These int? columns carry no Association attribute, so LINQ to SQL treats them as plain
        /// values and the class has no navigation property for them.
        /// </summary>
        [Column(Storage = "_LogCheque_USID", DbType = "Int")]
        public int? LogCheque_USID
        {
            get { return _LogCheque_USID; }
            set
            {
                if (_LogCheque_USID != value)
                {
                    SendPropertyChanging();
                    _LogCheque_USID = value;
                    SendPropertyChanged("LogCheque_USID");
                }
            }
        }

        /// <summary>
        /// Mapped like LogCheque_USID: a nullable int column compared by value in the setter.
        /// </summary>
        [Column(Storage = "_LogCheque_USID_TahvilDahande", DbType = "Int")]
        public int? LogCheque_USID_TahvilDahande
        {
            get { return _LogCheque_USID_TahvilDahande; }
            set
            {
                if (_LogCheque_USID_TahvilDahande != value)
                {
                    SendPropertyChanging();
                    _LogCheque_USID_TahvilDahande = value;
                    SendPropertyChanged("LogCheque_USID_TahvilDahande");
                }
            }
        }

        /// <summary>
        /// Same pattern as the two columns before it: a nullable int with no link to another
        /// entity.
        /// </summary>
        [Column(Storage = "_LogCheque_USID_TahvilGirande", DbType = "Int")]
        public int? LogCheque_USID_TahvilGirande
        {
            get { return _LogCheque_USID_TahvilGirande; }
            set
            {
                if (_LogCheque_USID_TahvilGirande != value)
                {
                    SendPropertyChanging();
                    _LogCheque_USID_TahvilGirande = value;
                    SendPropertyChanged("LogCheque_USID_TahvilGirande");
                }
            }
        }

        [Column(Storage = "_LogCheque_Type", DbType = "Int")]
        public int? LogCheque_Type
        {
            get { return _LogCheque_Type; }
            set
            {
                if (_LogCheque_Type != value)
                {
                    SendPropertyChanging();
                    _LogCheque_Type = value;
                    SendPropertyChanged("LogCheque_Type");
                }
            }
        }

        /// <summary>
        /// Stored exactly as set. This class never fills it in automatically, so it stays null
        /// unless a caller assigns it.
        /// </summary>
        [Column(Storage = "_LogCheque_DateSet", DbType = "DateTime")]
        public DateTime? LogCheque_DateSet
        {
            get { return _LogCheque_DateSet; }
            set
            {
                if (_LogCheque_DateSet != value)
                {
                    SendPropertyChanging();
                    _LogCheque_DateSet = value;
                    SendPropertyChanged("LogCheque_DateSet");
                }
            }
        }

        /// <summary>
        /// Limited to 50 characters like the serial columns, again with no length check in the
        /// setter.
        /// </summary>
        [Column(Storage = "_LogCheque_RowIdOld", DbType = "NVarChar(50)")]
        public string LogCheque_RowIdOld
        {
            get { return _LogCheque_RowIdOld; }
            set
            {
                if (_LogCheque_RowIdOld != value)
                {
                    SendPropertyChanging();
                    _LogCheque_RowIdOld = value;
                    SendPropertyChanged("LogCheque_RowIdOld");
                }
            }
        }

        [Column(Storage = "_LogCheque_RowIdNew", DbType = "NVarChar(50)")]
        public string LogCheque_RowIdNew
        {
            get { return _LogCheque_RowIdNew; }
            set
            {
                if (_LogCheque_RowIdNew != value)
                {
                    SendPropertyChanging();
                    _LogCheque_RowIdNew = value;
                    SendPropertyChanged("LogCheque_RowIdNew");
                }
            }
        }

        /// <summary>
        /// A separate column from LogCheque_DateSet; each is set independently and neither is
        /// derived from the other.
        /// </summary>
        [Column(Storage = "_LogCheque_Date", DbType = "DateTime")]
        public DateTime? LogCheque_Date
        {
            get { return _LogCheque_Date; }
            set
            {
                if (_LogCheque_Date != value)
                {
                    SendPropertyChanging();
                    _LogCheque_Date = value;
                    SendPropertyChanged("LogCheque_Date");
                }
            }
        }

        /// <summary>
        /// Called by every setter before assignment, always passing the shared empty-name
        /// arguments.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Called after assignment with the literal name the setter passes in, so a renamed
        /// property must also change its string here.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// One instance stands for one row of dbo.Company. Besides its scalar columns it exposes two
    /// one-to-many collections whose rows point back to it through Company_ID.
    /// </summary>
    [Table(Name = "dbo.Company")]
    public class Company : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared, reused argument object with an empty property name, as in the other two entity
        /// classes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _Company_ID;
        private string _Company_Name;
        private string _Company_Register_ID;
        private string _Company_Company_Type;
        private string _Company_Activity_Type;
        private string _Company_Activity_Issiue;
        private string _Company_Economic_Code;
        private string _Company_Email;
        private string _Company_Central_Ofiice_Address;
        private string _Company_Manufactor_Address;
        private string _Company_WebSite;
        private string _Company_Headertext1;
        private string _Company_HeaderText2;
        private DateTime? _Company_Register_Date;
        /// <summary>
        /// Binary holds the bytes of the Image column. Its null value means the column is NULL.
        /// </summary>
        private Binary _Company_LogoPicture;
        private string _Company_Tell1;
        private string _Company_Tell2;
        private string _Company_Tell3;
        private string _Company_NationalCode;
        private string _Company_PostalCode;
        /// <summary>
        /// A nullable int with no Association attribute, so no related entity is loaded through it.
        /// </summary>
        private int? _Company_CityZoneID;
        private string _Company_Fax;
        /// <summary>
        /// The collection backing Faxes. It is created once in the constructor and never replaced,
        /// because the Faxes setter only reassigns its contents.
        /// </summary>
        private EntitySet<Fax> _Faxes;
        private EntitySet<Tell> _Tells;

        /// <summary>
        /// The attach and detach callbacks also raise this, so adding or removing a child reports
        /// the company as changing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Both collections must exist before any child is added. The callbacks passed here are
        /// what keep each child's back-reference in line with the collection.
        /// </summary>
        public Company()
        {
            // attach_Faxes runs when an entity is added to the set and detach_Faxes when one is
            // removed.
            _Faxes = new EntitySet<Fax>(attach_Faxes, detach_Faxes);
            _Tells = new EntitySet<Tell>(attach_Tells, detach_Tells);
        }

        /// <summary>
        /// Identity key copied back after insert. The Faxes and Tells associations match their rows
        /// against this value through ThisKey.
        /// </summary>
        [Column(Storage = "_Company_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Company_ID
        {
            get { return _Company_ID; }
            set
            {
                // Ints compare by value, so reassigning the same id raises nothing.
                if (_Company_ID != value)
                {
                    SendPropertyChanging();
                    _Company_ID = value;
                    SendPropertyChanged("Company_ID");
                }
            }
        }

        /// <summary>
        /// Like the other Company text columns, unlimited in length and nullable.
        /// </summary>
        [Column(Storage = "_Company_Name", DbType = "NVarChar(MAX)")]
        public string Company_Name
        {
            get { return _Company_Name; }
            set
            {
                if (_Company_Name != value)
                {
                    SendPropertyChanging();
                    _Company_Name = value;
                    SendPropertyChanged("Company_Name");
                }
            }
        }

        [Column(Storage = "_Company_Register_ID", DbType = "NVarChar(MAX)")]
        public string Company_Register_ID
        {
            get { return _Company_Register_ID; }
            set
            {
                if (_Company_Register_ID != value)
                {
                    SendPropertyChanging();
                    _Company_Register_ID = value;
                    SendPropertyChanged("Company_Register_ID");
                }
            }
        }

        [Column(Storage = "_Company_Company_Type", DbType = "NVarChar(MAX)")]
        public string Company_Company_Type
        {
            get { return _Company_Company_Type; }
            set
            {
                if (_Company_Company_Type != value)
                {
                    SendPropertyChanging();
                    _Company_Company_Type = value;
                    SendPropertyChanged("Company_Company_Type");
                }
            }
        }

        [Column(Storage = "_Company_Activity_Type", DbType = "NVarChar(MAX)")]
        public string Company_Activity_Type
        {
            get { return _Company_Activity_Type; }
            set
            {
                if (_Company_Activity_Type != value)
                {
                    SendPropertyChanging();
                    _Company_Activity_Type = value;
                    SendPropertyChanged("Company_Activity_Type");
                }
            }
        }

        [Column(Storage = "_Company_Activity_Issiue", DbType = "NVarChar(MAX)")]
        public string Company_Activity_Issiue
        {
            get { return _Company_Activity_Issiue; }
            set
            {
                if (_Company_Activity_Issiue != value)
                {
                    SendPropertyChanging();
                    _Company_Activity_Issiue = value;
                    SendPropertyChanged("Company_Activity_Issiue");
                }
            }
        }

        [Column(Storage = "_Company_Economic_Code", DbType = "NVarChar(MAX)")]
        public string Company_Economic_Code
        {
            get { return _Company_Economic_Code; }
            set
            {
                if (_Company_Economic_Code != value)
                {
                    SendPropertyChanging();
                    _Company_Economic_Code = value;
                    SendPropertyChanged("Company_Economic_Code");
                }
            }
        }

        [Column(Storage = "_Company_Email", DbType = "NVarChar(MAX)")]
        public string Company_Email
        {
            get { return _Company_Email; }
            set
            {
                if (_Company_Email != value)
                {
                    SendPropertyChanging();
                    _Company_Email = value;
                    SendPropertyChanged("Company_Email");
                }
            }
        }

        [Column(Storage = "_Company_Central_Ofiice_Address", DbType = "NVarChar(MAX)")]
        public string Company_Central_Ofiice_Address
        {
            get { return _Company_Central_Ofiice_Address; }
            set
            {
                if (_Company_Central_Ofiice_Address != value)
                {
                    SendPropertyChanging();
                    _Company_Central_Ofiice_Address = value;
                    SendPropertyChanged("Company_Central_Ofiice_Address");
                }
            }
        }

        [Column(Storage = "_Company_Manufactor_Address", DbType = "NVarChar(MAX)")]
        public string Company_Manufactor_Address
        {
            get { return _Company_Manufactor_Address; }
            set
            {
                if (_Company_Manufactor_Address != value)
                {
                    SendPropertyChanging();
                    _Company_Manufactor_Address = value;
                    SendPropertyChanged("Company_Manufactor_Address");
                }
            }
        }

        [Column(Storage = "_Company_WebSite", DbType = "NVarChar(MAX)")]
        public string Company_WebSite
        {
            get { return _Company_WebSite; }
            set
            {
                if (_Company_WebSite != value)
                {
                    SendPropertyChanging();
                    _Company_WebSite = value;
                    SendPropertyChanged("Company_WebSite");
                }
            }
        }

        [Column(Storage = "_Company_Headertext1", DbType = "NVarChar(MAX)")]
        public string Company_Headertext1
        {
            get { return _Company_Headertext1; }
            set
            {
                if (_Company_Headertext1 != value)
                {
                    SendPropertyChanging();
                    _Company_Headertext1 = value;
                    SendPropertyChanged("Company_Headertext1");
                }
            }
        }

        [Column(Storage = "_Company_HeaderText2", DbType = "NVarChar(MAX)")]
        public string Company_HeaderText2
        {
            get { return _Company_HeaderText2; }
            set
            {
                if (_Company_HeaderText2 != value)
                {
                    SendPropertyChanging();
                    _Company_HeaderText2 = value;
                    SendPropertyChanged("Company_HeaderText2");
                }
            }
        }

        /// <summary>
        /// The Date column type stores no time of day, so a value set to 14:30 comes back at
        /// midnight after a reload.
        /// </summary>
        [Column(Storage = "_Company_Register_Date", DbType = "Date")]
        public DateTime? Company_Register_Date
        {
            get { return _Company_Register_Date; }
            set
            {
                // Comparison happens in memory on the full DateTime, so a time-only change still
                // raises events even though the saved date is unchanged.
                if (_Company_Register_Date != value)
                {
                    SendPropertyChanging();
                    _Company_Register_Date = value;
                    SendPropertyChanged("Company_Register_Date");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never keeps this column out of the optimistic concurrency check in the
        /// UPDATE's WHERE clause. A large image then does not have to be compared, and a change to
        /// it elsewhere does not cause a conflict here.
        /// </summary>
        [Column(Storage = "_Company_LogoPicture", DbType = "Image", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public Binary Company_LogoPicture
        {
            get { return _Company_LogoPicture; }
            set
            {
                // Binary overloads the inequality operator to compare contents, so a new Binary
                // holding the same bytes raises no events.
                if (_Company_LogoPicture != value)
                {
                    SendPropertyChanging();
                    _Company_LogoPicture = value;
                    SendPropertyChanged("Company_LogoPicture");
                }
            }
        }

        [Column(Storage = "_Company_Tell1", DbType = "NVarChar(MAX)")]
        public string Company_Tell1
        {
            get { return _Company_Tell1; }
            set
            {
                if (_Company_Tell1 != value)
                {
                    SendPropertyChanging();
                    _Company_Tell1 = value;
                    SendPropertyChanged("Company_Tell1");
                }
            }
        }

        [Column(Storage = "_Company_Tell2", DbType = "NVarChar(MAX)")]
        public string Company_Tell2
        {
            get { return _Company_Tell2; }
            set
            {
                if (_Company_Tell2 != value)
                {
                    SendPropertyChanging();
                    _Company_Tell2 = value;
                    SendPropertyChanged("Company_Tell2");
                }
            }
        }

        [Column(Storage = "_Company_Tell3", DbType = "NVarChar(MAX)")]
        public string Company_Tell3
        {
            get { return _Company_Tell3; }
            set
            {
                if (_Company_Tell3 != value)
                {
                    SendPropertyChanging();
                    _Company_Tell3 = value;
                    SendPropertyChanged("Company_Tell3");
                }
            }
        }

        [Column(Storage = "_Company_NationalCode", DbType = "NVarChar(MAX)")]
        public string Company_NationalCode
        {
            get { return _Company_NationalCode; }
            set
            {
                if (_Company_NationalCode != value)
                {
                    SendPropertyChanging();
                    _Company_NationalCode = value;
                    SendPropertyChanged("Company_NationalCode");
                }
            }
        }

        [Column(Storage = "_Company_PostalCode", DbType = "NVarChar(MAX)")]
        public string Company_PostalCode
        {
            get { return _Company_PostalCode; }
            set
            {
                if (_Company_PostalCode != value)
                {
                    SendPropertyChanging();
                    _Company_PostalCode = value;
                    SendPropertyChanged("Company_PostalCode");
                }
            }
        }

        [Column(Storage = "_Company_CityZoneID", DbType = "Int")]
        public int? Company_CityZoneID
        {
            get { return _Company_CityZoneID; }
            set
            {
                if (_Company_CityZoneID != value)
                {
                    SendPropertyChanging();
                    _Company_CityZoneID = value;
                    SendPropertyChanged("Company_CityZoneID");
                }
            }
        }

        /// <summary>
        /// A text column of its own, separate from the Faxes collection; setting one does not touch
        /// the other.
        /// </summary>
        [Column(Storage = "_Company_Fax", DbType = "NVarChar(MAX)")]
        public string Company_Fax
        {
            get { return _Company_Fax; }
            set
            {
                if (_Company_Fax != value)
                {
                    SendPropertyChanging();
                    _Company_Fax = value;
                    SendPropertyChanged("Company_Fax");
                }
            }
        }

        /// <summary>
        /// Links rows whose Fax_Company_ID equals this Company_ID. Name is the relationship's
        /// identifier in the mapping, not a column.
        /// </summary>
        [Association(Name = "Company_Fax", Storage = "_Faxes", ThisKey = "Company_ID", OtherKey = "Fax_Company_ID")]
        public EntitySet<Fax> Faxes
        {
            get { return _Faxes; }
            // Assign replaces the set's contents rather than the set. Entities it drops go through
            // detach_Faxes and new ones through attach_Faxes, so back-references stay consistent.
            set { _Faxes.Assign(value); }
        }

        /// <summary>
        /// Same arrangement as Faxes, matched through Tell_Company_ID against Company_ID.
        /// </summary>
        [Association(Name = "Company_Tell", Storage = "_Tells", ThisKey = "Company_ID", OtherKey = "Tell_Company_ID")]
        public EntitySet<Tell> Tells
        {
            get { return _Tells; }
            // Replacing contents through Assign keeps the attach and detach callbacks wired to the
            // set created in the constructor.
            set { _Tells.Assign(value); }
        }

        /// <summary>
        /// Also called from the four collection callbacks, not only from column setters.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Called only from column setters; the collection callbacks raise no changed event.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by _Faxes whenever a Fax is added to the collection.
        /// </summary>
        private void attach_Faxes(Fax entity)
        {
            // Raised first, so the company is reported as changing before the child is rewired.
            SendPropertyChanging();
            // Gives the added Fax this company as its owner, so each side of the pair refers to
            // the other.
            entity.Company = this;
        }

        /// <summary>
        /// Called by _Faxes whenever a Fax is removed from the collection.
        /// </summary>
        private void detach_Faxes(Fax entity)
        {
            SendPropertyChanging();
            // Clears the removed Fax's owner, so it no longer refers to a company whose collection
            // no longer holds it.
            entity.Company = null;
        }

        /// <summary>
        /// Mirror of attach_Faxes for the Tells collection, run on each addition.
        /// </summary>
        private void attach_Tells(Tell entity)
        {
            SendPropertyChanging();
            // Points the added Tell back at this company.
            entity.Company = this;
        }

        /// <summary>
        /// Mirror of detach_Faxes for Tells, run on each removal.
        /// </summary>
        private void detach_Tells(Tell entity)
        {
            SendPropertyChanging();
            // Clears the removed Tell's owner reference.
            entity.Company = null;
        }
    }
}
