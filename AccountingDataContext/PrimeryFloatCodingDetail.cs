/*
 * Maps dbo.PrimeryFloatCodingDetail rows for LINQ to SQL and links each row to at most one
 * Customer through PrimeryFloatCodingDetail_Customer_ID. Setting the Customer property moves this
 * object from the old customer's PrimeryFloatCodingDetails set to the new one and copies the
 * customer's Customer_ID into the key column. Setting the key column directly is only allowed
 * while no customer is loaded or assigned. Every setter raises PropertyChanging before and
 * PropertyChanged after a real change.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrimeryFloatCodingDetail")]
	public class PrimeryFloatCodingDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PrimeryFloatCodingDetail_ID;
		
		/// <summary>
		/// A BigInt column, so this holds a 64-bit long, unlike the int key columns.
		/// </summary>
		private System.Nullable<long> _PrimeryFloatCodingDetail_ParentCoding;
		
		private System.Nullable<System.DateTime> _DateSet;
		
		/// <summary>
		/// A nullable int column here, not the NVarChar(20) string used for the column of the same
		/// name in PayRollVacationsPublic.
		/// </summary>
		private System.Nullable<int> _USID;
		
		private System.Nullable<int> _PrimeryFloatCodingDetail_Customer_ID;
		
		/// <summary>
		/// Unloaded until a Customer is loaded or assigned. While it stays unloaded, the key column
		/// can be written freely.
		/// </summary>
		private EntityRef<Customer> _Customer;
		
		public PrimeryFloatCodingDetail()
		{
			this._Customer = default(EntityRef<Customer>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimeryFloatCodingDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PrimeryFloatCodingDetail_ID
		{
			get
			{
				return this._PrimeryFloatCodingDetail_ID;
			}
			set
			{
				if ((this._PrimeryFloatCodingDetail_ID != value))
				{
					this.SendPropertyChanging();
					this._PrimeryFloatCodingDetail_ID = value;
					this.SendPropertyChanged("PrimeryFloatCodingDetail_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimeryFloatCodingDetail_ParentCoding", DbType="BigInt")]
		public System.Nullable<long> PrimeryFloatCodingDetail_ParentCoding
		{
			get
			{
				return this._PrimeryFloatCodingDetail_ParentCoding;
			}
			set
			{
				if ((this._PrimeryFloatCodingDetail_ParentCoding != value))
				{
					this.SendPropertyChanging();
					this._PrimeryFloatCodingDetail_ParentCoding = value;
					this.SendPropertyChanged("PrimeryFloatCodingDetail_ParentCoding");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateSet
		{
			get
			{
				return this._DateSet;
			}
			set
			{
				if ((this._DateSet != value))
				{
					this.SendPropertyChanging();
					this._DateSet = value;
					this.SendPropertyChanged("DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="Int")]
		public System.Nullable<int> USID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimeryFloatCodingDetail_Customer_ID", DbType="Int")]
		public System.Nullable<int> PrimeryFloatCodingDetail_Customer_ID
		{
			get
			{
				return this._PrimeryFloatCodingDetail_Customer_ID;
			}
			set
			{
				if ((this._PrimeryFloatCodingDetail_Customer_ID != value))
				{
					// Refuses to change the key once a Customer object is in place, since the two
					// would then disagree. Change the Customer property instead.
					if (this._Customer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PrimeryFloatCodingDetail_Customer_ID = value;
					this.SendPropertyChanged("PrimeryFloatCodingDetail_Customer_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Customer_PrimeryFloatCodingDetail", Storage="_Customer", ThisKey="PrimeryFloatCodingDetail_Customer_ID", OtherKey="Customer_ID", IsForeignKey=true)]
		public Customer Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				Customer previousValue = this._Customer.Entity;
				// Runs on a real change, and also when the reference has never been loaded or
				// assigned, so even setting null marks it assigned.
				if (((previousValue != value) 
							|| (this._Customer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Nulling the reference first means a call back into this setter from the
						// customer's set sees no previous value and returns at once.
						this._Customer.Entity = null;
						previousValue.PrimeryFloatCodingDetails.Remove(this);
					}
					this._Customer.Entity = value;
					if ((value != null))
					{
						// The object is added only after the reference holds the new customer, so
						// any re-entry sees an equal value and stops.
						value.PrimeryFloatCodingDetails.Add(this);
						// Writes the backing field because the key property would now throw.
						// Assigning a customer whose Customer_ID is 40 sets the key to 40;
						// assigning null sets it to null.
						this._PrimeryFloatCodingDetail_Customer_ID = value.Customer_ID;
					}
					else
					{
						this._PrimeryFloatCodingDetail_Customer_ID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Customer");
				}
			}
		}
		#region INotifyPropertyChanging Members
public event PropertyChangingEventHandler PropertyChanging;

protected virtual void SendPropertyChanging()
{
if((this.PropertyChanging != null))
{
this.PropertyChanging(this, emptyChangingEventArgs);
}
}

#endregion

#region INotifyPropertyChanged Members
public event PropertyChangedEventHandler PropertyChanged;

protected virtual void SendPropertyChanged(string propertyName)
{
if((this.PropertyChanged != null))
{
this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
}
}
#endregion
	}
}
#pragma warning restore 1591
