/*
 * Maps five payroll tables onto LINQ to SQL entity classes, with each column-mapped field named by
 * the Storage of its ColumnAttribute. Four of the classes report edits through
 * INotifyPropertyChanging and INotifyPropertyChanged. In those, each setter compares the new value
 * with the stored one, raises Changing, writes the field, then raises Changed with the property
 * name, so a tracking DataContext learns of an edit before the old value is gone. PayRollJobList
 * has plain setters and no primary key, so it can only be read. PayRollLeave also holds two
 * foreign-key references to PayRollPersonal that share its PERSONALID field and keep the parent's
 * leave collections in step with that key.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace AccountingDataContext
{
	/// <summary>
	/// Row of dbo.PayRollIpAddress. The key ID comes from the database, and the other six columns
	/// are nullable, so an instance can be inserted with only the fields the caller has set.
	/// </summary>
	[Table(Name="dbo.PayRollIpAddress")]
	public class PayRollIpAddress : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args object with an empty property name is reused for every
		/// PropertyChanging event of this class, so raising the event allocates nothing. Listeners
		/// learn only that some property is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		private int _ID;
		
		private string _IPADDRESS_IP;
		
		private string _IPADDRESS_NAME;
		
		private System.Nullable<int> _IPADDRESS_Code;
		
		private string _USID;
		
		private System.Nullable<System.DateTime> _DATESET;
		
		private System.Nullable<int> _IPADDRESS_LastIndexRecive;
		
    /// <summary>
    /// Leaves every field at its default: ID is 0 and all six nullable columns are null, so an
    /// instance inserted unchanged writes nulls to each of them.
    /// </summary>
    public PayRollIpAddress()
		{
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert makes the DataContext leave this column out of the
		/// INSERT and copy the new identity value back into _ID afterward. ID therefore reads 0 on
		/// a new object until SubmitChanges has run.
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
				// Equal values return early with no events, so assigning the current ID again
				// leaves the object unmarked as changed.
				if ((this._ID != value))
				{
					// Changing must fire while _ID still holds the old value, because a tracking
					// DataContext records the original state on this event. Swapping the order
					// would record the new value as the original.
					this.SendPropertyChanging();
					this._ID = value;
					// The literal must match the property name exactly, since binding listeners
					// match on this string. A rename that misses the literal leaves bound views
					// stale.
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPADDRESS_IP", DbType="NVarChar(MAX)")]
		public string IPADDRESS_IP
		{
			get
			{
				return this._IPADDRESS_IP;
			}
			set
			{
				// String != compares text, not references, so assigning a different string object
				// with the same characters raises nothing. Null to null also counts as no change.
				if ((this._IPADDRESS_IP != value))
				{
					this.SendPropertyChanging();
					this._IPADDRESS_IP = value;
					this.SendPropertyChanged("IPADDRESS_IP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPADDRESS_NAME", DbType="NVarChar(MAX)")]
		public string IPADDRESS_NAME
		{
			get
			{
				return this._IPADDRESS_NAME;
			}
			set
			{
				if ((this._IPADDRESS_NAME != value))
				{
					this.SendPropertyChanging();
					this._IPADDRESS_NAME = value;
					this.SendPropertyChanged("IPADDRESS_NAME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPADDRESS_Code", DbType="Int")]
		public System.Nullable<int> IPADDRESS_Code
		{
			get
			{
				return this._IPADDRESS_Code;
			}
			set
			{
				// Lifted != on int? treats null and null as equal and skips the events, but null
				// and 0 differ. Clearing a code of 0 to null therefore still counts as a change.
				if ((this._IPADDRESS_Code != value))
				{
					this.SendPropertyChanging();
					this._IPADDRESS_Code = value;
					this.SendPropertyChanged("IPADDRESS_Code");
				}
			}
		}
		
		/// <summary>
		/// The column holds at most 20 characters. This setter does no length check against that
		/// width.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="NVarChar(20)")]
		public string USID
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
		
		/// <summary>
		/// SQL datetime cannot hold years before 1753, so storing default(DateTime) here fails on
		/// submit. Leave the value null when there is no date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATESET", DbType="DateTime")]
		public System.Nullable<System.DateTime> DATESET
		{
			get
			{
				return this._DATESET;
			}
			set
			{
				if ((this._DATESET != value))
				{
					this.SendPropertyChanging();
					this._DATESET = value;
					this.SendPropertyChanged("DATESET");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPADDRESS_LastIndexRecive", DbType="Int")]
		public System.Nullable<int> IPADDRESS_LastIndexRecive
		{
			get
			{
				return this._IPADDRESS_LastIndexRecive;
			}
			set
			{
				if ((this._IPADDRESS_LastIndexRecive != value))
				{
					this.SendPropertyChanging();
					this._IPADDRESS_LastIndexRecive = value;
					this.SendPropertyChanged("IPADDRESS_LastIndexRecive");
				}
			}
		}
		
		/// <summary>
		/// Raised by the setters above. A DataContext that attaches this object subscribes here, so
		/// it can track edits without copying every row up front.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can add work around the notice. The null check makes raising the
		/// event a no-op when nobody has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh args on each call because, unlike the changing notice, this one carries
		/// the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Mapping of dbo.PayRollJobList with no column marked IsPrimaryKey. LINQ to SQL can query it
	/// but refuses inserts, updates and deletes through SubmitChanges, and the plain setters below
	/// raise no change events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollJobList")]
	public class PayRollJobList
	{
		
		private string _Job_Code;
		
		private string _Job_Desc;
		
    public PayRollJobList()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Job_Code", DbType="NVarChar(MAX)")]
		public string Job_Code
		{
			get
			{
				return this._Job_Code;
			}
			set
			{
				// The comparison only skips a redundant write. With no notifications, there is
				// nothing else for it to suppress.
				if ((this._Job_Code != value))
				{
					this._Job_Code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Job_Desc", DbType="NVarChar(MAX)")]
		public string Job_Desc
		{
			get
			{
				return this._Job_Desc;
			}
			set
			{
				if ((this._Job_Desc != value))
				{
					this._Job_Desc = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Row of dbo.PayRollKeyAccess holding a User_ID, Key_Name, Form_name and Form_Code beside the
	/// generated KEY_ID. KEY_ID is filled after insert the same way as ID in PayRollIpAddress.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollKeyAccess")]
	public class PayRollKeyAccess : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		private int _KEY_ID;
		
		private string _Key_Name;
		
		private string _Form_name;
		
		private System.Nullable<int> _User_ID;
		
		private string _Form_Code;
		
    public PayRollKeyAccess()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KEY_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int KEY_ID
		{
			get
			{
				return this._KEY_ID;
			}
			set
			{
				if ((this._KEY_ID != value))
				{
					this.SendPropertyChanging();
					this._KEY_ID = value;
					this.SendPropertyChanged("KEY_ID");
				}
			}
		}
		
		/// <summary>
		/// Only 10 characters fit in this column, against 150 for Form_name and Form_Code. None of
		/// these setters enforces those widths.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Key_Name", DbType="NVarChar(10)")]
		public string Key_Name
		{
			get
			{
				return this._Key_Name;
			}
			set
			{
				if ((this._Key_Name != value))
				{
					this.SendPropertyChanging();
					this._Key_Name = value;
					this.SendPropertyChanged("Key_Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Form_name", DbType="NVarChar(150)")]
		public string Form_name
		{
			get
			{
				return this._Form_name;
			}
			set
			{
				if ((this._Form_name != value))
				{
					this.SendPropertyChanging();
					this._Form_name = value;
					this.SendPropertyChanged("Form_name");
				}
			}
		}
		
		/// <summary>
		/// A plain nullable int with no AssociationAttribute, so no related user object is loaded
		/// or kept in step with it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_ID", DbType="Int")]
		public System.Nullable<int> User_ID
		{
			get
			{
				return this._User_ID;
			}
			set
			{
				if ((this._User_ID != value))
				{
					this.SendPropertyChanging();
					this._User_ID = value;
					this.SendPropertyChanged("User_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Form_Code", DbType="NVarChar(150)")]
		public string Form_Code
		{
			get
			{
				return this._Form_Code;
			}
			set
			{
				if ((this._Form_Code != value))
				{
					this.SendPropertyChanging();
					this._Form_Code = value;
					this.SendPropertyChanged("Form_Code");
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Row of dbo.PayRollLeave with start and end dates and times, a type code, a full-time flag
	/// and recycle-state columns. The associations PayRollPersonal and PayRollPersonal1 both join
	/// PERSONALID to PayRollPersonal.PERSONALID, so they point at the same parent row and write the
	/// same key field.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollLeave")]
	public class PayRollLeave : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		private int _ID;
		
		private string _USID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.DateTime> _LEAVE_DATESTART;
		
		private System.Nullable<System.DateTime> _LEAVE_DATEEND;
		
		private System.Nullable<System.TimeSpan> _LEAVE_STIME;
		
		private System.Nullable<System.TimeSpan> _LEAVE_ETIME;
		
		private System.Nullable<int> _LEAVE_TYPELEAVE;
		
		private System.Nullable<bool> _LEAVE_FULLTIME;
		
		private System.Nullable<System.DateTime> _LEAVE_DATESET;
		
		private System.Nullable<System.DateTime> _LEAVE_DATEIN;
		
		private System.Nullable<System.DateTime> _LEAVE_DATEOUT;
		
		private System.Nullable<bool> _LEAVE_Recycle;
		
		private System.Nullable<int> _LEAVE_RecycleID;
		
		private System.Nullable<int> _LEAVE_RecycleUSID;
		
		private System.Nullable<System.DateTime> _LEAVE_RecycleDateSet;
		
		/// <summary>
		/// Holds the parent loaded or assigned through the PayRollPersonal property. Its
		/// HasLoadedOrAssignedValue tells the PERSONALID setter that the key is now owned by a
		/// reference.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal;
		
		/// <summary>
		/// A second reference over the same key, paired with the parent's PayRollLeaves1 collection
		/// instead of PayRollLeaves. It shares _PERSONALID with the first reference.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal1;
		
    public PayRollLeave()
		{
			// default(EntityRef) has no entity and has not been loaded or assigned. Until the
			// DataContext or a setter fills either reference, PERSONALID can be set freely.
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="NVarChar(20)")]
		public string USID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONALID", DbType="Int")]
		public System.Nullable<int> PERSONALID
		{
			get
			{
				return this._PERSONALID;
			}
			set
			{
				if ((this._PERSONALID != value))
				{
					// Once either reference holds a parent, the key belongs to that reference, so
					// changing the raw id throws rather than letting PERSONALID and the parent
					// object disagree. Example: after leave.PayRollPersonal = p with p.PERSONALID
					// 7, setting leave.PERSONALID = 8 throws. Setting it to 7 passes, because
					// equal values return before this check.
					if ((this._PayRollPersonal.HasLoadedOrAssignedValue || this._PayRollPersonal1.HasLoadedOrAssignedValue))
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
				}
			}
		}
		
		/// <summary>
		/// A Date column keeps only the calendar day. A time part set on LEAVE_DATESTART,
		/// LEAVE_DATEEND or LEAVE_DATESET is lost after a save and reload, while LEAVE_DATEIN and
		/// LEAVE_DATEOUT use DateTime and keep it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_DATESTART", DbType="Date")]
		public System.Nullable<System.DateTime> LEAVE_DATESTART
		{
			get
			{
				return this._LEAVE_DATESTART;
			}
			set
			{
				if ((this._LEAVE_DATESTART != value))
				{
					this.SendPropertyChanging();
					this._LEAVE_DATESTART = value;
					this.SendPropertyChanged("LEAVE_DATESTART");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_DATEEND", DbType="Date")]
		public System.Nullable<System.DateTime> LEAVE_DATEEND
		{
			get
			{
				return this._LEAVE_DATEEND;
			}
			set
			{
				if ((this._LEAVE_DATEEND != value))
				{
					this.SendPropertyChanging();
					this._LEAVE_DATEEND = value;
					this.SendPropertyChanged("LEAVE_DATEEND");
				}
			}
		}
		
		/// <summary>
		/// SQL time holds a time of day below 24 hours, so this TimeSpan must lie between 00:00 and
		/// 23:59:59.9999999. A negative span, or one of a day or more, fails when written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_STIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEAVE_STIME
		{
			get
			{
				return this._LEAVE_STIME;
			}
			set
			{
				if ((this._LEAVE_STIME != value))
				{
					this.SendPropertyChanging();
					this._LEAVE_STIME = value;
					this.SendPropertyChanged("LEAVE_STIME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_ETIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEAVE_ETIME
		{
			get
			{
				return this._LEAVE_ETIME;
			}
			set
			{
				if ((this._LEAVE_ETIME != value))
				{
					this.SendPropertyChanging();
					this._LEAVE_ETIME = value;
					this.SendPropertyChanged("LEAVE_ETIME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_TYPELEAVE", DbType="Int")]
		public System.Nullable<int> LEAVE_TYPELEAVE
		{
			get
			{
				return this._LEAVE_TYPELEAVE;
			}
			set
			{
				if ((this._LEAVE_TYPELEAVE != value))
				{
					this.SendPropertyChanging();
					this._LEAVE_TYPELEAVE = value;
					this.SendPropertyChanged("LEAVE_TYPELEAVE");
				}
			}
		}
		
		/// <summary>
		/// Three-state flag: null is distinct from false, so a switch from null to false counts as
		/// a change and raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_FULLTIME", DbType="Bit")]
		public System.Nullable<bool> LEAVE_FULLTIME
		{
			get
			{
				return this._LEAVE_FULLTIME;
			}
			set
			{
				if ((this._LEAVE_FULLTIME != value))
				{
					this.SendPropertyChanging();
					this._LEAVE_FULLTIME = value;
					this.SendPropertyChanged("LEAVE_FULLTIME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> LEAVE_DATESET
		{
			get
			{
				return this._LEAVE_DATESET;
			}
			set
			{
				if ((this._LEAVE_DATESET != value))
				{
					this.SendPropertyChanging();
					this._LEAVE_DATESET = value;
					this.SendPropertyChanged("LEAVE_DATESET");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_DATEIN", DbType="DateTime")]
		public System.Nullable<System.DateTime> LEAVE_DATEIN
		{
			get
			{
				return this._LEAVE_DATEIN;
			}
			set
			{
				if ((this._LEAVE_DATEIN != value))
				{
					this.SendPropertyChanging();
					this._LEAVE_DATEIN = value;
					this.SendPropertyChanged("LEAVE_DATEIN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_DATEOUT", DbType="DateTime")]
		public System.Nullable<System.DateTime> LEAVE_DATEOUT
		{
			get
			{
				return this._LEAVE_DATEOUT;
			}
			set
			{
				if ((this._LEAVE_DATEOUT != value))
				{
					this.SendPropertyChanging();
					this._LEAVE_DATEOUT = value;
					this.SendPropertyChanged("LEAVE_DATEOUT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_Recycle", DbType="Bit")]
		public System.Nullable<bool> LEAVE_Recycle
		{
			get
			{
				return this._LEAVE_Recycle;
			}
			set
			{
				if ((this._LEAVE_Recycle != value))
				{
					this.SendPropertyChanging();
					this._LEAVE_Recycle = value;
					this.SendPropertyChanged("LEAVE_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_RecycleID", DbType="Int")]
		public System.Nullable<int> LEAVE_RecycleID
		{
			get
			{
				return this._LEAVE_RecycleID;
			}
			set
			{
				if ((this._LEAVE_RecycleID != value))
				{
					this.SendPropertyChanging();
					this._LEAVE_RecycleID = value;
					this.SendPropertyChanged("LEAVE_RecycleID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_RecycleUSID", DbType="Int")]
		public System.Nullable<int> LEAVE_RecycleUSID
		{
			get
			{
				return this._LEAVE_RecycleUSID;
			}
			set
			{
				if ((this._LEAVE_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._LEAVE_RecycleUSID = value;
					this.SendPropertyChanged("LEAVE_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> LEAVE_RecycleDateSet
		{
			get
			{
				return this._LEAVE_RecycleDateSet;
			}
			set
			{
				if ((this._LEAVE_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._LEAVE_RecycleDateSet = value;
					this.SendPropertyChanged("LEAVE_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollLeave", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				// The old parent is read before the field is touched so it can be detached below.
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// The second test lets the first assignment through even when it equals the
				// current empty entity. On a fresh leave, setting PayRollPersonal = null still
				// marks the reference assigned and clears _PERSONALID, while a second null
				// assignment returns at once.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is emptied before the old parent's collection is told. If
						// that removal calls back into this setter, it finds no previous value and
						// does not remove a second time.
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollLeaves.Remove(this);
					}
					// After this assignment HasLoadedOrAssignedValue is true. That is why the key
					// is written straight to the field below rather than through the PERSONALID
					// setter, whose check would now throw.
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollLeaves.Add(this);
						// Copies the parent's key so the row's foreign-key column matches the new
						// parent. No separate PropertyChanged is raised for PERSONALID.
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						// Clearing the parent also sets the key to null. Because both references
						// share _PERSONALID, the key seen alongside PayRollPersonal1 becomes null
						// too, even if that reference still holds an entity.
						this._PERSONALID = default(System.Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		/// <summary>
		/// Mirrors PayRollPersonal step for step but maintains the parent's PayRollLeaves1
		/// collection. Since both setters write _PERSONALID, assigning two different parents leaves
		/// the key at the one set last.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollLeave1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal1
		{
			get
			{
				return this._PayRollPersonal1.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal1.Entity;
				if (((previousValue != value) 
							|| (this._PayRollPersonal1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal1.Entity = null;
						previousValue.PayRollLeaves1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollLeaves1.Add(this);
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(System.Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal1");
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Row of dbo.PayRollLoanName, with a generated LOAN_NAME_ID, a name of up to 50 characters and
	/// an unbounded description. It is tracked through the same change events as the other
	/// notifying classes.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollLoanName")]
	public class PayRollLoanName : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		private int _LOAN_NAME_ID;
		
		private string _LOAN_NAME;
		
		private string _LOAN_NAME_DESCRIPTION;
		
    public PayRollLoanName()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_NAME_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int LOAN_NAME_ID
		{
			get
			{
				return this._LOAN_NAME_ID;
			}
			set
			{
				if ((this._LOAN_NAME_ID != value))
				{
					this.SendPropertyChanging();
					this._LOAN_NAME_ID = value;
					this.SendPropertyChanged("LOAN_NAME_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_NAME", DbType="NVarChar(50)")]
		public string LOAN_NAME
		{
			get
			{
				return this._LOAN_NAME;
			}
			set
			{
				if ((this._LOAN_NAME != value))
				{
					this.SendPropertyChanging();
					this._LOAN_NAME = value;
					this.SendPropertyChanged("LOAN_NAME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_NAME_DESCRIPTION", DbType="NVarChar(MAX)")]
		public string LOAN_NAME_DESCRIPTION
		{
			get
			{
				return this._LOAN_NAME_DESCRIPTION;
			}
			set
			{
				if ((this._LOAN_NAME_DESCRIPTION != value))
				{
					this.SendPropertyChanging();
					this._LOAN_NAME_DESCRIPTION = value;
					this.SendPropertyChanged("LOAN_NAME_DESCRIPTION");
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
