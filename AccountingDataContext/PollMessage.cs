/*
 * Maps each row of dbo.PollMessage to an object for LINQ to SQL, with one property per column and
 * no links to other tables. The identity key PollMessage_Id comes from the database. Every other
 * column is nullable, so a new object starts with null in each of them until set. Each setter
 * raises PropertyChanging, writes the field and then raises PropertyChanged, but only when the
 * value really changes; all setters share the two notifiers at the end.
 */
#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PollMessage")]
	public class PollMessage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and reused on each PropertyChanging event, so raising that
		/// event allocates nothing. Its property name is empty.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PollMessage_Id;
		
		private System.Nullable<bool> _PollMessage_Active;
		
		private string _PollMessage_Name;
		
		private string _PollMessage_Option;
		
		private System.Nullable<System.DateTime> _PollMessage_ExpireDate;
		
		private System.Nullable<bool> _PollMessage_MultiAnswer;
		
		private string _PollMessage_ConfirmTextTrue;
		
		private string _PollMessage_SenderTextForFalse;
		
		private System.Nullable<bool> _PollMessage_Recycle;
		
		private System.Nullable<System.DateTime> _PollMessage_DateSet;
		
		private System.Nullable<int> _PollMessage_UserId;
		
		private System.Nullable<System.DateTime> _PollMessage_EditDateSet;
		
		private System.Nullable<int> _PollMessage_EditUserId;
		
		public PollMessage()
		{
		}
		
		/// <summary>
		/// The database fills in this identity key on insert, and AutoSync.OnInsert reads it back.
		/// A value set here before insert is not what the row will get.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollMessage_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PollMessage_Id
		{
			get
			{
				return this._PollMessage_Id;
			}
			set
			{
				if ((this._PollMessage_Id != value))
				{
					this.SendPropertyChanging();
					this._PollMessage_Id = value;
					this.SendPropertyChanged("PollMessage_Id");
				}
			}
		}
		
		/// <summary>
		/// This nullable Bit column holds three states: null, true or false. Because null != false
		/// in the setter, moving from null to false does raise both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollMessage_Active", DbType="Bit")]
		public System.Nullable<bool> PollMessage_Active
		{
			get
			{
				return this._PollMessage_Active;
			}
			set
			{
				if ((this._PollMessage_Active != value))
				{
					this.SendPropertyChanging();
					this._PollMessage_Active = value;
					this.SendPropertyChanged("PollMessage_Active");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollMessage_Name", DbType="NVarChar(MAX)")]
		public string PollMessage_Name
		{
			get
			{
				return this._PollMessage_Name;
			}
			set
			{
				if ((this._PollMessage_Name != value))
				{
					this.SendPropertyChanging();
					this._PollMessage_Name = value;
					this.SendPropertyChanged("PollMessage_Name");
				}
			}
		}
		
		/// <summary>
		/// Stored as one unbounded NVarChar(MAX) string; the class does no parsing or checking of
		/// its content.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollMessage_Option", DbType="NVarChar(MAX)")]
		public string PollMessage_Option
		{
			get
			{
				return this._PollMessage_Option;
			}
			set
			{
				if ((this._PollMessage_Option != value))
				{
					this.SendPropertyChanging();
					this._PollMessage_Option = value;
					this.SendPropertyChanged("PollMessage_Option");
				}
			}
		}
		
		/// <summary>
		/// The setter uses lifted != on DateTime?, so two values with the same ticks count as equal
		/// and raise nothing. A change from null to a date raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollMessage_ExpireDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PollMessage_ExpireDate
		{
			get
			{
				return this._PollMessage_ExpireDate;
			}
			set
			{
				if ((this._PollMessage_ExpireDate != value))
				{
					this.SendPropertyChanging();
					this._PollMessage_ExpireDate = value;
					this.SendPropertyChanged("PollMessage_ExpireDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollMessage_MultiAnswer", DbType="Bit")]
		public System.Nullable<bool> PollMessage_MultiAnswer
		{
			get
			{
				return this._PollMessage_MultiAnswer;
			}
			set
			{
				if ((this._PollMessage_MultiAnswer != value))
				{
					this.SendPropertyChanging();
					this._PollMessage_MultiAnswer = value;
					this.SendPropertyChanged("PollMessage_MultiAnswer");
				}
			}
		}
		
		/// <summary>
		/// Both text columns accept null and any length. An empty string and null differ, so
		/// switching between them raises the events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollMessage_ConfirmTextTrue", DbType="NVarChar(MAX)")]
		public string PollMessage_ConfirmTextTrue
		{
			get
			{
				return this._PollMessage_ConfirmTextTrue;
			}
			set
			{
				if ((this._PollMessage_ConfirmTextTrue != value))
				{
					this.SendPropertyChanging();
					this._PollMessage_ConfirmTextTrue = value;
					this.SendPropertyChanged("PollMessage_ConfirmTextTrue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollMessage_SenderTextForFalse", DbType="NVarChar(MAX)")]
		public string PollMessage_SenderTextForFalse
		{
			get
			{
				return this._PollMessage_SenderTextForFalse;
			}
			set
			{
				if ((this._PollMessage_SenderTextForFalse != value))
				{
					this.SendPropertyChanging();
					this._PollMessage_SenderTextForFalse = value;
					this.SendPropertyChanged("PollMessage_SenderTextForFalse");
				}
			}
		}
		
		/// <summary>
		/// Another three-state Bit column. The setter treats it like any other column, with no
		/// effect on other fields.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollMessage_Recycle", DbType="Bit")]
		public System.Nullable<bool> PollMessage_Recycle
		{
			get
			{
				return this._PollMessage_Recycle;
			}
			set
			{
				if ((this._PollMessage_Recycle != value))
				{
					this.SendPropertyChanging();
					this._PollMessage_Recycle = value;
					this.SendPropertyChanged("PollMessage_Recycle");
				}
			}
		}
		
		/// <summary>
		/// DateSet, UserId, EditDateSet and EditUserId are plain nullable columns. The class never
		/// fills them itself, so they hold only what callers assign.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollMessage_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> PollMessage_DateSet
		{
			get
			{
				return this._PollMessage_DateSet;
			}
			set
			{
				if ((this._PollMessage_DateSet != value))
				{
					this.SendPropertyChanging();
					this._PollMessage_DateSet = value;
					this.SendPropertyChanged("PollMessage_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollMessage_UserId", DbType="Int")]
		public System.Nullable<int> PollMessage_UserId
		{
			get
			{
				return this._PollMessage_UserId;
			}
			set
			{
				if ((this._PollMessage_UserId != value))
				{
					this.SendPropertyChanging();
					this._PollMessage_UserId = value;
					this.SendPropertyChanged("PollMessage_UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollMessage_EditDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> PollMessage_EditDateSet
		{
			get
			{
				return this._PollMessage_EditDateSet;
			}
			set
			{
				if ((this._PollMessage_EditDateSet != value))
				{
					this.SendPropertyChanging();
					this._PollMessage_EditDateSet = value;
					this.SendPropertyChanged("PollMessage_EditDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollMessage_EditUserId", DbType="Int")]
		public System.Nullable<int> PollMessage_EditUserId
		{
			get
			{
				return this._PollMessage_EditUserId;
			}
			set
			{
				if ((this._PollMessage_EditUserId != value))
				{
					this.SendPropertyChanging();
					this._PollMessage_EditUserId = value;
					this.SendPropertyChanged("PollMessage_EditUserId");
				}
			}
		}
		#region INotifyPropertyChanging Members
/// <summary>
/// Every setter raises this event before a field changes, using the shared empty-name argument.
/// </summary>
public event PropertyChangingEventHandler PropertyChanging;

/// <summary>
/// Checks for subscribers first, because invoking a null event would throw a
/// NullReferenceException. With none attached the call does nothing.
/// </summary>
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

/// <summary>
/// Called after the field is written, with the same name string as the property, so binding code
/// can tell which value changed.
/// </summary>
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
