/*
 * Maps rows of dbo.Havale to objects for LINQ to SQL. Each column is a private field behind a
 * property whose setter skips unchanged values and otherwise raises PropertyChanging before and
 * PropertyChanged after the write. A Havale is the parent of two child collections,
 * ProductSerialAnbardaris and HavaleDetails. Adding to or removing from these collections runs
 * this class's attach and detach handlers, which set or clear the child's Havale reference. It is
 * also the child of a Factor and a Customer. Setting those references writes the matching ID field
 * and moves this Havale between the parents' Havales collections. Setting either ID directly is
 * refused once its reference is loaded or assigned.
 */
namespace AccountingDataContext {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Havale")]
	public partial class Havale : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared argument object with an empty property name is used for every
		/// PropertyChanging event, so listeners are not told which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Havale_ID;
		
		private System.Nullable<int> _Havale_CustomerID;
		
		private System.Nullable<int> _Havale_ReferID;
		
		private System.Nullable<int> _Havale_USID;
		
		private System.Nullable<int> _Havale_FactorID;
		
		private System.Nullable<System.DateTime> _Havale_Date;
		
		private string _Havale_Description;
		
		private System.Nullable<System.DateTime> _Havale_DateSet;
		
		private System.Nullable<decimal> _Havale_FishID;
		
		private System.Nullable<int> _Havale_CompanyID;
		
		private System.Nullable<bool> _Havale_Recycle;
		
		private System.Nullable<int> _Havale_RecycleUSID;
		
		private System.Nullable<int> _Havale_EditID;
		
		private System.Nullable<System.DateTime> _Havale_RecycleDateSet;
		
		private System.Nullable<bool> _Havale_isTransfer;
		
		private System.Nullable<int> _Havale_ProduceID;
		
		private System.Nullable<bool> _Havale_IncreaseNumberWithOtherRefer;
		
		private System.Nullable<bool> _Havale_isReturn;
		
		/// <summary>
		/// These two sets hold this Havale's children. They are created in the constructor with
		/// handlers that keep each child's back-reference in step with membership.
		/// </summary>
		private EntitySet<ProductSerialAnbardari> _ProductSerialAnbardaris;
		
		private EntitySet<HavaleDetail> _HavaleDetails;
		
		/// <summary>
		/// Start with no entity and HasLoadedOrAssignedValue false, so Havale_FactorID and
		/// Havale_CustomerID stay directly settable until the references are touched.
		/// </summary>
		private EntityRef<Factor> _Factor;
		
		private EntityRef<Customer> _Customer;
		
		/// <summary>
		/// Partial hooks around each column change; hooks without an implementing declaration are
		/// dropped by the language, so calling them is free.
		/// </summary>
		partial void OnCreated();
		partial void OnHavale_IDChanging(int value);
		partial void OnHavale_IDChanged();
		partial void OnHavale_CustomerIDChanging(System.Nullable<int> value);
		partial void OnHavale_CustomerIDChanged();
		partial void OnHavale_ReferIDChanging(System.Nullable<int> value);
		partial void OnHavale_ReferIDChanged();
		partial void OnHavale_USIDChanging(System.Nullable<int> value);
		partial void OnHavale_USIDChanged();
		partial void OnHavale_FactorIDChanging(System.Nullable<int> value);
		partial void OnHavale_FactorIDChanged();
		partial void OnHavale_DateChanging(System.Nullable<System.DateTime> value);
		partial void OnHavale_DateChanged();
		partial void OnHavale_DescriptionChanging(string value);
		partial void OnHavale_DescriptionChanged();
		partial void OnHavale_DateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnHavale_DateSetChanged();
		partial void OnHavale_FishIDChanging(System.Nullable<decimal> value);
		partial void OnHavale_FishIDChanged();
		partial void OnHavale_CompanyIDChanging(System.Nullable<int> value);
		partial void OnHavale_CompanyIDChanged();
		partial void OnHavale_RecycleChanging(System.Nullable<bool> value);
		partial void OnHavale_RecycleChanged();
		partial void OnHavale_RecycleUSIDChanging(System.Nullable<int> value);
		partial void OnHavale_RecycleUSIDChanged();
		partial void OnHavale_EditIDChanging(System.Nullable<int> value);
		partial void OnHavale_EditIDChanged();
		partial void OnHavale_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnHavale_RecycleDateSetChanged();
		partial void OnHavale_isTransferChanging(System.Nullable<bool> value);
		partial void OnHavale_isTransferChanged();
		partial void OnHavale_ProduceIDChanging(System.Nullable<int> value);
		partial void OnHavale_ProduceIDChanged();
		partial void OnHavale_IncreaseNumberWithOtherReferChanging(System.Nullable<bool> value);
		partial void OnHavale_IncreaseNumberWithOtherReferChanged();
		partial void OnHavale_isReturnChanging(System.Nullable<bool> value);
		partial void OnHavale_isReturnChanged();

