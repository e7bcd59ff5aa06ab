/*
 * Represents one row of dbo.SendMessage for LINQ to SQL: message text, recipient name and number,
 * send and delay times, status and result, and several nullable integer columns. When a row is
 * loaded, values go straight into the private fields named by each Storage setting, so no events
 * fire then; only later assignments pass through the setters. A setter that receives a different
 * value first raises PropertyChanging, then stores the value, then raises PropertyChanged with its
 * own name. This order lets a DataContext see the edit coming before it lands, and lets bound
 * views refresh afterward.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SendMessage")]
	public class SendMessage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every PropertyChanging raise; because its name is empty, a
		/// handler cannot tell from these arguments which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing fields are the Storage targets of the Column attributes; renaming one without
		/// updating the matching Storage string breaks the mapping for that column.
		/// </summary>
		private int _SendMessage_Id;
		
		private string _SendMessage_MessageText;
		
		private string _SendMessage_ReciveName;
		
		private string _SendMessage_ReciveNumber;
		
		private System.Nullable<System.DateTime> _SendMessage_DateSend;
		
		private string _SendMessage_CodePayGiri;
		
		private System.Nullable<int> _SendMessage_UserId;
		
		private System.Nullable<bool> _SendMessage_Result;
		
		private string _SendMessage_Status;
		
		private System.Nullable<System.DateTime> _SendMessage_DateDelay;
		
		private System.Nullable<int> _SendMessage_Refer;
		
		private System.Nullable<int> _SendMessage_SecretaryId;
		
		private System.Nullable<bool> _SendMessage_Recycle;
		
		private System.Nullable<int> _SendMessage_DeleteUserid;
		
		private System.Nullable<System.DateTime> _SendMessage_DeleteTime;
		
		private System.Nullable<int> _SendMessage_ReciveMessageId;
		
		public SendMessage()
		{
		}
		
		/// <summary>
		/// IsDbGenerated leaves this column to the database on insert, and AutoSync.OnInsert reads
		/// the new identity back after SubmitChanges, so code reading the id right after an insert
		/// sees the database value rather than the default 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SendMessage_Id
		{
			get
			{
				return this._SendMessage_Id;
			}
			set
			{
				// Only a different value raises events; setting 5 when the field already holds 5
				// returns without notifying anyone.
				if ((this._SendMessage_Id != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_Id = value;
					this.SendPropertyChanged("SendMessage_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_MessageText", DbType="NVarChar(MAX)")]
		public string SendMessage_MessageText
		{
			get
			{
				return this._SendMessage_MessageText;
			}
			set
			{
				// Strings compare by content: replacing "abc" with a separate "abc" instance
				// raises nothing, while replacing null with "" raises both events.
				if ((this._SendMessage_MessageText != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_MessageText = value;
					this.SendPropertyChanged("SendMessage_MessageText");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_ReciveName", DbType="NVarChar(MAX)")]
		public string SendMessage_ReciveName
		{
			get
			{
				return this._SendMessage_ReciveName;
			}
			set
			{
				if ((this._SendMessage_ReciveName != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_ReciveName = value;
					this.SendPropertyChanged("SendMessage_ReciveName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_ReciveNumber", DbType="NVarChar(MAX)")]
		public string SendMessage_ReciveNumber
		{
			get
			{
				return this._SendMessage_ReciveNumber;
			}
			set
			{
				if ((this._SendMessage_ReciveNumber != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_ReciveNumber = value;
					this.SendPropertyChanged("SendMessage_ReciveNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_DateSend", DbType="DateTime")]
		public System.Nullable<System.DateTime> SendMessage_DateSend
		{
			get
			{
				return this._SendMessage_DateSend;
			}
			set
			{
				// A null date changing to a date, a date changing to null, and two dates with
				// different ticks all raise both events; two dates with equal ticks but different
				// Kind compare equal and raise nothing.
				if ((this._SendMessage_DateSend != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_DateSend = value;
					this.SendPropertyChanged("SendMessage_DateSend");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_CodePayGiri", DbType="NVarChar(MAX)")]
		public string SendMessage_CodePayGiri
		{
			get
			{
				return this._SendMessage_CodePayGiri;
			}
			set
			{
				if ((this._SendMessage_CodePayGiri != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_CodePayGiri = value;
					this.SendPropertyChanged("SendMessage_CodePayGiri");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_UserId", DbType="Int")]
		public System.Nullable<int> SendMessage_UserId
		{
			get
			{
				return this._SendMessage_UserId;
			}
			set
			{
				if ((this._SendMessage_UserId != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_UserId = value;
					this.SendPropertyChanged("SendMessage_UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_Result", DbType="Bit")]
		public System.Nullable<bool> SendMessage_Result
		{
			get
			{
				return this._SendMessage_Result;
			}
			set
			{
				// The nullable Bit column gives three states; null, false and true are all
				// distinct under the lifted !=, so moving between any two of them notifies
				// listeners.
				if ((this._SendMessage_Result != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_Result = value;
					this.SendPropertyChanged("SendMessage_Result");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_Status", DbType="NVarChar(MAX)")]
		public string SendMessage_Status
		{
			get
			{
				return this._SendMessage_Status;
			}
			set
			{
				if ((this._SendMessage_Status != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_Status = value;
					this.SendPropertyChanged("SendMessage_Status");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_DateDelay", DbType="DateTime")]
		public System.Nullable<System.DateTime> SendMessage_DateDelay
		{
			get
			{
				return this._SendMessage_DateDelay;
			}
			set
			{
				if ((this._SendMessage_DateDelay != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_DateDelay = value;
					this.SendPropertyChanged("SendMessage_DateDelay");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_Refer", DbType="Int")]
		public System.Nullable<int> SendMessage_Refer
		{
			get
			{
				return this._SendMessage_Refer;
			}
			set
			{
				if ((this._SendMessage_Refer != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_Refer = value;
					this.SendPropertyChanged("SendMessage_Refer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_SecretaryId", DbType="Int")]
		public System.Nullable<int> SendMessage_SecretaryId
		{
			get
			{
				return this._SendMessage_SecretaryId;
			}
			set
			{
				if ((this._SendMessage_SecretaryId != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_SecretaryId = value;
					this.SendPropertyChanged("SendMessage_SecretaryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_Recycle", DbType="Bit")]
		public System.Nullable<bool> SendMessage_Recycle
		{
			get
			{
				return this._SendMessage_Recycle;
			}
			set
			{
				// Follows the same compare-then-notify pattern as every other setter, so changing
				// this flag from null to true marks the object as changed just like an edit to the
				// message text.
				if ((this._SendMessage_Recycle != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_Recycle = value;
					this.SendPropertyChanged("SendMessage_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_DeleteUserid", DbType="Int")]
		public System.Nullable<int> SendMessage_DeleteUserid
		{
			get
			{
				return this._SendMessage_DeleteUserid;
			}
			set
			{
				if ((this._SendMessage_DeleteUserid != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_DeleteUserid = value;
					this.SendPropertyChanged("SendMessage_DeleteUserid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_DeleteTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> SendMessage_DeleteTime
		{
			get
			{
				return this._SendMessage_DeleteTime;
			}
			set
			{
				if ((this._SendMessage_DeleteTime != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_DeleteTime = value;
					this.SendPropertyChanged("SendMessage_DeleteTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendMessage_ReciveMessageId", DbType="Int")]
		public System.Nullable<int> SendMessage_ReciveMessageId
		{
			get
			{
				return this._SendMessage_ReciveMessageId;
			}
			set
			{
				if ((this._SendMessage_ReciveMessageId != value))
				{
					this.SendPropertyChanging();
					this._SendMessage_ReciveMessageId = value;
					this.SendPropertyChanged("SendMessage_ReciveMessageId");
				}
			}
		}
		
		/// <summary>
		/// A DataContext that tracks this object listens to PropertyChanging; loading rows through
		/// Storage fields does not raise either event.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before assignment so a listener can still read the old value through the getter;
		/// when nothing has subscribed, the check skips the call and the setter only stores the
		/// value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh arguments holding the property name each time, so a handler can react to
		/// one field alone, for example by checking for "SendMessage_Status".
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
