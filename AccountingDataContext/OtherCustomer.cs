/*
 * Maps a row of dbo.OtherCustomer for LINQ to SQL: a customer's name, mobile, phone and address,
 * plus three optional integer columns. Those integers are plain column values, and no association
 * here loads any row they might refer to. Each setter compares the new value with its backing
 * field, raises PropertyChanging, stores the value and raises PropertyChanged with the property
 * name. A DataContext that listens can therefore note which objects were edited, and assigning an
 * equal value raises nothing.
 */
using System;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data.Linq;

namespace AccountingDataContext
{
    [Table(Name = "dbo.OtherCustomer")]
    public class OtherCustomer : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every changing notice. Its empty property name means listeners learn only that
        /// this object is about to change, not which column.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _OtherCustomer_ID;

        private string _OtherCustomer_CustomerName;

        private string _OtherCustomer_CustomerMobile;

        private string _OtherCustomer_CustomerTell;

        private string _OtherCustomer_CustomerAddress;

        private int? _OtherCustomer_FactorID;

        private int? _OtherCustomer_RecievePaymentId;

        private int? _OtherCustomer_PishFactorID;

        /// <summary>
        /// Both events are null until something subscribes, and the two Send methods check for that
        /// before raising them.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Leaves every field at its default: the id is 0 and all strings and optional ids are
        /// null. OtherCustomer_CustomerName therefore has to be set before the row is inserted.
        /// </summary>
        public OtherCustomer()
        {
        }

        /// <summary>
        /// Identity primary key filled in by the database. AutoSync.OnInsert copies the generated
        /// value back here once the insert is submitted, so it reads 0 before then.
        /// </summary>
        [Column(Storage = "_OtherCustomer_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int OtherCustomer_ID
        {
            get
            {
                return _OtherCustomer_ID;
            }
            set
            {
                if ((_OtherCustomer_ID != value))
                {
                    this.SendPropertyChanging();
                    _OtherCustomer_ID = value;
                    this.SendPropertyChanged("OtherCustomer_ID");
                }
            }
        }

        /// <summary>
        /// Declared NOT NULL with CanBeNull=false, so this column does not accept null. The other
        /// text columns are nullable NVarChar(MAX).
        /// </summary>
        [Column(Storage = "_OtherCustomer_CustomerName", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string OtherCustomer_CustomerName
        {
            get
            {
                return _OtherCustomer_CustomerName;
            }
            set
            {
                // String != compares text, not references, so assigning an equal string held in a
                // different instance raises no events.
                if ((_OtherCustomer_CustomerName != value))
                {
                    this.SendPropertyChanging();
                    _OtherCustomer_CustomerName = value;
                    this.SendPropertyChanged("OtherCustomer_CustomerName");
                }
            }
        }

        [Column(Storage = "_OtherCustomer_CustomerMobile", DbType = "NVarChar(MAX)")]
        public string OtherCustomer_CustomerMobile
        {
            get
            {
                return _OtherCustomer_CustomerMobile;
            }
            set
            {
                if ((_OtherCustomer_CustomerMobile != value))
                {
                    this.SendPropertyChanging();
                    _OtherCustomer_CustomerMobile = value;
                    this.SendPropertyChanged("OtherCustomer_CustomerMobile");
                }
            }
        }

        [Column(Storage = "_OtherCustomer_CustomerTell", DbType = "NVarChar(MAX)")]
        public string OtherCustomer_CustomerTell
        {
            get
            {
                return _OtherCustomer_CustomerTell;
            }
            set
            {
                if ((_OtherCustomer_CustomerTell != value))
                {
                    this.SendPropertyChanging();
                    _OtherCustomer_CustomerTell = value;
                    this.SendPropertyChanged("OtherCustomer_CustomerTell");
                }
            }
        }

        [Column(Storage = "_OtherCustomer_CustomerAddress", DbType = "NVarChar(MAX)")]
        public string OtherCustomer_CustomerAddress
        {
            get
            {
                return _OtherCustomer_CustomerAddress;
            }
            set
            {
                if ((_OtherCustomer_CustomerAddress != value))
                {
                    this.SendPropertyChanging();
                    _OtherCustomer_CustomerAddress = value;
                    this.SendPropertyChanged("OtherCustomer_CustomerAddress");
                }
            }
        }

        [Column(Storage = "_OtherCustomer_FactorID", DbType = "Int")]
        public int? OtherCustomer_FactorID
        {
            get
            {
                return _OtherCustomer_FactorID;
            }
            set
            {
                // Lifted comparison on int?: null to null counts as unchanged, while null to 7 or
                // 7 to null counts as a change and raises both events.
                if ((_OtherCustomer_FactorID != value))
                {
                    this.SendPropertyChanging();
                    _OtherCustomer_FactorID = value;
                    this.SendPropertyChanged("OtherCustomer_FactorID");
                }
            }
        }

        [Column(Storage = "_OtherCustomer_RecievePaymentId", DbType = "Int")]
        public int? OtherCustomer_RecievePaymentId
        {
            get
            {
                return _OtherCustomer_RecievePaymentId;
            }
            set
            {
                if ((_OtherCustomer_RecievePaymentId != value))
                {
                    this.SendPropertyChanging();
                    _OtherCustomer_RecievePaymentId = value;
                    this.SendPropertyChanged("OtherCustomer_RecievePaymentId");
                }
            }
        }

        [Column(Storage = "_OtherCustomer_PishFactorID", DbType = "Int")]
        public int? OtherCustomer_PishFactorID
        {
            get
            {
                return _OtherCustomer_PishFactorID;
            }
            set
            {
                if ((_OtherCustomer_PishFactorID != value))
                {
                    this.SendPropertyChanging();
                    _OtherCustomer_PishFactorID = value;
                    this.SendPropertyChanged("OtherCustomer_PishFactorID");
                }
            }
        }

        /// <summary>
        /// Each setter calls this before it writes the field, so a listener can still read the old
        /// value.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// The new PropertyChangedEventArgs carries the name passed by the setter, and each setter
        /// passes its own property name exactly.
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
