/*
 * Maps one row of the dbo.DashBoardCourier table to an object for LINQ to SQL. The row holds
 * source and destination addresses and phones, recipient details, a rent amount, send and creation
 * times, and the Factor fields. Each column property keeps its value in the private field named by
 * its Storage attribute, so when a DataContext loads rows it writes those fields directly and no
 * events fire. Assignments made by application code go through setters. A setter does nothing for
 * an unchanged value; otherwise it raises PropertyChanging, writes the field, then raises
 * PropertyChanged, which lets a tracking DataContext record the old value and queue an update.
 */
using System;
using System.Data.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Data;
using System.Data.Common;

namespace AccountingDataContext
{	
	/// <summary>
	/// Binds the class to dbo.DashBoardCourier, so queries and SubmitChanges on a DataContext table
	/// of this type read and write that table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DashBoardCourier")]
	public class DashBoardCourier : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance serves every object and every setter. Its empty property name tells
		/// PropertyChanging listeners only that some column is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds 0 on a new object until the database assigns the key on insert.
		/// </summary>
		private long _CourierID;
		
		private System.Nullable<int> _SourceID;
		
		private long _RequestCode;
		
		private string _SourceAddress;
		
		private string _SourcePhone;
		
		private System.Nullable<int> _DestinationID;
		
		private string _DestinationAddress;
		
		private string _DestinationPhone;
		
		private string _RecipientName;
		
		private string _RecipientPhone;
		
		private System.Nullable<decimal> _RentAmount;
		
		private System.Nullable<System.DateTime> _SendDate;
		
		private System.Nullable<System.DateTime> _SendTime;
		
		private System.Nullable<System.DateTime> _CreateDate;
		
		private System.Nullable<decimal> _FactorNumber;
		
		private System.Nullable<System.DateTime> _FactorDate;
		
		private string _FactorCustomerName;
		
		private System.Nullable<int> _FactorCustomerID;
		
		/// <summary>
		/// Leaves every field at its default: nullable and string columns null, CourierID and
		/// RequestCode 0.
		/// </summary>
		public DashBoardCourier()
		{
		}
		
