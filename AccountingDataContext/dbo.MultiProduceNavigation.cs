/*
 * Maps each row of dbo.MultiProduceNavigation to an object that LINQ to SQL can track, linking two
 * MultiProduceDetail rows (a from side and a to side) and one MultiProduceHeader. Scalar setters
 * raise PropertyChanging before and PropertyChanged after each real change, and these events are
 * what a data context watches to record edits. Each foreign-key column is paired with an
 * association property. Once that reference is loaded or assigned, the key can change only through
 * the reference, whose setter moves this object between the parents' collections and copies the
 * parent's ID into the key field. Partial On...Changing and On...Changed hooks let other parts of
 * the class react around every scalar change.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MultiProduceNavigation")]
	public partial class MultiProduceNavigation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and reused on every SendPropertyChanging call. It carries no
		/// specific property name, so PropertyChanging listeners learn that something is about to
		/// change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key. It holds 0 on a new object until an insert reads the database value back.
		/// </summary>
		private int _MultiProduceNavigation_ID;
		
		/// <summary>
		/// Key of the MultiProduceDetail on the to side. It is kept in step with
		/// _MultiProduceDetail1, not _MultiProduceDetail.
		/// </summary>
		private System.Nullable<int> _MultiProduceNavigation_ToMulProDetsailID;
		
		/// <summary>
		/// Key of the from MultiProduceDetail, kept in step with _MultiProduceDetail.
		/// </summary>
		private System.Nullable<int> _MultiProduceNavigation_FromMulProDetailID;
		
		private System.Nullable<System.DateTime> _MultiProduceNavigation_DateSet;
		
		private System.Nullable<int> _MultiProduceNavigation_USID;
		
		private System.Nullable<bool> _MultiProduceNavigation_Recycle;
		
		private System.Nullable<System.DateTime> _MultiProduceNavigation_RecycleDateSet;
		
		private System.Nullable<int> _MultiProduceNavigation_RecycleUSID;
		
		/// <summary>
		/// Key of the owning MultiProduceHeader, kept in step with _MultiProduceHeader.
		/// </summary>
		private System.Nullable<int> _MultiProduceNavigation_MulProHeaderID;
		
		/// <summary>
		/// Reference for the from key. HasLoadedOrAssignedValue turns true once it is loaded or
		/// set, and from then on the raw key setter throws.
		/// </summary>
		private EntityRef<MultiProduceDetail> _MultiProduceDetail;
		
		/// <summary>
		/// Reference for the to key. Only the suffix tells it apart from _MultiProduceDetail, so
		/// pair the two by their association attributes rather than by name.
		/// </summary>
		private EntityRef<MultiProduceDetail> _MultiProduceDetail1;
		
		private EntityRef<MultiProduceHeader> _MultiProduceHeader;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// C# drops calls to partial methods that have no implementing declaration, including argument
    /// evaluation, so these hooks cost nothing unless another part of the class defines them.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Each Changing hook receives the new value while the field still holds the old one. Each
    /// Changed hook runs after the field is stored and PropertyChanged has been raised.
    /// </summary>
    partial void OnMultiProduceNavigation_IDChanging(int value);
    partial void OnMultiProduceNavigation_IDChanged();
    partial void OnMultiProduceNavigation_ToMulProDetsailIDChanging(System.Nullable<int> value);
    partial void OnMultiProduceNavigation_ToMulProDetsailIDChanged();
    partial void OnMultiProduceNavigation_FromMulProDetailIDChanging(System.Nullable<int> value);
    partial void OnMultiProduceNavigation_FromMulProDetailIDChanged();
    partial void OnMultiProduceNavigation_DateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnMultiProduceNavigation_DateSetChanged();
    partial void OnMultiProduceNavigation_USIDChanging(System.Nullable<int> value);
    partial void OnMultiProduceNavigation_USIDChanged();
    partial void OnMultiProduceNavigation_RecycleChanging(System.Nullable<bool> value);
    partial void OnMultiProduceNavigation_RecycleChanged();
    partial void OnMultiProduceNavigation_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnMultiProduceNavigation_RecycleDateSetChanged();
    partial void OnMultiProduceNavigation_RecycleUSIDChanging(System.Nullable<int> value);
    partial void OnMultiProduceNavigation_RecycleUSIDChanged();
    partial void OnMultiProduceNavigation_MulProHeaderIDChanging(System.Nullable<int> value);
    partial void OnMultiProduceNavigation_MulProHeaderIDChanged();
    #endregion
		

		public MultiProduceNavigation()
		{
			// All three references start empty and unloaded. HasLoadedOrAssignedValue is therefore
			// false, and the key setters accept direct assignment until a reference is set.
			this._MultiProduceDetail = default(EntityRef<MultiProduceDetail>);
			this._MultiProduceDetail1 = default(EntityRef<MultiProduceDetail>);
			this._MultiProduceHeader = default(EntityRef<MultiProduceHeader>);
			// Runs last, so an OnCreated implementation sees the references already initialized.
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this value on insert, and AutoSync.OnInsert copies it back into the
		/// object afterwards, so code normally reads this value rather than sets it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceNavigation_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int MultiProduceNavigation_ID
		{
			get
			{
				return this._MultiProduceNavigation_ID;
			}
			set
			{
				// Assigning an equal value does nothing, so untouched properties raise no events
				// and call no hooks.
				if ((this._MultiProduceNavigation_ID != value))
				{
					// The Changing hook runs first, then PropertyChanging fires before the
					// assignment so listeners can still read the old value.
					this.OnMultiProduceNavigation_IDChanging(value);
					this.SendPropertyChanging();
					this._MultiProduceNavigation_ID = value;
					this.SendPropertyChanged("MultiProduceNavigation_ID");
					this.OnMultiProduceNavigation_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceNavigation_ToMulProDetsailID", DbType="Int")]
		public System.Nullable<int> MultiProduceNavigation_ToMulProDetsailID
		{
			get
			{
				return this._MultiProduceNavigation_ToMulProDetsailID;
			}
			set
			{
				// Nullable comparison: null to null is no change, while null to 5 is a change.
				if ((this._MultiProduceNavigation_ToMulProDetsailID != value))
				{
					// Once MultiProduceDetail1 is loaded or assigned, changing the raw key would
					// leave the key and the object disagreeing, so the setter throws. Change
					// MultiProduceDetail1 instead.
					if (this._MultiProduceDetail1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMultiProduceNavigation_ToMulProDetsailIDChanging(value);
					this.SendPropertyChanging();
					this._MultiProduceNavigation_ToMulProDetsailID = value;
					this.SendPropertyChanged("MultiProduceNavigation_ToMulProDetsailID");
					this.OnMultiProduceNavigation_ToMulProDetsailIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceNavigation_FromMulProDetailID", DbType="Int")]
		public System.Nullable<int> MultiProduceNavigation_FromMulProDetailID
		{
			get
			{
				return this._MultiProduceNavigation_FromMulProDetailID;
			}
			set
			{
				if ((this._MultiProduceNavigation_FromMulProDetailID != value))
				{
					// Same guard for the from side, tied to _MultiProduceDetail.
					if (this._MultiProduceDetail.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMultiProduceNavigation_FromMulProDetailIDChanging(value);
					this.SendPropertyChanging();
					this._MultiProduceNavigation_FromMulProDetailID = value;
					this.SendPropertyChanged("MultiProduceNavigation_FromMulProDetailID");
					this.OnMultiProduceNavigation_FromMulProDetailIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceNavigation_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> MultiProduceNavigation_DateSet
		{
			get
			{
				return this._MultiProduceNavigation_DateSet;
			}
			set
			{
				if ((this._MultiProduceNavigation_DateSet != value))
				{
					this.OnMultiProduceNavigation_DateSetChanging(value);
					this.SendPropertyChanging();
					this._MultiProduceNavigation_DateSet = value;
					this.SendPropertyChanged("MultiProduceNavigation_DateSet");
					this.OnMultiProduceNavigation_DateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceNavigation_USID", DbType="Int")]
		public System.Nullable<int> MultiProduceNavigation_USID
		{
			get
			{
				return this._MultiProduceNavigation_USID;
			}
			set
			{
				if ((this._MultiProduceNavigation_USID != value))
				{
					this.OnMultiProduceNavigation_USIDChanging(value);
					this.SendPropertyChanging();
					this._MultiProduceNavigation_USID = value;
					this.SendPropertyChanged("MultiProduceNavigation_USID");
					this.OnMultiProduceNavigation_USIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Bit column, so it has three states: null, false and true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceNavigation_Recycle", DbType="Bit")]
		public System.Nullable<bool> MultiProduceNavigation_Recycle
		{
			get
			{
				return this._MultiProduceNavigation_Recycle;
			}
			set
			{
				if ((this._MultiProduceNavigation_Recycle != value))
				{
					this.OnMultiProduceNavigation_RecycleChanging(value);
					this.SendPropertyChanging();
					this._MultiProduceNavigation_Recycle = value;
					this.SendPropertyChanged("MultiProduceNavigation_Recycle");
					this.OnMultiProduceNavigation_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceNavigation_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> MultiProduceNavigation_RecycleDateSet
		{
			get
			{
				return this._MultiProduceNavigation_RecycleDateSet;
			}
			set
			{
				if ((this._MultiProduceNavigation_RecycleDateSet != value))
				{
					this.OnMultiProduceNavigation_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._MultiProduceNavigation_RecycleDateSet = value;
					this.SendPropertyChanged("MultiProduceNavigation_RecycleDateSet");
					this.OnMultiProduceNavigation_RecycleDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceNavigation_RecycleUSID", DbType="Int")]
		public System.Nullable<int> MultiProduceNavigation_RecycleUSID
		{
			get
			{
				return this._MultiProduceNavigation_RecycleUSID;
			}
			set
			{
				if ((this._MultiProduceNavigation_RecycleUSID != value))
				{
					this.OnMultiProduceNavigation_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._MultiProduceNavigation_RecycleUSID = value;
					this.SendPropertyChanged("MultiProduceNavigation_RecycleUSID");
					this.OnMultiProduceNavigation_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultiProduceNavigation_MulProHeaderID", DbType="Int")]
		public System.Nullable<int> MultiProduceNavigation_MulProHeaderID
		{
			get
			{
				return this._MultiProduceNavigation_MulProHeaderID;
			}
			set
			{
				if ((this._MultiProduceNavigation_MulProHeaderID != value))
				{
					// Same guard, tied to the header reference.
					if (this._MultiProduceHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMultiProduceNavigation_MulProHeaderIDChanging(value);
					this.SendPropertyChanging();
					this._MultiProduceNavigation_MulProHeaderID = value;
					this.SendPropertyChanged("MultiProduceNavigation_MulProHeaderID");
					this.OnMultiProduceNavigation_MulProHeaderIDChanged();
				}
			}
		}
		
		/// <summary>
		/// ThisKey names the local foreign-key property and OtherKey names the parent's primary
		/// key. IsForeignKey marks this side as the child.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultiProduceDetail_MultiProduceNavigation", Storage="_MultiProduceDetail", ThisKey="MultiProduceNavigation_FromMulProDetailID", OtherKey="MultiProduceDetail_ID", IsForeignKey=true)]
		public MultiProduceDetail MultiProduceDetail
		{
			get
			{
				return this._MultiProduceDetail.Entity;
			}
			set
			{
				MultiProduceDetail previousValue = this._MultiProduceDetail.Entity;
				// Proceeds on a real change, or on the first assignment even when both sides are
				// null. For example, a new object given null passes through here, which marks the
				// reference assigned and sets the key to null.
				if (((previousValue != value) 
							|| (this._MultiProduceDetail.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove. If the removal calls back into this
						// setter with null, the setter then finds no change and returns instead of
						// recursing.
						this._MultiProduceDetail.Entity = null;
						previousValue.MultiProduceNavigations.Remove(this);
					}
					this._MultiProduceDetail.Entity = value;
					if ((value != null))
					{
						// Joins the new parent's collection, then takes the key from the parent's
						// ID as it stands at this call.
						value.MultiProduceNavigations.Add(this);
						// Writes the backing field rather than the property, so the guard above is
						// bypassed and no separate change event fires for the key column.
						this._MultiProduceNavigation_FromMulProDetailID = value.MultiProduceDetail_ID;
					}
					else
					{
						// Setting the reference to null also nulls the key.
						this._MultiProduceNavigation_FromMulProDetailID = default(Nullable<int>);
					}
					this.SendPropertyChanged("MultiProduceDetail");
				}
			}
		}
		
		/// <summary>
		/// Pairs MultiProduceDetail1 with the to key and the parent's MultiProduceNavigations1
		/// collection. Confusing it with MultiProduceDetail would put this row in the wrong parent
		/// list.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultiProduceDetail_MultiProduceNavigation1", Storage="_MultiProduceDetail1", ThisKey="MultiProduceNavigation_ToMulProDetsailID", OtherKey="MultiProduceDetail_ID", IsForeignKey=true)]
		public MultiProduceDetail MultiProduceDetail1
		{
			get
			{
				return this._MultiProduceDetail1.Entity;
			}
			set
			{
				MultiProduceDetail previousValue = this._MultiProduceDetail1.Entity;
				if (((previousValue != value) 
							|| (this._MultiProduceDetail1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._MultiProduceDetail1.Entity = null;
						// Leaves the old parent's second collection, not MultiProduceNavigations.
						previousValue.MultiProduceNavigations1.Remove(this);
					}
					this._MultiProduceDetail1.Entity = value;
					if ((value != null))
					{
						value.MultiProduceNavigations1.Add(this);
						// For example, a parent whose MultiProduceDetail_ID is 12 leaves the to
						// key at 12.
						this._MultiProduceNavigation_ToMulProDetsailID = value.MultiProduceDetail_ID;
					}
					else
					{
						this._MultiProduceNavigation_ToMulProDetsailID = default(Nullable<int>);
					}
					this.SendPropertyChanged("MultiProduceDetail1");
				}
			}
		}
		
		/// <summary>
		/// Header link. The parent collection is MultiProduceHeader.MultiProduceNavigations,
		/// matched on MultiProduceHeader_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultiProduceHeader_MultiProduceNavigation", Storage="_MultiProduceHeader", ThisKey="MultiProduceNavigation_MulProHeaderID", OtherKey="MultiProduceHeader_ID", IsForeignKey=true)]
		public MultiProduceHeader MultiProduceHeader
		{
			get
			{
				return this._MultiProduceHeader.Entity;
			}
			set
			{
				MultiProduceHeader previousValue = this._MultiProduceHeader.Entity;
				if (((previousValue != value) 
							|| (this._MultiProduceHeader.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._MultiProduceHeader.Entity = null;
						previousValue.MultiProduceNavigations.Remove(this);
					}
					this._MultiProduceHeader.Entity = value;
					if ((value != null))
					{
						value.MultiProduceNavigations.Add(this);
						this._MultiProduceNavigation_MulProHeaderID = value.MultiProduceHeader_ID;
					}
					else
					{
						this._MultiProduceNavigation_MulProHeaderID = default(Nullable<int>);
					}
					// Only the association name is announced, even though the key field changed as
					// well.
					this.SendPropertyChanged("MultiProduceHeader");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
				
		/// <summary>
		/// Called before every change, including association changes that run no scalar hook. It is
		/// protected virtual so a subclass can alter how notifications go out.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments on each call carrying the property name. Association setters pass
		/// the association's name, not the key column's.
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
