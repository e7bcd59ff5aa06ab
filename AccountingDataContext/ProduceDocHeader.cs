/*
 * Maps one row of the dbo.ProduceDocHeader table to an object and exposes three child collections,
 * so that a LINQ to SQL DataContext can load, track and save a header together with its related
 * rows. Scalar setters all follow one sequence: return if unchanged, call the partial Changing
 * hook, raise PropertyChanging, store the value, raise PropertyChanged, then call the Changed
 * hook. Each child collection is an EntitySet built with attach and detach callbacks. Adding a
 * child to a set points that child's ProduceDocHeader reference at this header, and removing it
 * sets the reference to null, so both sides of the link stay consistent without extra calls.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProduceDocHeader")]
	public partial class ProduceDocHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single instance shared by all rows for PropertyChanging notifications, which avoids an
		/// allocation on every property change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key; it stays 0 on a new object until an insert reads the
		/// database-generated value back through AutoSync.OnInsert.
		/// </summary>
		private int _ProduceDocHeader_ID;
		
		/// <summary>
		/// Decimal(18,0) holds whole numbers only, up to 18 digits, even though the property type
		/// is decimal.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocHeader_CodeDocManually;
		
		private System.Nullable<System.DateTime> _ProduceDocHeader_Date;
		
		private System.Nullable<System.DateTime> _ProduceDocHeader_DateSet;
		
		/// <summary>
		/// Decimal(18,4) keeps four digits after the point, which leaves at most 14 digits before
		/// it.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocHeader_TotalAmount;
		
		private string _ProduceDocHeader_Description;
		
		private System.Nullable<int> _ProduceDocHeader_USID;
		
		private System.Nullable<bool> _ProduceDocHeader_Recycle;
		
		private System.Nullable<System.DateTime> _ProduceDocHeader_RecycleDateSet;
		
		private System.Nullable<int> _ProduceDocHeader_RecycleUSID;
		
		private System.Nullable<int> _ProduceDocHeader_AccountingDocId;
		
		private System.Nullable<int> _ProduceDocHeader_HavaleID;
		
		/// <summary>
		/// Child rows whose key columns equal this header's ProduceDocHeader_ID, per the
		/// association attributes on the matching properties below.
		/// </summary>
		private EntitySet<LineProduceUse> _LineProduceUses;
		
		private EntitySet<ProduceQty> _ProduceQties;
		
		private EntitySet<ProduceDocDetail> _ProduceDocDetails;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These are declarations only; a partial method with no body elsewhere in the class is removed
    /// together with every call to it, so the hooks cost nothing until implemented.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnProduceDocHeader_IDChanging(int value);
    partial void OnProduceDocHeader_IDChanged();
    partial void OnProduceDocHeader_CodeDocManuallyChanging(System.Nullable<decimal> value);
    partial void OnProduceDocHeader_CodeDocManuallyChanged();
    partial void OnProduceDocHeader_DateChanging(System.Nullable<System.DateTime> value);
    partial void OnProduceDocHeader_DateChanged();
    partial void OnProduceDocHeader_DateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnProduceDocHeader_DateSetChanged();
    partial void OnProduceDocHeader_TotalAmountChanging(System.Nullable<decimal> value);
    partial void OnProduceDocHeader_TotalAmountChanged();
    partial void OnProduceDocHeader_DescriptionChanging(string value);
    partial void OnProduceDocHeader_DescriptionChanged();
    partial void OnProduceDocHeader_USIDChanging(System.Nullable<int> value);
    partial void OnProduceDocHeader_USIDChanged();
    partial void OnProduceDocHeader_RecycleChanging(System.Nullable<bool> value);
    partial void OnProduceDocHeader_RecycleChanged();
    partial void OnProduceDocHeader_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnProduceDocHeader_RecycleDateSetChanged();
    partial void OnProduceDocHeader_RecycleUSIDChanging(System.Nullable<int> value);
    partial void OnProduceDocHeader_RecycleUSIDChanged();
    partial void OnProduceDocHeader_AccountingDocIdChanging(System.Nullable<int> value);
    partial void OnProduceDocHeader_AccountingDocIdChanged();
    partial void OnProduceDocHeader_HavaleIDChanging(System.Nullable<int> value);
    partial void OnProduceDocHeader_HavaleIDChanged();
    #endregion
		
		/// <summary>
		/// The sets are created before OnCreated runs, so an implementation of that hook can
		/// already use the collections.
		/// </summary>
		public ProduceDocHeader()
		{
			// Binding attach_LineProduceUses and detach_LineProduceUses here is what makes Add and
			// Remove on the set update the child's back reference.
			this._LineProduceUses = new EntitySet<LineProduceUse>(new Action<LineProduceUse>(this.attach_LineProduceUses), new Action<LineProduceUse>(this.detach_LineProduceUses));
			this._ProduceQties = new EntitySet<ProduceQty>(new Action<ProduceQty>(this.attach_ProduceQties), new Action<ProduceQty>(this.detach_ProduceQties));
			this._ProduceDocDetails = new EntitySet<ProduceDocDetail>(new Action<ProduceDocDetail>(this.attach_ProduceDocDetails), new Action<ProduceDocDetail>(this.detach_ProduceDocDetails));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProduceDocHeader_ID
		{
			get
			{
				return this._ProduceDocHeader_ID;
			}
			set
			{
				// Assigning the current value returns early, so no hook or event runs.
				if ((this._ProduceDocHeader_ID != value))
				{
					this.OnProduceDocHeader_IDChanging(value);
					this.SendPropertyChanging();
					this._ProduceDocHeader_ID = value;
					this.SendPropertyChanged("ProduceDocHeader_ID");
					this.OnProduceDocHeader_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_CodeDocManually", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> ProduceDocHeader_CodeDocManually
		{
			get
			{
				return this._ProduceDocHeader_CodeDocManually;
			}
			set
			{
				// Nullable comparison treats null and null as equal; going from 10 to null, or
				// from null to 10, runs the full notification sequence.
				if ((this._ProduceDocHeader_CodeDocManually != value))
				{
					this.OnProduceDocHeader_CodeDocManuallyChanging(value);
					this.SendPropertyChanging();
					this._ProduceDocHeader_CodeDocManually = value;
					this.SendPropertyChanged("ProduceDocHeader_CodeDocManually");
					this.OnProduceDocHeader_CodeDocManuallyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceDocHeader_Date
		{
			get
			{
				return this._ProduceDocHeader_Date;
			}
			set
			{
				if ((this._ProduceDocHeader_Date != value))
				{
					this.OnProduceDocHeader_DateChanging(value);
					this.SendPropertyChanging();
					this._ProduceDocHeader_Date = value;
					this.SendPropertyChanged("ProduceDocHeader_Date");
					this.OnProduceDocHeader_DateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceDocHeader_DateSet
		{
			get
			{
				return this._ProduceDocHeader_DateSet;
			}
			set
			{
				if ((this._ProduceDocHeader_DateSet != value))
				{
					this.OnProduceDocHeader_DateSetChanging(value);
					this.SendPropertyChanging();
					this._ProduceDocHeader_DateSet = value;
					this.SendPropertyChanged("ProduceDocHeader_DateSet");
					this.OnProduceDocHeader_DateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_TotalAmount", DbType="Decimal(18,4)")]
		public System.Nullable<decimal> ProduceDocHeader_TotalAmount
		{
			get
			{
				return this._ProduceDocHeader_TotalAmount;
			}
			set
			{
				if ((this._ProduceDocHeader_TotalAmount != value))
				{
					this.OnProduceDocHeader_TotalAmountChanging(value);
					this.SendPropertyChanging();
					this._ProduceDocHeader_TotalAmount = value;
					this.SendPropertyChanged("ProduceDocHeader_TotalAmount");
					this.OnProduceDocHeader_TotalAmountChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) maps to a string with no length limit set in the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_Description", DbType="NVarChar(MAX)")]
		public string ProduceDocHeader_Description
		{
			get
			{
				return this._ProduceDocHeader_Description;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string does nothing,
				// but null and an empty string count as different and do trigger notification.
				if ((this._ProduceDocHeader_Description != value))
				{
					this.OnProduceDocHeader_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._ProduceDocHeader_Description = value;
					this.SendPropertyChanged("ProduceDocHeader_Description");
					this.OnProduceDocHeader_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_USID", DbType="Int")]
		public System.Nullable<int> ProduceDocHeader_USID
		{
			get
			{
				return this._ProduceDocHeader_USID;
			}
			set
			{
				if ((this._ProduceDocHeader_USID != value))
				{
					this.OnProduceDocHeader_USIDChanging(value);
					this.SendPropertyChanging();
					this._ProduceDocHeader_USID = value;
					this.SendPropertyChanged("ProduceDocHeader_USID");
					this.OnProduceDocHeader_USIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Bit column, so the property has three states: true, false and null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_Recycle", DbType="Bit")]
		public System.Nullable<bool> ProduceDocHeader_Recycle
		{
			get
			{
				return this._ProduceDocHeader_Recycle;
			}
			set
			{
				if ((this._ProduceDocHeader_Recycle != value))
				{
					this.OnProduceDocHeader_RecycleChanging(value);
					this.SendPropertyChanging();
					this._ProduceDocHeader_Recycle = value;
					this.SendPropertyChanged("ProduceDocHeader_Recycle");
					this.OnProduceDocHeader_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceDocHeader_RecycleDateSet
		{
			get
			{
				return this._ProduceDocHeader_RecycleDateSet;
			}
			set
			{
				if ((this._ProduceDocHeader_RecycleDateSet != value))
				{
					this.OnProduceDocHeader_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._ProduceDocHeader_RecycleDateSet = value;
					this.SendPropertyChanged("ProduceDocHeader_RecycleDateSet");
					this.OnProduceDocHeader_RecycleDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_RecycleUSID", DbType="Int")]
		public System.Nullable<int> ProduceDocHeader_RecycleUSID
		{
			get
			{
				return this._ProduceDocHeader_RecycleUSID;
			}
			set
			{
				if ((this._ProduceDocHeader_RecycleUSID != value))
				{
					this.OnProduceDocHeader_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._ProduceDocHeader_RecycleUSID = value;
					this.SendPropertyChanged("ProduceDocHeader_RecycleUSID");
					this.OnProduceDocHeader_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_AccountingDocId", DbType="Int")]
		public System.Nullable<int> ProduceDocHeader_AccountingDocId
		{
			get
			{
				return this._ProduceDocHeader_AccountingDocId;
			}
			set
			{
				if ((this._ProduceDocHeader_AccountingDocId != value))
				{
					this.OnProduceDocHeader_AccountingDocIdChanging(value);
					this.SendPropertyChanging();
					this._ProduceDocHeader_AccountingDocId = value;
					this.SendPropertyChanged("ProduceDocHeader_AccountingDocId");
					this.OnProduceDocHeader_AccountingDocIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_HavaleID", DbType="Int")]
		public System.Nullable<int> ProduceDocHeader_HavaleID
		{
			get
			{
				return this._ProduceDocHeader_HavaleID;
			}
			set
			{
				if ((this._ProduceDocHeader_HavaleID != value))
				{
					this.OnProduceDocHeader_HavaleIDChanging(value);
					this.SendPropertyChanging();
					this._ProduceDocHeader_HavaleID = value;
					this.SendPropertyChanged("ProduceDocHeader_HavaleID");
					this.OnProduceDocHeader_HavaleIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Links this header's ProduceDocHeader_ID to LineProduceUse_DocId on the child rows;
		/// ProduceQties and ProduceDocDetails below work the same way with their own key columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProduceDocHeader_LineProduceUse", Storage="_LineProduceUses", ThisKey="ProduceDocHeader_ID", OtherKey="LineProduceUse_DocId")]
		public EntitySet<LineProduceUse> LineProduceUses
		{
			get
			{
				return this._LineProduceUses;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping the field,
				// so the attach and detach callbacks bound in the constructor remain in effect for
				// the new items.
				this._LineProduceUses.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProduceDocHeader_ProduceQty", Storage="_ProduceQties", ThisKey="ProduceDocHeader_ID", OtherKey="ProduceQty_DocHeaderID")]
		public EntitySet<ProduceQty> ProduceQties
		{
			get
			{
				return this._ProduceQties;
			}
			set
			{
				this._ProduceQties.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProduceDocHeader_ProduceDocDetail", Storage="_ProduceDocDetails", ThisKey="ProduceDocHeader_ID", OtherKey="ProduceDocDetail_DocHeaderId")]
		public EntitySet<ProduceDocDetail> ProduceDocDetails
		{
			get
			{
				return this._ProduceDocDetails;
			}
			set
			{
				this._ProduceDocDetails.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends the shared argument object before a field or a child link changes; when no handler
		/// is subscribed, the event is null and nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument object is created for each call because it carries the property name
		/// passed in by the setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Runs when a LineProduceUse is added to LineProduceUses and sets the child's back
		/// reference to this header.
		/// </summary>
		private void attach_LineProduceUses(LineProduceUse entity)
		{
			// Notifies listeners that this header is about to change before the link is altered,
			// matching the order the scalar setters use.
			this.SendPropertyChanging();
			entity.ProduceDocHeader = this;
		}
		
		/// <summary>
		/// Runs when a LineProduceUse is removed from the set and clears the child's back reference
		/// to null.
		/// </summary>
		private void detach_LineProduceUses(LineProduceUse entity)
		{
			this.SendPropertyChanging();
			entity.ProduceDocHeader = null;
		}
		
		/// <summary>
		/// Same pattern as attach_LineProduceUses, applied to the ProduceQties collection.
		/// </summary>
		private void attach_ProduceQties(ProduceQty entity)
		{
			this.SendPropertyChanging();
			entity.ProduceDocHeader = this;
		}
		
		private void detach_ProduceQties(ProduceQty entity)
		{
			this.SendPropertyChanging();
			entity.ProduceDocHeader = null;
		}
		
		/// <summary>
		/// Same pattern, applied to ProduceDocDetails: adding a detail to the set points its
		/// ProduceDocHeader at this header.
		/// </summary>
		private void attach_ProduceDocDetails(ProduceDocDetail entity)
		{
			this.SendPropertyChanging();
			entity.ProduceDocHeader = this;
		}
		
		/// <summary>
		/// Removing a detail from ProduceDocDetails clears its back reference, after first raising
		/// PropertyChanging on this header.
		/// </summary>
		private void detach_ProduceDocDetails(ProduceDocDetail entity)
		{
			this.SendPropertyChanging();
			entity.ProduceDocHeader = null;
		}
	}
}
#pragma warning restore 1591
