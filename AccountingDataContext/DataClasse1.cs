/*
 * Defines LINQ to SQL entity classes for three tables: Reagent, RecipiantProductCost and
 * ReciveMessage. Each mapped property reads and writes a private backing field. Its setter does
 * nothing when the value is unchanged; otherwise it raises PropertyChanging, stores the value,
 * then raises PropertyChanged with the property name, so a data context listening to these events
 * can track edits. Reagent and RecipiantProductCost also hold a foreign-key reference in an
 * EntityRef. Setting that reference updates the parent's child collection and the key column
 * together, and once the reference is set, writing the raw key column directly throws.
 */
namespace AccountingDataContext {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Maps one row of dbo.Reagent. A row is optionally tied to one Customer through
	/// Reagent_CustomerID, and the Customer property below keeps that key in step with the
	/// reference.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Reagent")]
	public class Reagent : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static args object is shared by every property and every instance.
		/// PropertyChanging therefore never says which property is about to change; the name
		/// arrives only with PropertyChanged.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Reagent_ID;
		
		private System.Nullable<int> _Reagent_CustomerID;
		
		private string _Reagent_Name;
		
		private string _Reagent_Family;
		
		private string _Reagent_mobile;
		
		private string _Reagent_Tell;
		
		private string _Reagent_Postal_Code;
		
		private string _Reagent_Address;
		
		private string _Reagent_Description;

		/// <summary>
		/// Holds the related Customer. The default struct has HasLoadedOrAssignedValue false until
		/// the entity is loaded or assigned, and the key setter and Customer setter both branch on
		/// that flag.
		/// </summary>
		private EntityRef<Customer> _Customer;

		public Reagent()
		{
			this._Customer = default(EntityRef<Customer>);
		}
		
		/// <summary>
		/// The database assigns this identity value on insert, and AutoSync.OnInsert writes it back
		/// into _Reagent_ID afterwards. Until then the field holds int's default of 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reagent_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Reagent_ID
		{
			get
			{
				return this._Reagent_ID;
			}
			set
			{
				// Assigning the current value raises no events, so the change tracker does not see
				// a no-op write as an edit.
				if ((this._Reagent_ID != value))
				{
					// Raised before the field is written, so a listener still sees the old value
					// in place when the event fires.
					this.SendPropertyChanging();
					this._Reagent_ID = value;
					this.SendPropertyChanged("Reagent_ID");
				}
			}
		}
		
