/*
 * Maps rows of dbo.AmanatKala for LINQ to SQL: an identity key plus fourteen nullable columns
 * holding numbers, dates, flags and text. No associations are declared in this class, so the
 * integer id columns are plain values and loading a row brings in no related objects. As
 * elsewhere, each setter raises PropertyChanging, assigns the field, then raises PropertyChanged,
 * and it skips all three steps when the value is unchanged.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AmanatKala")]
	public class AmanatKala : INotifyPropertyChanging, INotifyPropertyChanged
	{
		public AmanatKala()
		{
		}
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Passes the shared empty-name arguments, so a listener cannot tell which of the fifteen
		/// columns is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Builds fresh arguments each time, carrying the column name string passed by the setter.
		/// Those strings must match the property names for bound controls to refresh the right
		/// field.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _ID;
		private System.Nullable<long> _AmanatKala_BillNumber;
		private System.Nullable<System.DateTime> _AmanatKala_DatetimeStart;
		private System.Nullable<System.DateTime> _AmanatKala_DatetimeEnd;
		private System.Nullable<int> _AmanatKala_CustomerId;
		private System.Nullable<int> _AmanatKala_ProductId;
		private string _AmanatKala_GuarantyCertificate;
		private System.Nullable<bool> _AmanatKala_Recycled;
		private System.Nullable<int> _AmanatKala_RecycleId;
		private System.Nullable<System.DateTime> _AmanatKala_RecycleDate;
		private System.Nullable<System.DateTime> _DateSet;
		private System.Nullable<int> _USID;
		private System.Nullable<bool> _AmanatKala_Status;
		private System.Nullable<int> _AmanatKala_RecycleUSID;
		private string _AmanatKala_CardNumber;
		/// <summary>
		/// Identity key, read back after insert through AutoSync.OnInsert; it is 0 on an unsaved
		/// object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		/// <summary>
		/// BigInt maps to long, so numbers beyond the int range fit; null leaves the column NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_BillNumber", DbType="BigInt")]
		public System.Nullable<long> AmanatKala_BillNumber
		{
			get
			{
				return this._AmanatKala_BillNumber;
			}
			set
			{
				if ((this._AmanatKala_BillNumber != value))
				{
					this.SendPropertyChanging();
					this._AmanatKala_BillNumber = value;
					this.SendPropertyChanged("AmanatKala_BillNumber");
				}
			}
		}
		/// <summary>
		/// A SQL Server DateTime column holds no dates before 1753, so a default DateTime value
		/// cannot be saved here, while null can. The comparison uses the full tick value and
		/// ignores DateTime.Kind, so changing only the time raises both events but changing only
		/// Kind raises none.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_DatetimeStart", DbType="DateTime")]
		public System.Nullable<System.DateTime> AmanatKala_DatetimeStart
		{
			get
			{
				return this._AmanatKala_DatetimeStart;
			}
			set
			{
				if ((this._AmanatKala_DatetimeStart != value))
				{
					this.SendPropertyChanging();
					this._AmanatKala_DatetimeStart = value;
					this.SendPropertyChanged("AmanatKala_DatetimeStart");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_DatetimeEnd", DbType="DateTime")]
		public System.Nullable<System.DateTime> AmanatKala_DatetimeEnd
		{
			get
			{
				return this._AmanatKala_DatetimeEnd;
			}
			set
			{
				if ((this._AmanatKala_DatetimeEnd != value))
				{
					this.SendPropertyChanging();
					this._AmanatKala_DatetimeEnd = value;
					this.SendPropertyChanged("AmanatKala_DatetimeEnd");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_CustomerId", DbType="Int")]
		public System.Nullable<int> AmanatKala_CustomerId
		{
			get
			{
				return this._AmanatKala_CustomerId;
			}
			set
			{
				if ((this._AmanatKala_CustomerId != value))
				{
					this.SendPropertyChanging();
					this._AmanatKala_CustomerId = value;
					this.SendPropertyChanged("AmanatKala_CustomerId");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_ProductId", DbType="Int")]
		public System.Nullable<int> AmanatKala_ProductId
		{
			get
			{
				return this._AmanatKala_ProductId;
			}
			set
			{
				if ((this._AmanatKala_ProductId != value))
				{
					this.SendPropertyChanging();
					this._AmanatKala_ProductId = value;
					this.SendPropertyChanged("AmanatKala_ProductId");
				}
			}
		}
		/// <summary>
		/// Free text of any length. Null and empty string are different values, and switching
		/// between them raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_GuarantyCertificate", DbType="NVarChar(MAX)")]
		public string AmanatKala_GuarantyCertificate
		{
			get
			{
				return this._AmanatKala_GuarantyCertificate;
			}
			set
			{
				if ((this._AmanatKala_GuarantyCertificate != value))
				{
					this.SendPropertyChanging();
					this._AmanatKala_GuarantyCertificate = value;
					this.SendPropertyChanged("AmanatKala_GuarantyCertificate");
				}
			}
		}
		/// <summary>
		/// A nullable bit has three states: true, false and null. Every move between them, such as
		/// null to false, counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_Recycled", DbType="Bit")]
		public System.Nullable<bool> AmanatKala_Recycled
		{
			get
			{
				return this._AmanatKala_Recycled;
			}
			set
			{
				if ((this._AmanatKala_Recycled != value))
				{
					this.SendPropertyChanging();
					this._AmanatKala_Recycled = value;
					this.SendPropertyChanged("AmanatKala_Recycled");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_RecycleId", DbType="Int")]
		public System.Nullable<int> AmanatKala_RecycleId
		{
			get
			{
				return this._AmanatKala_RecycleId;
			}
			set
			{
				if ((this._AmanatKala_RecycleId != value))
				{
					this.SendPropertyChanging();
					this._AmanatKala_RecycleId = value;
					this.SendPropertyChanged("AmanatKala_RecycleId");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_RecycleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> AmanatKala_RecycleDate
		{
			get
			{
				return this._AmanatKala_RecycleDate;
			}
			set
			{
				if ((this._AmanatKala_RecycleDate != value))
				{
					this.SendPropertyChanging();
					this._AmanatKala_RecycleDate = value;
					this.SendPropertyChanged("AmanatKala_RecycleDate");
				}
			}
		}
		/// <summary>
		/// Stored exactly as assigned, like the other date columns; nothing in this class fills it
		/// in automatically.
		/// </summary>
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_Status", DbType="Bit")]
		public System.Nullable<bool> AmanatKala_Status
		{
			get
			{
				return this._AmanatKala_Status;
			}
			set
			{
				if ((this._AmanatKala_Status != value))
				{
					this.SendPropertyChanging();
					this._AmanatKala_Status = value;
					this.SendPropertyChanged("AmanatKala_Status");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_RecycleUSID", DbType="Int")]
		public System.Nullable<int> AmanatKala_RecycleUSID
		{
			get
			{
				return this._AmanatKala_RecycleUSID;
			}
			set
			{
				if ((this._AmanatKala_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._AmanatKala_RecycleUSID = value;
					this.SendPropertyChanged("AmanatKala_RecycleUSID");
				}
			}
		}
		/// <summary>
		/// Kept as text, so leading zeros and any separators survive exactly as assigned; no format
		/// is checked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatKala_CardNumber", DbType="NVarChar(MAX)")]
		public string AmanatKala_CardNumber
		{
			get
			{
				return this._AmanatKala_CardNumber;
			}
			set
			{
				if ((this._AmanatKala_CardNumber != value))
				{
					this.SendPropertyChanging();
					this._AmanatKala_CardNumber = value;
					this.SendPropertyChanged("AmanatKala_CardNumber");
				}
			}
		}
	}
}