		public Havale()
		{
			// Each set gets an add handler and a remove handler bound to this instance, so both
			// sets must be built here before any child can be added.
			this._ProductSerialAnbardaris = new EntitySet<ProductSerialAnbardari>(new Action<ProductSerialAnbardari>(this.attach_ProductSerialAnbardaris), new Action<ProductSerialAnbardari>(this.detach_ProductSerialAnbardaris));
			this._HavaleDetails = new EntitySet<HavaleDetail>(new Action<HavaleDetail>(this.attach_HavaleDetails), new Action<HavaleDetail>(this.detach_HavaleDetails));
			this._Factor = default(EntityRef<Factor>);
			this._Customer = default(EntityRef<Customer>);
			OnCreated();
		}
		
		/// <summary>
		/// The key is filled by the database identity and copied back after insert through
		/// AutoSync.OnInsert; before submission a new Havale reads 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Havale_ID
		{
			get
			{
				return this._Havale_ID;
			}
			set
			{
				// The equality test suppresses notifications and hooks when the same value is
				// assigned again.
				if ((this._Havale_ID != value))
				{
					this.OnHavale_IDChanging(value);
					this.SendPropertyChanging();
					this._Havale_ID = value;
					this.SendPropertyChanged("Havale_ID");
					this.OnHavale_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_CustomerID", DbType="Int")]
		public System.Nullable<int> Havale_CustomerID
		{
			get
			{
				return this._Havale_CustomerID;
			}
			set
			{
				// Nullable values compare with lifted equality, so null to null is no change but
				// null to 3 runs the body.
				if ((this._Havale_CustomerID != value))
				{
					// Guards against the ID and the loaded Customer disagreeing; once the
					// reference holds a value, change the customer through the Customer property,
					// which writes this field itself.
					if (this._Customer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnHavale_CustomerIDChanging(value);
					this.SendPropertyChanging();
					this._Havale_CustomerID = value;
					this.SendPropertyChanged("Havale_CustomerID");
					this.OnHavale_CustomerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_ReferID", DbType="Int")]
		public System.Nullable<int> Havale_ReferID
		{
			get
			{
				return this._Havale_ReferID;
			}
			set
			{
				if ((this._Havale_ReferID != value))
				{
					this.OnHavale_ReferIDChanging(value);
					this.SendPropertyChanging();
					this._Havale_ReferID = value;
					this.SendPropertyChanged("Havale_ReferID");
					this.OnHavale_ReferIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_USID", DbType="Int")]
		public System.Nullable<int> Havale_USID
		{
			get
			{
				return this._Havale_USID;
			}
			set
			{
				if ((this._Havale_USID != value))
				{
					this.OnHavale_USIDChanging(value);
					this.SendPropertyChanging();
					this._Havale_USID = value;
					this.SendPropertyChanged("Havale_USID");
					this.OnHavale_USIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_FactorID", DbType="Int")]
		public System.Nullable<int> Havale_FactorID
		{
			get
			{
				return this._Havale_FactorID;
			}
			set
			{
				if ((this._Havale_FactorID != value))
				{
					// Same guard for Factor: after Factor is read or assigned, assigning
					// Havale_FactorID directly throws ForeignKeyReferenceAlreadyHasValueException.
					if (this._Factor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnHavale_FactorIDChanging(value);
					this.SendPropertyChanging();
					this._Havale_FactorID = value;
					this.SendPropertyChanged("Havale_FactorID");
					this.OnHavale_FactorIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Havale_Date
		{
			get
			{
				return this._Havale_Date;
			}
			set
			{
				if ((this._Havale_Date != value))
				{
					this.OnHavale_DateChanging(value);
					this.SendPropertyChanging();
					this._Havale_Date = value;
					this.SendPropertyChanged("Havale_Date");
					this.OnHavale_DateChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped to NVarChar(MAX), so the column has no length limit of its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_Description", DbType="NVarChar(MAX)")]
		public string Havale_Description
		{
			get
			{
				return this._Havale_Description;
			}
			set
			{
				if ((this._Havale_Description != value))
				{
					this.OnHavale_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._Havale_Description = value;
					this.SendPropertyChanged("Havale_Description");
					this.OnHavale_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Havale_DateSet
		{
			get
			{
				return this._Havale_DateSet;
			}
			set
			{
				if ((this._Havale_DateSet != value))
				{
					this.OnHavale_DateSetChanging(value);
					this.SendPropertyChanging();
					this._Havale_DateSet = value;
					this.SendPropertyChanged("Havale_DateSet");
					this.OnHavale_DateSetChanged();
				}
			}
		}
		
		/// <summary>
		/// A decimal stored in a SQL money column; no scale or range check happens in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_FishID", DbType="Money")]
		public System.Nullable<decimal> Havale_FishID
		{
			get
			{
				return this._Havale_FishID;
			}
			set
			{
				if ((this._Havale_FishID != value))
				{
					this.OnHavale_FishIDChanging(value);
					this.SendPropertyChanging();
					this._Havale_FishID = value;
					this.SendPropertyChanged("Havale_FishID");
					this.OnHavale_FishIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_CompanyID", DbType="Int")]
		public System.Nullable<int> Havale_CompanyID
		{
			get
			{
				return this._Havale_CompanyID;
			}
			set
			{
				if ((this._Havale_CompanyID != value))
				{
					this.OnHavale_CompanyIDChanging(value);
					this.SendPropertyChanging();
					this._Havale_CompanyID = value;
					this.SendPropertyChanged("Havale_CompanyID");
					this.OnHavale_CompanyIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit with three states; null to false counts as a change and raises both
		/// notifications.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_Recycle", DbType="Bit")]
		public System.Nullable<bool> Havale_Recycle
		{
			get
			{
				return this._Havale_Recycle;
			}
			set
			{
				if ((this._Havale_Recycle != value))
				{
					this.OnHavale_RecycleChanging(value);
					this.SendPropertyChanging();
					this._Havale_Recycle = value;
					this.SendPropertyChanged("Havale_Recycle");
					this.OnHavale_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Havale_RecycleUSID
		{
			get
			{
				return this._Havale_RecycleUSID;
			}
			set
			{
				if ((this._Havale_RecycleUSID != value))
				{
					this.OnHavale_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._Havale_RecycleUSID = value;
					this.SendPropertyChanged("Havale_RecycleUSID");
					this.OnHavale_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_EditID", DbType="Int")]
		public System.Nullable<int> Havale_EditID
		{
			get
			{
				return this._Havale_EditID;
			}
			set
			{
				if ((this._Havale_EditID != value))
				{
					this.OnHavale_EditIDChanging(value);
					this.SendPropertyChanging();
					this._Havale_EditID = value;
					this.SendPropertyChanged("Havale_EditID");
					this.OnHavale_EditIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Havale_RecycleDateSet
		{
			get
			{
				return this._Havale_RecycleDateSet;
			}
			set
			{
				if ((this._Havale_RecycleDateSet != value))
				{
					this.OnHavale_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._Havale_RecycleDateSet = value;
					this.SendPropertyChanged("Havale_RecycleDateSet");
					this.OnHavale_RecycleDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_isTransfer", DbType="Bit")]
		public System.Nullable<bool> Havale_isTransfer
		{
			get
			{
				return this._Havale_isTransfer;
			}
			set
			{
				if ((this._Havale_isTransfer != value))
				{
					this.OnHavale_isTransferChanging(value);
					this.SendPropertyChanging();
					this._Havale_isTransfer = value;
					this.SendPropertyChanged("Havale_isTransfer");
					this.OnHavale_isTransferChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_ProduceID", DbType="Int")]
		public System.Nullable<int> Havale_ProduceID
		{
			get
			{
				return this._Havale_ProduceID;
			}
			set
			{
				if ((this._Havale_ProduceID != value))
				{
					this.OnHavale_ProduceIDChanging(value);
					this.SendPropertyChanging();
					this._Havale_ProduceID = value;
					this.SendPropertyChanged("Havale_ProduceID");
					this.OnHavale_ProduceIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_IncreaseNumberWithOtherRefer", DbType="Bit")]
		public System.Nullable<bool> Havale_IncreaseNumberWithOtherRefer
		{
			get
			{
				return this._Havale_IncreaseNumberWithOtherRefer;
			}
			set
			{
				if ((this._Havale_IncreaseNumberWithOtherRefer != value))
				{
					this.OnHavale_IncreaseNumberWithOtherReferChanging(value);
					this.SendPropertyChanging();
					this._Havale_IncreaseNumberWithOtherRefer = value;
					this.SendPropertyChanged("Havale_IncreaseNumberWithOtherRefer");
					this.OnHavale_IncreaseNumberWithOtherReferChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_isReturn", DbType="Bit")]
		public System.Nullable<bool> Havale_isReturn
		{
			get
			{
				return this._Havale_isReturn;
			}
			set
			{
				if ((this._Havale_isReturn != value))
				{
					this.OnHavale_isReturnChanging(value);
					this.SendPropertyChanging();
					this._Havale_isReturn = value;
					this.SendPropertyChanged("Havale_isReturn");
					this.OnHavale_isReturnChanged();
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: children whose ProductSerial_HavaleID equals this Havale_ID belong to
		/// this set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Havale_ProductSerialAnbardari", Storage="_ProductSerialAnbardaris", ThisKey="Havale_ID", OtherKey="ProductSerial_HavaleID")]
		public EntitySet<ProductSerialAnbardari> ProductSerialAnbardaris
		{
			get
			{
				return this._ProductSerialAnbardaris;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping the
				// instance, so the attach and detach handlers keep working for the new members.
				this._ProductSerialAnbardaris.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-many link matching HavaleDetail_HavaleID to Havale_ID; the setter uses Assign for
		/// the same reason as above.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Havale_HavaleDetail", Storage="_HavaleDetails", ThisKey="Havale_ID", OtherKey="HavaleDetail_HavaleID")]
		public EntitySet<HavaleDetail> HavaleDetails
		{
			get
			{
				return this._HavaleDetails;
			}
			set
			{
				this._HavaleDetails.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Factor_Havale", Storage="_Factor", ThisKey="Havale_FactorID", OtherKey="Factor_ID", IsForeignKey=true)]
		public Factor Factor
		{
			get
			{
				return this._Factor.Entity;
			}
			set
			{
				Factor previousValue = this._Factor.Entity;
				// Runs when the entity differs or when the reference was never loaded or assigned,
				// so even assigning the current value marks the reference as assigned the first
				// time.
				if (((previousValue != value) 
							|| (this._Factor.HasLoadedOrAssignedValue == false)))
				{
					// Raised before anything is touched so a change tracker can capture the old
					// state of this Havale.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so a call back into this setter
						// with null during the Remove finds no previous Factor and an assigned
						// reference, and does nothing.
						this._Factor.Entity = null;
						previousValue.Havales.Remove(this);
					}
					this._Factor.Entity = value;
					if ((value != null))
					{
						value.Havales.Add(this);
						// The field is written directly to bypass the guard in Havale_FactorID;
						// assigning a Factor whose Factor_ID is 12 stores 12, and assigning null
						// stores null.
						this._Havale_FactorID = value.Factor_ID;
					}
					else
					{
						this._Havale_FactorID = default(Nullable<int>);
					}
					// Only "Factor" is announced; no PropertyChanged is raised for Havale_FactorID
					// even though it changed.
					this.SendPropertyChanged("Factor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Customer_Havale", Storage="_Customer", ThisKey="Havale_CustomerID", OtherKey="Customer_ID", IsForeignKey=true)]
		public Customer Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				Customer previousValue = this._Customer.Entity;
				// Same rules as the Factor setter: proceed on a different entity or on a reference
				// that has not yet been loaded or assigned.
				if (((previousValue != value) 
							|| (this._Customer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing before Remove keeps a re-entrant null assignment from looping,
						// as with Factor.
						this._Customer.Entity = null;
						previousValue.Havales.Remove(this);
					}
					this._Customer.Entity = value;
					if ((value != null))
					{
						value.Havales.Add(this);
						// For example, a Customer with Customer_ID 40 stores 40 in
						// Havale_CustomerID, and null clears it, without passing through that
						// property's guard.
						this._Havale_CustomerID = value.Customer_ID;
					}
					else
					{
						this._Havale_CustomerID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Customer");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends the shared empty-name arguments; nothing is raised when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call allocates fresh arguments that carry the changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an item is added to ProductSerialAnbardaris. It first announces a pending
		/// change on this Havale and then points the child at this Havale, so the set and the
		/// child's reference agree.
		/// </summary>
		private void attach_ProductSerialAnbardaris(ProductSerialAnbardari entity)
		{
			this.SendPropertyChanging();
			// Assigns through the child's Havale property rather than a field, so whatever that
			// setter does also runs.
			entity.Havale = this;
		}
		
		/// <summary>
		/// Runs when an item leaves ProductSerialAnbardaris, clearing the child's reference after
		/// announcing a change on this Havale.
		/// </summary>
		private void detach_ProductSerialAnbardaris(ProductSerialAnbardari entity)
		{
			this.SendPropertyChanging();
			entity.Havale = null;
		}
		
		/// <summary>
		/// Add handler for HavaleDetails; it works the same way as the ProductSerialAnbardaris
		/// handler.
		/// </summary>
		private void attach_HavaleDetails(HavaleDetail entity)
		{
			this.SendPropertyChanging();
			entity.Havale = this;
		}
		
		/// <summary>
		/// Remove handler for HavaleDetails; the removed detail's Havale is set to null.
		/// </summary>
		private void detach_HavaleDetails(HavaleDetail entity)
		{
			this.SendPropertyChanging();
			entity.Havale = null;
		}
	}
}
#pragma warning restore 1591
