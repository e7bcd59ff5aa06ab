/*
 * Maps one row of dbo.RecivePaymentDetail for LINQ to SQL change tracking. Every column setter
 * compares values, calls the Changing hook, raises PropertyChanging, writes the field, raises
 * PropertyChanged and calls the Changed hook. Four foreign keys (RecivePaymentID, CashID, CheckID,
 * BankOperationID) each pair a raw nullable key with an EntityRef navigation property. The key
 * setter refuses changes once the reference holds an object, while the navigation setter moves
 * this row between the old and new parent's RecivePaymentDetails collections and copies the
 * parent's id into the key. The other id columns, such as BankID and CurrencyID, are plain numbers
 * with no related object here, and this class owns no child collection.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RecivePaymentDetail")]
	public partial class RecivePaymentDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance serves all objects of this class. Its empty property name tells
		/// PropertyChanging listeners nothing about which column is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key assigned by the database on insert. It stays 0 on a new object until the
		/// row is saved and read back.
		/// </summary>
		private int _RecivePaymentDetail_ID;
		
		/// <summary>
		/// Raw key of the owning RecivePayment. The RecivePayment property setter writes this field
		/// directly, bypassing the guarded property.
		/// </summary>
		private System.Nullable<int> _RecivePaymentDetail_RecivePaymentID;
		
		/// <summary>
		/// Money column stored as given. Nothing in this class derives it from
		/// RecivePaymentDetail_CurrencyPrice or any other field.
		/// </summary>
		private System.Nullable<decimal> _RecivePaymentDetail_Amount;
		
		/// <summary>
		/// ReferID, BankID, CheckPerformanceID, CurrencyID and BankOperationDetailID have no
		/// EntityRef in this class, so their setters never throw and never touch another object.
		/// </summary>
		private System.Nullable<int> _RecivePaymentDetail_ReferID;
		
		/// <summary>
		/// Independent of _RecivePaymentDetail_BankOperationID and the BankOperation reference;
		/// changing one never updates the other.
		/// </summary>
		private System.Nullable<int> _RecivePaymentDetail_BankID;
		
		private System.Nullable<int> _RecivePaymentDetail_CheckID;
		
		private System.Nullable<int> _RecivePaymentDetail_CashID;
		
		private System.Nullable<int> _RecivePaymentDetail_BankOperationID;
		
		private System.Nullable<int> _RecivePaymentDetail_CheckPerformanceID;
		
		private string _RecivePaymentDetail_Description;
		
		private System.Nullable<int> _RecivePaymentDetail_CurrencyID;
		
		private System.Nullable<decimal> _RecivePaymentDetail_CurrencyPrice;
		
		private System.Nullable<int> _RecivePaymentDetail_BankOperationDetailID;
		
		/// <summary>
		/// Each EntityRef below backs one navigation property, and its HasLoadedOrAssignedValue
		/// gates the matching raw key setter.
		/// </summary>
		private EntityRef<BankOperation> _BankOperation;
		
		private EntityRef<RecivePayment> _RecivePayment;
		
		private EntityRef<Cash> _Cash;
		
		private EntityRef<Check> _Check;
		
	#region Extensibility Method Definitions
	/// <summary>
	/// Optional hooks that another part of this partial class may implement; calls to unimplemented
	/// ones have no effect. A Changing hook sees the old field value and the incoming value, and a
	/// Changed hook sees the stored result.
	/// </summary>
	partial void OnCreated();
	partial void OnRecivePaymentDetail_IDChanging(int value);
	partial void OnRecivePaymentDetail_IDChanged();
	partial void OnRecivePaymentDetail_RecivePaymentIDChanging(System.Nullable<int> value);
	partial void OnRecivePaymentDetail_RecivePaymentIDChanged();
	partial void OnRecivePaymentDetail_AmountChanging(System.Nullable<decimal> value);
	partial void OnRecivePaymentDetail_AmountChanged();
	partial void OnRecivePaymentDetail_ReferIDChanging(System.Nullable<int> value);
	partial void OnRecivePaymentDetail_ReferIDChanged();
	partial void OnRecivePaymentDetail_BankIDChanging(System.Nullable<int> value);
	partial void OnRecivePaymentDetail_BankIDChanged();
	partial void OnRecivePaymentDetail_CheckIDChanging(System.Nullable<int> value);
	partial void OnRecivePaymentDetail_CheckIDChanged();
	partial void OnRecivePaymentDetail_CashIDChanging(System.Nullable<int> value);
	partial void OnRecivePaymentDetail_CashIDChanged();
	partial void OnRecivePaymentDetail_BankOperationIDChanging(System.Nullable<int> value);
	partial void OnRecivePaymentDetail_BankOperationIDChanged();
	partial void OnRecivePaymentDetail_CheckPerformanceIDChanging(System.Nullable<int> value);
	partial void OnRecivePaymentDetail_CheckPerformanceIDChanged();
	partial void OnRecivePaymentDetail_DescriptionChanging(string value);
	partial void OnRecivePaymentDetail_DescriptionChanged();
	partial void OnRecivePaymentDetail_CurrencyIDChanging(System.Nullable<int> value);
	partial void OnRecivePaymentDetail_CurrencyIDChanged();
	partial void OnRecivePaymentDetail_CurrencyPriceChanging(System.Nullable<decimal> value);
	partial void OnRecivePaymentDetail_CurrencyPriceChanged();
	partial void OnRecivePaymentDetail_BankOperationDetailIDChanging(System.Nullable<int> value);
	partial void OnRecivePaymentDetail_BankOperationDetailIDChanged();
	#endregion
		
		/// <summary>
		/// The four references start empty, so HasLoadedOrAssignedValue is false and every raw key
		/// can still be set directly. OnCreated runs last, after they are in place.
		/// </summary>
		public RecivePaymentDetail()
		{
			this._BankOperation = default(EntityRef<BankOperation>);
			this._RecivePayment = default(EntityRef<RecivePayment>);
			this._Cash = default(EntityRef<Cash>);
			this._Check = default(EntityRef<Check>);
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated plus AutoSync.OnInsert means the database picks the value and LINQ to SQL
		/// copies it back after insert; assigning it by hand is not needed for new rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePaymentDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int RecivePaymentDetail_ID
		{
			get
			{
				return this._RecivePaymentDetail_ID;
			}
			set
			{
				// No change means no hook calls and no events, so listeners only hear about real
				// edits.
				if ((this._RecivePaymentDetail_ID != value))
				{
					this.OnRecivePaymentDetail_IDChanging(value);
					this.SendPropertyChanging();
					this._RecivePaymentDetail_ID = value;
					this.SendPropertyChanged("RecivePaymentDetail_ID");
					this.OnRecivePaymentDetail_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePaymentDetail_RecivePaymentID", DbType="Int")]
		public System.Nullable<int> RecivePaymentDetail_RecivePaymentID
		{
			get
			{
				return this._RecivePaymentDetail_RecivePaymentID;
			}
			set
			{
				if ((this._RecivePaymentDetail_RecivePaymentID != value))
				{
					// After a RecivePayment object is loaded or assigned, the key can only change
					// through the RecivePayment property. Example: with a loaded RecivePayment
					// whose id is 3, setting this key to 4 throws, because the object would still
					// say 3.
					if (this._RecivePayment.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnRecivePaymentDetail_RecivePaymentIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePaymentDetail_RecivePaymentID = value;
					this.SendPropertyChanged("RecivePaymentDetail_RecivePaymentID");
					this.OnRecivePaymentDetail_RecivePaymentIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePaymentDetail_Amount", DbType="Money")]
		public System.Nullable<decimal> RecivePaymentDetail_Amount
		{
			get
			{
				return this._RecivePaymentDetail_Amount;
			}
			// Nullable decimal comparison is by value, so replacing 2.50 with 2.5 counts as equal
			// and raises nothing.
			set
			{
				if ((this._RecivePaymentDetail_Amount != value))
				{
					this.OnRecivePaymentDetail_AmountChanging(value);
					this.SendPropertyChanging();
					this._RecivePaymentDetail_Amount = value;
					this.SendPropertyChanged("RecivePaymentDetail_Amount");
					this.OnRecivePaymentDetail_AmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePaymentDetail_ReferID", DbType="Int")]
		public System.Nullable<int> RecivePaymentDetail_ReferID
		{
			get
			{
				return this._RecivePaymentDetail_ReferID;
			}
			set
			{
				if ((this._RecivePaymentDetail_ReferID != value))
				{
					this.OnRecivePaymentDetail_ReferIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePaymentDetail_ReferID = value;
					this.SendPropertyChanged("RecivePaymentDetail_ReferID");
					this.OnRecivePaymentDetail_ReferIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePaymentDetail_BankID", DbType="Int")]
		public System.Nullable<int> RecivePaymentDetail_BankID
		{
			get
			{
				return this._RecivePaymentDetail_BankID;
			}
			set
			{
				if ((this._RecivePaymentDetail_BankID != value))
				{
					this.OnRecivePaymentDetail_BankIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePaymentDetail_BankID = value;
					this.SendPropertyChanged("RecivePaymentDetail_BankID");
					this.OnRecivePaymentDetail_BankIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePaymentDetail_CheckID", DbType="Int")]
		public System.Nullable<int> RecivePaymentDetail_CheckID
		{
			get
			{
				return this._RecivePaymentDetail_CheckID;
			}
			set
			{
				if ((this._RecivePaymentDetail_CheckID != value))
				{
					// Guarded by _Check: once a Check object is loaded or assigned, the check must
					// be changed through the Check property.
					if (this._Check.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnRecivePaymentDetail_CheckIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePaymentDetail_CheckID = value;
					this.SendPropertyChanged("RecivePaymentDetail_CheckID");
					this.OnRecivePaymentDetail_CheckIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePaymentDetail_CashID", DbType="Int")]
		public System.Nullable<int> RecivePaymentDetail_CashID
		{
			get
			{
				return this._RecivePaymentDetail_CashID;
			}
			set
			{
				if ((this._RecivePaymentDetail_CashID != value))
				{
					// Guarded by _Cash in the same way; use the Cash property after the cash
					// object is loaded.
					if (this._Cash.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnRecivePaymentDetail_CashIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePaymentDetail_CashID = value;
					this.SendPropertyChanged("RecivePaymentDetail_CashID");
					this.OnRecivePaymentDetail_CashIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePaymentDetail_BankOperationID", DbType="Int")]
		public System.Nullable<int> RecivePaymentDetail_BankOperationID
		{
			get
			{
				return this._RecivePaymentDetail_BankOperationID;
			}
			set
			{
				if ((this._RecivePaymentDetail_BankOperationID != value))
				{
					// Guarded by _BankOperation. RecivePaymentDetail_BankOperationDetailID has no
					// such guard and can change regardless of this reference.
					if (this._BankOperation.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnRecivePaymentDetail_BankOperationIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePaymentDetail_BankOperationID = value;
					this.SendPropertyChanged("RecivePaymentDetail_BankOperationID");
					this.OnRecivePaymentDetail_BankOperationIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePaymentDetail_CheckPerformanceID", DbType="Int")]
		public System.Nullable<int> RecivePaymentDetail_CheckPerformanceID
		{
			get
			{
				return this._RecivePaymentDetail_CheckPerformanceID;
			}
			set
			{
				if ((this._RecivePaymentDetail_CheckPerformanceID != value))
				{
					this.OnRecivePaymentDetail_CheckPerformanceIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePaymentDetail_CheckPerformanceID = value;
					this.SendPropertyChanged("RecivePaymentDetail_CheckPerformanceID");
					this.OnRecivePaymentDetail_CheckPerformanceIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePaymentDetail_Description", DbType="NVarChar(MAX)")]
		public string RecivePaymentDetail_Description
		{
			get
			{
				return this._RecivePaymentDetail_Description;
			}
			set
			{
				// Strings compare by content here, so setting an equal string raises no events.
				if ((this._RecivePaymentDetail_Description != value))
				{
					this.OnRecivePaymentDetail_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._RecivePaymentDetail_Description = value;
					this.SendPropertyChanged("RecivePaymentDetail_Description");
					this.OnRecivePaymentDetail_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePaymentDetail_CurrencyID", DbType="Int")]
		public System.Nullable<int> RecivePaymentDetail_CurrencyID
		{
			get
			{
				return this._RecivePaymentDetail_CurrencyID;
			}
			set
			{
				if ((this._RecivePaymentDetail_CurrencyID != value))
				{
					this.OnRecivePaymentDetail_CurrencyIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePaymentDetail_CurrencyID = value;
					this.SendPropertyChanged("RecivePaymentDetail_CurrencyID");
					this.OnRecivePaymentDetail_CurrencyIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePaymentDetail_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> RecivePaymentDetail_CurrencyPrice
		{
			get
			{
				return this._RecivePaymentDetail_CurrencyPrice;
			}
			set
			{
				// Value comparison as for the amount; a null price differs from any number,
				// including 0.
				if ((this._RecivePaymentDetail_CurrencyPrice != value))
				{
					this.OnRecivePaymentDetail_CurrencyPriceChanging(value);
					this.SendPropertyChanging();
					this._RecivePaymentDetail_CurrencyPrice = value;
					this.SendPropertyChanged("RecivePaymentDetail_CurrencyPrice");
					this.OnRecivePaymentDetail_CurrencyPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePaymentDetail_BankOperationDetailID", DbType="Int")]
		public System.Nullable<int> RecivePaymentDetail_BankOperationDetailID
		{
			get
			{
				return this._RecivePaymentDetail_BankOperationDetailID;
			}
			set
			{
				if ((this._RecivePaymentDetail_BankOperationDetailID != value))
				{
					this.OnRecivePaymentDetail_BankOperationDetailIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePaymentDetail_BankOperationDetailID = value;
					this.SendPropertyChanged("RecivePaymentDetail_BankOperationDetailID");
					this.OnRecivePaymentDetail_BankOperationDetailIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Navigation side of RecivePaymentDetail_BankOperationID. Assigning here keeps the key,
		/// this reference and the operation's RecivePaymentDetails collection consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BankOperation_RecivePaymentDetail", Storage="_BankOperation", ThisKey="RecivePaymentDetail_BankOperationID", OtherKey="BankOperation_ID", IsForeignKey=true)]
		public BankOperation BankOperation
		{
			get
			{
				return this._BankOperation.Entity;
			}
			set
			{
				BankOperation previousValue = this._BankOperation.Entity;
				// Enters when the object changes or the reference has never been loaded or
				// assigned. That lets an initial null assignment still mark the reference as
				// assigned.
				if (((previousValue != value) 
							|| (this._BankOperation.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is set to null before the old operation's collection is
						// changed, so during Remove this row no longer points at that operation.
						this._BankOperation.Entity = null;
						previousValue.RecivePaymentDetails.Remove(this);
					}
					this._BankOperation.Entity = value;
					if ((value != null))
					{
						// Joins the new operation's collection so the parent side sees this row
						// without any further call.
						value.RecivePaymentDetails.Add(this);
						// Bypasses the key property, which would now throw because _BankOperation
						// has a value. Example: assigning an operation with BankOperation_ID 40
						// makes the key 40, and PropertyChanged names only "BankOperation".
						this._RecivePaymentDetail_BankOperationID = value.BankOperation_ID;
					}
					else
					{
						// Assigning null clears the key, so the row would be saved with no bank
						// operation.
						this._RecivePaymentDetail_BankOperationID = default(Nullable<int>);
					}
					this.SendPropertyChanged("BankOperation");
				}
			}
		}
		
		/// <summary>
		/// Navigation side of RecivePaymentDetail_RecivePaymentID, built the same way as
		/// BankOperation.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RecivePayment_RecivePaymentDetail", Storage="_RecivePayment", ThisKey="RecivePaymentDetail_RecivePaymentID", OtherKey="RecivePayment_ID", IsForeignKey=true)]
		public RecivePayment RecivePayment
		{
			get
			{
				return this._RecivePayment.Entity;
			}
			set
			{
				RecivePayment previousValue = this._RecivePayment.Entity;
				if (((previousValue != value) 
							|| (this._RecivePayment.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._RecivePayment.Entity = null;
						previousValue.RecivePaymentDetails.Remove(this);
					}
					this._RecivePayment.Entity = value;
					if ((value != null))
					{
						// Registers this row in the new RecivePayment's RecivePaymentDetails
						// before copying its id into the key.
						value.RecivePaymentDetails.Add(this);
						// Direct field write; the RecivePaymentDetail_RecivePaymentID setter would
						// throw here, and its name is not announced in PropertyChanged.
						this._RecivePaymentDetail_RecivePaymentID = value.RecivePayment_ID;
					}
					else
					{
						this._RecivePaymentDetail_RecivePaymentID = default(Nullable<int>);
					}
					this.SendPropertyChanged("RecivePayment");
				}
			}
		}
		
		/// <summary>
		/// Navigation side of RecivePaymentDetail_CashID, updating the Cash row's
		/// RecivePaymentDetails when the cash changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cash_RecivePaymentDetail", Storage="_Cash", ThisKey="RecivePaymentDetail_CashID", OtherKey="Cash_ID", IsForeignKey=true)]
		public Cash Cash
		{
			get
			{
				return this._Cash.Entity;
			}
			set
			{
				Cash previousValue = this._Cash.Entity;
				if (((previousValue != value) 
							|| (this._Cash.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Cash.Entity = null;
						previousValue.RecivePaymentDetails.Remove(this);
					}
					this._Cash.Entity = value;
					if ((value != null))
					{
						value.RecivePaymentDetails.Add(this);
						this._RecivePaymentDetail_CashID = value.Cash_ID;
					}
					else
					{
						// Clearing Cash nulls the cash key as well.
						this._RecivePaymentDetail_CashID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Cash");
				}
			}
		}
		
		/// <summary>
		/// Navigation side of RecivePaymentDetail_CheckID, following the same order: old link
		/// cleared, new link set, key copied.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Check_RecivePaymentDetail", Storage="_Check", ThisKey="RecivePaymentDetail_CheckID", OtherKey="Check_ID", IsForeignKey=true)]
		public Check Check
		{
			get
			{
				return this._Check.Entity;
			}
			set
			{
				Check previousValue = this._Check.Entity;
				if (((previousValue != value) 
							|| (this._Check.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Check.Entity = null;
						// The old check's collection is changed only after this row's reference to
						// it has been cleared.
						previousValue.RecivePaymentDetails.Remove(this);
					}
					this._Check.Entity = value;
					if ((value != null))
					{
						value.RecivePaymentDetails.Add(this);
						// Copies the check's id at the moment of assignment into the backing
						// field, avoiding the guarded setter.
						this._RecivePaymentDetail_CheckID = value.Check_ID;
					}
					else
					{
						this._RecivePaymentDetail_CheckID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Check");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Invoked by every setter and navigation setter before the change, always with the shared
		/// empty-name args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Invoked after the change with the property's name, so listeners can tell which property
		/// moved.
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
