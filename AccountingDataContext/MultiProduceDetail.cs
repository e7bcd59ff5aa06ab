/*
 * Maps rows of dbo.MultiProduceDetail to a LINQ to SQL entity whose column properties raise a
 * changing event before each real value change and a changed event after it, so a change-tracking
 * context can see edits. A detail can point to one MultiProduceHeader and one ProduceHeader
 * through nullable foreign-key columns. It is also the source or target of MultiProduceNavigation
 * rows, held in two separate sets keyed on its ID. The reference setters keep the key column, the
 * EntityRef and the parent's MultiProduceDetails collection in step. The set callbacks push the
 * back-reference onto navigation rows as they are added or removed. A foreign-key scalar can be
 * written directly only while its matching reference is neither loaded nor assigned.
 */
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MultiProduceDetail")]
	public class MultiProduceDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every PropertyChanging raise in this class, so listeners receive an empty
		/// property name and learn only that some value of this instance is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _MultiProduceDetail_ID;
		
		private System.Nullable<int> _MultiProduceDetail_MulProdHeaderID;
		
		private string _MultiProduceDetail_Title;
		
		private System.Nullable<int> _MultiProduceDetail_ProduceHeaderID;
		
		private System.Nullable<double> _MultiProduceDetail_Top;
		
		private System.Nullable<double> _MultiProduceDetail_Left;
		
		private System.Nullable<System.DateTime> _MultiProduceDetail_DateSet;
		
		private System.Nullable<int> _MultiProduceDetail_USID;
		
		private System.Nullable<bool> _MultiProduceDetail_Recycle;
		
		private System.Nullable<System.DateTime> _MultiProduceDetail_RecycleDateSet;
		
		private System.Nullable<int> _MultiProduceDetail_RecycleUSID;
		
		/// <summary>
		/// Two sets of the same entity type are needed because a navigation row refers to a detail
		/// twice: this one holds rows matched on the From key, and _MultiProduceNavigations1 holds
		/// rows matched on the To key.
		/// </summary>
		private EntitySet<MultiProduceNavigation> _MultiProduceNavigations;
		
		private EntitySet<MultiProduceNavigation> _MultiProduceNavigations1;
		
		/// <summary>
		/// Holds the loaded or assigned header; its HasLoadedOrAssignedValue flag is what blocks
		/// direct writes to MultiProduceDetail_MulProdHeaderID.
		/// </summary>
		private EntityRef<MultiProduceHeader> _MultiProduceHeader;
		
		private EntityRef<ProduceHeader> _ProduceHeader;
		
		public MultiProduceDetail()
		{
			// Each set gets attach and detach callbacks, so adding a navigation row to it sets
			// that row's back-reference to this detail and removing one clears it.
			this._MultiProduceNavigations = new EntitySet<MultiProduceNavigation>(new Action<MultiProduceNavigation>(this.attach_MultiProduceNavigations), new Action<MultiProduceNavigation>(this.detach_MultiProduceNavigations));
			this._MultiProduceNavigations1 = new EntitySet<MultiProduceNavigation>(new Action<MultiProduceNavigation>(this.attach_MultiProduceNavigations1), new Action<MultiProduceNavigation>(this.detach_MultiProduceNavigations1));
			// A default EntityRef is neither loaded nor assigned, so the foreign-key scalar
			// setters accept values until a reference is set or loaded.
			this._MultiProduceHeader = default(EntityRef<MultiProduceHeader>);
			this._ProduceHeader = default(EntityRef<ProduceHeader>);
		}
		
		/// <summary>
		/// Database-generated identity: AutoSync.OnInsert makes LINQ to SQL read the new value back
		/// after insert, so a new object holds 0 here until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int MultiProduceDetail_ID
		{
			get
			{
				return this._MultiProduceDetail_ID;
			}
			set
			{
				// Writing the same value returns without raising either event, so repeated writes
				// are not reported as edits.
				if ((this._MultiProduceDetail_ID != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceDetail_ID = value;
					this.SendPropertyChanged("MultiProduceDetail_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceDetail_MulProdHeaderID", DbType="Int")]
		public System.Nullable<int> MultiProduceDetail_MulProdHeaderID
		{
			get
			{
				return this._MultiProduceDetail_MulProdHeaderID;
			}
			set
			{
				// Lifted comparison on Nullable<int>: null to null is no change, while null to 5
				// or 5 to null is a change.
				if ((this._MultiProduceDetail_MulProdHeaderID != value))
				{
					// Once the MultiProduceHeader reference is loaded or assigned, the key belongs
					// to that reference, and writing the scalar could make the two disagree, so it
					// throws; change the link through the MultiProduceHeader property instead.
					if (this._MultiProduceHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._MultiProduceDetail_MulProdHeaderID = value;
					this.SendPropertyChanged("MultiProduceDetail_MulProdHeaderID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceDetail_Title", DbType="NVarChar(MAX)")]
		public string MultiProduceDetail_Title
		{
			get
			{
				return this._MultiProduceDetail_Title;
			}
			set
			{
				if ((this._MultiProduceDetail_Title != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceDetail_Title = value;
					this.SendPropertyChanged("MultiProduceDetail_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceDetail_ProduceHeaderID", DbType="Int")]
		public System.Nullable<int> MultiProduceDetail_ProduceHeaderID
		{
			get
			{
				return this._MultiProduceDetail_ProduceHeaderID;
			}
			set
			{
				if ((this._MultiProduceDetail_ProduceHeaderID != value))
				{
					// Same guard as for the header key: while ProduceHeader is loaded or assigned,
					// this key must be changed through the ProduceHeader property.
					if (this._ProduceHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._MultiProduceDetail_ProduceHeaderID = value;
					this.SendPropertyChanged("MultiProduceDetail_ProduceHeaderID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceDetail_Top", DbType="Float")]
		public System.Nullable<double> MultiProduceDetail_Top
		{
			get
			{
				return this._MultiProduceDetail_Top;
			}
			set
			{
				if ((this._MultiProduceDetail_Top != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceDetail_Top = value;
					this.SendPropertyChanged("MultiProduceDetail_Top");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceDetail_Left", DbType="Float")]
		public System.Nullable<double> MultiProduceDetail_Left
		{
			get
			{
				return this._MultiProduceDetail_Left;
			}
			set
			{
				if ((this._MultiProduceDetail_Left != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceDetail_Left = value;
					this.SendPropertyChanged("MultiProduceDetail_Left");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceDetail_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> MultiProduceDetail_DateSet
		{
			get
			{
				return this._MultiProduceDetail_DateSet;
			}
			set
			{
				if ((this._MultiProduceDetail_DateSet != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceDetail_DateSet = value;
					this.SendPropertyChanged("MultiProduceDetail_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceDetail_USID", DbType="Int")]
		public System.Nullable<int> MultiProduceDetail_USID
		{
			get
			{
				return this._MultiProduceDetail_USID;
			}
			set
			{
				if ((this._MultiProduceDetail_USID != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceDetail_USID = value;
					this.SendPropertyChanged("MultiProduceDetail_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceDetail_Recycle", DbType="Bit")]
		public System.Nullable<bool> MultiProduceDetail_Recycle
		{
			get
			{
				return this._MultiProduceDetail_Recycle;
			}
			set
			{
				if ((this._MultiProduceDetail_Recycle != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceDetail_Recycle = value;
					this.SendPropertyChanged("MultiProduceDetail_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceDetail_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> MultiProduceDetail_RecycleDateSet
		{
			get
			{
				return this._MultiProduceDetail_RecycleDateSet;
			}
			set
			{
				if ((this._MultiProduceDetail_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceDetail_RecycleDateSet = value;
					this.SendPropertyChanged("MultiProduceDetail_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceDetail_RecycleUSID", DbType="Int")]
		public System.Nullable<int> MultiProduceDetail_RecycleUSID
		{
			get
			{
				return this._MultiProduceDetail_RecycleUSID;
			}
			set
			{
				if ((this._MultiProduceDetail_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._MultiProduceDetail_RecycleUSID = value;
					this.SendPropertyChanged("MultiProduceDetail_RecycleUSID");
				}
			}
		}
		
		/// <summary>
		/// One-to-many from this detail's ID to each navigation row's From key; the setter replaces
		/// the set's contents through Assign instead of swapping the EntitySet, so the callbacks
		/// wired in the constructor stay in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultiProduceDetail_MultiProduceNavigation", Storage="_MultiProduceNavigations", ThisKey="MultiProduceDetail_ID", OtherKey="MultiProduceNavigation_FromMulProDetailID")]
		public EntitySet<MultiProduceNavigation> MultiProduceNavigations
		{
			get
			{
				return this._MultiProduceNavigations;
			}
			set
			{
				this._MultiProduceNavigations.Assign(value);
			}
		}
		
		/// <summary>
		/// Same as MultiProduceNavigations but matched on the navigation row's To key, with the
		/// back-reference held in the row's MultiProduceDetail1.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultiProduceDetail_MultiProduceNavigation1", Storage="_MultiProduceNavigations1", ThisKey="MultiProduceDetail_ID", OtherKey="MultiProduceNavigation_ToMulProDetsailID")]
		public EntitySet<MultiProduceNavigation> MultiProduceNavigations1
		{
			get
			{
				return this._MultiProduceNavigations1;
			}
			set
			{
				this._MultiProduceNavigations1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultiProduceHeader_MultiProduceDetail", Storage="_MultiProduceHeader", ThisKey="MultiProduceDetail_MulProdHeaderID", OtherKey="MultiProduceHeader_ID", IsForeignKey=true)]
		public MultiProduceHeader MultiProduceHeader
		{
			get
			{
				return this._MultiProduceHeader.Entity;
			}
			set
			{
				MultiProduceHeader previousValue = this._MultiProduceHeader.Entity;
				// The branch also runs when the reference was never loaded or assigned, even if
				// the old and new values are both null: a new detail with MulProdHeaderID 5 and no
				// reference, set to null, still goes through and clears the key to null.
				if (((previousValue != value) 
							|| (this._MultiProduceHeader.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The EntityRef is cleared before the removal, because removing from the
						// header's collection runs its detach callback, which sets this property
						// to null again; with previousValue already null and the ref marked as
						// assigned, that nested call finds nothing to do.
						this._MultiProduceHeader.Entity = null;
						previousValue.MultiProduceDetails.Remove(this);
					}
					// Assigning the ref before the Add means the header's attach callback, which
					// sets this property to the same header, sees no change and does not run the
					// body again.
					this._MultiProduceHeader.Entity = value;
					if ((value != null))
					{
						value.MultiProduceDetails.Add(this);
						// Copies the header's key as it stands now, so a header not yet inserted
						// gives its default ID of 0 here.
						this._MultiProduceDetail_MulProdHeaderID = value.MultiProduceHeader_ID;
					}
					else
					{
						// Clearing the reference also clears the foreign-key column, so the row
						// carries no header key.
						this._MultiProduceDetail_MulProdHeaderID = default(Nullable<int>);
					}
					this.SendPropertyChanged("MultiProduceHeader");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProduceHeader_MultiProduceDetail", Storage="_ProduceHeader", ThisKey="MultiProduceDetail_ProduceHeaderID", OtherKey="ID", IsForeignKey=true)]
		public ProduceHeader ProduceHeader
		{
			get
			{
				return this._ProduceHeader.Entity;
			}
			set
			{
				// Same order as the MultiProduceHeader setter: clear the ref, remove this detail
				// from the old parent's MultiProduceDetails, set the ref, add it to the new
				// parent's collection, then copy that parent's ID into the key column.
				ProduceHeader previousValue = this._ProduceHeader.Entity;
				if (((previousValue != value) 
							|| (this._ProduceHeader.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ProduceHeader.Entity = null;
						previousValue.MultiProduceDetails.Remove(this);
					}
					this._ProduceHeader.Entity = value;
					if ((value != null))
					{
						value.MultiProduceDetails.Add(this);
						this._MultiProduceDetail_ProduceHeaderID = value.ID;
					}
					else
					{
						this._MultiProduceDetail_ProduceHeaderID = default(Nullable<int>);
					}
					this.SendPropertyChanged("ProduceHeader");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field is written so a tracker can take the original values first; the
		/// property setters call it only when the value really differs.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is made on each call because it carries the specific property name,
		/// unlike the shared changing args.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a row is added to MultiProduceNavigations and hands the link to the row's
		/// MultiProduceDetail property.
		/// </summary>
		private void attach_MultiProduceNavigations(MultiProduceNavigation entity)
		{
			this.SendPropertyChanging();
			entity.MultiProduceDetail = this;
		}
		
		/// <summary>
		/// Runs when a row is removed from the set; nulling the row's reference unlinks it from
		/// this detail.
		/// </summary>
		private void detach_MultiProduceNavigations(MultiProduceNavigation entity)
		{
			this.SendPropertyChanging();
			entity.MultiProduceDetail = null;
		}
		
		/// <summary>
		/// Counterpart for MultiProduceNavigations1, which writes the row's MultiProduceDetail1
		/// reference rather than MultiProduceDetail.
		/// </summary>
		private void attach_MultiProduceNavigations1(MultiProduceNavigation entity)
		{
			this.SendPropertyChanging();
			entity.MultiProduceDetail1 = this;
		}
		
		private void detach_MultiProduceNavigations1(MultiProduceNavigation entity)
		{
			this.SendPropertyChanging();
			entity.MultiProduceDetail1 = null;
		}
	}
}
#pragma warning restore 1591
