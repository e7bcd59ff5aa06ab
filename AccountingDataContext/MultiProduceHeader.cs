/*
 * Maps rows of dbo.MultiProduceHeader to a LINQ to SQL entity that groups MultiProduceDetail and
 * MultiProduceNavigation rows under one identity key. Its column properties raise changing and
 * changed notifications only when a value really differs, which lets a change-tracking context
 * record edits. Both child collections are EntitySets whose attach and detach callbacks write the
 * child's MultiProduceHeader reference. So adding a detail here and assigning this header on the
 * detail both end in the same linked state. This side holds no foreign-key columns, so none of its
 * setters throw.
 */
#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MultiProduceHeader")]
	public class MultiProduceHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every PropertyChanging raise in this class, so the event carries an empty
		/// property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _MultiProduceHeader_ID;
		
		private string _MultiProduceHeader_Title;
		
		private System.Nullable<int> _MultiProduceHeader_Code;
		
		private System.Nullable<System.DateTime> _MultiProduceHeader_DateSet;
		
		private System.Nullable<int> _MultiProduceHeader_USID;
		
		private System.Nullable<bool> _MultiProduceHeader_Recycle;
		
		private System.Nullable<System.DateTime> _MultiProduceHeader_RecycleDateSet;
		
		private System.Nullable<int> _MultiProduceHeader_RecycleUSID;
		
		/// <summary>
		/// Details whose MultiProduceDetail_MulProdHeaderID matches this header's ID.
		/// </summary>
		private EntitySet<MultiProduceDetail> _MultiProduceDetails;
		
		/// <summary>
		/// Navigation rows whose MultiProduceNavigation_MulProHeaderID matches this header's ID.
		/// </summary>
		private EntitySet<MultiProduceNavigation> _MultiProduceNavigations;
		
		public MultiProduceHeader()
		{
			// The callbacks wired here make Add and Remove on the sets update each child's
			// MultiProduceHeader reference; for details, that reference setter in turn copies or
			// clears the MulProdHeaderID column.
			this._MultiProduceDetails = new EntitySet<MultiProduceDetail>(new Action<MultiProduceDetail>(this.attach_MultiProduceDetails), new Action<MultiProduceDetail>(this.detach_MultiProduceDetails));
			this._MultiProduceNavigations = new EntitySet<MultiProduceNavigation>(new Action<MultiProduceNavigation>(this.attach_MultiProduceNavigations), new Action<MultiProduceNavigation>(this.detach_MultiProduceNavigations));
		}
		
		/// <summary>
		/// Database-generated identity read back on insert; a detail that copies this key before
		/// insertion receives 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceHeader_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int MultiProduceHeader_ID
		{
			get
			{
				return this._MultiProduceHeader_ID;
			}
			set
			{
				if ((this._MultiProduceHeader_ID != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceHeader_ID = value;
					this.SendPropertyChanged("MultiProduceHeader_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceHeader_Title", DbType="NVarChar(MAX)")]
		public string MultiProduceHeader_Title
		{
			get
			{
				return this._MultiProduceHeader_Title;
			}
			set
			{
				// String inequality compares text, so assigning equal text in a different string
				// object raises no events.
				if ((this._MultiProduceHeader_Title != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceHeader_Title = value;
					this.SendPropertyChanged("MultiProduceHeader_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceHeader_Code", DbType="Int")]
		public System.Nullable<int> MultiProduceHeader_Code
		{
			get
			{
				return this._MultiProduceHeader_Code;
			}
			set
			{
				// Nullable comparison: a change from null to a code, or from a code to null,
				// counts as a change and is reported.
				if ((this._MultiProduceHeader_Code != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceHeader_Code = value;
					this.SendPropertyChanged("MultiProduceHeader_Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceHeader_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> MultiProduceHeader_DateSet
		{
			get
			{
				return this._MultiProduceHeader_DateSet;
			}
			set
			{
				if ((this._MultiProduceHeader_DateSet != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceHeader_DateSet = value;
					this.SendPropertyChanged("MultiProduceHeader_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceHeader_USID", DbType="Int")]
		public System.Nullable<int> MultiProduceHeader_USID
		{
			get
			{
				return this._MultiProduceHeader_USID;
			}
			set
			{
				if ((this._MultiProduceHeader_USID != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceHeader_USID = value;
					this.SendPropertyChanged("MultiProduceHeader_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceHeader_Recycle", DbType="Bit")]
		public System.Nullable<bool> MultiProduceHeader_Recycle
		{
			get
			{
				return this._MultiProduceHeader_Recycle;
			}
			set
			{
				if ((this._MultiProduceHeader_Recycle != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceHeader_Recycle = value;
					this.SendPropertyChanged("MultiProduceHeader_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceHeader_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> MultiProduceHeader_RecycleDateSet
		{
			get
			{
				return this._MultiProduceHeader_RecycleDateSet;
			}
			set
			{
				if ((this._MultiProduceHeader_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceHeader_RecycleDateSet = value;
					this.SendPropertyChanged("MultiProduceHeader_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceHeader_RecycleUSID", DbType="Int")]
		public System.Nullable<int> MultiProduceHeader_RecycleUSID
		{
			get
			{
				return this._MultiProduceHeader_RecycleUSID;
			}
			set
			{
				if ((this._MultiProduceHeader_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceHeader_RecycleUSID = value;
					this.SendPropertyChanged("MultiProduceHeader_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultiProduceHeader_MultiProduceDetail", Storage="_MultiProduceDetails", ThisKey="MultiProduceHeader_ID", OtherKey="MultiProduceDetail_MulProdHeaderID")]
		public EntitySet<MultiProduceDetail> MultiProduceDetails
		{
			get
			{
				return this._MultiProduceDetails;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object, so
				// the attach and detach callbacks stay wired.
				this._MultiProduceDetails.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultiProduceHeader_MultiProduceNavigation", Storage="_MultiProduceNavigations", ThisKey="MultiProduceHeader_ID", OtherKey="MultiProduceNavigation_MulProHeaderID")]
		public EntitySet<MultiProduceNavigation> MultiProduceNavigations
		{
			get
			{
				return this._MultiProduceNavigations;
			}
			set
			{
				// Same as the details set: the contents are replaced and the callbacks are kept.
				this._MultiProduceNavigations.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Listeners are called only when at least one is subscribed; the shared args name
				// no property.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Carries the name of the property that changed, so listeners can tell which value
				// moved.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called when a detail is added to MultiProduceDetails; the detail's MultiProduceHeader
		/// setter then unlinks it from any previous header and copies this header's ID into its key
		/// column.
		/// </summary>
		private void attach_MultiProduceDetails(MultiProduceDetail entity)
		{
			this.SendPropertyChanging();
			entity.MultiProduceHeader = this;
		}
		
		/// <summary>
		/// Called when a detail is removed; setting the detail's reference to null also clears its
		/// MulProdHeaderID column.
		/// </summary>
		private void detach_MultiProduceDetails(MultiProduceDetail entity)
		{
			this.SendPropertyChanging();
			entity.MultiProduceHeader = null;
		}
		
		/// <summary>
		/// Same pattern for navigation rows, writing their MultiProduceHeader reference on add.
		/// </summary>
		private void attach_MultiProduceNavigations(MultiProduceNavigation entity)
		{
			this.SendPropertyChanging();
			entity.MultiProduceHeader = this;
		}
		
		/// <summary>
		/// Clears the navigation row's MultiProduceHeader reference when the row leaves this
		/// header's set.
		/// </summary>
		private void detach_MultiProduceNavigations(MultiProduceNavigation entity)
		{
			this.SendPropertyChanging();
			entity.MultiProduceHeader = null;
		}
	}
}
#pragma warning restore 1591
