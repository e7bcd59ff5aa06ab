/*
 * Maps rows of the dbo.RecivePayment table to a LINQ to SQL entity whose change tracking runs on
 * the PropertyChanging and PropertyChanged events. Each column setter changes only on a real
 * difference and runs, in order, a partial hook, the changing event, the field write, the changed
 * event and a second hook. The foreign-key references Visitor, User and RecivePayment1 copy the
 * related entity's key straight into the matching column field, and the column setters refuse a
 * new key while such a reference is loaded or assigned. The child collections and the
 * RecivePayment1/RecivePayment2 pair keep both ends of each link pointing at each other.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RecivePayment")]
	public partial class RecivePayment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every changing notification of every RecivePayment and names
		/// no property, so handlers learn only that some change is about to happen.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key, filled by the database on insert and also overwritten through the
		/// RecivePayment1 reference setter.
		/// </summary>
		private int _RecivePayment_ID;
		
		private System.Nullable<int> _RecivePayment_CustomerID;
		
		private System.Nullable<int> _RecivePayment_VisitorID;
		
		private System.Nullable<int> _RecivePayment_USID;
		
		private System.Nullable<int> _RecivePayment_AccountDoc_ID;
		
		private System.Nullable<decimal> _RecivePayment_FishID;
		
		private System.Nullable<System.DateTime> _RecivePayment_Date;
		
		private System.Nullable<int> _RecivePayment_ReferID;
		
		private System.Nullable<System.DateTime> _RecivePayment_DateSet;
		
		private string _RecivePayment_Description;
		
		private System.Nullable<bool> _RecivePayment_Recycle;
		
		private System.Nullable<int> _RecivePayment_RecycleUSID;
		
		private System.Nullable<int> _RecivePayment_EditID;
		
		private System.Nullable<System.DateTime> _RecivePayment_RecycleDateSet;
		
		private System.Nullable<decimal> _RecivePayment_RequestNumber;
		
		/// <summary>
		/// Child collections and references below are wired in the constructor; EntityRef fields
		/// start unloaded until a query loads them or a setter assigns them.
		/// </summary>
		private EntitySet<FactorExchange> _FactorExchanges;
		
		private EntitySet<FactorRecive> _FactorRecives;
		
		private EntitySet<FactorRecive> _FactorRecives1;
		
		/// <summary>
		/// RecivePayment2 and RecivePayment1 are the two ends of one association that joins
		/// RecivePayment_ID to RecivePayment_ID; each setter updates the other end.
		/// </summary>
		private EntityRef<RecivePayment> _RecivePayment2;
		
		private EntitySet<RecivePaymentDetail> _RecivePaymentDetails;
		
		private EntityRef<RecivePayment> _RecivePayment1;

		private EntityRef<Visitor> _Visitor;

		private EntityRef<User> _User;

    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks with no body here; if no other part of this partial class implements one,
    /// calls to it do nothing.
    /// </summary>
    partial void OnCreated();
    partial void OnRecivePayment_IDChanging(int value);
    partial void OnRecivePayment_IDChanged();
    partial void OnRecivePayment_CustomerIDChanging(System.Nullable<int> value);
    partial void OnRecivePayment_CustomerIDChanged();
    partial void OnRecivePayment_VisitorIDChanging(System.Nullable<int> value);
    partial void OnRecivePayment_VisitorIDChanged();
    partial void OnRecivePayment_USIDChanging(System.Nullable<int> value);
    partial void OnRecivePayment_USIDChanged();
    partial void OnRecivePayment_AccountDoc_IDChanging(System.Nullable<int> value);
    partial void OnRecivePayment_AccountDoc_IDChanged();
    partial void OnRecivePayment_FishIDChanging(System.Nullable<decimal> value);
    partial void OnRecivePayment_FishIDChanged();
    partial void OnRecivePayment_DateChanging(System.Nullable<System.DateTime> value);
    partial void OnRecivePayment_DateChanged();
    partial void OnRecivePayment_ReferIDChanging(System.Nullable<int> value);
    partial void OnRecivePayment_ReferIDChanged();
    partial void OnRecivePayment_DateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnRecivePayment_DateSetChanged();
    partial void OnRecivePayment_DescriptionChanging(string value);
    partial void OnRecivePayment_DescriptionChanged();
    partial void OnRecivePayment_RecycleChanging(System.Nullable<bool> value);
    partial void OnRecivePayment_RecycleChanged();
    partial void OnRecivePayment_RecycleUSIDChanging(System.Nullable<int> value);
    partial void OnRecivePayment_RecycleUSIDChanged();
    partial void OnRecivePayment_EditIDChanging(System.Nullable<int> value);
    partial void OnRecivePayment_EditIDChanged();
    partial void OnRecivePayment_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnRecivePayment_RecycleDateSetChanged();
    partial void OnRecivePayment_RequestNumberChanging(System.Nullable<decimal> value);
    partial void OnRecivePayment_RequestNumberChanged();
    #endregion

		/// <summary>
		/// Each EntitySet gets attach and detach callbacks, so adding or removing a child through
		/// the collection also sets or clears that child's back-reference to this payment.
		/// </summary>
		public RecivePayment()
		{
			this._FactorExchanges = new EntitySet<FactorExchange>(new Action<FactorExchange>(this.attach_FactorExchanges), new Action<FactorExchange>(this.detach_FactorExchanges));
			this._FactorRecives = new EntitySet<FactorRecive>(new Action<FactorRecive>(this.attach_FactorRecives), new Action<FactorRecive>(this.detach_FactorRecives));
			this._FactorRecives1 = new EntitySet<FactorRecive>(new Action<FactorRecive>(this.attach_FactorRecives1), new Action<FactorRecive>(this.detach_FactorRecives1));
			// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false,
			// which is what lets the first assignment through even when the value is null.
			this._RecivePayment2 = default(EntityRef<RecivePayment>);
			this._RecivePaymentDetails = new EntitySet<RecivePaymentDetail>(new Action<RecivePaymentDetail>(this.attach_RecivePaymentDetails), new Action<RecivePaymentDetail>(this.detach_RecivePaymentDetails));
			this._RecivePayment1 = default(EntityRef<RecivePayment>);
			this._Visitor = default(EntityRef<Visitor>);
			this._User = default(EntityRef<User>);
			// Runs last so an implemented hook sees every collection already built.
			OnCreated();
		}

        /// <summary>
        /// شناسه دریافتی و پرداختی - نقدی - چکی
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int RecivePayment_ID
		{
			get
			{
				return this._RecivePayment_ID;
			}
			set
			{
				// Setting the same value is a no-op: no hooks, no events, and no foreign-key
				// check.
				if ((this._RecivePayment_ID != value))
				{
					// Once RecivePayment1 is loaded or assigned, the key may only change through
					// that reference, so a direct change throws instead of letting the column and
					// reference disagree.
					if (this._RecivePayment1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The changing event must fire before the field is written so a change tracker
					// listening to it can still see the old value.
					this.OnRecivePayment_IDChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_ID = value;
					this.SendPropertyChanged("RecivePayment_ID");
					this.OnRecivePayment_IDChanged();
				}
			}
		}

        /// <summary>
        /// شماره مشتری
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_CustomerID", DbType="Int")]
		public System.Nullable<int> RecivePayment_CustomerID
		{
			get
			{
				return this._RecivePayment_CustomerID;
			}
			set
			{
				// Lifted nullable comparison: null to null counts as equal and skips the update,
				// while null to 5 or 5 to null counts as a change.
				if ((this._RecivePayment_CustomerID != value))
				{
					this.OnRecivePayment_CustomerIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_CustomerID = value;
					this.SendPropertyChanged("RecivePayment_CustomerID");
					this.OnRecivePayment_CustomerIDChanged();
				}
			}
		}

        /// <summary>
		/// شماره شخص
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_VisitorID", DbType="Int")]
		public System.Nullable<int> RecivePayment_VisitorID
		{
			get
			{
				return this._RecivePayment_VisitorID;
			}
			set
			{
				if ((this._RecivePayment_VisitorID != value))
				{
					// The key can't be set directly while a Visitor is loaded or assigned; assign
					// the Visitor property instead, which writes this field itself.
					if (this._Visitor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnRecivePayment_VisitorIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_VisitorID = value;
					this.SendPropertyChanged("RecivePayment_VisitorID");
					this.OnRecivePayment_VisitorIDChanged();
				}
			}
		}

        /// <summary>
        /// شماره کاربر
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_USID", DbType="Int")]
		public System.Nullable<int> RecivePayment_USID
		{
			get
			{
				return this._RecivePayment_USID;
			}
			set
			{
				if ((this._RecivePayment_USID != value))
				{
					// Same guard as for the visitor key: once User is loaded or assigned, this
					// column follows that reference and rejects direct edits.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnRecivePayment_USIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_USID = value;
					this.SendPropertyChanged("RecivePayment_USID");
					this.OnRecivePayment_USIDChanged();
				}
			}
		}

        /// <summary>
        /// شماره سند حسابداری
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_AccountDoc_ID", DbType="Int")]
		public System.Nullable<int> RecivePayment_AccountDoc_ID
		{
			get
			{
				return this._RecivePayment_AccountDoc_ID;
			}
			set
			{
				if ((this._RecivePayment_AccountDoc_ID != value))
				{
					this.OnRecivePayment_AccountDoc_IDChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_AccountDoc_ID = value;
					this.SendPropertyChanged("RecivePayment_AccountDoc_ID");
					this.OnRecivePayment_AccountDoc_IDChanged();
				}
			}
		}

        /// <summary>
        /// قیمت نهاتی
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_FishID", DbType="Money")]
		public System.Nullable<decimal> RecivePayment_FishID
		{
			get
			{
				return this._RecivePayment_FishID;
			}
			set
			{
				if ((this._RecivePayment_FishID != value))
				{
					this.OnRecivePayment_FishIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_FishID = value;
					this.SendPropertyChanged("RecivePayment_FishID");
					this.OnRecivePayment_FishIDChanged();
				}
			}
		}

        /// <summary>
        /// تاریخ
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> RecivePayment_Date
		{
			get
			{
				return this._RecivePayment_Date;
			}
			set
			{
				if ((this._RecivePayment_Date != value))
				{
					this.OnRecivePayment_DateChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_Date = value;
					this.SendPropertyChanged("RecivePayment_Date");
					this.OnRecivePayment_DateChanged();
				}
			}
		}

        /// <summary>
        /// نوع سند - موارد دریافتی و پرداختی
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_ReferID", DbType="Int")]
		public System.Nullable<int> RecivePayment_ReferID
		{
			get
			{
				return this._RecivePayment_ReferID;
			}
			set
			{
				if ((this._RecivePayment_ReferID != value))
				{
					this.OnRecivePayment_ReferIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_ReferID = value;
					this.SendPropertyChanged("RecivePayment_ReferID");
					this.OnRecivePayment_ReferIDChanged();
				}
			}
		}

        /// <summary>
        /// تاریخ ست شدن
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> RecivePayment_DateSet
		{
			get
			{
				return this._RecivePayment_DateSet;
			}
			set
			{
				if ((this._RecivePayment_DateSet != value))
				{
					this.OnRecivePayment_DateSetChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_DateSet = value;
					this.SendPropertyChanged("RecivePayment_DateSet");
					this.OnRecivePayment_DateSetChanged();
				}
			}
		}

        /// <summary>
        /// توضیحات
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_Description", DbType="NVarChar(MAX)")]
		public string RecivePayment_Description
		{
			get
			{
				return this._RecivePayment_Description;
			}
			set
			{
				// String inequality here compares contents, so assigning an equal but separate
				// string raises no events.
				if ((this._RecivePayment_Description != value))
				{
					this.OnRecivePayment_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_Description = value;
					this.SendPropertyChanged("RecivePayment_Description");
					this.OnRecivePayment_DescriptionChanged();
				}
			}
		}

        /// <summary>
        /// انتقال به سطل ضایعات
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_Recycle", DbType="Bit")]
		public System.Nullable<bool> RecivePayment_Recycle
		{
			get
			{
				return this._RecivePayment_Recycle;
			}
			set
			{
				if ((this._RecivePayment_Recycle != value))
				{
					this.OnRecivePayment_RecycleChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_Recycle = value;
					this.SendPropertyChanged("RecivePayment_Recycle");
					this.OnRecivePayment_RecycleChanged();
				}
			}
		}

        /// <summary>
        /// شماره کاربر انتقال به سطل ضایعات
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_RecycleUSID", DbType="Int")]
		public System.Nullable<int> RecivePayment_RecycleUSID
		{
			get
			{
				return this._RecivePayment_RecycleUSID;
			}
			set
			{
				if ((this._RecivePayment_RecycleUSID != value))
				{
					this.OnRecivePayment_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_RecycleUSID = value;
					this.SendPropertyChanged("RecivePayment_RecycleUSID");
					this.OnRecivePayment_RecycleUSIDChanged();
				}
			}
		}

        /// <summary>
        /// شماره کاربر ویرایشگر
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_EditID", DbType="Int")]
		public System.Nullable<int> RecivePayment_EditID
		{
			get
			{
				return this._RecivePayment_EditID;
			}
			set
			{
				if ((this._RecivePayment_EditID != value))
				{
					this.OnRecivePayment_EditIDChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_EditID = value;
					this.SendPropertyChanged("RecivePayment_EditID");
					this.OnRecivePayment_EditIDChanged();
				}
			}
		}

        /// <summary>
        /// تاریخ انتقال به سطل ضایعات
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> RecivePayment_RecycleDateSet
		{
			get
			{
				return this._RecivePayment_RecycleDateSet;
			}
			set
			{
				if ((this._RecivePayment_RecycleDateSet != value))
				{
					this.OnRecivePayment_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_RecycleDateSet = value;
					this.SendPropertyChanged("RecivePayment_RecycleDateSet");
					this.OnRecivePayment_RecycleDateSetChanged();
				}
			}
		}

        /// <summary>
        /// شماره درخواست سند
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_RequestNumber", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> RecivePayment_RequestNumber
		{
			get
			{
				return this._RecivePayment_RequestNumber;
			}
			set
			{
				if ((this._RecivePayment_RequestNumber != value))
				{
					this.OnRecivePayment_RequestNumberChanging(value);
					this.SendPropertyChanging();
					this._RecivePayment_RequestNumber = value;
					this.SendPropertyChanged("RecivePayment_RequestNumber");
					this.OnRecivePayment_RequestNumberChanged();
				}
			}
		}
	
		/// <summary>
		/// One payment to many FactorExchange rows, matched where FactorEXchange_RecivePaymentID
		/// equals this payment's RecivePayment_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RecivePayment_FactorExchange", Storage="_FactorExchanges", ThisKey="RecivePayment_ID", OtherKey="FactorEXchange_RecivePaymentID")]
		public EntitySet<FactorExchange> FactorExchanges
		{
			get
			{
				return this._FactorExchanges;
			}
			set
			{
				// Assign replaces the collection's contents with value's items, so the detach and
				// attach callbacks run for the items that leave and the items that arrive.
				this._FactorExchanges.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RecivePayment_FactorRecive", Storage="_FactorRecives", ThisKey="RecivePayment_ID", OtherKey="FactorRecive_ReciveID")]
		public EntitySet<FactorRecive> FactorRecives
		{
			get
			{
				return this._FactorRecives;
			}
			set
			{
				this._FactorRecives.Assign(value);
			}
		}
		
		/// <summary>
		/// Matches on the same FactorRecive_ReciveID key as FactorRecives, but its callbacks set
		/// the child's RecivePayment1 reference rather than RecivePayment.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RecivePayment_FactorRecive1", Storage="_FactorRecives1", ThisKey="RecivePayment_ID", OtherKey="FactorRecive_ReciveID")]
		public EntitySet<FactorRecive> FactorRecives1
		{
			get
			{
				return this._FactorRecives1;
			}
			set
			{
				this._FactorRecives1.Assign(value);
			}
		}
		
		/// <summary>
		/// Non-foreign-key end of the one-to-one link; setting it writes no column here, only the
		/// references on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RecivePayment_RecivePayment", Storage="_RecivePayment2", ThisKey="RecivePayment_ID", OtherKey="RecivePayment_ID", IsUnique=true, IsForeignKey=false)]
		public RecivePayment RecivePayment2
		{
			get
			{
				return this._RecivePayment2.Entity;
			}
			set
			{
				RecivePayment previousValue = this._RecivePayment2.Entity;
				// Proceeds on a different value or when nothing was ever loaded or assigned, so
				// even a first assignment of null marks the reference as assigned and raises
				// events.
				if (((previousValue != value) 
							|| (this._RecivePayment2.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The field is cleared before the old partner is told, so when the partner's
					// RecivePayment1 setter calls back here it finds previousValue null and value
					// null on an assigned reference, and stops instead of recursing.
					if ((previousValue != null))
					{
						this._RecivePayment2.Entity = null;
						previousValue.RecivePayment1 = null;
					}
					this._RecivePayment2.Entity = value;
					if ((value != null))
					{
						// Gives the new partner a RecivePayment1 that points back here, which also
						// copies this payment's ID into the partner's key.
						value.RecivePayment1 = this;
					}
					this.SendPropertyChanged("RecivePayment2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RecivePayment_RecivePaymentDetail", Storage="_RecivePaymentDetails", ThisKey="RecivePayment_ID", OtherKey="RecivePaymentDetail_RecivePaymentID")]
		public EntitySet<RecivePaymentDetail> RecivePaymentDetails
		{
			get
			{
				return this._RecivePaymentDetails;
			}
			set
			{
				this._RecivePaymentDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// Foreign-key end of the self-link: assigning it copies the other payment's ID into this
		/// payment's RecivePayment_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RecivePayment_RecivePayment", Storage="_RecivePayment1", ThisKey="RecivePayment_ID", OtherKey="RecivePayment_ID", IsForeignKey=true)]
		public RecivePayment RecivePayment1
		{
			get
			{
				return this._RecivePayment1.Entity;
			}
			set
			{
				// Same unlink-then-link order as RecivePayment2; clearing the field first ends the
				// call back from previousValue.RecivePayment2 = null after one step.
				RecivePayment previousValue = this._RecivePayment1.Entity;
				if (((previousValue != value) 
							|| (this._RecivePayment1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._RecivePayment1.Entity = null;
						previousValue.RecivePayment2 = null;
					}
					this._RecivePayment1.Entity = value;
					if ((value != null))
					{
						value.RecivePayment2 = this;
						// Writes the backing field directly, so neither the ID setter's guard nor
						// its partial hooks run, and only the RecivePayment1 changed event is
						// raised.
						this._RecivePayment_ID = value.RecivePayment_ID;
					}
					else
					{
						// Clearing the reference resets the key to 0 rather than leaving the old
						// partner's ID.
						this._RecivePayment_ID = default(int);
					}
					this.SendPropertyChanged("RecivePayment1");
				}
			}
		}
		
		/// <summary>
		/// Many payments to one Visitor through RecivePayment_VisitorID = Visitor_Id; assigning it
		/// keeps that visitor's RecivePayments collection and this payment's key in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Visitor_RecivePayment", Storage="_Visitor", ThisKey="RecivePayment_VisitorID", OtherKey="Visitor_Id", IsForeignKey=true)]
		public Visitor Visitor
		{
			get
			{
				return this._Visitor.Entity;
			}
			set
			{
				Visitor previousValue = this._Visitor.Entity;
				if (((previousValue != value) 
							|| (this._Visitor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is emptied before this payment is removed from the old
					// visitor's collection, so a call from that collection back into this setter
					// sees no previous value and a null value on an assigned reference, and stops.
					if ((previousValue != null))
					{
						this._Visitor.Entity = null;
						previousValue.RecivePayments.Remove(this);
					}
					this._Visitor.Entity = value;
					if ((value != null))
					{
						value.RecivePayments.Add(this);
						// Copies the visitor's key into the field directly, bypassing the guarded
						// RecivePayment_VisitorID setter and its hooks; for example, assigning a
						// visitor whose Visitor_Id is 7 leaves RecivePayment_VisitorID as 7.
						this._RecivePayment_VisitorID = value.Visitor_Id;
					}
					else
					{
						// Removing the visitor also empties the key, so the column becomes null.
						this._RecivePayment_VisitorID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Visitor");
				}
			}
		}
		
		/// <summary>
		/// Many payments to one User through RecivePayment_USID = Users_ID, kept in step the same
		/// way as Visitor: old user's collection loses this payment, new user's collection gains
		/// it, and the key field is copied or set to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_RecivePayment", Storage="_User", ThisKey="RecivePayment_USID", OtherKey="Users_ID", IsForeignKey=true)]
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
						previousValue.RecivePayments.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.RecivePayments.Add(this);
						this._RecivePayment_USID = value.Users_ID;
					}
					else
					{
						this._RecivePayment_USID = default(Nullable<int>);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before any field or reference change; the null check skips the call when no
		/// handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each call builds new arguments that carry the property's
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a FactorExchange is added to FactorExchanges, pointing the child's
		/// RecivePayment back at this payment.
		/// </summary>
		private void attach_FactorExchanges(FactorExchange entity)
		{
			this.SendPropertyChanging();
			entity.RecivePayment = this;
		}
		
		/// <summary>
		/// Runs when a FactorExchange leaves FactorExchanges and empties its RecivePayment
		/// reference.
		/// </summary>
		private void detach_FactorExchanges(FactorExchange entity)
		{
			this.SendPropertyChanging();
			entity.RecivePayment = null;
		}
		
		/// <summary>
		/// Callback for FactorRecives: the added child's RecivePayment is set to this payment.
		/// </summary>
		private void attach_FactorRecives(FactorRecive entity)
		{
			this.SendPropertyChanging();
			entity.RecivePayment = this;
		}
		
		private void detach_FactorRecives(FactorRecive entity)
		{
			this.SendPropertyChanging();
			entity.RecivePayment = null;
		}
		
		/// <summary>
		/// Callback for FactorRecives1: the added child's RecivePayment1, not RecivePayment, is set
		/// to this payment.
		/// </summary>
		private void attach_FactorRecives1(FactorRecive entity)
		{
			this.SendPropertyChanging();
			entity.RecivePayment1 = this;
		}
		
		private void detach_FactorRecives1(FactorRecive entity)
		{
			this.SendPropertyChanging();
			entity.RecivePayment1 = null;
		}
		
		/// <summary>
		/// Added detail rows get their RecivePayment set to this payment; detach below clears it on
		/// removal.
		/// </summary>
		private void attach_RecivePaymentDetails(RecivePaymentDetail entity)
		{
			this.SendPropertyChanging();
			entity.RecivePayment = this;
		}
		
		private void detach_RecivePaymentDetails(RecivePaymentDetail entity)
		{
			this.SendPropertyChanging();
			entity.RecivePayment = null;
		}
	}
}
