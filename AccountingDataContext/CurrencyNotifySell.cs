/*
 * Maps one row of dbo.CurrencyNotifySell to an object that a LINQ to SQL DataContext can track
 * without copying every loaded row. Each setter compares the new value with its field and, only on
 * a difference, calls SendPropertyChanging, writes the field, then calls SendPropertyChanged with
 * the property name. The one piece of state shared across instances is the static changing-args
 * object. No setter checks ranges or formats, so any int, date or null is stored as given.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace AccountingDataContext
{
	/// <summary>
	/// Maps to dbo.CurrencyNotifySell. The order, order detail and product ids are plain int
	/// columns with no association, so setting them never throws and no related object or
	/// collection is updated.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CurrencyNotifySell")]
	public class CurrencyNotifySell : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// Shared empty-name args: PropertyChanging handlers are not told which property changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region Properties

        private int _CurrencyNotifySell_ID;

        /// <summary>
        /// Nullable backing fields stand for columns that allow NULL; a null here is saved as SQL
        /// NULL, and a new object starts with all of them null.
        /// </summary>
        private System.Nullable<int> _CurrencyNotifySell_OrderDetail_ID;

        private System.Nullable<int> _CurrencyNotifySell_Order_ID;

        private System.Nullable<int> _CurrencyNotifySell_Product_ID;

        /// <summary>
        /// No code in this class stamps USID, DateSet or the recycle columns; each holds only what
        /// a caller assigns or the database loads.
        /// </summary>
        private System.Nullable<int> _USID;

        private System.Nullable<System.DateTime> _DateSet;

        private System.Nullable<bool> _Recycled;

        private System.Nullable<int> _RecycleUSID;

        /// <summary>
        /// Recycled, RecycleUSID and RecycleDateSet are separate columns; setting one leaves the
        /// other two unchanged.
        /// </summary>
        private System.Nullable<System.DateTime> _RecycleDateSet;

        #endregion

        /// <summary>
        /// Leaves every field at its default, so CurrencyNotifySell_ID is 0 and each nullable
        /// column is null until assigned or loaded.
        /// </summary>
        public CurrencyNotifySell()
		{
		}

        #region"EFMethods"

        /// <summary>
        /// Database identity, read back after insert; a new object holds 0 until SubmitChanges.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyNotifySell_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CurrencyNotifySell_ID
		{
			get
			{
				return this._CurrencyNotifySell_ID;
			}
			set
			{
				// Equal values raise no events, leaving the row unchanged for the DataContext.
				if ((this._CurrencyNotifySell_ID != value))
				{
					// Changing precedes the write so the old value can be captured.
					this.SendPropertyChanging();
					this._CurrencyNotifySell_ID = value;
					this.SendPropertyChanged("CurrencyNotifySell_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyNotifySell_OrderDetail_ID", DbType="Int")]
		public System.Nullable<int> CurrencyNotifySell_OrderDetail_ID
		{
			get
			{
				return this._CurrencyNotifySell_OrderDetail_ID;
			}
			set
			{
				// The lifted != on Nullable<int> counts null as a value: null to null raises
				// nothing, while null to 5 or 5 to null is a change that fires both events.
				if ((this._CurrencyNotifySell_OrderDetail_ID != value))
				{
					this.SendPropertyChanging();
					this._CurrencyNotifySell_OrderDetail_ID = value;
					this.SendPropertyChanged("CurrencyNotifySell_OrderDetail_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyNotifySell_Order_ID", DbType="Int")]
		public System.Nullable<int> CurrencyNotifySell_Order_ID
		{
			get
			{
				return this._CurrencyNotifySell_Order_ID;
			}
			set
			{
				if ((this._CurrencyNotifySell_Order_ID != value))
				{
					this.SendPropertyChanging();
					this._CurrencyNotifySell_Order_ID = value;
					this.SendPropertyChanged("CurrencyNotifySell_Order_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyNotifySell_Product_ID", DbType="Int")]
		public System.Nullable<int> CurrencyNotifySell_Product_ID
		{
			get
			{
				return this._CurrencyNotifySell_Product_ID;
			}
			set
			{
				if ((this._CurrencyNotifySell_Product_ID != value))
				{
					this.SendPropertyChanging();
					this._CurrencyNotifySell_Product_ID = value;
					this.SendPropertyChanged("CurrencyNotifySell_Product_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="Int")]
		public System.Nullable<int> USID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateSet
		{
			get
			{
				return this._DateSet;
			}
			set
			{
				// SQL datetime starts at 1753-01-01 and rounds to about 3.33 ms, so
				// DateTime.MinValue cannot be saved and a value such as 12:00:00.001 comes back as
				// 12:00:00.000.
				if ((this._DateSet != value))
				{
					this.SendPropertyChanging();
					this._DateSet = value;
					this.SendPropertyChanged("DateSet");
				}
			}
		}
		
		/// <summary>
		/// Three-state: in queries, null is distinct from false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Recycled", DbType="Bit")]
		public System.Nullable<bool> Recycled
		{
			get
			{
				return this._Recycled;
			}
			set
			{
				if ((this._Recycled != value))
				{
					this.SendPropertyChanging();
					this._Recycled = value;
					this.SendPropertyChanged("Recycled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecycleUSID", DbType="Int")]
		public System.Nullable<int> RecycleUSID
		{
			get
			{
				return this._RecycleUSID;
			}
			set
			{
				if ((this._RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._RecycleUSID = value;
					this.SendPropertyChanged("RecycleUSID");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecycleDateSet", DbType = "DateTime")]
        public System.Nullable<System.DateTime> RecycleDateSet
        {
            get
            {
                return this._RecycleDateSet;
            }
            set
            {
                if ((this._RecycleDateSet != value))
                {
                    this.SendPropertyChanging();
                    this._RecycleDateSet = value;
                    this.SendPropertyChanged("RecycleDateSet");
                }
            }
        }

        #endregion
		
		/// <summary>
		/// A DataContext that tracks this object subscribes here to learn, before each write, that
		/// the row's original values must be kept.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Carries the name of the changed property, so a listener can act on that one value
		/// instead of re-reading the whole row.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Nothing is raised while no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Passes the property name so bindings refresh only that property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built for each call because the name differs per property,
				// unlike the single shared instance used for PropertyChanging.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
