/*
 * Maps rows of dbo.PishProduce for LINQ to SQL and reports every change through the two
 * change-notification events. Each column property keeps its value in a private field, and its
 * setter follows one order: compare, raise PropertyChanging, assign, raise PropertyChanged with
 * the property name. The visitor, customer and user key columns each pair with an EntityRef. Once
 * that reference is loaded or assigned, the raw key can no longer be set directly. The Visitor,
 * Customer and User setters keep both sides in step: they take this row out of the old parent's
 * PishProduces list, add it to the new one, and copy the parent's key into the matching field. The
 * PishProduceDetails set calls back into attach_PishProduceDetails and detach_PishProduceDetails,
 * so each detail added or removed has its PishProduce reference set or cleared.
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

	/// <summary>
	/// Both notification interfaces are implemented so the DataContext can see when a property is
	/// about to change. LINQ to SQL uses the PropertyChanging event to copy original values before
	/// a change, instead of keeping a copy of every loaded row up front.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PishProduce")]
	public class PishProduce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused by every SendPropertyChanging
		/// call, so no object is allocated per change. Listeners learn that the row is about to
		/// change, not which property changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Stays 0 on a new row until it is inserted; the identity value is then read back into
		/// this field (see AutoSync.OnInsert below).
		/// </summary>
		private int _PishProduce_ID;
		
		/// <summary>
		/// Kept in step with _Visitor: the Visitor setter writes this field directly, and the
		/// PishProduce_VisitorID setter refuses changes once _Visitor holds a value.
		/// </summary>
		private System.Nullable<int> _PishProduce_VisitorID;
		
		private System.Nullable<int> _PishProduce_Status;
		
		private System.Nullable<int> _PishProduce_ReferID;
		
		/// <summary>
		/// Paired with _Customer the same way _PishProduce_VisitorID is paired with _Visitor.
		/// </summary>
		private System.Nullable<int> _PishProduce_CustomerID;
		
		/// <summary>
		/// Paired with _User; the User setter copies Users_ID here.
		/// </summary>
		private System.Nullable<int> _PishProduce_USID;
		
		private string _PishProduce_DraftID;
		
		private System.Nullable<double> _PishProduce_VisitorPercent;
		
		private System.Nullable<decimal> _PishProduce_VisitorAmount;
		
		private System.Nullable<System.DateTime> _PishProduce_FactorDate;
		
		private string _PishProduce_Description;
		
		private System.Nullable<System.DateTime> _PishProduce_DateSet;
		
		private System.Nullable<decimal> _PishProduce_FactorNum;
		
		private System.Nullable<bool> _PishProduce_Recycle;
		
		private System.Nullable<int> _PishProduce_RecycleUSID;
		
		private System.Nullable<int> _PishProduce_EditID;
		
		private System.Nullable<int> _PishProduce_CompanyID;
		
		private System.Nullable<decimal> _PishProduce_TotalAmount;
		
		private System.Nullable<int> _PishProduce_UserConfirmID;
		
		private System.Nullable<int> _PishProduce_UserDefiniteID;
		
		private System.Nullable<int> _PishProduce_FactorID;
		
		private System.Nullable<System.DateTime> _PishProduce_RecycleDateSet;
		
		private System.Nullable<System.DateTime> _PishProduce_ClearingDate;
		
		/// <summary>
		/// Maps to Decimal(18,0), so the column keeps no digits after the point.
		/// </summary>
		private System.Nullable<decimal> _PishProduce_RequestNumber;
		
		/// <summary>
		/// The two coding columns are BigInt and therefore map to long, not int like the ID
		/// columns.
		/// </summary>
		private System.Nullable<long> _PishProduce_CustomerCoding;
		
		private System.Nullable<long> _PishProduce_VisitorCoding;
		
		private System.Nullable<int> _PishProduce_CustomerFloatID;
		
		private System.Nullable<int> _PishProduce_VisitorFloatID;
		
		private System.Nullable<int> _PishProduce_Priority;
		
		private string _PishProduceDetail_AddressTahvil;
		
		private System.Nullable<bool> _PishProduce_isPrintNumerator;
		
		private System.Nullable<bool> _PishProduce_isPrintPishBiniTolid;
		
		private System.Nullable<bool> _PishProduce_isPrintAttribute;
		
		private System.Nullable<int> _PishProduce_FirstUsId;
		
		/// <summary>
		/// The child rows whose PishProduceDetail_PishProduceID equals this row's PishProduce_ID.
		/// The set is created once in the constructor and never replaced.
		/// </summary>
		private EntitySet<PishProduceDetail> _PishProduceDetails;
		
		/// <summary>
		/// The three EntityRef fields start empty, so HasLoadedOrAssignedValue is false until a
		/// value is loaded from the database or assigned through the matching property.
		/// </summary>
		private EntityRef<Visitor> _Visitor;
		
		private EntityRef<Customer> _Customer;
		
		private EntityRef<User> _User;
		
		public PishProduce()
		{
			// Wires the callbacks: adding a detail to the set runs attach_PishProduceDetails, and
			// removing one runs detach_PishProduceDetails. This keeps each detail's PishProduce
			// reference pointing at the collection that holds it.
			this._PishProduceDetails = new EntitySet<PishProduceDetail>(new Action<PishProduceDetail>(this.attach_PishProduceDetails), new Action<PishProduceDetail>(this.detach_PishProduceDetails));
			// Explicit defaults leave each reference empty. An empty reference is what lets the
			// key setters accept a raw ID on a new row.
			this._Visitor = default(EntityRef<Visitor>);
			this._Customer = default(EntityRef<Customer>);
			this._User = default(EntityRef<User>);
		}
		
		/// <summary>
		/// This is the identity key. Because IsDbGenerated is set, it is left out of the INSERT,
		/// and AutoSync.OnInsert copies the generated value back into _PishProduce_ID once
		/// SubmitChanges has inserted the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PishProduce_ID
		{
			get
			{
				return this._PishProduce_ID;
			}
			set
			{
				// Assigning the same value raises no events and changes nothing; every column
				// setter below follows this guard.
				if ((this._PishProduce_ID != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_ID = value;
					this.SendPropertyChanged("PishProduce_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_VisitorID", DbType="Int")]
		public System.Nullable<int> PishProduce_VisitorID
		{
			get
			{
				return this._PishProduce_VisitorID;
			}
			set
			{
				// Returns early when the value is unchanged, so writing the value the row already
				// holds is always allowed, even after the reference is set.
				if ((this._PishProduce_VisitorID != value))
				{
					// Once a Visitor has been loaded or assigned, changing the raw key would
					// contradict that reference, so it throws; change the Visitor property
					// instead. Example: after row.Visitor = v with v.Visitor_Id = 5, setting
					// PishProduce_VisitorID = 5 does nothing, and setting it to 7 throws.
					if (this._Visitor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Changing is raised before the field is written, so the tracker still sees
					// the old value when it snapshots the row.
					this.SendPropertyChanging();
					this._PishProduce_VisitorID = value;
					this.SendPropertyChanged("PishProduce_VisitorID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_Status", DbType="Int")]
		public System.Nullable<int> PishProduce_Status
		{
			get
			{
				return this._PishProduce_Status;
			}
			set
			{
				if ((this._PishProduce_Status != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_Status = value;
					this.SendPropertyChanged("PishProduce_Status");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_ReferID", DbType="Int")]
		public System.Nullable<int> PishProduce_ReferID
		{
			get
			{
				return this._PishProduce_ReferID;
			}
			set
			{
				if ((this._PishProduce_ReferID != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_ReferID = value;
					this.SendPropertyChanged("PishProduce_ReferID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_CustomerID", DbType="Int")]
		public System.Nullable<int> PishProduce_CustomerID
		{
			get
			{
				return this._PishProduce_CustomerID;
			}
			set
			{
				if ((this._PishProduce_CustomerID != value))
				{
					// The same rule as the visitor key: once a Customer has been loaded or
					// assigned, only the Customer property may change this key.
					if (this._Customer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PishProduce_CustomerID = value;
					this.SendPropertyChanged("PishProduce_CustomerID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_USID", DbType="Int")]
		public System.Nullable<int> PishProduce_USID
		{
			get
			{
				return this._PishProduce_USID;
			}
			set
			{
				if ((this._PishProduce_USID != value))
				{
					// The same rule for the user key: once _User holds a value, set the User
					// property instead.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PishProduce_USID = value;
					this.SendPropertyChanged("PishProduce_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_DraftID", DbType="NVarChar(MAX)")]
		public string PishProduce_DraftID
		{
			get
			{
				return this._PishProduce_DraftID;
			}
			set
			{
				if ((this._PishProduce_DraftID != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_DraftID = value;
					this.SendPropertyChanged("PishProduce_DraftID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_VisitorPercent", DbType="Float")]
		public System.Nullable<double> PishProduce_VisitorPercent
		{
			get
			{
				return this._PishProduce_VisitorPercent;
			}
			set
			{
				if ((this._PishProduce_VisitorPercent != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_VisitorPercent = value;
					this.SendPropertyChanged("PishProduce_VisitorPercent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_VisitorAmount", DbType="Money")]
		public System.Nullable<decimal> PishProduce_VisitorAmount
		{
			get
			{
				return this._PishProduce_VisitorAmount;
			}
			set
			{
				if ((this._PishProduce_VisitorAmount != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_VisitorAmount = value;
					this.SendPropertyChanged("PishProduce_VisitorAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_FactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PishProduce_FactorDate
		{
			get
			{
				return this._PishProduce_FactorDate;
			}
			set
			{
				if ((this._PishProduce_FactorDate != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_FactorDate = value;
					this.SendPropertyChanged("PishProduce_FactorDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_Description", DbType="NVarChar(MAX)")]
		public string PishProduce_Description
		{
			get
			{
				return this._PishProduce_Description;
			}
			set
			{
				if ((this._PishProduce_Description != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_Description = value;
					this.SendPropertyChanged("PishProduce_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> PishProduce_DateSet
		{
			get
			{
				return this._PishProduce_DateSet;
			}
			set
			{
				if ((this._PishProduce_DateSet != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_DateSet = value;
					this.SendPropertyChanged("PishProduce_DateSet");
				}
			}
		}
		
		/// <summary>
		/// Held as decimal on the Money column, like the visitor amount and the total amount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_FactorNum", DbType="Money")]
		public System.Nullable<decimal> PishProduce_FactorNum
		{
			get
			{
				return this._PishProduce_FactorNum;
			}
			set
			{
				if ((this._PishProduce_FactorNum != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_FactorNum = value;
					this.SendPropertyChanged("PishProduce_FactorNum");
				}
			}
		}
		
		/// <summary>
		/// Three states, like the other Bit columns here: null, false and true. Callers test for
		/// true explicitly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_Recycle", DbType="Bit")]
		public System.Nullable<bool> PishProduce_Recycle
		{
			get
			{
				return this._PishProduce_Recycle;
			}
			set
			{
				if ((this._PishProduce_Recycle != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_Recycle = value;
					this.SendPropertyChanged("PishProduce_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_RecycleUSID", DbType="Int")]
		public System.Nullable<int> PishProduce_RecycleUSID
		{
			get
			{
				return this._PishProduce_RecycleUSID;
			}
			set
			{
				if ((this._PishProduce_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_RecycleUSID = value;
					this.SendPropertyChanged("PishProduce_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_EditID", DbType="Int")]
		public System.Nullable<int> PishProduce_EditID
		{
			get
			{
				return this._PishProduce_EditID;
			}
			set
			{
				if ((this._PishProduce_EditID != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_EditID = value;
					this.SendPropertyChanged("PishProduce_EditID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_CompanyID", DbType="Int")]
		public System.Nullable<int> PishProduce_CompanyID
		{
			get
			{
				return this._PishProduce_CompanyID;
			}
			set
			{
				if ((this._PishProduce_CompanyID != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_CompanyID = value;
					this.SendPropertyChanged("PishProduce_CompanyID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> PishProduce_TotalAmount
		{
			get
			{
				return this._PishProduce_TotalAmount;
			}
			set
			{
				if ((this._PishProduce_TotalAmount != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_TotalAmount = value;
					this.SendPropertyChanged("PishProduce_TotalAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_UserConfirmID", DbType="Int")]
		public System.Nullable<int> PishProduce_UserConfirmID
		{
			get
			{
				return this._PishProduce_UserConfirmID;
			}
			set
			{
				if ((this._PishProduce_UserConfirmID != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_UserConfirmID = value;
					this.SendPropertyChanged("PishProduce_UserConfirmID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_UserDefiniteID", DbType="Int")]
		public System.Nullable<int> PishProduce_UserDefiniteID
		{
			get
			{
				return this._PishProduce_UserDefiniteID;
			}
			set
			{
				if ((this._PishProduce_UserDefiniteID != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_UserDefiniteID = value;
					this.SendPropertyChanged("PishProduce_UserDefiniteID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_FactorID", DbType="Int")]
		public System.Nullable<int> PishProduce_FactorID
		{
			get
			{
				return this._PishProduce_FactorID;
			}
			set
			{
				if ((this._PishProduce_FactorID != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_FactorID = value;
					this.SendPropertyChanged("PishProduce_FactorID");
				}
			}
		}
		
		/// <summary>
		/// Stored separately from PishProduce_Recycle; the setter does not tie the two together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> PishProduce_RecycleDateSet
		{
			get
			{
				return this._PishProduce_RecycleDateSet;
			}
			set
			{
				if ((this._PishProduce_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_RecycleDateSet = value;
					this.SendPropertyChanged("PishProduce_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_ClearingDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PishProduce_ClearingDate
		{
			get
			{
				return this._PishProduce_ClearingDate;
			}
			set
			{
				if ((this._PishProduce_ClearingDate != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_ClearingDate = value;
					this.SendPropertyChanged("PishProduce_ClearingDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_RequestNumber", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> PishProduce_RequestNumber
		{
			get
			{
				return this._PishProduce_RequestNumber;
			}
			set
			{
				if ((this._PishProduce_RequestNumber != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_RequestNumber = value;
					this.SendPropertyChanged("PishProduce_RequestNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_CustomerCoding", DbType="BigInt")]
		public System.Nullable<long> PishProduce_CustomerCoding
		{
			get
			{
				return this._PishProduce_CustomerCoding;
			}
			set
			{
				if ((this._PishProduce_CustomerCoding != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_CustomerCoding = value;
					this.SendPropertyChanged("PishProduce_CustomerCoding");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_VisitorCoding", DbType="BigInt")]
		public System.Nullable<long> PishProduce_VisitorCoding
		{
			get
			{
				return this._PishProduce_VisitorCoding;
			}
			set
			{
				if ((this._PishProduce_VisitorCoding != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_VisitorCoding = value;
					this.SendPropertyChanged("PishProduce_VisitorCoding");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_CustomerFloatID", DbType="Int")]
		public System.Nullable<int> PishProduce_CustomerFloatID
		{
			get
			{
				return this._PishProduce_CustomerFloatID;
			}
			set
			{
				if ((this._PishProduce_CustomerFloatID != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_CustomerFloatID = value;
					this.SendPropertyChanged("PishProduce_CustomerFloatID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_VisitorFloatID", DbType="Int")]
		public System.Nullable<int> PishProduce_VisitorFloatID
		{
			get
			{
				return this._PishProduce_VisitorFloatID;
			}
			set
			{
				if ((this._PishProduce_VisitorFloatID != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_VisitorFloatID = value;
					this.SendPropertyChanged("PishProduce_VisitorFloatID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_Priority", DbType="Int")]
		public System.Nullable<int> PishProduce_Priority
		{
			get
			{
				return this._PishProduce_Priority;
			}
			set
			{
				if ((this._PishProduce_Priority != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_Priority = value;
					this.SendPropertyChanged("PishProduce_Priority");
				}
			}
		}
		
		/// <summary>
		/// Maps to a column of the same name on dbo.PishProduce, not on the detail table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_AddressTahvil", DbType="NVarChar(MAX)")]
		public string PishProduceDetail_AddressTahvil
		{
			get
			{
				return this._PishProduceDetail_AddressTahvil;
			}
			set
			{
				if ((this._PishProduceDetail_AddressTahvil != value))
				{
					this.SendPropertyChanging();
					this._PishProduceDetail_AddressTahvil = value;
					this.SendPropertyChanged("PishProduceDetail_AddressTahvil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_isPrintNumerator", DbType="Bit")]
		public System.Nullable<bool> PishProduce_isPrintNumerator
		{
			get
			{
				return this._PishProduce_isPrintNumerator;
			}
			set
			{
				if ((this._PishProduce_isPrintNumerator != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_isPrintNumerator = value;
					this.SendPropertyChanged("PishProduce_isPrintNumerator");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_isPrintPishBiniTolid", DbType="Bit")]
		public System.Nullable<bool> PishProduce_isPrintPishBiniTolid
		{
			get
			{
				return this._PishProduce_isPrintPishBiniTolid;
			}
			set
			{
				if ((this._PishProduce_isPrintPishBiniTolid != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_isPrintPishBiniTolid = value;
					this.SendPropertyChanged("PishProduce_isPrintPishBiniTolid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_isPrintAttribute", DbType="Bit")]
		public System.Nullable<bool> PishProduce_isPrintAttribute
		{
			get
			{
				return this._PishProduce_isPrintAttribute;
			}
			set
			{
				if ((this._PishProduce_isPrintAttribute != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_isPrintAttribute = value;
					this.SendPropertyChanged("PishProduce_isPrintAttribute");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_FirstUsId", DbType="Int")]
		public System.Nullable<int> PishProduce_FirstUsId
		{
			get
			{
				return this._PishProduce_FirstUsId;
			}
			set
			{
				if ((this._PishProduce_FirstUsId != value))
				{
					this.SendPropertyChanging();
					this._PishProduce_FirstUsId = value;
					this.SendPropertyChanged("PishProduce_FirstUsId");
				}
			}
		}
		
		/// <summary>
		/// The one-to-many side of the detail relation. ThisKey PishProduce_ID is matched against
		/// PishProduceDetail_PishProduceID on each child.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PishProduce_PishProduceDetail", Storage="_PishProduceDetails", ThisKey="PishProduce_ID", OtherKey="PishProduceDetail_PishProduceID")]
		public EntitySet<PishProduceDetail> PishProduceDetails
		{
			get
			{
				return this._PishProduceDetails;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping the set
				// object. The callbacks wired in the constructor therefore stay in place.
				this._PishProduceDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this row as the child side. PishProduce_VisitorID holds the key, and
		/// the Visitor holds the PishProduces list.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Visitor_PishProduce", Storage="_Visitor", ThisKey="PishProduce_VisitorID", OtherKey="Visitor_Id", IsForeignKey=true)]
		public Visitor Visitor
		{
			get
			{
				return this._Visitor.Entity;
			}
			set
			{
				Visitor previousValue = this._Visitor.Entity;
				// The second test lets the first assignment through even when the value equals the
				// current one. For example, setting null on a row whose visitor was never loaded
				// still marks the reference as assigned and clears the key.
				if (((previousValue != value) 
							|| (this._Visitor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before this row leaves the old visitor's list. If
					// that removal calls back into this setter with null, the guard then sees no
					// change and stops there.
					if ((previousValue != null))
					{
						this._Visitor.Entity = null;
						previousValue.PishProduces.Remove(this);
					}
					this._Visitor.Entity = value;
					if ((value != null))
					{
						// The row is added to the new visitor's list, and its key is then copied
						// into the field directly. This bypasses the PishProduce_VisitorID setter,
						// which would now throw because the reference is assigned.
						value.PishProduces.Add(this);
						this._PishProduce_VisitorID = value.Visitor_Id;
					}
					else
					{
						// Assigning null clears the key, so the row is saved with no visitor.
						this._PishProduce_VisitorID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Visitor");
				}
			}
		}
		
		/// <summary>
		/// Mirrors the Visitor association, using Customer_ID and the customer's PishProduces list.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Customer_PishProduce", Storage="_Customer", ThisKey="PishProduce_CustomerID", OtherKey="Customer_ID", IsForeignKey=true)]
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
					this.SendPropertyChanging();
					// Detach from the old customer first, with the reference already cleared, as
					// in the Visitor setter.
					if ((previousValue != null))
					{
						this._Customer.Entity = null;
						previousValue.PishProduces.Remove(this);
					}
					this._Customer.Entity = value;
					if ((value != null))
					{
						// Join the new customer's list, then copy Customer_ID into the key field
						// without going through the guarded key setter.
						value.PishProduces.Add(this);
						this._PishProduce_CustomerID = value.Customer_ID;
					}
					else
					{
						this._PishProduce_CustomerID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Customer");
				}
			}
		}
		
		/// <summary>
		/// Mirrors the Visitor association, using Users_ID. The user side also keeps a PishProduces
		/// list.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_PishProduce", Storage="_User", ThisKey="PishProduce_USID", OtherKey="Users_ID", IsForeignKey=true)]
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
						// Clearing the reference before removal means a callback from the user's
						// list finds null already set, and the guard stops it.
						this._User.Entity = null;
						previousValue.PishProduces.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.PishProduces.Add(this);
						// The key field is written directly, because the PishProduce_USID setter
						// throws once _User holds a value.
						this._PishProduce_USID = value.Users_ID;
					}
					else
					{
						this._PishProduce_USID = default(Nullable<int>);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		/// <summary>
		/// The DataContext subscribes to this event to track changes; with no subscribers,
		/// SendPropertyChanging does nothing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the event with the shared empty-name arguments. Every property setter and both
		/// detail callbacks call it before they change anything.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates a new argument object for each call and carries the property name, unlike the
		/// changing event.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Runs when a detail is added to PishProduceDetails. It signals a change on this row and
		/// then points the detail back at it, so the detail's key follows this row's
		/// PishProduce_ID.
		/// </summary>
		private void attach_PishProduceDetails(PishProduceDetail entity)
		{
			this.SendPropertyChanging();
			entity.PishProduce = this;
		}
		
		/// <summary>
		/// Runs when a detail is removed from the set. It clears the detail's back reference, so
		/// the detail no longer points at this row.
		/// </summary>
		private void detach_PishProduceDetails(PishProduceDetail entity)
		{
			this.SendPropertyChanging();
			entity.PishProduce = null;
		}
	}
}
#pragma warning restore 1591