		/// <summary>
		/// Nullable key column; null means the reagent has no customer.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reagent_CustomerID", DbType="Int")]
		public System.Nullable<int> Reagent_CustomerID
		{
			get
			{
				return this._Reagent_CustomerID;
			}
			set
			{
				if ((this._Reagent_CustomerID != value))
				{
					// After Customer has been loaded or assigned, the key may only change through
					// the Customer property. For example, after reagent.Customer is set to a
					// customer whose Customer_ID is 5, setting this to 7 throws. Setting it to 5
					// does not throw, because the equality check above skips the whole block.
					if (this._Customer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Reagent_CustomerID = value;
					this.SendPropertyChanged("Reagent_CustomerID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reagent_Name", DbType="NVarChar(MAX)")]
		public string Reagent_Name
		{
			get
			{
				return this._Reagent_Name;
			}
			set
			{
				// String != compares contents, so assigning an equal but distinct string object
				// raises no events. Null to non-null and non-null to null both count as changes.
				if ((this._Reagent_Name != value))
				{
					this.SendPropertyChanging();
					this._Reagent_Name = value;
					this.SendPropertyChanged("Reagent_Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reagent_Family", DbType="NVarChar(MAX)")]
		public string Reagent_Family
		{
			get
			{
				return this._Reagent_Family;
			}
			set
			{
				if ((this._Reagent_Family != value))
				{
					this.SendPropertyChanging();
					this._Reagent_Family = value;
					this.SendPropertyChanged("Reagent_Family");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reagent_mobile", DbType="NVarChar(MAX)")]
		public string Reagent_mobile
		{
			get
			{
				return this._Reagent_mobile;
			}
			set
			{
				if ((this._Reagent_mobile != value))
				{
					this.SendPropertyChanging();
					this._Reagent_mobile = value;
					this.SendPropertyChanged("Reagent_mobile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reagent_Tell", DbType="NVarChar(MAX)")]
		public string Reagent_Tell
		{
			get
			{
				return this._Reagent_Tell;
			}
			set
			{
				if ((this._Reagent_Tell != value))
				{
					this.SendPropertyChanging();
					this._Reagent_Tell = value;
					this.SendPropertyChanged("Reagent_Tell");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reagent_Postal_Code", DbType="NVarChar(MAX)")]
		public string Reagent_Postal_Code
		{
			get
			{
				return this._Reagent_Postal_Code;
			}
			set
			{
				if ((this._Reagent_Postal_Code != value))
				{
					this.SendPropertyChanging();
					this._Reagent_Postal_Code = value;
					this.SendPropertyChanged("Reagent_Postal_Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reagent_Address", DbType="NVarChar(MAX)")]
		public string Reagent_Address
		{
			get
			{
				return this._Reagent_Address;
			}
			set
			{
				if ((this._Reagent_Address != value))
				{
					this.SendPropertyChanging();
					this._Reagent_Address = value;
					this.SendPropertyChanged("Reagent_Address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reagent_Description", DbType="NVarChar(MAX)")]
		public string Reagent_Description
		{
			get
			{
				return this._Reagent_Description;
			}
			set
			{
				if ((this._Reagent_Description != value))
				{
					this.SendPropertyChanging();
					this._Reagent_Description = value;
					this.SendPropertyChanged("Reagent_Description");
				}
			}
		}
		
		/// <summary>
		/// Links Reagent_CustomerID on this side to Customer_ID on the Customer side. IsForeignKey
		/// marks this class as the side that stores the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Customer_Reagent", Storage="_Customer", ThisKey="Reagent_CustomerID", OtherKey="Customer_ID", IsForeignKey=true)]
		public Customer Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				Customer previousValue = this._Customer.Entity;
				// Also proceeds when the reference has never been loaded or assigned. In that
				// case, assigning null still runs the block, marks the reference as assigned and
				// clears the key.
				if (((previousValue != value) 
							|| (this._Customer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Detaches from the old parent before attaching to the new one. The reference
					// is cleared first, so that while Remove runs, this entity no longer points at
					// the old customer.
					if ((previousValue != null))
					{
						this._Customer.Entity = null;
						previousValue.Reagents.Remove(this);
					}
					this._Customer.Entity = value;
					if ((value != null))
					{
						// Joins the new parent's Reagents collection, then copies its Customer_ID
						// straight into the backing field. Going through the Reagent_CustomerID
						// property would throw at that point, because the reference now counts as
						// assigned. Example: a customer with Customer_ID 12 leaves
						// _Reagent_CustomerID at 12.
						value.Reagents.Add(this);
						this._Reagent_CustomerID = value.Customer_ID;
					}
					else
					{
						// Removing the customer also nulls the key column, so the stored key and
						// the reference agree.
						this._Reagent_CustomerID = default(Nullable<int>);
					}
					// Only "Customer" is announced; the key field written above raises no event of
					// its own.
					this.SendPropertyChanged("Customer");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check skips raising the event when nothing is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, a new args object is built on each call so it can carry the
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Maps one row of dbo.RecipiantProductCost. A row is optionally tied to one
	/// ProductCostCurrency through RecipiantProductCost_ProductCostCurrencyID, and the
	/// ProductCostCurrency property below keeps that key in step with the reference.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RecipiantProductCost")]
	public class RecipiantProductCost : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every property of every instance, so PropertyChanging carries no property name
		/// here either.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecipiantProductCost_ID;
		
		private System.Nullable<int> _RecipiantProductCost_ProductCostCurrencyID;
		
		private System.Nullable<decimal> _RecipiantProductCost_CurrencyAmount;
		
		private System.Nullable<decimal> _RecipiantProductCost_Rial;
		
		private string _RecipiantProductCost_RecipiantName;
		
		/// <summary>
		/// Empty until loaded or assigned. While HasLoadedOrAssignedValue is false, the key column
		/// below may still be set directly.
		/// </summary>
		private EntityRef<ProductCostCurrency> _ProductCostCurrency;
		
		public RecipiantProductCost()
		{
			this._ProductCostCurrency = default(EntityRef<ProductCostCurrency>);
		}
		
		/// <summary>
		/// Database identity key, written back into the field after insert through
		/// AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecipiantProductCost_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int RecipiantProductCost_ID
		{
			get
			{
				return this._RecipiantProductCost_ID;
			}
			set
			{
				if ((this._RecipiantProductCost_ID != value))
				{
					this.SendPropertyChanging();
					this._RecipiantProductCost_ID = value;
					this.SendPropertyChanged("RecipiantProductCost_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecipiantProductCost_ProductCostCurrencyID", DbType="Int")]
		public System.Nullable<int> RecipiantProductCost_ProductCostCurrencyID
		{
			get
			{
				return this._RecipiantProductCost_ProductCostCurrencyID;
			}
			set
			{
				if ((this._RecipiantProductCost_ProductCostCurrencyID != value))
				{
					// Once the currency reference is loaded or assigned, a different key value
					// throws. Change the link by assigning ProductCostCurrency instead.
					if (this._ProductCostCurrency.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._RecipiantProductCost_ProductCostCurrencyID = value;
					this.SendPropertyChanged("RecipiantProductCost_ProductCostCurrencyID");
				}
			}
		}
		
		/// <summary>
		/// Money columns map to nullable decimal. Null here is distinct from an amount of zero, and
		/// a change from null to 0 raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecipiantProductCost_CurrencyAmount", DbType="Money")]
		public System.Nullable<decimal> RecipiantProductCost_CurrencyAmount
		{
			get
			{
				return this._RecipiantProductCost_CurrencyAmount;
			}
			set
			{
				if ((this._RecipiantProductCost_CurrencyAmount != value))
				{
					this.SendPropertyChanging();
					this._RecipiantProductCost_CurrencyAmount = value;
					this.SendPropertyChanged("RecipiantProductCost_CurrencyAmount");
				}
			}
		}
		
		/// <summary>
		/// Separate Money column beside the currency amount. Neither setter computes one from the
		/// other; each stores only the value given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecipiantProductCost_Rial", DbType="Money")]
		public System.Nullable<decimal> RecipiantProductCost_Rial
		{
			get
			{
				return this._RecipiantProductCost_Rial;
			}
			set
			{
				if ((this._RecipiantProductCost_Rial != value))
				{
					this.SendPropertyChanging();
					this._RecipiantProductCost_Rial = value;
					this.SendPropertyChanged("RecipiantProductCost_Rial");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecipiantProductCost_RecipiantName", DbType="NVarChar(MAX)")]
		public string RecipiantProductCost_RecipiantName
		{
			get
			{
				return this._RecipiantProductCost_RecipiantName;
			}
			set
			{
				if ((this._RecipiantProductCost_RecipiantName != value))
				{
					this.SendPropertyChanging();
					this._RecipiantProductCost_RecipiantName = value;
					this.SendPropertyChanged("RecipiantProductCost_RecipiantName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProductCostCurrency_RecipiantProductCost", Storage="_ProductCostCurrency", ThisKey="RecipiantProductCost_ProductCostCurrencyID", OtherKey="ProductCostCurrency_ID", IsForeignKey=true)]
		public ProductCostCurrency ProductCostCurrency
		{
			get
			{
				return this._ProductCostCurrency.Entity;
			}
			set
			{
				ProductCostCurrency previousValue = this._ProductCostCurrency.Entity;
				// Also runs when the reference was never loaded or assigned, so an initial
				// assignment of null still clears the key and marks the reference assigned.
				if (((previousValue != value) 
							|| (this._ProductCostCurrency.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is edited,
						// so during Remove this entity no longer points at the old currency.
						this._ProductCostCurrency.Entity = null;
						previousValue.RecipiantProductCosts.Remove(this);
					}
					this._ProductCostCurrency.Entity = value;
					if ((value != null))
					{
						// The key is written to the backing field rather than through the
						// property, whose guard would throw now that the reference holds a value.
						value.RecipiantProductCosts.Add(this);
						this._RecipiantProductCost_ProductCostCurrencyID = value.ProductCostCurrency_ID;
					}
					else
					{
						// With no currency, the key column is set back to null.
						this._RecipiantProductCost_ProductCostCurrencyID = default(Nullable<int>);
					}
					// A single changed event names the reference; the key column updated above is
					// not announced separately.
					this.SendPropertyChanged("ProductCostCurrency");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the changing event with the shared args, only when there are subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args per call so subscribers learn which property changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Maps one row of dbo.ReciveMessage. It has no associations, so the constructor has nothing to
	/// initialise and every setter follows the plain compare, notify, store, notify pattern.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ReciveMessage")]
	public class ReciveMessage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ReciveMessage_id;
		
		private string _ReciveMessage_MessageText;
		
		private string _ReciveMessage_SenderName;
		
		private string _ReciveMessage_SenderNumber;
		
		/// <summary>
		/// A nullable DateTime column; null means no receive time is stored.
		/// </summary>
		private System.Nullable<System.DateTime> _ReciveMessage_DateRecive;
		
		/// <summary>
		/// A nullable Bit column has three states: null, true and false. Code reading it must
		/// handle null as well as false.
		/// </summary>
		private System.Nullable<bool> _ReciveMessage_FlagTruRecivePoll;
		
		private System.Nullable<int> _ReciveMessage_SecretaryIdPoll;
		
		private System.Nullable<int> _ReciveMessage_Refer;
		
		private System.Nullable<int> _ReciveMessage_UserId;
		
		private System.Nullable<bool> _ReciveMessage_Recycle;
		
		private System.Nullable<int> _ReciveMessage_DeleteUserId;
		
		private System.Nullable<System.DateTime> _ReciveMessage_DeleteTime;
		
		private string _ReciveMessage_CodePayGiri;
		
		public ReciveMessage()
		{
		}
		
		/// <summary>
		/// Identity primary key, assigned by the database on insert and copied back by
		/// AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReciveMessage_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ReciveMessage_id
		{
			get
			{
				return this._ReciveMessage_id;
			}
			set
			{
				if ((this._ReciveMessage_id != value))
				{
					this.SendPropertyChanging();
					this._ReciveMessage_id = value;
					this.SendPropertyChanged("ReciveMessage_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReciveMessage_MessageText", DbType="NVarChar(MAX)")]
		public string ReciveMessage_MessageText
		{
			get
			{
				return this._ReciveMessage_MessageText;
			}
			set
			{
				if ((this._ReciveMessage_MessageText != value))
				{
					this.SendPropertyChanging();
					this._ReciveMessage_MessageText = value;
					this.SendPropertyChanged("ReciveMessage_MessageText");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReciveMessage_SenderName", DbType="NVarChar(MAX)")]
		public string ReciveMessage_SenderName
		{
			get
			{
				return this._ReciveMessage_SenderName;
			}
			set
			{
				if ((this._ReciveMessage_SenderName != value))
				{
					this.SendPropertyChanging();
					this._ReciveMessage_SenderName = value;
					this.SendPropertyChanged("ReciveMessage_SenderName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReciveMessage_SenderNumber", DbType="NVarChar(MAX)")]
		public string ReciveMessage_SenderNumber
		{
			get
			{
				return this._ReciveMessage_SenderNumber;
			}
			set
			{
				if ((this._ReciveMessage_SenderNumber != value))
				{
					this.SendPropertyChanging();
					this._ReciveMessage_SenderNumber = value;
					this.SendPropertyChanged("ReciveMessage_SenderNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReciveMessage_DateRecive", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReciveMessage_DateRecive
		{
			get
			{
				return this._ReciveMessage_DateRecive;
			}
			set
			{
				// Lifted != on nullables treats null versus any date as different and compares two
				// dates by value. Setting the same date again raises no events.
				if ((this._ReciveMessage_DateRecive != value))
				{
					this.SendPropertyChanging();
					this._ReciveMessage_DateRecive = value;
					this.SendPropertyChanged("ReciveMessage_DateRecive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReciveMessage_FlagTruRecivePoll", DbType="Bit")]
		public System.Nullable<bool> ReciveMessage_FlagTruRecivePoll
		{
			get
			{
				return this._ReciveMessage_FlagTruRecivePoll;
			}
			set
			{
				if ((this._ReciveMessage_FlagTruRecivePoll != value))
				{
					this.SendPropertyChanging();
					this._ReciveMessage_FlagTruRecivePoll = value;
					this.SendPropertyChanged("ReciveMessage_FlagTruRecivePoll");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReciveMessage_SecretaryIdPoll", DbType="Int")]
		public System.Nullable<int> ReciveMessage_SecretaryIdPoll
		{
			get
			{
				return this._ReciveMessage_SecretaryIdPoll;
			}
			set
			{
				if ((this._ReciveMessage_SecretaryIdPoll != value))
				{
					this.SendPropertyChanging();
					this._ReciveMessage_SecretaryIdPoll = value;
					this.SendPropertyChanged("ReciveMessage_SecretaryIdPoll");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReciveMessage_Refer", DbType="Int")]
		public System.Nullable<int> ReciveMessage_Refer
		{
			get
			{
				return this._ReciveMessage_Refer;
			}
			set
			{
				if ((this._ReciveMessage_Refer != value))
				{
					this.SendPropertyChanging();
					this._ReciveMessage_Refer = value;
					this.SendPropertyChanged("ReciveMessage_Refer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReciveMessage_UserId", DbType="Int")]
		public System.Nullable<int> ReciveMessage_UserId
		{
			get
			{
				return this._ReciveMessage_UserId;
			}
			set
			{
				if ((this._ReciveMessage_UserId != value))
				{
					this.SendPropertyChanging();
					this._ReciveMessage_UserId = value;
					this.SendPropertyChanged("ReciveMessage_UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReciveMessage_Recycle", DbType="Bit")]
		public System.Nullable<bool> ReciveMessage_Recycle
		{
			get
			{
				return this._ReciveMessage_Recycle;
			}
			set
			{
				// Lifted comparison: moving from null to false is a change and raises both events,
				// even though neither value is true.
				if ((this._ReciveMessage_Recycle != value))
				{
					this.SendPropertyChanging();
					this._ReciveMessage_Recycle = value;
					this.SendPropertyChanged("ReciveMessage_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReciveMessage_DeleteUserId", DbType="Int")]
		public System.Nullable<int> ReciveMessage_DeleteUserId
		{
			get
			{
				return this._ReciveMessage_DeleteUserId;
			}
			set
			{
				if ((this._ReciveMessage_DeleteUserId != value))
				{
					this.SendPropertyChanging();
					this._ReciveMessage_DeleteUserId = value;
					this.SendPropertyChanged("ReciveMessage_DeleteUserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReciveMessage_DeleteTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReciveMessage_DeleteTime
		{
			get
			{
				return this._ReciveMessage_DeleteTime;
			}
			set
			{
				if ((this._ReciveMessage_DeleteTime != value))
				{
					this.SendPropertyChanging();
					this._ReciveMessage_DeleteTime = value;
					this.SendPropertyChanged("ReciveMessage_DeleteTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReciveMessage_CodePayGiri", DbType="NVarChar(MAX)")]
		public string ReciveMessage_CodePayGiri
		{
			get
			{
				return this._ReciveMessage_CodePayGiri;
			}
			set
			{
				if ((this._ReciveMessage_CodePayGiri != value))
				{
					this.SendPropertyChanging();
					this._ReciveMessage_CodePayGiri = value;
					this.SendPropertyChanged("ReciveMessage_CodePayGiri");
				}
			}
		}

		/// <summary>
		/// Together with PropertyChanged, these are the two notifications every setter raises,
		/// changing first and changed second.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The same shared args are used for every property, and raising is skipped when no handler
		/// is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call carries the property name passed in by the setter; the names match the
		/// property names declared above.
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