		/// <summary>
		/// As an IsDbGenerated identity primary key, the column is left out of INSERT statements.
		/// AutoSync.OnInsert makes SubmitChanges read the generated key back into _CourierID, so an
		/// object added with CourierID 0 afterwards holds the key the database chose.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CourierID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long CourierID
		{
			get
			{
				return this._CourierID;
			}
			set
			{
				// Assigning the value already held raises no events, so the DataContext does not
				// mark the row as modified.
				if ((this._CourierID != value))
				{
					// Raised before the write so that a change tracker can capture the old value;
					// raised after it, the tracker would only see the new one.
					this.SendPropertyChanging();
					this._CourierID = value;
					this.SendPropertyChanged("CourierID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceID", DbType="Int")]
		public System.Nullable<int> SourceID
		{
			get
			{
				return this._SourceID;
			}
			set
			{
				// Lifted comparison on Nullable<int>: null against null counts as equal, while
				// null against 5 counts as a change, so clearing a set value still notifies.
				if ((this._SourceID != value))
				{
					this.SendPropertyChanging();
					this._SourceID = value;
					this.SendPropertyChanged("SourceID");
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL and the field is a plain long, so a new object that never sets it
		/// sends 0 rather than NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestCode", DbType="BigInt NOT NULL")]
		public long RequestCode
		{
			get
			{
				return this._RequestCode;
			}
			set
			{
				if ((this._RequestCode != value))
				{
					this.SendPropertyChanging();
					this._RequestCode = value;
					this.SendPropertyChanged("RequestCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceAddress", DbType="NVarChar(MAX)")]
		public string SourceAddress
		{
			get
			{
				return this._SourceAddress;
			}
			set
			{
				// String != compares text, not references, so an equal string from another source
				// fires nothing. Null against an empty string does count as a change.
				if ((this._SourceAddress != value))
				{
					this.SendPropertyChanging();
					this._SourceAddress = value;
					this.SendPropertyChanged("SourceAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourcePhone", DbType="NVarChar(MAX)")]
		public string SourcePhone
		{
			get
			{
				return this._SourcePhone;
			}
			set
			{
				if ((this._SourcePhone != value))
				{
					this.SendPropertyChanging();
					this._SourcePhone = value;
					this.SendPropertyChanged("SourcePhone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DestinationID", DbType="Int")]
		public System.Nullable<int> DestinationID
		{
			get
			{
				return this._DestinationID;
			}
			set
			{
				if ((this._DestinationID != value))
				{
					this.SendPropertyChanging();
					this._DestinationID = value;
					this.SendPropertyChanged("DestinationID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DestinationAddress", DbType="NVarChar(MAX)")]
		public string DestinationAddress
		{
			get
			{
				return this._DestinationAddress;
			}
			set
			{
				if ((this._DestinationAddress != value))
				{
					this.SendPropertyChanging();
					this._DestinationAddress = value;
					this.SendPropertyChanged("DestinationAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DestinationPhone", DbType="NVarChar(MAX)")]
		public string DestinationPhone
		{
			get
			{
				return this._DestinationPhone;
			}
			set
			{
				if ((this._DestinationPhone != value))
				{
					this.SendPropertyChanging();
					this._DestinationPhone = value;
					this.SendPropertyChanged("DestinationPhone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecipientName", DbType="NVarChar(MAX)")]
		public string RecipientName
		{
			get
			{
				return this._RecipientName;
			}
			set
			{
				if ((this._RecipientName != value))
				{
					this.SendPropertyChanging();
					this._RecipientName = value;
					this.SendPropertyChanged("RecipientName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecipientPhone", DbType="NVarChar(MAX)")]
		public string RecipientPhone
		{
			get
			{
				return this._RecipientPhone;
			}
			set
			{
				if ((this._RecipientPhone != value))
				{
					this.SendPropertyChanging();
					this._RecipientPhone = value;
					this.SendPropertyChanged("RecipientPhone");
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) column: the database keeps two decimal places, so a value such as 12.345
		/// is not stored exactly as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RentAmount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> RentAmount
		{
			get
			{
				return this._RentAmount;
			}
			set
			{
				if ((this._RentAmount != value))
				{
					this.SendPropertyChanging();
					this._RentAmount = value;
					this.SendPropertyChanged("RentAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> SendDate
		{
			get
			{
				return this._SendDate;
			}
			set
			{
				if ((this._SendDate != value))
				{
					this.SendPropertyChanging();
					this._SendDate = value;
					this.SendPropertyChanged("SendDate");
				}
			}
		}
		
		/// <summary>
		/// Mapped as a full DateTime like SendDate. Nothing here strips the date part, so callers
		/// decide which part of the value they read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> SendTime
		{
			get
			{
				return this._SendTime;
			}
			set
			{
				if ((this._SendTime != value))
				{
					this.SendPropertyChanging();
					this._SendTime = value;
					this.SendPropertyChanged("SendTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CreateDate
		{
			get
			{
				return this._CreateDate;
			}
			set
			{
				if ((this._CreateDate != value))
				{
					this.SendPropertyChanging();
					this._CreateDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorNumber", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> FactorNumber
		{
			get
			{
				return this._FactorNumber;
			}
			set
			{
				if ((this._FactorNumber != value))
				{
					this.SendPropertyChanging();
					this._FactorNumber = value;
					this.SendPropertyChanged("FactorNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> FactorDate
		{
			get
			{
				return this._FactorDate;
			}
			set
			{
				if ((this._FactorDate != value))
				{
					this.SendPropertyChanging();
					this._FactorDate = value;
					this.SendPropertyChanged("FactorDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorCustomerName", DbType="NVarChar(MAX)")]
		public string FactorCustomerName
		{
			get
			{
				return this._FactorCustomerName;
			}
			set
			{
				if ((this._FactorCustomerName != value))
				{
					this.SendPropertyChanging();
					this._FactorCustomerName = value;
					this.SendPropertyChanged("FactorCustomerName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorCustomerID", DbType="Int")]
		public System.Nullable<int> FactorCustomerID
		{
			get
			{
				return this._FactorCustomerID;
			}
			set
			{
				if ((this._FactorCustomerID != value))
				{
					this.SendPropertyChanging();
					this._FactorCustomerID = value;
					this.SendPropertyChanged("FactorCustomerID");
				}
			}
		}
		
		/// <summary>
		/// Subscribed by a tracking DataContext to learn that this object is about to be modified.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter calls this before writing. With no subscribers the null check turns it into
		/// a no-op.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument object is built per call because it carries the property name. The name
		/// must match the property exactly for listeners that filter by name.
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
