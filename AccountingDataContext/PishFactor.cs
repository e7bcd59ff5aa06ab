/*
 * Maps one row of the dbo.PishFactor table onto a LINQ to SQL entity, with a private field behind
 * each column and a public property that reads and writes it. Every column setter compares the new
 * value with the stored one and, only when they differ, raises PropertyChanging, stores the value
 * and then raises PropertyChanged, so a change tracker can record the row as modified. Three
 * foreign-key links (Visitor, Customer, User) each pair an EntityRef with a nullable ID column.
 * Their navigation setters keep the ID and the other side's PishFactors collection in step, while
 * the bare ID setters refuse a change once the reference holds an entity. The PishFactorDeatails
 * set runs attach and detach callbacks that point each detail row back at this row.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PishFactor")]
	public partial class PishFactor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging notification, so no object is
		/// allocated per setter call, but the event never says which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key filled by the database. It stays 0 on a new object until an insert, after
		/// which AutoSync.OnInsert writes the generated identity back here.
		/// </summary>
		private int _PishFactor_ID;
		
		/// <summary>
		/// Key column behind the Visitor link. The Visitor setter writes this field directly so
		/// that both stay consistent.
		/// </summary>
		private System.Nullable<int> _PishFactor_VisitorID;
		
		private System.Nullable<int> _PishFactor_Status;
		
		private System.Nullable<int> _PishFactor_ReferID;
		
		/// <summary>
		/// Key column behind the Customer link, written directly by the Customer setter.
		/// </summary>
		private System.Nullable<int> _PishFactor_CustomerID;
		
		/// <summary>
		/// Key column behind the User link, written directly by the User setter.
		/// </summary>
		private System.Nullable<int> _PishFactor_USID;
		
		private string _PishFactor_DraftID;
		
		/// <summary>
		/// Held as double because the column type is Float, unlike the Money amounts, which are
		/// decimal.
		/// </summary>
		private System.Nullable<double> _PishFactor_VisitorPercent;
		
		private System.Nullable<decimal> _PishFactor_VisitorAmount;
		
		private System.Nullable<System.DateTime> _PishFactor_FactorDate;
		
		private string _PishFactor_Description;
		
		private System.Nullable<System.DateTime> _PishFactor_DateSet;
		
		private System.Nullable<decimal> _PishFactor_FactorNum;
		
		private System.Nullable<bool> _PishFactor_Recycle;
		
		private System.Nullable<int> _PishFactor_RecycleUSID;
		
		private System.Nullable<int> _PishFactor_EditID;
		
		private System.Nullable<int> _PishFactor_CompanyID;
		
		private System.Nullable<decimal> _PishFactor_TotalAmount;
		
		private System.Nullable<int> _PishFactor_UserConfirmID;
		
		private System.Nullable<int> _PishFactor_UserDefiniteID;
		
		private System.Nullable<int> _PishFactor_FactorID;
		
		private System.Nullable<System.DateTime> _Factor_RecycleDateSet;
		
		private System.Nullable<System.DateTime> _PishFactor_ClearingDate;
		
		private System.Nullable<decimal> _PishFactor_RequestNumber;
		
		private System.Nullable<long> _PishFactor_CustomerCoding;
		
		private System.Nullable<long> _PishFactor_VisitorCoding;
		
		private System.Nullable<int> _PishFactor_CustomerFloatID;
		
		private System.Nullable<int> _PishFactor_VisitorFloatID;
		
		private System.Nullable<System.DateTime> _PishFactor_VerifiedDate;
		
		private System.Nullable<System.DateTime> _PishFactor_ConfirmedDate;
		
		private System.Nullable<System.DateTime> _PishFactor_FailedVerifiedDate;
		
		private System.Nullable<int> _PishFactor_FailedVerifiedUserID;
		
		private System.Nullable<int> _PishFactor_ResendUserID;
		
		private System.Nullable<System.DateTime> _PishFactor_ResendDate;
		
		/// <summary>
		/// Child rows whose PishFactorDetail_FactorID equals this row's PishFactor_ID. The
		/// constructor creates the set with callbacks that run as rows are added or removed.
		/// </summary>
		private EntitySet<PishFactorDeatail> _PishFactorDeatails;
		
		/// <summary>
		/// The visitor entity linked through PishFactor_VisitorID. It starts empty and reports
		/// HasLoadedOrAssignedValue as false until an entity is loaded or assigned.
		/// </summary>
		private EntityRef<Visitor> _Visitor;
		
		private EntityRef<Customer> _Customer;
		
		private EntityRef<User> _User;
		
		public PishFactor()
		{
			// Wiring attach_PishFactorDeatails and detach_PishFactorDeatails here means that
			// adding a detail to the set also sets that detail's PishFactor to this row, and
			// removing one clears it, without any further step by the caller.
			this._PishFactorDeatails = new EntitySet<PishFactorDeatail>(new Action<PishFactorDeatail>(this.attach_PishFactorDeatails), new Action<PishFactorDeatail>(this.detach_PishFactorDeatails));
			// A default EntityRef holds no entity and counts as neither loaded nor assigned. That
			// state is what lets the three ID setters accept values on a fresh object.
			this._Visitor = default(EntityRef<Visitor>);
			this._Customer = default(EntityRef<Customer>);
			this._User = default(EntityRef<User>);
		}

		/// <summary>
		/// IsDbGenerated tells LINQ to SQL not to send this column on insert. The value assigned
		/// here only matters for an entity that already exists.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		
		public int PishFactor_ID
		{
			get
			{
				return this._PishFactor_ID;
			}
			set
			{
				// An equal value returns without any event. Assigning 5 when the key is already 5
				// leaves the entity unmarked by the change tracker.
				if ((this._PishFactor_ID != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_ID = value;
					this.SendPropertyChanged("PishFactor_ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_VisitorID", DbType="Int")]
		
		public System.Nullable<int> PishFactor_VisitorID
		{
			get
			{
				return this._PishFactor_VisitorID;
			}
			set
			{
				// Lifted comparison on int?: null against null counts as equal and does nothing,
				// while null against 3 counts as a change.
				if ((this._PishFactor_VisitorID != value))
				{
					// Once a Visitor has been loaded or assigned, changing the raw ID would leave
					// the key and the entity disagreeing, so the setter throws instead. To move
					// this row to another visitor, assign the Visitor property, which updates this
					// ID itself.
					if (this._Visitor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Changing is raised before the store and Changed after it, so a listener that
					// snapshots original values sees the old value first.
					this.SendPropertyChanging();
					this._PishFactor_VisitorID = value;
					this.SendPropertyChanged("PishFactor_VisitorID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_Status", DbType="Int")]
		
		public System.Nullable<int> PishFactor_Status
		{
			get
			{
				return this._PishFactor_Status;
			}
			set
			{
				if ((this._PishFactor_Status != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_Status = value;
					this.SendPropertyChanged("PishFactor_Status");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_ReferID", DbType="Int")]
		
		public System.Nullable<int> PishFactor_ReferID
		{
			get
			{
				return this._PishFactor_ReferID;
			}
			set
			{
				if ((this._PishFactor_ReferID != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_ReferID = value;
					this.SendPropertyChanged("PishFactor_ReferID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_CustomerID", DbType="Int")]
		
		public System.Nullable<int> PishFactor_CustomerID
		{
			get
			{
				return this._PishFactor_CustomerID;
			}
			set
			{
				if ((this._PishFactor_CustomerID != value))
				{
					// Same guard as the visitor key: after Customer is loaded or assigned, the key
					// can only change through the Customer property.
					if (this._Customer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PishFactor_CustomerID = value;
					this.SendPropertyChanged("PishFactor_CustomerID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_USID", DbType="Int")]
		
		public System.Nullable<int> PishFactor_USID
		{
			get
			{
				return this._PishFactor_USID;
			}
			set
			{
				if ((this._PishFactor_USID != value))
				{
					// Same guard for the User link: after User is loaded or assigned, this key can
					// only change through the User property.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PishFactor_USID = value;
					this.SendPropertyChanged("PishFactor_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_DraftID", DbType="NVarChar(MAX)")]
		
		public string PishFactor_DraftID
		{
			get
			{
				return this._PishFactor_DraftID;
			}
			set
			{
				// String != compares contents ordinally, so assigning an equal but separate string
				// raises no events.
				if ((this._PishFactor_DraftID != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_DraftID = value;
					this.SendPropertyChanged("PishFactor_DraftID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_VisitorPercent", DbType="Float")]
		
		public System.Nullable<double> PishFactor_VisitorPercent
		{
			get
			{
				return this._PishFactor_VisitorPercent;
			}
			set
			{
				// Because NaN never equals NaN under the lifted comparison, assigning NaN raises
				// both events every time, even when NaN is already stored.
				if ((this._PishFactor_VisitorPercent != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_VisitorPercent = value;
					this.SendPropertyChanged("PishFactor_VisitorPercent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_VisitorAmount", DbType="Money")]
		
		public System.Nullable<decimal> PishFactor_VisitorAmount
		{
			get
			{
				return this._PishFactor_VisitorAmount;
			}
			set
			{
				// Decimal equality ignores trailing zeros, so replacing 10.5m with 10.50m is
				// treated as no change.
				if ((this._PishFactor_VisitorAmount != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_VisitorAmount = value;
					this.SendPropertyChanged("PishFactor_VisitorAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_FactorDate", DbType="DateTime")]
		
		public System.Nullable<System.DateTime> PishFactor_FactorDate
		{
			get
			{
				return this._PishFactor_FactorDate;
			}
			set
			{
				// Nullable DateTime comparison checks the tick value, so two dates differing only
				// in their Kind setting count as equal here.
				if ((this._PishFactor_FactorDate != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_FactorDate = value;
					this.SendPropertyChanged("PishFactor_FactorDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_Description", DbType="NVarChar(MAX)")]
		
		public string PishFactor_Description
		{
			get
			{
				return this._PishFactor_Description;
			}
			set
			{
				if ((this._PishFactor_Description != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_Description = value;
					this.SendPropertyChanged("PishFactor_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_DateSet", DbType="DateTime")]
		
		public System.Nullable<System.DateTime> PishFactor_DateSet
		{
			get
			{
				return this._PishFactor_DateSet;
			}
			set
			{
				if ((this._PishFactor_DateSet != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_DateSet = value;
					this.SendPropertyChanged("PishFactor_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_FactorNum", DbType="Money")]
		
		public System.Nullable<decimal> PishFactor_FactorNum
		{
			get
			{
				return this._PishFactor_FactorNum;
			}
			set
			{
				if ((this._PishFactor_FactorNum != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_FactorNum = value;
					this.SendPropertyChanged("PishFactor_FactorNum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_Recycle", DbType="Bit")]
		
		public System.Nullable<bool> PishFactor_Recycle
		{
			get
			{
				return this._PishFactor_Recycle;
			}
			set
			{
				// Three states are possible: null, true and false. Moving from null to false
				// counts as a change and fires both events.
				if ((this._PishFactor_Recycle != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_Recycle = value;
					this.SendPropertyChanged("PishFactor_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_RecycleUSID", DbType="Int")]
		
		public System.Nullable<int> PishFactor_RecycleUSID
		{
			get
			{
				return this._PishFactor_RecycleUSID;
			}
			set
			{
				if ((this._PishFactor_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_RecycleUSID = value;
					this.SendPropertyChanged("PishFactor_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_EditID", DbType="Int")]
		
		public System.Nullable<int> PishFactor_EditID
		{
			get
			{
				return this._PishFactor_EditID;
			}
			set
			{
				if ((this._PishFactor_EditID != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_EditID = value;
					this.SendPropertyChanged("PishFactor_EditID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_CompanyID", DbType="Int")]
		
		public System.Nullable<int> PishFactor_CompanyID
		{
			get
			{
				return this._PishFactor_CompanyID;
			}
			set
			{
				if ((this._PishFactor_CompanyID != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_CompanyID = value;
					this.SendPropertyChanged("PishFactor_CompanyID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_TotalAmount", DbType="Money")]
		
		public System.Nullable<decimal> PishFactor_TotalAmount
		{
			get
			{
				return this._PishFactor_TotalAmount;
			}
			set
			{
				if ((this._PishFactor_TotalAmount != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_TotalAmount = value;
					this.SendPropertyChanged("PishFactor_TotalAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_UserConfirmID", DbType="Int")]
		
		public System.Nullable<int> PishFactor_UserConfirmID
		{
			get
			{
				return this._PishFactor_UserConfirmID;
			}
			set
			{
				if ((this._PishFactor_UserConfirmID != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_UserConfirmID = value;
					this.SendPropertyChanged("PishFactor_UserConfirmID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_UserDefiniteID", DbType="Int")]
		
		public System.Nullable<int> PishFactor_UserDefiniteID
		{
			get
			{
				return this._PishFactor_UserDefiniteID;
			}
			set
			{
				if ((this._PishFactor_UserDefiniteID != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_UserDefiniteID = value;
					this.SendPropertyChanged("PishFactor_UserDefiniteID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_FactorID", DbType="Int")]
		
		public System.Nullable<int> PishFactor_FactorID
		{
			get
			{
				return this._PishFactor_FactorID;
			}
			set
			{
				if ((this._PishFactor_FactorID != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_FactorID = value;
					this.SendPropertyChanged("PishFactor_FactorID");
				}
			}
		}
		
		/// <summary>
		/// The notification name matches the property name exactly, Factor_ prefix included, and
		/// listeners filtering on a name must use that spelling.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Factor_RecycleDateSet = value;
					this.SendPropertyChanged("Factor_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_ClearingDate", DbType="DateTime")]
		
		public System.Nullable<System.DateTime> PishFactor_ClearingDate
		{
			get
			{
				return this._PishFactor_ClearingDate;
			}
			set
			{
				if ((this._PishFactor_ClearingDate != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_ClearingDate = value;
					this.SendPropertyChanged("PishFactor_ClearingDate");
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,0) keeps no fractional digits in the column, although the decimal held here
		/// can carry them until the row is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_RequestNumber", DbType="Decimal(18,0)")]
		
		public System.Nullable<decimal> PishFactor_RequestNumber
		{
			get
			{
				return this._PishFactor_RequestNumber;
			}
			set
			{
				if ((this._PishFactor_RequestNumber != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_RequestNumber = value;
					this.SendPropertyChanged("PishFactor_RequestNumber");
				}
			}
		}

		/// <summary>
		/// BigInt column, so the value is held as long rather than int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_CustomerCoding", DbType="BigInt")]
		
		public System.Nullable<long> PishFactor_CustomerCoding
		{
			get
			{
				return this._PishFactor_CustomerCoding;
			}
			set
			{
				if ((this._PishFactor_CustomerCoding != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_CustomerCoding = value;
					this.SendPropertyChanged("PishFactor_CustomerCoding");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_VisitorCoding", DbType="BigInt")]
		
		public System.Nullable<long> PishFactor_VisitorCoding
		{
			get
			{
				return this._PishFactor_VisitorCoding;
			}
			set
			{
				if ((this._PishFactor_VisitorCoding != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_VisitorCoding = value;
					this.SendPropertyChanged("PishFactor_VisitorCoding");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_CustomerFloatID", DbType="Int")]
		
		public System.Nullable<int> PishFactor_CustomerFloatID
		{
			get
			{
				return this._PishFactor_CustomerFloatID;
			}
			set
			{
				if ((this._PishFactor_CustomerFloatID != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_CustomerFloatID = value;
					this.SendPropertyChanged("PishFactor_CustomerFloatID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_VisitorFloatID", DbType="Int")]
		
		public System.Nullable<int> PishFactor_VisitorFloatID
		{
			get
			{
				return this._PishFactor_VisitorFloatID;
			}
			set
			{
				if ((this._PishFactor_VisitorFloatID != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_VisitorFloatID = value;
					this.SendPropertyChanged("PishFactor_VisitorFloatID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_VerifiedDate", DbType="DateTime")]
		
		public System.Nullable<System.DateTime> PishFactor_VerifiedDate
		{
			get
			{
				return this._PishFactor_VerifiedDate;
			}
			set
			{
				if ((this._PishFactor_VerifiedDate != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_VerifiedDate = value;
					this.SendPropertyChanged("PishFactor_VerifiedDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_ConfirmedDate", DbType="DateTime")]
		
		public System.Nullable<System.DateTime> PishFactor_ConfirmedDate
		{
			get
			{
				return this._PishFactor_ConfirmedDate;
			}
			set
			{
				if ((this._PishFactor_ConfirmedDate != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_ConfirmedDate = value;
					this.SendPropertyChanged("PishFactor_ConfirmedDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_FailedVerifiedDate", DbType="DateTime")]
		
		public System.Nullable<System.DateTime> PishFactor_FailedVerifiedDate
		{
			get
			{
				return this._PishFactor_FailedVerifiedDate;
			}
			set
			{
				if ((this._PishFactor_FailedVerifiedDate != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_FailedVerifiedDate = value;
					this.SendPropertyChanged("PishFactor_FailedVerifiedDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_FailedVerifiedUserID", DbType="Int")]
		
		public System.Nullable<int> PishFactor_FailedVerifiedUserID
		{
			get
			{
				return this._PishFactor_FailedVerifiedUserID;
			}
			set
			{
				if ((this._PishFactor_FailedVerifiedUserID != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_FailedVerifiedUserID = value;
					this.SendPropertyChanged("PishFactor_FailedVerifiedUserID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_ResendUserID", DbType="Int")]
		
		public System.Nullable<int> PishFactor_ResendUserID
		{
			get
			{
				return this._PishFactor_ResendUserID;
			}
			set
			{
				if ((this._PishFactor_ResendUserID != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_ResendUserID = value;
					this.SendPropertyChanged("PishFactor_ResendUserID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_ResendDate", DbType="DateTime")]
		
		public System.Nullable<System.DateTime> PishFactor_ResendDate
		{
			get
			{
				return this._PishFactor_ResendDate;
			}
			set
			{
				if ((this._PishFactor_ResendDate != value))
				{
					this.SendPropertyChanging();
					this._PishFactor_ResendDate = value;
					this.SendPropertyChanged("PishFactor_ResendDate");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: detail rows join on their PishFactorDetail_FactorID matching this
		/// row's PishFactor_ID. This side holds no foreign key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PishFactor_PishFactorDeatail", Storage="_PishFactorDeatails", ThisKey="PishFactor_ID", OtherKey="PishFactorDetail_FactorID")]
		
		public EntitySet<PishFactorDeatail> PishFactorDeatails
		{
			get
			{
				return this._PishFactorDeatails;
			}
			set
			{
				// Assign refills the existing set instead of swapping in the given one. The
				// instance built in the constructor, with its attach and detach callbacks, stays
				// in place.
				this._PishFactorDeatails.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this row as the holder of the key: PishFactor_VisitorID points at the
		/// visitor's Visitor_Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Visitor_PishFactor", Storage="_Visitor", ThisKey="PishFactor_VisitorID", OtherKey="Visitor_Id", IsForeignKey=true)]
		
		public Visitor Visitor
		{
			get
			{
				return this._Visitor.Entity;
			}
			set
			{
				Visitor previousValue = this._Visitor.Entity;
				// The second condition lets a call through even when the value is unchanged, as
				// long as nothing was loaded or assigned. On a fresh object with
				// PishFactor_VisitorID set to 7, assigning null finds a previous value of null
				// too, yet it still enters and clears the ID to null.
				if (((previousValue != value) 
							|| (this._Visitor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is emptied before this row leaves the old visitor's
						// PishFactors, so at the moment of removal this row no longer points at
						// that visitor.
						this._Visitor.Entity = null;
						previousValue.PishFactors.Remove(this);
					}
					this._Visitor.Entity = value;
					if ((value != null))
					{
						// The key is copied into the backing field rather than through
						// PishFactor_VisitorID. That setter would throw here, because _Visitor now
						// holds an assigned value. It also means no separate notification is
						// raised for the ID column.
						value.PishFactors.Add(this);
						this._PishFactor_VisitorID = value.Visitor_Id;
					}
					else
					{
						// Removing the visitor also nulls the key column, so a save writes NULL
						// for PishFactor_VisitorID.
						this._PishFactor_VisitorID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Visitor");
				}
			}
		}
		
		/// <summary>
		/// Foreign-key link from PishFactor_CustomerID to the customer's Customer_ID. Its setter
		/// follows the same sequence as Visitor.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Customer_PishFactor", Storage="_Customer", ThisKey="PishFactor_CustomerID", OtherKey="Customer_ID", IsForeignKey=true)]
		
		public Customer Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				Customer previousValue = this._Customer.Entity;
				// A null assignment still goes through on a never-loaded reference, so the stored
				// customer ID gets cleared.
				if (((previousValue != value) 
							|| (this._Customer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Customer.Entity = null;
						previousValue.PishFactors.Remove(this);
					}
					this._Customer.Entity = value;
					if ((value != null))
					{
						value.PishFactors.Add(this);
						// Written to the field directly, since the PishFactor_CustomerID setter
						// throws once _Customer holds a value.
						this._PishFactor_CustomerID = value.Customer_ID;
					}
					else
					{
						this._PishFactor_CustomerID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Customer");
				}
			}
		}
		
		/// <summary>
		/// Foreign-key link from PishFactor_USID to the user's Users_ID. It keeps the key and the
		/// user's PishFactors collection in step the same way as the other two links.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_PishFactor", Storage="_User", ThisKey="PishFactor_USID", OtherKey="Users_ID", IsForeignKey=true)]
		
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
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						// The old user loses this row from its PishFactors after the reference is
						// cleared, mirroring the visitor and customer setters.
						previousValue.PishFactors.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.PishFactors.Add(this);
						// Written directly because the PishFactor_USID setter rejects changes
						// while _User holds a value.
						this._PishFactor_USID = value.Users_ID;
					}
					else
					{
						this._PishFactor_USID = default(Nullable<int>);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can add behaviour. With no subscribers nothing is raised, and
		/// every caller passes the same shared argument object.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this builds a new argument object each time and carries the
		/// property name, so listeners learn which value changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raised as a change on this row, then the new detail is pointed back here. After this,
		/// adding a detail to the set also sets that detail's PishFactor to this row.
		/// </summary>
		private void attach_PishFactorDeatails(PishFactorDeatail entity)
		{
			this.SendPropertyChanging();
			entity.PishFactor = this;
		}
		
		/// <summary>
		/// Clears the removed detail's back-reference, so it no longer points at this row once it
		/// leaves the set.
		/// </summary>
		private void detach_PishFactorDeatails(PishFactorDeatail entity)
		{
			this.SendPropertyChanging();
			entity.PishFactor = null;
		}
	}
}
#pragma warning restore 1591
