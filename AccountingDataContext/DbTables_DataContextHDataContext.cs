#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Entity for dbo.JournalDocument, the parent side of the JournalDocument_JournalDocDetail
	/// association; its detail rows are reached through JournalDocDetails.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.JournalDocument")]
	public class JournalDocument : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every change notification of this class, since the empty
		/// property name carries nothing per property; listeners therefore cannot tell from
		/// PropertyChanging which member is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Journal_ID;
		
		private System.Nullable<int> _Journal_USID;
		
		private System.Nullable<System.DateTime> _Journal_DateDoc;
		
		private System.Nullable<decimal> _Journal_IDCode;
		
		private string _Journal_Description;
		
		private System.Nullable<System.DateTime> _Journal_DateSet;
		
		private System.Nullable<bool> _Journal_Recycle;
		
		private System.Nullable<int> _Journal_RecycleID;
		
		private System.Nullable<int> _Journal_RecycleUSID;
		
		private System.Nullable<System.DateTime> _Journal_RecycleDateSet;
		
		/// <summary>
		/// Collection of detail rows whose JournalDocDetail_JournalID equals this Journal_ID; it is
		/// created once in the constructor and never replaced.
		/// </summary>
		private EntitySet<JournalDocDetail> _JournalDocDetails;

		public JournalDocument()
		{
			// Wires the callbacks that run when a detail is added to or removed from the set, so
			// the detail's JournalDocument reference follows the collection.
			this._JournalDocDetails = new EntitySet<JournalDocDetail>(new Action<JournalDocDetail>(this.attach_JournalDocDetails), new Action<JournalDocDetail>(this.detach_JournalDocDetails));
		}
		
		/// <summary>
		/// Identity primary key filled by the database; AutoSync.OnInsert reads the generated value
		/// back after the insert, so a new object still holds 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Journal_ID
		{
			get
			{
				return this._Journal_ID;
			}
			set
			{
				// Equal values raise no events, so writing back the same value does not mark the
				// entity as changed; for nullable types null equals null, while null against 5
				// counts as a change.
				if ((this._Journal_ID != value))
				{
					// Must come before the assignment so that a listener on PropertyChanging sees
					// the entity while it still holds its old value.
					this.SendPropertyChanging();
					this._Journal_ID = value;
					this.SendPropertyChanged("Journal_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_USID", DbType="Int")]
		public System.Nullable<int> Journal_USID
		{
			get
			{
				return this._Journal_USID;
			}
			set
			{
				if ((this._Journal_USID != value))
				{
					this.SendPropertyChanging();
					this._Journal_USID = value;
					this.SendPropertyChanged("Journal_USID");
				}
			}
		}
		
		/// <summary>
		/// The Date column type keeps no time of day, unlike Journal_DateSet, which maps to
		/// DateTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_DateDoc", DbType="Date")]
		public System.Nullable<System.DateTime> Journal_DateDoc
		{
			get
			{
				return this._Journal_DateDoc;
			}
			set
			{
				if ((this._Journal_DateDoc != value))
				{
					this.SendPropertyChanging();
					this._Journal_DateDoc = value;
					this.SendPropertyChanged("Journal_DateDoc");
				}
			}
		}
		
		/// <summary>
		/// A nullable decimal stored in a Money column; null is kept as a database NULL rather than
		/// zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_IDCode", DbType="Money")]
		public System.Nullable<decimal> Journal_IDCode
		{
			get
			{
				return this._Journal_IDCode;
			}
			set
			{
				if ((this._Journal_IDCode != value))
				{
					this.SendPropertyChanging();
					this._Journal_IDCode = value;
					this.SendPropertyChanged("Journal_IDCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_Description", DbType="NVarChar(MAX)")]
		public string Journal_Description
		{
			get
			{
				return this._Journal_Description;
			}
			set
			{
				// String != compares text, so assigning an equal string held in a different
				// instance raises no events.
				if ((this._Journal_Description != value))
				{
					this.SendPropertyChanging();
					this._Journal_Description = value;
					this.SendPropertyChanged("Journal_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Journal_DateSet
		{
			get
			{
				return this._Journal_DateSet;
			}
			set
			{
				if ((this._Journal_DateSet != value))
				{
					this.SendPropertyChanging();
					this._Journal_DateSet = value;
					this.SendPropertyChanged("Journal_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_Recycle", DbType="Bit")]
		public System.Nullable<bool> Journal_Recycle
		{
			get
			{
				return this._Journal_Recycle;
			}
			set
			{
				if ((this._Journal_Recycle != value))
				{
					this.SendPropertyChanging();
					this._Journal_Recycle = value;
					this.SendPropertyChanged("Journal_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_RecycleID", DbType="Int")]
		public System.Nullable<int> Journal_RecycleID
		{
			get
			{
				return this._Journal_RecycleID;
			}
			set
			{
				if ((this._Journal_RecycleID != value))
				{
					this.SendPropertyChanging();
					this._Journal_RecycleID = value;
					this.SendPropertyChanged("Journal_RecycleID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Journal_RecycleUSID
		{
			get
			{
				return this._Journal_RecycleUSID;
			}
			set
			{
				if ((this._Journal_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._Journal_RecycleUSID = value;
					this.SendPropertyChanged("Journal_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Journal_RecycleDateSet
		{
			get
			{
				return this._Journal_RecycleDateSet;
			}
			set
			{
				if ((this._Journal_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._Journal_RecycleDateSet = value;
					this.SendPropertyChanged("Journal_RecycleDateSet");
				}
			}
		}
		
		/// <summary>
		/// Links this document's Journal_ID to JournalDocDetail_JournalID on the detail rows; this
		/// side holds no foreign key of its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JournalDocument_JournalDocDetail", Storage="_JournalDocDetails", ThisKey="Journal_ID", OtherKey="JournalDocDetail_JournalID")]
		public EntitySet<JournalDocDetail> JournalDocDetails
		{
			get
			{
				return this._JournalDocDetails;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of the field, so the
				// attach and detach callbacks wired in the constructor stay in effect.
				this._JournalDocDetails.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check means nothing is raised when no one has subscribed; the method is
		/// virtual, so a subclass can add to or replace the notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notification, this one allocates fresh arguments on each call so
		/// that it can carry the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a detail joins JournalDocDetails: it raises PropertyChanging on the parent,
		/// then points the detail back at this document, so both sides name the same relationship.
		/// </summary>
		private void attach_JournalDocDetails(JournalDocDetail entity)
		{
			this.SendPropertyChanging();
			entity.JournalDocument = this;
		}
		
		/// <summary>
		/// Runs when a detail leaves the set and clears that detail's JournalDocument reference.
		/// </summary>
		private void detach_JournalDocDetails(JournalDocDetail entity)
		{
			this.SendPropertyChanging();
			entity.JournalDocument = null;
		}
	}
	
	/// <summary>
	/// Entity for dbo.Language with an identity key and a title; it has no associations, so its
	/// constructor has nothing to set up.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Language")]
	public class Language : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Language_ID;
		
		private string _Language_Title;

		public Language()
		{
		}
		
		/// <summary>
		/// Database-generated key read back on insert, the same scheme as Journal_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Language_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Language_ID
		{
			get
			{
				return this._Language_ID;
			}
			set
			{
				if ((this._Language_ID != value))
				{
					this.SendPropertyChanging();
					this._Language_ID = value;
					this.SendPropertyChanged("Language_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Language_Title", DbType="NVarChar(MAX)")]
		public string Language_Title
		{
			get
			{
				return this._Language_Title;
			}
			set
			{
				if ((this._Language_Title != value))
				{
					this.SendPropertyChanging();
					this._Language_Title = value;
					this.SendPropertyChanged("Language_Title");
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
	
	/// <summary>
	/// Entity for dbo.LineProduce, the parent of LineProduceUse through the
	/// LineProduce_LineProduceUse association.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LineProduce")]
	public class LineProduce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _LineProduce_ID;
		
		private System.Nullable<int> _LineProduce_LevelCount;
		
		private string _LineProduce_Title;
		
		private System.Nullable<int> _LineProduce_MultiProdId;
		
		private System.Nullable<System.DateTime> _LineProduce_Date;
		
		private System.Nullable<System.DateTime> _LineProduce_DateSet;
		
		private System.Nullable<int> _LineProduce_USID;
		
		private System.Nullable<bool> _LineProduce_Recycle;
		
		private System.Nullable<System.DateTime> _LineProduce_RecycleDateSet;
		
		private System.Nullable<int> _LineProduce_RecycleUSID;
		
		private EntitySet<LineProduceUse> _LineProduceUses;

		public LineProduce()
		{
			// Wires the callbacks that keep each LineProduceUse's LineProduce reference in step
			// with membership in LineProduceUses.
			this._LineProduceUses = new EntitySet<LineProduceUse>(new Action<LineProduceUse>(this.attach_LineProduceUses), new Action<LineProduceUse>(this.detach_LineProduceUses));
		}
		
		/// <summary>
		/// Identity key that LineProduceUse rows reference through LineProduceUse_LineProduceID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduce_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int LineProduce_ID
		{
			get
			{
				return this._LineProduce_ID;
			}
			set
			{
				if ((this._LineProduce_ID != value))
				{
					this.SendPropertyChanging();
					this._LineProduce_ID = value;
					this.SendPropertyChanged("LineProduce_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduce_LevelCount", DbType="Int")]
		public System.Nullable<int> LineProduce_LevelCount
		{
			get
			{
				return this._LineProduce_LevelCount;
			}
			set
			{
				if ((this._LineProduce_LevelCount != value))
				{
					this.SendPropertyChanging();
					this._LineProduce_LevelCount = value;
					this.SendPropertyChanged("LineProduce_LevelCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduce_Title", DbType="NVarChar(MAX)")]
		public string LineProduce_Title
		{
			get
			{
				return this._LineProduce_Title;
			}
			set
			{
				if ((this._LineProduce_Title != value))
				{
					this.SendPropertyChanging();
					this._LineProduce_Title = value;
					this.SendPropertyChanged("LineProduce_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduce_MultiProdId", DbType="Int")]
		public System.Nullable<int> LineProduce_MultiProdId
		{
			get
			{
				return this._LineProduce_MultiProdId;
			}
			set
			{
				if ((this._LineProduce_MultiProdId != value))
				{
					this.SendPropertyChanging();
					this._LineProduce_MultiProdId = value;
					this.SendPropertyChanged("LineProduce_MultiProdId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduce_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> LineProduce_Date
		{
			get
			{
				return this._LineProduce_Date;
			}
			set
			{
				if ((this._LineProduce_Date != value))
				{
					this.SendPropertyChanging();
					this._LineProduce_Date = value;
					this.SendPropertyChanged("LineProduce_Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduce_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> LineProduce_DateSet
		{
			get
			{
				return this._LineProduce_DateSet;
			}
			set
			{
				if ((this._LineProduce_DateSet != value))
				{
					this.SendPropertyChanging();
					this._LineProduce_DateSet = value;
					this.SendPropertyChanged("LineProduce_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduce_USID", DbType="Int")]
		public System.Nullable<int> LineProduce_USID
		{
			get
			{
				return this._LineProduce_USID;
			}
			set
			{
				if ((this._LineProduce_USID != value))
				{
					this.SendPropertyChanging();
					this._LineProduce_USID = value;
					this.SendPropertyChanged("LineProduce_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduce_Recycle", DbType="Bit")]
		public System.Nullable<bool> LineProduce_Recycle
		{
			get
			{
				return this._LineProduce_Recycle;
			}
			set
			{
				if ((this._LineProduce_Recycle != value))
				{
					this.SendPropertyChanging();
					this._LineProduce_Recycle = value;
					this.SendPropertyChanged("LineProduce_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduce_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> LineProduce_RecycleDateSet
		{
			get
			{
				return this._LineProduce_RecycleDateSet;
			}
			set
			{
				if ((this._LineProduce_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._LineProduce_RecycleDateSet = value;
					this.SendPropertyChanged("LineProduce_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduce_RecycleUSID", DbType="Int")]
		public System.Nullable<int> LineProduce_RecycleUSID
		{
			get
			{
				return this._LineProduce_RecycleUSID;
			}
			set
			{
				if ((this._LineProduce_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._LineProduce_RecycleUSID = value;
					this.SendPropertyChanged("LineProduce_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LineProduce_LineProduceUse", Storage="_LineProduceUses", ThisKey="LineProduce_ID", OtherKey="LineProduceUse_LineProduceID")]
		public EntitySet<LineProduceUse> LineProduceUses
		{
			get
			{
				return this._LineProduceUses;
			}
			set
			{
				// Replaces the set's contents in place, so the callbacks attached by the
				// constructor remain wired.
				this._LineProduceUses.Assign(value);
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
		
		/// <summary>
		/// Adding a use to this set routes through the LineProduceUse.LineProduce setter, which
		/// also copies LineProduce_ID into the use's foreign key; with an ID of 7, the use's
		/// LineProduceUse_LineProduceID becomes 7.
		/// </summary>
		private void attach_LineProduceUses(LineProduceUse entity)
		{
			this.SendPropertyChanging();
			entity.LineProduce = this;
		}
		
		/// <summary>
		/// Removing a use clears its LineProduce reference, and that setter resets the use's
		/// LineProduceUse_LineProduceID to null.
		/// </summary>
		private void detach_LineProduceUses(LineProduceUse entity)
		{
			this.SendPropertyChanging();
			entity.LineProduce = null;
		}
	}
	
	/// <summary>
	/// Entity for dbo.LineProduceUse, the child row that links to both a LineProduce and a
	/// ProduceDocHeader through nullable integer foreign keys.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LineProduceUse")]
	public class LineProduceUse : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _LineProduceUse_ID;
		
		private System.Nullable<int> _LineProduceUse_LineProduceID;
		
		private System.Nullable<int> _LineProduceUse_MultiProdDetailID;
		
		private System.Nullable<int> _LineProduceUse_DocId;
		
		private System.Nullable<int> _LineProduceUse_Status;
		
		private System.Nullable<System.DateTime> _LineProduceUse_Date;
		
		private System.Nullable<System.DateTime> _LineProduceUse_DateSet;
		
		private System.Nullable<int> _LineProduceUse_USID;
		
		private System.Nullable<bool> _LineProduceUse_Recycle;
		
		private System.Nullable<System.DateTime> _LineProduceUse_RecycleDateSet;
		
		private System.Nullable<int> _LineProduceUse_RecycleUSID;
		
		/// <summary>
		/// Lazy reference to the parent LineProduce, kept consistent with
		/// _LineProduceUse_LineProduceID by the LineProduce property.
		/// </summary>
		private EntityRef<LineProduce> _LineProduce;
		
		/// <summary>
		/// Reference to the parent ProduceDocHeader, kept consistent with _LineProduceUse_DocId by
		/// the ProduceDocHeader property.
		/// </summary>
		private EntityRef<ProduceDocHeader> _ProduceDocHeader;

		public LineProduceUse()
		{
			// The default EntityRef has nothing loaded or assigned, so the foreign key properties
			// can be set freely until a parent object is attached.
			this._LineProduce = default(EntityRef<LineProduce>);
			this._ProduceDocHeader = default(EntityRef<ProduceDocHeader>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduceUse_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int LineProduceUse_ID
		{
			get
			{
				return this._LineProduceUse_ID;
			}
			set
			{
				if ((this._LineProduceUse_ID != value))
				{
					this.SendPropertyChanging();
					this._LineProduceUse_ID = value;
					this.SendPropertyChanged("LineProduceUse_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduceUse_LineProduceID", DbType="Int")]
		public System.Nullable<int> LineProduceUse_LineProduceID
		{
			get
			{
				return this._LineProduceUse_LineProduceID;
			}
			set
			{
				if ((this._LineProduceUse_LineProduceID != value))
				{
					// Once the parent object has been loaded or assigned, the raw key can no
					// longer be changed and the setter throws; set the LineProduce property
					// instead, so that the key and the object cannot disagree.
					if (this._LineProduce.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LineProduceUse_LineProduceID = value;
					this.SendPropertyChanged("LineProduceUse_LineProduceID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduceUse_MultiProdDetailID", DbType="Int")]
		public System.Nullable<int> LineProduceUse_MultiProdDetailID
		{
			get
			{
				return this._LineProduceUse_MultiProdDetailID;
			}
			set
			{
				if ((this._LineProduceUse_MultiProdDetailID != value))
				{
					this.SendPropertyChanging();
					this._LineProduceUse_MultiProdDetailID = value;
					this.SendPropertyChanged("LineProduceUse_MultiProdDetailID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduceUse_DocId", DbType="Int")]
		public System.Nullable<int> LineProduceUse_DocId
		{
			get
			{
				return this._LineProduceUse_DocId;
			}
			set
			{
				if ((this._LineProduceUse_DocId != value))
				{
					// Same guard as for LineProduceUse_LineProduceID: after a ProduceDocHeader is
					// loaded or assigned, change the link through that property rather than
					// through this key.
					if (this._ProduceDocHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LineProduceUse_DocId = value;
					this.SendPropertyChanged("LineProduceUse_DocId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduceUse_Status", DbType="Int")]
		public System.Nullable<int> LineProduceUse_Status
		{
			get
			{
				return this._LineProduceUse_Status;
			}
			set
			{
				if ((this._LineProduceUse_Status != value))
				{
					this.SendPropertyChanging();
					this._LineProduceUse_Status = value;
					this.SendPropertyChanged("LineProduceUse_Status");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduceUse_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> LineProduceUse_Date
		{
			get
			{
				return this._LineProduceUse_Date;
			}
			set
			{
				if ((this._LineProduceUse_Date != value))
				{
					this.SendPropertyChanging();
					this._LineProduceUse_Date = value;
					this.SendPropertyChanged("LineProduceUse_Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduceUse_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> LineProduceUse_DateSet
		{
			get
			{
				return this._LineProduceUse_DateSet;
			}
			set
			{
				if ((this._LineProduceUse_DateSet != value))
				{
					this.SendPropertyChanging();
					this._LineProduceUse_DateSet = value;
					this.SendPropertyChanged("LineProduceUse_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduceUse_USID", DbType="Int")]
		public System.Nullable<int> LineProduceUse_USID
		{
			get
			{
				return this._LineProduceUse_USID;
			}
			set
			{
				if ((this._LineProduceUse_USID != value))
				{
					this.SendPropertyChanging();
					this._LineProduceUse_USID = value;
					this.SendPropertyChanged("LineProduceUse_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduceUse_Recycle", DbType="Bit")]
		public System.Nullable<bool> LineProduceUse_Recycle
		{
			get
			{
				return this._LineProduceUse_Recycle;
			}
			set
			{
				if ((this._LineProduceUse_Recycle != value))
				{
					this.SendPropertyChanging();
					this._LineProduceUse_Recycle = value;
					this.SendPropertyChanged("LineProduceUse_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduceUse_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> LineProduceUse_RecycleDateSet
		{
			get
			{
				return this._LineProduceUse_RecycleDateSet;
			}
			set
			{
				if ((this._LineProduceUse_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._LineProduceUse_RecycleDateSet = value;
					this.SendPropertyChanged("LineProduceUse_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineProduceUse_RecycleUSID", DbType="Int")]
		public System.Nullable<int> LineProduceUse_RecycleUSID
		{
			get
			{
				return this._LineProduceUse_RecycleUSID;
			}
			set
			{
				if ((this._LineProduceUse_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._LineProduceUse_RecycleUSID = value;
					this.SendPropertyChanged("LineProduceUse_RecycleUSID");
				}
			}
		}
		
		/// <summary>
		/// Foreign key side of the association: LineProduceUse_LineProduceID on this row is matched
		/// to LineProduce_ID on the parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LineProduce_LineProduceUse", Storage="_LineProduce", ThisKey="LineProduceUse_LineProduceID", OtherKey="LineProduce_ID", IsForeignKey=true)]
		public LineProduce LineProduce
		{
			get
			{
				return this._LineProduce.Entity;
			}
			set
			{
				LineProduce previousValue = this._LineProduce.Entity;
				// Proceeds when the parent differs or when nothing has been loaded or assigned
				// yet, so that assigning null to a fresh reference still runs once, marks it
				// assigned and clears the key.
				if (((previousValue != value) 
							|| (this._LineProduce.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove runs, because Remove calls the
						// old parent's detach callback, which sets this property to null again;
						// with the entity already null and the reference assigned, that nested
						// call matches neither condition above and stops at once.
						this._LineProduce.Entity = null;
						previousValue.LineProduceUses.Remove(this);
					}
					this._LineProduce.Entity = value;
					if ((value != null))
					{
						// Add calls the new parent's attach callback, which sets this property
						// back to value; the nested call finds the same object already assigned
						// and does nothing.
						value.LineProduceUses.Add(this);
						// The key is copied from the parent's current ID, so a parent that has not
						// been inserted yet gives 0 at this point.
						this._LineProduceUse_LineProduceID = value.LineProduce_ID;
					}
					else
					{
						// With no parent, the foreign key becomes null rather than 0.
						this._LineProduceUse_LineProduceID = default(Nullable<int>);
					}
					// Only the association name is reported; the foreign key field was written
					// directly, so LineProduceUse_LineProduceID raises no change event of its own.
					this.SendPropertyChanged("LineProduce");
				}
			}
		}
		
		/// <summary>
		/// Foreign key side of the link to a ProduceDocHeader: LineProduceUse_DocId is matched to
		/// the header's ProduceDocHeader_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProduceDocHeader_LineProduceUse", Storage="_ProduceDocHeader", ThisKey="LineProduceUse_DocId", OtherKey="ProduceDocHeader_ID", IsForeignKey=true)]
		public ProduceDocHeader ProduceDocHeader
		{
			get
			{
				return this._ProduceDocHeader.Entity;
			}
			set
			{
				ProduceDocHeader previousValue = this._ProduceDocHeader.Entity;
				// Same entry test as the LineProduce setter: a different header, or a first
				// assignment even of null.
				if (((previousValue != value) 
							|| (this._ProduceDocHeader.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before leaving the old header's LineProduceUses set, so any
						// callback that sets this property again during Remove finds nothing left
						// to change.
						this._ProduceDocHeader.Entity = null;
						previousValue.LineProduceUses.Remove(this);
					}
					this._ProduceDocHeader.Entity = value;
					if ((value != null))
					{
						value.LineProduceUses.Add(this);
						// Takes the header's current ProduceDocHeader_ID as the foreign key,
						// keeping the integer and the object in agreement.
						this._LineProduceUse_DocId = value.ProduceDocHeader_ID;
					}
					else
					{
						// A null header leaves LineProduceUse_DocId null.
						this._LineProduceUse_DocId = default(Nullable<int>);
					}
					// Only ProduceDocHeader is announced; the change to LineProduceUse_DocId made
					// above raises no separate event.
					this.SendPropertyChanged("ProduceDocHeader");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter and by the association setters before any field changes, always
		/// with the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Receives either a column property name or an association name such as "LineProduce" or
		/// "ProduceDocHeader".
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
#pragma warning restore 1591
