/*
 * Maps two database tables, dbo.PackingDetail and dbo.CommerceContainer, onto entity classes for
 * LINQ to SQL through the mapping attributes on each class and property. Each mapped property
 * keeps its value in a private backing field that is named in the Storage setting of its Column
 * attribute. Each setter runs the same steps: compare, raise PropertyChanging, assign, then raise
 * PropertyChanged with the property name. A DataContext that tracks these objects relies on that
 * order to keep original values and spot changes when SubmitChanges builds its UPDATE statements.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	/// <summary>
	/// Instances of this class stand for rows of dbo.PackingDetail. Non-nullable C# types (int,
	/// double) go with NOT NULL columns, and Nullable&lt;T&gt; types go with nullable columns. A
	/// new object that is never given a value still holds 0 in its int and double columns, and that
	/// 0 is what an insert writes.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PackingDetail")]
	public class PackingDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared, read-only argument object serves every PropertyChanging event, so a setter
		/// does not allocate a new one. The property name is empty because a listener only needs to
		/// know that the object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The database fills this in on insert. Until then a new object holds 0 here.
		/// </summary>
		private int _PackingDetail_ID;
		
		private int _PackingDetail_PackingID;
		
		private double _PackingDetail_Metrazh;
		
		private System.Nullable<int> _PackingDetail_FactorDetailID;
		
		private System.Nullable<int> _PackingDetail_HavaleDetailID;
		
		private System.Nullable<int> _PackingDetail_ProduceDetailID;
		
		private double _PackingDetail_Remain;
		
		private int _PackingDetail_StoreID;
		
		private int _PackingDetail_ProductID;
		
		private int _PackingDetail_Refer;
		
		private System.Nullable<bool> _PackingDetail_Recycle;
		
		private System.Nullable<int> _PackingDetail_RecycleUSID;
		
		private System.Nullable<System.DateTime> _PackingDetail_RecycleDateSet;

        /// <summary>
        /// LINQ to SQL needs a parameterless constructor so it can create objects when it reads
        /// rows. When it fills them, it writes straight to the Storage fields, so no change events
        /// fire while rows load.
        /// </summary>
        public PackingDetail()
        {
        }

		/// <summary>
		/// IsDbGenerated leaves this column out of INSERT statements. AutoSync.OnInsert reads the
		/// identity value back into the field after a successful insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackingDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PackingDetail_ID
		{
			get
			{
				return this._PackingDetail_ID;
			}
			set
			{
				// The equality check skips both events and the assignment when the value is
				// unchanged. Writing back the same value therefore does not mark the object as
				// modified.
				if ((this._PackingDetail_ID != value))
				{
					// PropertyChanging must fire before the field is assigned. On its first change
					// a tracking DataContext copies the object's current values as the originals,
					// so assigning first would put the new value into that copy and the update
					// would not be seen.
					this.SendPropertyChanging();
					this._PackingDetail_ID = value;
					// The name passed here must match the property name exactly, or a listener
					// that filters by name will miss the change.
					this.SendPropertyChanged("PackingDetail_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackingDetail_PackingID", DbType="Int NOT NULL")]
		public int PackingDetail_PackingID
		{
			get
			{
				return this._PackingDetail_PackingID;
			}
			set
			{
				if ((this._PackingDetail_PackingID != value))
				{
					this.SendPropertyChanging();
					this._PackingDetail_PackingID = value;
					this.SendPropertyChanged("PackingDetail_PackingID");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PackingDetail_Metrazh", DbType = "Float NOT NULL")]
        public double PackingDetail_Metrazh
        {
            get
            {
                return this._PackingDetail_Metrazh;
            }
            set
            {
                // For double values, NaN != NaN is true. So assigning NaN to a property that
                // already holds NaN still raises both events.
                if ((this._PackingDetail_Metrazh != value))
                {
                    this.SendPropertyChanging();
                    this._PackingDetail_Metrazh = value;
                    this.SendPropertyChanged("PackingDetail_Metrazh");
                }
            }
        }

        /// <summary>
        /// All three nullable detail references below (FactorDetailID, HavaleDetailID,
        /// ProduceDetailID) may be null at the same time. This class keeps no rule about which of
        /// them is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PackingDetail_FactorDetailID", DbType = "Int")]
        public System.Nullable<int> PackingDetail_FactorDetailID
        {
            get
            {
                return this._PackingDetail_FactorDetailID;
            }
            set
            {
                // The lifted != operator on Nullable<int> treats two nulls as equal and null
                // against any number as unequal. For example, going from null to null raises
                // nothing, while going from null to 0 raises both events.
                if ((this._PackingDetail_FactorDetailID != value))
                {
                    this.SendPropertyChanging();
                    this._PackingDetail_FactorDetailID = value;
                    this.SendPropertyChanged("PackingDetail_FactorDetailID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PackingDetail_HavaleDetailID", DbType = "Int")]
        public System.Nullable<int> PackingDetail_HavaleDetailID
        {
            get
            {
                return this._PackingDetail_HavaleDetailID;
            }
            set
            {
                if ((this._PackingDetail_HavaleDetailID != value))
                {
                    this.SendPropertyChanging();
                    this._PackingDetail_HavaleDetailID = value;
                    this.SendPropertyChanged("PackingDetail_HavaleDetailID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PackingDetail_ProduceDetailID", DbType = "Int")]
        public System.Nullable<int> PackingDetail_ProduceDetailID
        {
            get
            {
                return this._PackingDetail_ProduceDetailID;
            }
            set
            {
                if ((this._PackingDetail_ProduceDetailID != value))
                {
                    this.SendPropertyChanging();
                    this._PackingDetail_ProduceDetailID = value;
                    this.SendPropertyChanged("PackingDetail_ProduceDetailID");
                }
            }
        }

        /// <summary>
        /// Like Metrazh, this is a NOT NULL float column held in a double. Nothing in this class
        /// ties the two values to each other, such as keeping one below the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PackingDetail_Remain", DbType = "Float NOT NULL")]
        public double PackingDetail_Remain
        {
            get
            {
                return this._PackingDetail_Remain;
            }
            set
            {
                if ((this._PackingDetail_Remain != value))
                {
                    this.SendPropertyChanging();
                    this._PackingDetail_Remain = value;
                    this.SendPropertyChanged("PackingDetail_Remain");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PackingDetail_StoreID", DbType = "Int NOT NULL")]
        public int PackingDetail_StoreID
        {
            get
            {
                return this._PackingDetail_StoreID;
            }
            set
            {
                if ((this._PackingDetail_StoreID != value))
                {
                    this.SendPropertyChanging();
                    this._PackingDetail_StoreID = value;
                    this.SendPropertyChanged("PackingDetail_StoreID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PackingDetail_ProductID", DbType = "Int NOT NULL")]
        public int PackingDetail_ProductID
        {
            get
            {
                return this._PackingDetail_ProductID;
            }
            set
            {
                if ((this._PackingDetail_ProductID != value))
                {
                    this.SendPropertyChanging();
                    this._PackingDetail_ProductID = value;
                    this.SendPropertyChanged("PackingDetail_ProductID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PackingDetail_Refer", DbType = "Int NOT NULL")]
        public int PackingDetail_Refer
        {
            get
            {
                return this._PackingDetail_Refer;
            }
            set
            {
                if ((this._PackingDetail_Refer != value))
                {
                    this.SendPropertyChanging();
                    this._PackingDetail_Refer = value;
                    this.SendPropertyChanged("PackingDetail_Refer");
                }
            }
        }

        /// <summary>
        /// A nullable bool can hold null, false or true, and the setter treats each as a separate
        /// value. So going from null to false counts as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PackingDetail_Recycle", DbType = "Bit")]
        public System.Nullable<bool> PackingDetail_Recycle
        {
            get
            {
                return this._PackingDetail_Recycle;
            }
            set
            {
                if ((this._PackingDetail_Recycle != value))
                {
                    this.SendPropertyChanging();
                    this._PackingDetail_Recycle = value;
                    this.SendPropertyChanged("PackingDetail_Recycle");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PackingDetail_RecycleUSID", DbType = "Int")]
        public System.Nullable<int> PackingDetail_RecycleUSID
        {
            get
            {
                return this._PackingDetail_RecycleUSID;
            }
            set
            {
                if ((this._PackingDetail_RecycleUSID != value))
                {
                    this.SendPropertyChanging();
                    this._PackingDetail_RecycleUSID = value;
                    this.SendPropertyChanged("PackingDetail_RecycleUSID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackingDetail_RecycleDateSet", DbType="DateTime")]
        public System.Nullable<System.DateTime> PackingDetail_RecycleDateSet
        {
            get
            {
                return this._PackingDetail_RecycleDateSet;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind. A value that differs
                // only in Kind (Utc against Local, same ticks) is treated as unchanged, and no
                // events fire.
                if ((this._PackingDetail_RecycleDateSet != value))
                {
                    this.SendPropertyChanging();
                    this._PackingDetail_RecycleDateSet = value;
                    this.SendPropertyChanged("PackingDetail_RecycleDateSet");
                }
            }
        }
		
		/// <summary>
		/// A tracking DataContext subscribes to this event. Objects that are detached or read
		/// without tracking may have no subscribers.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is virtual so a subclass can add its own behaviour, for example extra bookkeeping
		/// before any mapped value changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The null check stops a NullReferenceException when nobody has subscribed.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new argument object is created on each call because it carries the name of the
				// property that changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

    /// <summary>
    /// Instances of this class stand for rows of dbo.CommerceContainer. It uses the same pattern of
    /// backing fields, change events and setter order as PackingDetail, but it has only the
    /// identity column as NOT NULL. Every other column may be null.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CommerceContainer")]
	public class CommerceContainer : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// As in PackingDetail, this is a single empty-named argument object that every
		/// PropertyChanging raised by this class shares. It is separate from PackingDetail's
		/// instance because each class declares its own static field.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Container_Id;
		
		private string _Container_Number;
		
		private System.Nullable<int> _Container_Size;
		
		private System.Nullable<bool> _Container_DamageStatus;
		
		private System.Nullable<decimal> _Container_DamagePrice;
		
		private System.Nullable<System.DateTime> _Container_ComeBackDate;
		
		private System.Nullable<int> _Container_Delay;
		
		private System.Nullable<decimal> _Container_DemurragePrice;
		
		private System.Nullable<int> _Container_ProductId;

        /// <summary>
        /// The property and Storage setting below both use this exact field name. Renaming it means
        /// changing the Storage string to match, or mapping fails when the data is read.
        /// </summary>
        private System.Nullable<int> _Container_ImprotProductId; 

        /// <summary>
        /// A parameterless constructor is needed so LINQ to SQL can create objects while reading
        /// rows. It sets no defaults, so every nullable column starts out null.
        /// </summary>
        public CommerceContainer()
        {
        }

        /// <summary>
        /// The database generates this value, and it is read back after insert, just as
        /// PackingDetail_ID is.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Container_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Container_Id
		{
			get
			{
				return this._Container_Id;
			}
			set
			{
				if ((this._Container_Id != value))
				{
					this.SendPropertyChanging();
					this._Container_Id = value;
					this.SendPropertyChanged("Container_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Container_Number", DbType="NVarChar(50)")]
		public string Container_Number
		{
			get
			{
				return this._Container_Number;
			}
			set
			{
				// String != compares the text, not the reference. A different string object with
				// the same characters does not count as a change, while null against the empty
				// string does.
				if ((this._Container_Number != value))
				{
					this.SendPropertyChanging();
					this._Container_Number = value;
					this.SendPropertyChanged("Container_Number");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Container_Size", DbType="Int")]
		public System.Nullable<int> Container_Size
		{
			get
			{
				return this._Container_Size;
			}
			set
			{
				if ((this._Container_Size != value))
				{
					this.SendPropertyChanging();
					this._Container_Size = value;
					this.SendPropertyChanged("Container_Size");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Container_DamageStatus", DbType="Bit")]
		public System.Nullable<bool> Container_DamageStatus
		{
			get
			{
				return this._Container_DamageStatus;
			}
			set
			{
				if ((this._Container_DamageStatus != value))
				{
					this.SendPropertyChanging();
					this._Container_DamageStatus = value;
					this.SendPropertyChanged("Container_DamageStatus");
				}
			}
		}
		
		/// <summary>
		/// Money columns are held as Nullable&lt;decimal&gt;. Demurrage price, below, uses the same
		/// mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Container_DamagePrice", DbType="Money")]
		public System.Nullable<decimal> Container_DamagePrice
		{
			get
			{
				return this._Container_DamagePrice;
			}
			set
			{
				// Decimal equality ignores scale: 1.0m and 1.00m are equal. Changing only the
				// number of decimal places raises no events and does not mark the object as
				// modified.
				if ((this._Container_DamagePrice != value))
				{
					this.SendPropertyChanging();
					this._Container_DamagePrice = value;
					this.SendPropertyChanged("Container_DamagePrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Container_ComeBackDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Container_ComeBackDate
		{
			get
			{
				return this._Container_ComeBackDate;
			}
			set
			{
				// As with the date in PackingDetail, the comparison uses ticks and ignores Kind.
				if ((this._Container_ComeBackDate != value))
				{
					this.SendPropertyChanging();
					this._Container_ComeBackDate = value;
					this.SendPropertyChanged("Container_ComeBackDate");
				}
			}
		}
		
		/// <summary>
		/// An int column that may be null. Nothing here links it to ComeBackDate or DemurragePrice;
		/// any such rule lives outside this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Container_Delay", DbType="Int")]
		public System.Nullable<int> Container_Delay
		{
			get
			{
				return this._Container_Delay;
			}
			set
			{
				if ((this._Container_Delay != value))
				{
					this.SendPropertyChanging();
					this._Container_Delay = value;
					this.SendPropertyChanged("Container_Delay");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Container_DemurragePrice", DbType="Money")]
		public System.Nullable<decimal> Container_DemurragePrice
		{
			get
			{
				return this._Container_DemurragePrice;
			}
			set
			{
				if ((this._Container_DemurragePrice != value))
				{
					this.SendPropertyChanging();
					this._Container_DemurragePrice = value;
					this.SendPropertyChanged("Container_DemurragePrice");
				}
			}
		}
		
		/// <summary>
		/// Both product references, this one and ImprotProductId below, are optional and separate.
		/// Either one, both or neither may be set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Container_ProductId", DbType="Int")]
		public System.Nullable<int> Container_ProductId
		{
			get
			{
				return this._Container_ProductId;
			}
			set
			{
				if ((this._Container_ProductId != value))
				{
					this.SendPropertyChanging();
					this._Container_ProductId = value;
					this.SendPropertyChanged("Container_ProductId");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Container_ImprotProductId", DbType = "Int")]
        public System.Nullable<int> Container_ImprotProductId
        {
            get
            {
                return this._Container_ImprotProductId;
            }
            set
            {
                if ((this._Container_ImprotProductId != value))
                {
                    this.SendPropertyChanging();
                    this._Container_ImprotProductId = value;
                    this.SendPropertyChanged("Container_ImprotProductId");
                }
            }
        }
		
		/// <summary>
		/// PropertyChanging and PropertyChanged are this class's own events. Handlers added to a
		/// PackingDetail object never hear changes made to a container.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected virtual, so a derived entity can hook in before any mapped field of the
		/// container changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised only after the field has been assigned. Handlers that read the property back
		/// therefore see the new value.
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
