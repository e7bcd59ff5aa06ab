/*
 * Maps one row of the dbo.PayRollPayLoan table as a LINQ to SQL entity. Each column is held in a
 * private field and exposed through a property whose setter raises PropertyChanging before and
 * PropertyChanged after a real change, so a change tracker can record edits. Two foreign-key
 * associations to PayRollPersonal both join on PERSONALID, and setting either one rewrites that
 * key and moves this row between the matching collections on the old and new PayRollPersonal.
 * PERSONALID itself can no longer be set directly once either association holds an entity.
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

	[Table(Name="dbo.PayRollPayLoan")]
	public class PayRollPayLoan : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, so listeners learn only that some property is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<int> _PAYLOAN_LOAN_ID;
		
		private System.Nullable<double> _PAYLOAN_AMOUNT;
		
		private System.Nullable<int> _PAYLOAN_BILL_ID;
		
		private System.Nullable<System.DateTime> _PAYLOAN_DATESET;
		
		private string _USID;
		
		private System.Nullable<System.DateTime> _PAYLOAN_DATEMONTH;
		
		private System.Nullable<int> _PAYLOAN_AccDocID;
		
		/// <summary>
		/// Both references use the same PERSONALID key. This one pairs with the PayRollPayLoans
		/// collection on PayRollPersonal, and the next pairs with PayRollPayLoans1.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal;
		
		private EntityRef<PayRollPersonal> _PayRollPersonal1;
		
    public PayRollPayLoan()
		{
			// A default EntityRef reports no loaded or assigned value, which is the state the
			// PERSONALID and association setters test for.
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
		}
		
		/// <summary>
		/// The database fills in the identity value, and AutoSync.OnInsert copies it back into _ID
		/// after an insert, replacing anything set beforehand.
		/// </summary>
		[Column(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Assigning the value already held raises no events, so the row is not marked as
				// changed.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[Column(Storage="_PERSONALID", DbType="Int")]
		public System.Nullable<int> PERSONALID
		{
			get
			{
				return this._PERSONALID;
			}
			set
			{
				if ((this._PERSONALID != value))
				{
					// A raw key change would contradict an entity already attached through either
					// association, so it throws. Change the key by assigning the association
					// property instead.
					if (this._PayRollPersonal.HasLoadedOrAssignedValue || this._PayRollPersonal1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
				}
			}
		}
		
		[Column(Storage="_PAYLOAN_LOAN_ID", DbType="Int")]
		public System.Nullable<int> PAYLOAN_LOAN_ID
		{
			get
			{
				return this._PAYLOAN_LOAN_ID;
			}
			set
			{
				if ((this._PAYLOAN_LOAN_ID != value))
				{
					this.SendPropertyChanging();
					this._PAYLOAN_LOAN_ID = value;
					this.SendPropertyChanged("PAYLOAN_LOAN_ID");
				}
			}
		}
		
		[Column(Storage="_PAYLOAN_AMOUNT", DbType="Float")]
		public System.Nullable<double> PAYLOAN_AMOUNT
		{
			get
			{
				return this._PAYLOAN_AMOUNT;
			}
			set
			{
				if ((this._PAYLOAN_AMOUNT != value))
				{
					this.SendPropertyChanging();
					this._PAYLOAN_AMOUNT = value;
					this.SendPropertyChanged("PAYLOAN_AMOUNT");
				}
			}
		}
		
		[Column(Storage="_PAYLOAN_BILL_ID", DbType="Int")]
		public System.Nullable<int> PAYLOAN_BILL_ID
		{
			get
			{
				return this._PAYLOAN_BILL_ID;
			}
			set
			{
				if ((this._PAYLOAN_BILL_ID != value))
				{
					this.SendPropertyChanging();
					this._PAYLOAN_BILL_ID = value;
					this.SendPropertyChanged("PAYLOAN_BILL_ID");
				}
			}
		}
		
		[Column(Storage="_PAYLOAN_DATESET", DbType="DateTime")]
		public System.Nullable<System.DateTime> PAYLOAN_DATESET
		{
			get
			{
				return this._PAYLOAN_DATESET;
			}
			set
			{
				if ((this._PAYLOAN_DATESET != value))
				{
					this.SendPropertyChanging();
					this._PAYLOAN_DATESET = value;
					this.SendPropertyChanged("PAYLOAN_DATESET");
				}
			}
		}
		
		[Column(Storage="_USID", DbType="NVarChar(50)")]
		public string USID
		{
			get
			{
				return this._USID;
			}
			set
			{
				if ((this._USID != value))
				{
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
				}
			}
		}
		
		[Column(Storage="_PAYLOAN_DATEMONTH", DbType="DateTime")]
		public System.Nullable<System.DateTime> PAYLOAN_DATEMONTH
		{
			get
			{
				return this._PAYLOAN_DATEMONTH;
			}
			set
			{
				if ((this._PAYLOAN_DATEMONTH != value))
				{
					this.SendPropertyChanging();
					this._PAYLOAN_DATEMONTH = value;
					this.SendPropertyChanged("PAYLOAN_DATEMONTH");
				}
			}
		}
		
		[Column(Storage="_PAYLOAN_AccDocID", DbType="Int")]
		public System.Nullable<int> PAYLOAN_AccDocID
		{
			get
			{
				return this._PAYLOAN_AccDocID;
			}
			set
			{
				if ((this._PAYLOAN_AccDocID != value))
				{
					this.SendPropertyChanging();
					this._PAYLOAN_AccDocID = value;
					this.SendPropertyChanged("PAYLOAN_AccDocID");
				}
			}
		}
		
		[Association(Name="PayRollPersonal_PayRollPayLoan", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// The second test lets a first assignment run even when it equals the current
				// value. For example, assigning null before anything was loaded still records an
				// assigned null.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that a call back into this
						// setter from the collection finds nothing left to change.
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollPayLoans.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollPayLoans.Add(this);
						// The key is copied from the new entity. Assigning a PayRollPersonal whose
						// PERSONALID is 7 sets this PERSONALID to 7, but only a PayRollPersonal
						// change is announced.
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						// Detaching the entity also clears the foreign key to null.
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		[Association(Name="PayRollPersonal_PayRollPayLoan1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal1
		{
			get
			{
				return this._PayRollPersonal1.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal1.Entity;
				// Mirrors the PayRollPersonal setter for the second collection. Both setters write
				// the same _PERSONALID, so assigning one association changes the key the other
				// joins on.
				if (((previousValue != value) 
							|| (this._PayRollPersonal1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal1.Entity = null;
						previousValue.PayRollPayLoans1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollPayLoans1.Add(this);
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before a field is overwritten, so a listener can still read the old value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this builds new event arguments each time so that listeners
		/// receive the property's name.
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
