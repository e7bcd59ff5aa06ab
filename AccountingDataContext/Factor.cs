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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Factor")]
	public partial class Factor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every changing
		/// notification, so no arguments object is allocated per set; listeners learn which
		/// property changed only from the later PropertyChanged event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing store for the identity primary key; it keeps its default 0 on a new object until
		/// the database generates a value on insert.
		/// </summary>
		private int _Factor_ID;
		
		/// <summary>
		/// Foreign key for the Visitor association, written either through Factor_VisitorID or
		/// directly by the Visitor setter, which copies the parent's Visitor_Id here without
		/// raising a notification for this column.
		/// </summary>
		private System.Nullable<int> _Factor_VisitorID;
		
		private System.Nullable<int> _Factor_ReferID;
		
		private System.Nullable<int> _Factor_CustomerID;
		
		/// <summary>
		/// Foreign key for the User association, kept in step with _User in the same way as the
		/// visitor key.
		/// </summary>
		private System.Nullable<int> _Factor_USID;
		
		/// <summary>
		/// Plain nullable column; none of the associations declared here joins on it.
		/// </summary>
		private System.Nullable<int> _Factor_HavaleID;
		
		private string _Factor_RequestID;
		
		private System.Nullable<double> _Factor_VisitorPercent;
		
		private System.Nullable<decimal> _Factor_VisitorAmount;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private string _Factor_Description;
		
		private System.Nullable<System.DateTime> _Factor_DateSet;
		
		private System.Nullable<int> _Factor_AccountDocID;
		
		private System.Nullable<decimal> _Factor_FactorNum;
		
		private System.Nullable<bool> _Factor_Recycle;
		
		private System.Nullable<int> _Factor_RecycleUSID;
		
		private System.Nullable<int> _Factor_EditID;
		
		private System.Nullable<int> _Factor_CompanyID;
		
		private System.Nullable<decimal> _Factor_TotalAmount;
		
		private System.Nullable<System.DateTime> _Factor_RecycleDateSet;
		
		private System.Nullable<decimal> _Factor_TotalDiscount;
		
		private System.Nullable<decimal> _Factor_TotalTax;
		
		private System.Nullable<decimal> _Factor_TotalDues;
		
		private System.Nullable<System.DateTime> _Factor_ClearingDate;
		
		private System.Nullable<int> _Factor_ClearStatus;
		
		private System.Nullable<decimal> _Factor_RequestNumber;
		
		private System.Nullable<bool> _Factor_WaitingForCheque;
		
		private System.Nullable<bool> _Factor_WaitingForCash;
		
		private System.Nullable<decimal> _Factor_LastFeeBuyCurrency;
		
		private System.Nullable<decimal> _Factor_LastFeeSale;
		
		/// <summary>
		/// Child collections, each created once in the constructor and never replaced; the property
		/// setters only reassign their contents.
		/// </summary>
		private EntitySet<BodyNumber> _BodyNumbers;
		
		private EntitySet<FactorExchange> _FactorExchanges;
		
		private EntitySet<Havale> _Havales;
		
		private EntitySet<FactorDetail> _FactorDetails;
		
		/// <summary>
		/// Parent references; their HasLoadedOrAssignedValue flag decides whether the matching key
		/// column may still be set directly.
		/// </summary>
		private EntityRef<Visitor> _Visitor;
		
		private EntityRef<Customer> _Customer;
		
		private EntityRef<User> _User;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial methods with no implementation elsewhere compile to nothing, so each call in the
    /// setters costs nothing unless another part of the partial class defines it.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Each Changing hook receives the new value before it is stored and before the change event
    /// fires, so an implementation that throws rejects the value with the object and listeners
    /// untouched.
    /// </summary>
    partial void OnFactor_IDChanging(int value);
    partial void OnFactor_IDChanged();
    partial void OnFactor_VisitorIDChanging(System.Nullable<int> value);
    partial void OnFactor_VisitorIDChanged();
    partial void OnFactor_ReferIDChanging(System.Nullable<int> value);
    partial void OnFactor_ReferIDChanged();
    partial void OnFactor_CustomerIDChanging(System.Nullable<int> value);
    partial void OnFactor_CustomerIDChanged();
    partial void OnFactor_USIDChanging(System.Nullable<int> value);
    partial void OnFactor_USIDChanged();
    partial void OnFactor_HavaleIDChanging(System.Nullable<int> value);
    partial void OnFactor_HavaleIDChanged();
    partial void OnFactor_RequestIDChanging(string value);
    partial void OnFactor_RequestIDChanged();
    partial void OnFactor_VisitorPercentChanging(System.Nullable<double> value);
    partial void OnFactor_VisitorPercentChanged();
    partial void OnFactor_VisitorAmountChanging(System.Nullable<decimal> value);
    partial void OnFactor_VisitorAmountChanged();
    partial void OnFactor_FactorDateChanging(System.Nullable<System.DateTime> value);
    partial void OnFactor_FactorDateChanged();
    partial void OnFactor_DescriptionChanging(string value);
    partial void OnFactor_DescriptionChanged();
    partial void OnFactor_DateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnFactor_DateSetChanged();
    partial void OnFactor_AccountDocIDChanging(System.Nullable<int> value);
    partial void OnFactor_AccountDocIDChanged();
    partial void OnFactor_FactorNumChanging(System.Nullable<decimal> value);
    partial void OnFactor_FactorNumChanged();
    partial void OnFactor_RecycleChanging(System.Nullable<bool> value);
    partial void OnFactor_RecycleChanged();
    partial void OnFactor_RecycleUSIDChanging(System.Nullable<int> value);
    partial void OnFactor_RecycleUSIDChanged();
    partial void OnFactor_EditIDChanging(System.Nullable<int> value);
    partial void OnFactor_EditIDChanged();
    partial void OnFactor_CompanyIDChanging(System.Nullable<int> value);
    partial void OnFactor_CompanyIDChanged();
    partial void OnFactor_TotalAmountChanging(System.Nullable<decimal> value);
    partial void OnFactor_TotalAmountChanged();
    partial void OnFactor_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnFactor_RecycleDateSetChanged();
    partial void OnFactor_TotalDiscountChanging(System.Nullable<decimal> value);
    partial void OnFactor_TotalDiscountChanged();
    partial void OnFactor_TotalTaxChanging(System.Nullable<decimal> value);
    partial void OnFactor_TotalTaxChanged();
    partial void OnFactor_TotalDuesChanging(System.Nullable<decimal> value);
    partial void OnFactor_TotalDuesChanged();
    partial void OnFactor_ClearingDateChanging(System.Nullable<System.DateTime> value);
    partial void OnFactor_ClearingDateChanged();
    partial void OnFactor_ClearStatusChanging(System.Nullable<int> value);
    partial void OnFactor_ClearStatusChanged();
    partial void OnFactor_RequestNumberChanging(System.Nullable<decimal> value);
    partial void OnFactor_RequestNumberChanged();
    partial void OnFactor_WaitingForChequeChanging(System.Nullable<bool> value);
    partial void OnFactor_WaitingForChequeChanged();
    partial void OnFactor_WaitingForCashChanging(System.Nullable<bool> value);
    partial void OnFactor_WaitingForCashChanged();
    partial void OnFactor_LastFeeBuyCurrencyChanging(System.Nullable<decimal> value);
    partial void OnFactor_LastFeeBuyCurrencyChanged();
    partial void OnFactor_LastFeeSaleChanging(System.Nullable<decimal> value);
    partial void OnFactor_LastFeeSaleChanged();
    #endregion
		/// <summary>
		/// Sets up the four child collections with callbacks so that adding or removing a child
		/// through the collection updates that child's Factor reference, leaves the three parent
		/// references neither loaded nor assigned, and calls OnCreated last so the hook sees fully
		/// built collections.
		/// </summary>
		public Factor()
		{
			this._BodyNumbers = new EntitySet<BodyNumber>(new Action<BodyNumber>(this.attach_BodyNumbers), new Action<BodyNumber>(this.detach_BodyNumbers));
			this._FactorExchanges = new EntitySet<FactorExchange>(new Action<FactorExchange>(this.attach_FactorExchanges), new Action<FactorExchange>(this.detach_FactorExchanges));
			this._Havales = new EntitySet<Havale>(new Action<Havale>(this.attach_Havales), new Action<Havale>(this.detach_Havales));
			this._FactorDetails = new EntitySet<FactorDetail>(new Action<FactorDetail>(this.attach_FactorDetails), new Action<FactorDetail>(this.detach_FactorDetails));
			// A default EntityRef reports HasLoadedOrAssignedValue as false, so on a new object
			// the three key columns can be set directly until a parent object is assigned.
			this._Visitor = default(EntityRef<Visitor>);
			this._Customer = default(EntityRef<Customer>);
			this._User = default(EntityRef<User>);
			OnCreated();
		}
		
		/// <summary>
		/// The identity column is generated by the database, and AutoSync.OnInsert reads the new
		/// value back into _Factor_ID after the insert succeeds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Factor_ID
		{
			get
			{
				return this._Factor_ID;
			}
			set
			{
				// Setting the value already held raises no events and calls no hooks, so writing
				// the same key twice does not mark the object as changed.
				if ((this._Factor_ID != value))
				{
					this.OnFactor_IDChanging(value);
					// The changing event fires before the field is overwritten so a change tracker
					// can still read the old value; reversing these two lines would hand it the
					// new value as the original.
					this.SendPropertyChanging();
					this._Factor_ID = value;
					// The name passed must match the property name exactly, since bindings and
					// listeners match on this string.
					this.SendPropertyChanged("Factor_ID");
					this.OnFactor_IDChanged();
				}
			}
		}
		
		/// <summary>
		/// Holds the key of the Visitor association; changing it while a Visitor object is loaded
		/// or assigned would leave key and reference disagreeing, so the setter refuses.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_VisitorID", DbType="Int")]
		public System.Nullable<int> Factor_VisitorID
		{
			get
			{
				return this._Factor_VisitorID;
			}
			set
			{
				// The lifted comparison treats null as a distinct value: null to null is no
				// change, while null to 0 or 0 to null counts as a change and runs the full
				// notification sequence.
				if ((this._Factor_VisitorID != value))
				{
					// The guard sits inside the equality test, so writing the key the object
					// already holds never throws; only a different value does, and the way to
					// change it then is to assign the Visitor property.
					if (this._Visitor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFactor_VisitorIDChanging(value);
					this.SendPropertyChanging();
					this._Factor_VisitorID = value;
					this.SendPropertyChanged("Factor_VisitorID");
					this.OnFactor_VisitorIDChanged();
				}
			}
		}
		
		/// <summary>
		/// No association uses this column, so unlike the visitor, customer and user keys it has no
		/// reference guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ReferID", DbType="Int")]
		public System.Nullable<int> Factor_ReferID
		{
			get
			{
				return this._Factor_ReferID;
			}
			set
			{
				if ((this._Factor_ReferID != value))
				{
					this.OnFactor_ReferIDChanging(value);
					this.SendPropertyChanging();
					this._Factor_ReferID = value;
					this.SendPropertyChanged("Factor_ReferID");
					this.OnFactor_ReferIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_CustomerID", DbType="Int")]
		public System.Nullable<int> Factor_CustomerID
		{
			get
			{
				return this._Factor_CustomerID;
			}
			set
			{
				if ((this._Factor_CustomerID != value))
				{
					// Same rule as for the visitor key: once a Customer is loaded or assigned, a
					// different key value must come through the Customer property.
					if (this._Customer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFactor_CustomerIDChanging(value);
					this.SendPropertyChanging();
					this._Factor_CustomerID = value;
					this.SendPropertyChanged("Factor_CustomerID");
					this.OnFactor_CustomerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_USID", DbType="Int")]
		public System.Nullable<int> Factor_USID
		{
			get
			{
				return this._Factor_USID;
			}
			set
			{
				if ((this._Factor_USID != value))
				{
					// Once a User is loaded or assigned, a different key value must come through
					// the User property.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFactor_USIDChanging(value);
					this.SendPropertyChanging();
					this._Factor_USID = value;
					this.SendPropertyChanged("Factor_USID");
					this.OnFactor_USIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Not guarded, because the Havales collection joins on the child's Havale_FactorID rather
		/// than on this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_HavaleID", DbType="Int")]
		public System.Nullable<int> Factor_HavaleID
		{
			get
			{
				return this._Factor_HavaleID;
			}
			set
			{
				if ((this._Factor_HavaleID != value))
				{
					this.OnFactor_HavaleIDChanging(value);
					this.SendPropertyChanging();
					this._Factor_HavaleID = value;
					this.SendPropertyChanged("Factor_HavaleID");
					this.OnFactor_HavaleIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_RequestID", DbType="NVarChar(MAX)")]
		public string Factor_RequestID
		{
			get
			{
				return this._Factor_RequestID;
			}
			set
			{
				// For strings != compares contents, so assigning an equal but separately built
				// string raises no events; null and an empty string count as different values.
				if ((this._Factor_RequestID != value))
				{
					this.OnFactor_RequestIDChanging(value);
					this.SendPropertyChanging();
					this._Factor_RequestID = value;
					this.SendPropertyChanged("Factor_RequestID");
					this.OnFactor_RequestIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as a SQL Float, so values round-trip as double rather than decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_VisitorPercent", DbType="Float")]
		public System.Nullable<double> Factor_VisitorPercent
		{
			get
			{
				return this._Factor_VisitorPercent;
			}
			set
			{
				if ((this._Factor_VisitorPercent != value))
				{
					this.OnFactor_VisitorPercentChanging(value);
					this.SendPropertyChanging();
					this._Factor_VisitorPercent = value;
					this.SendPropertyChanged("Factor_VisitorPercent");
					this.OnFactor_VisitorPercentChanged();
				}
			}
		}
		
		/// <summary>
		/// Money columns map to decimal, avoiding the binary rounding of double for currency-style
		/// amounts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_VisitorAmount", DbType="Money")]
		public System.Nullable<decimal> Factor_VisitorAmount
		{
			get
			{
				return this._Factor_VisitorAmount;
			}
			set
			{
				if ((this._Factor_VisitorAmount != value))
				{
					this.OnFactor_VisitorAmountChanging(value);
					this.SendPropertyChanging();
					this._Factor_VisitorAmount = value;
					this.SendPropertyChanged("Factor_VisitorAmount");
					this.OnFactor_VisitorAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Factor_FactorDate
		{
			get
			{
				return this._Factor_FactorDate;
			}
			set
			{
				if ((this._Factor_FactorDate != value))
				{
					this.OnFactor_FactorDateChanging(value);
					this.SendPropertyChanging();
					this._Factor_FactorDate = value;
					this.SendPropertyChanged("Factor_FactorDate");
					this.OnFactor_FactorDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_Description", DbType="NVarChar(MAX)")]
		public string Factor_Description
		{
			get
			{
				return this._Factor_Description;
			}
			set
			{
				if ((this._Factor_Description != value))
				{
					this.OnFactor_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._Factor_Description = value;
					this.SendPropertyChanged("Factor_Description");
					this.OnFactor_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Factor_DateSet
		{
			get
			{
				return this._Factor_DateSet;
			}
			set
			{
				if ((this._Factor_DateSet != value))
				{
					this.OnFactor_DateSetChanging(value);
					this.SendPropertyChanging();
					this._Factor_DateSet = value;
					this.SendPropertyChanged("Factor_DateSet");
					this.OnFactor_DateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_AccountDocID", DbType="Int")]
		public System.Nullable<int> Factor_AccountDocID
		{
			get
			{
				return this._Factor_AccountDocID;
			}
			set
			{
				if ((this._Factor_AccountDocID != value))
				{
					this.OnFactor_AccountDocIDChanging(value);
					this.SendPropertyChanging();
					this._Factor_AccountDocID = value;
					this.SendPropertyChanged("Factor_AccountDocID");
					this.OnFactor_AccountDocIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Held as a Money decimal rather than an integer, so fractional values can be stored in
		/// this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorNum", DbType="Money")]
		public System.Nullable<decimal> Factor_FactorNum
		{
			get
			{
				return this._Factor_FactorNum;
			}
			set
			{
				if ((this._Factor_FactorNum != value))
				{
					this.OnFactor_FactorNumChanging(value);
					this.SendPropertyChanging();
					this._Factor_FactorNum = value;
					this.SendPropertyChanged("Factor_FactorNum");
					this.OnFactor_FactorNumChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit: the column can hold true, false or null, and each transition between the
		/// three counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_Recycle", DbType="Bit")]
		public System.Nullable<bool> Factor_Recycle
		{
			get
			{
				return this._Factor_Recycle;
			}
			set
			{
				if ((this._Factor_Recycle != value))
				{
					this.OnFactor_RecycleChanging(value);
					this.SendPropertyChanging();
					this._Factor_Recycle = value;
					this.SendPropertyChanged("Factor_Recycle");
					this.OnFactor_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Factor_RecycleUSID
		{
			get
			{
				return this._Factor_RecycleUSID;
			}
			set
			{
				if ((this._Factor_RecycleUSID != value))
				{
					this.OnFactor_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._Factor_RecycleUSID = value;
					this.SendPropertyChanged("Factor_RecycleUSID");
					this.OnFactor_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_EditID", DbType="Int")]
		public System.Nullable<int> Factor_EditID
		{
			get
			{
				return this._Factor_EditID;
			}
			set
			{
				if ((this._Factor_EditID != value))
				{
					this.OnFactor_EditIDChanging(value);
					this.SendPropertyChanging();
					this._Factor_EditID = value;
					this.SendPropertyChanged("Factor_EditID");
					this.OnFactor_EditIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_CompanyID", DbType="Int")]
		public System.Nullable<int> Factor_CompanyID
		{
			get
			{
				return this._Factor_CompanyID;
			}
			set
			{
				if ((this._Factor_CompanyID != value))
				{
					this.OnFactor_CompanyIDChanging(value);
					this.SendPropertyChanging();
					this._Factor_CompanyID = value;
					this.SendPropertyChanged("Factor_CompanyID");
					this.OnFactor_CompanyIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Like the other Money columns, null here stays distinct from zero: changing null to 0
		/// raises change events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> Factor_TotalAmount
		{
			get
			{
				return this._Factor_TotalAmount;
			}
			set
			{
				if ((this._Factor_TotalAmount != value))
				{
					this.OnFactor_TotalAmountChanging(value);
					this.SendPropertyChanging();
					this._Factor_TotalAmount = value;
					this.SendPropertyChanged("Factor_TotalAmount");
					this.OnFactor_TotalAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Factor_RecycleDateSet
		{
			get
			{
				return this._Factor_RecycleDateSet;
			}
			set
			{
				if ((this._Factor_RecycleDateSet != value))
				{
					this.OnFactor_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._Factor_RecycleDateSet = value;
					this.SendPropertyChanged("Factor_RecycleDateSet");
					this.OnFactor_RecycleDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_TotalDiscount", DbType="Money")]
		public System.Nullable<decimal> Factor_TotalDiscount
		{
			get
			{
				return this._Factor_TotalDiscount;
			}
			set
			{
				if ((this._Factor_TotalDiscount != value))
				{
					this.OnFactor_TotalDiscountChanging(value);
					this.SendPropertyChanging();
					this._Factor_TotalDiscount = value;
					this.SendPropertyChanged("Factor_TotalDiscount");
					this.OnFactor_TotalDiscountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_TotalTax", DbType="Money")]
		public System.Nullable<decimal> Factor_TotalTax
		{
			get
			{
				return this._Factor_TotalTax;
			}
			set
			{
				if ((this._Factor_TotalTax != value))
				{
					this.OnFactor_TotalTaxChanging(value);
					this.SendPropertyChanging();
					this._Factor_TotalTax = value;
					this.SendPropertyChanged("Factor_TotalTax");
					this.OnFactor_TotalTaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_TotalDues", DbType="Money")]
		public System.Nullable<decimal> Factor_TotalDues
		{
			get
			{
				return this._Factor_TotalDues;
			}
			set
			{
				if ((this._Factor_TotalDues != value))
				{
					this.OnFactor_TotalDuesChanging(value);
					this.SendPropertyChanging();
					this._Factor_TotalDues = value;
					this.SendPropertyChanged("Factor_TotalDues");
					this.OnFactor_TotalDuesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ClearingDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Factor_ClearingDate
		{
			get
			{
				return this._Factor_ClearingDate;
			}
			set
			{
				if ((this._Factor_ClearingDate != value))
				{
					this.OnFactor_ClearingDateChanging(value);
					this.SendPropertyChanging();
					this._Factor_ClearingDate = value;
					this.SendPropertyChanged("Factor_ClearingDate");
					this.OnFactor_ClearingDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ClearStatus", DbType="Int")]
		public System.Nullable<int> Factor_ClearStatus
		{
			get
			{
				return this._Factor_ClearStatus;
			}
			set
			{
				if ((this._Factor_ClearStatus != value))
				{
					this.OnFactor_ClearStatusChanging(value);
					this.SendPropertyChanging();
					this._Factor_ClearStatus = value;
					this.SendPropertyChanged("Factor_ClearStatus");
					this.OnFactor_ClearStatusChanged();
				}
			}
		}
		
		/// <summary>
		/// Declared Decimal(18,0), so the column keeps at most 18 digits and no digits after the
		/// decimal point.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_RequestNumber", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Factor_RequestNumber
		{
			get
			{
				return this._Factor_RequestNumber;
			}
			set
			{
				if ((this._Factor_RequestNumber != value))
				{
					this.OnFactor_RequestNumberChanging(value);
					this.SendPropertyChanging();
					this._Factor_RequestNumber = value;
					this.SendPropertyChanged("Factor_RequestNumber");
					this.OnFactor_RequestNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_WaitingForCheque", DbType="Bit")]
		public System.Nullable<bool> Factor_WaitingForCheque
		{
			get
			{
				return this._Factor_WaitingForCheque;
			}
			set
			{
				if ((this._Factor_WaitingForCheque != value))
				{
					this.OnFactor_WaitingForChequeChanging(value);
					this.SendPropertyChanging();
					this._Factor_WaitingForCheque = value;
					this.SendPropertyChanged("Factor_WaitingForCheque");
					this.OnFactor_WaitingForChequeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_WaitingForCash", DbType="Bit")]
		public System.Nullable<bool> Factor_WaitingForCash
		{
			get
			{
				return this._Factor_WaitingForCash;
			}
			set
			{
				if ((this._Factor_WaitingForCash != value))
				{
					this.OnFactor_WaitingForCashChanging(value);
					this.SendPropertyChanging();
					this._Factor_WaitingForCash = value;
					this.SendPropertyChanged("Factor_WaitingForCash");
					this.OnFactor_WaitingForCashChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_LastFeeBuyCurrency", DbType="Money")]
		public System.Nullable<decimal> Factor_LastFeeBuyCurrency
		{
			get
			{
				return this._Factor_LastFeeBuyCurrency;
			}
			set
			{
				if ((this._Factor_LastFeeBuyCurrency != value))
				{
					this.OnFactor_LastFeeBuyCurrencyChanging(value);
					this.SendPropertyChanging();
					this._Factor_LastFeeBuyCurrency = value;
					this.SendPropertyChanged("Factor_LastFeeBuyCurrency");
					this.OnFactor_LastFeeBuyCurrencyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_LastFeeSale", DbType="Money")]
		public System.Nullable<decimal> Factor_LastFeeSale
		{
			get
			{
				return this._Factor_LastFeeSale;
			}
			set
			{
				if ((this._Factor_LastFeeSale != value))
				{
					this.OnFactor_LastFeeSaleChanging(value);
					this.SendPropertyChanging();
					this._Factor_LastFeeSale = value;
					this.SendPropertyChanged("Factor_LastFeeSale");
					this.OnFactor_LastFeeSaleChanged();
				}
			}
		}
		
		/// <summary>
		/// Joins this object's Factor_ID to BodyNumber_BuyFactorID on each BodyNumber.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Factor_BodyNumber", Storage="_BodyNumbers", ThisKey="Factor_ID", OtherKey="BodyNumber_BuyFactorID")]
		public EntitySet<BodyNumber> BodyNumbers
		{
			get
			{
				return this._BodyNumbers;
			}
			set
			{
				// Assign replaces the collection's contents instead of the field, so the
				// attach/detach callbacks run for the children added and removed.
				this._BodyNumbers.Assign(value);
			}
		}
		
		/// <summary>
		/// Joins Factor_ID to FactorExchange_FactorID; assigning goes through Assign, so the
		/// attach/detach callbacks update each affected child.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Factor_FactorExchange", Storage="_FactorExchanges", ThisKey="Factor_ID", OtherKey="FactorExchange_FactorID")]
		public EntitySet<FactorExchange> FactorExchanges
		{
			get
			{
				return this._FactorExchanges;
			}
			set
			{
				this._FactorExchanges.Assign(value);
			}
		}
		
		/// <summary>
		/// Joins Factor_ID to Havale_FactorID; this collection is independent of the
		/// Factor_HavaleID column above.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Factor_Havale", Storage="_Havales", ThisKey="Factor_ID", OtherKey="Havale_FactorID")]
		public EntitySet<Havale> Havales
		{
			get
			{
				return this._Havales;
			}
			set
			{
				this._Havales.Assign(value);
			}
		}
		
		/// <summary>
		/// Joins Factor_ID to FactorDetail_FactorID; adding or removing details runs the callbacks
		/// that set each detail's Factor.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Factor_FactorDetail", Storage="_FactorDetails", ThisKey="Factor_ID", OtherKey="FactorDetail_FactorID")]
		public EntitySet<FactorDetail> FactorDetails
		{
			get
			{
				return this._FactorDetails;
			}
			set
			{
				this._FactorDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// This side holds the key (IsForeignKey), so assigning a Visitor rewrites Factor_VisitorID
		/// and moves this object between visitors' Factors collections.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Visitor_Factor", Storage="_Visitor", ThisKey="Factor_VisitorID", OtherKey="Visitor_Id", IsForeignKey=true)]
		public Visitor Visitor
		{
			get
			{
				return this._Visitor.Entity;
			}
			set
			{
				Visitor previousValue = this._Visitor.Entity;
				// The second test lets an assignment proceed even when it equals the current
				// entity, as when null is assigned to a reference never loaded or assigned; that
				// marks the reference assigned and rewrites the key.
				if (((previousValue != value) 
							|| (this._Visitor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal so that, if removing from the
						// old parent's Factors leads back into this setter, the current entity
						// already equals the incoming null and the reference counts as assigned,
						// so the branch is skipped instead of recursing.
						this._Visitor.Entity = null;
						previousValue.Factors.Remove(this);
					}
					// The new entity is stored before adding to its Factors for the same reason: a
					// re-entry from the add sees the value already in place and does nothing.
					this._Visitor.Entity = value;
					if ((value != null))
					{
						value.Factors.Add(this);
						// The key is copied straight into the field; going through
						// Factor_VisitorID would throw, since the reference now has an assigned
						// value.
						this._Factor_VisitorID = value.Visitor_Id;
					}
					else
					{
						// Clearing the parent also clears the key, so a Factor whose Visitor is
						// set to null ends with Factor_VisitorID null.
						this._Factor_VisitorID = default(Nullable<int>);
					}
					// Only the Visitor name is announced, even though the key column changed too;
					// listeners bound to Factor_VisitorID get no event from this path.
					this.SendPropertyChanged("Visitor");
				}
			}
		}
		
		/// <summary>
		/// Owns Factor_CustomerID, which is refilled from Customer_ID or cleared to null each time
		/// a Customer is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Customer_Factor", Storage="_Customer", ThisKey="Factor_CustomerID", OtherKey="Customer_ID", IsForeignKey=true)]
		public Customer Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				Customer previousValue = this._Customer.Entity;
				if (((previousValue != value) 
							|| (this._Customer.HasLoadedOrAssignedValue == false)))
				{
					// One changing event covers both the reference and its key, raised before
					// either is altered.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Customer.Entity = null;
						// The old customer loses this Factor from its Factors only after the
						// reference is cleared, so a callback back into this setter finds nothing
						// to do.
						previousValue.Factors.Remove(this);
					}
					this._Customer.Entity = value;
					if ((value != null))
					{
						value.Factors.Add(this);
						// Written to the field directly because the Factor_CustomerID setter would
						// throw while a customer is assigned.
						this._Factor_CustomerID = value.Customer_ID;
					}
					else
					{
						this._Factor_CustomerID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Customer");
				}
			}
		}
		
		/// <summary>
		/// The key pair is Factor_USID here and Users_ID on the User side; the setter follows the
		/// same steps as Visitor and Customer.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Factor", Storage="_User", ThisKey="Factor_USID", OtherKey="Users_ID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					// Raised before the old user is detached so the tracker still sees the
					// previous key.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.Factors.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.Factors.Add(this);
						// The user's Users_ID becomes this object's Factor_USID without a
						// notification for that column.
						this._Factor_USID = value.Users_ID;
					}
					else
					{
						// Assigning a null User clears Factor_USID to null.
						this._Factor_USID = default(Nullable<int>);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		/// <summary>
		/// Raised before any mapped member changes, always with an empty property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter and every collection callback before a change; with no
		/// subscribers it does nothing, so objects not attached to a change tracker pay only the
		/// null check.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new argument object per call carrying the property's name, unlike the shared
		/// empty object used for changing events.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the BodyNumbers collection when a child is added; this Factor announces a
		/// change first, then the child's Factor reference is pointed back here so both sides
		/// agree.
		/// </summary>
		private void attach_BodyNumbers(BodyNumber entity)
		{
			this.SendPropertyChanging();
			entity.Factor = this;
		}
		
		/// <summary>
		/// Called when a child leaves the collection; the child's Factor reference is set to null,
		/// leaving it without a parent Factor.
		/// </summary>
		private void detach_BodyNumbers(BodyNumber entity)
		{
			this.SendPropertyChanging();
			entity.Factor = null;
		}
		
		/// <summary>
		/// Keeps each FactorExchange's Factor in step with membership in FactorExchanges,
		/// announcing a change on this Factor first.
		/// </summary>
		private void attach_FactorExchanges(FactorExchange entity)
		{
			this.SendPropertyChanging();
			entity.Factor = this;
		}
		
		private void detach_FactorExchanges(FactorExchange entity)
		{
			this.SendPropertyChanging();
			entity.Factor = null;
		}
		
		/// <summary>
		/// Sets the Havale's Factor to this object when it joins the Havales collection.
		/// </summary>
		private void attach_Havales(Havale entity)
		{
			this.SendPropertyChanging();
			entity.Factor = this;
		}
		
		/// <summary>
		/// Clears the Havale's Factor when it is removed from the Havales collection.
		/// </summary>
		private void detach_Havales(Havale entity)
		{
			this.SendPropertyChanging();
			entity.Factor = null;
		}
		
		/// <summary>
		/// Points the detail's Factor at this object once it is added to FactorDetails, after
		/// raising this Factor's changing event.
		/// </summary>
		private void attach_FactorDetails(FactorDetail entity)
		{
			this.SendPropertyChanging();
			entity.Factor = this;
		}
		
		/// <summary>
		/// Removing a detail from FactorDetails nulls its Factor reference; a change is announced
		/// on this Factor before that.
		/// </summary>
		private void detach_FactorDetails(FactorDetail entity)
		{
			this.SendPropertyChanging();
			entity.Factor = null;
		}
	}
}
#pragma warning restore 1591
