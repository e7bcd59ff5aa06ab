/*
 * Maps rows of the dbo.SecretaryMessage table to objects for LINQ to SQL and reports each real
 * change of a mapped value to listeners. Each mapped property reads and writes the private field
 * named by its Column attribute's Storage setting, which LINQ to SQL fills directly when it loads
 * a row. Every setter works in the same order: compare with the stored value, raise
 * PropertyChanging, assign, then raise PropertyChanged with the property's name. A DataContext
 * tracking the object uses the first event to note that the object is about to change while its
 * old values are still in place.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SecretaryMessage")]
	public class SecretaryMessage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is sent with every PropertyChanging
		/// event, so no arguments are allocated per change; a handler learns only that the object
		/// is changing, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SecretaryMessage_id;
		
		private string _SecretaryMessage_Name;
		
		private System.Nullable<bool> _SecretaryMessage_Active;
		
		private string _SecretaryMessage_AnswerMsg;
		
		private string _SecretaryMessage_PSW;
		
		private System.Nullable<System.DateTime> _SecretaryMessage_DateSet;
		
		private System.Nullable<int> _SecretaryMessage_UserId;
		
		private System.Nullable<bool> _SecretaryMessage_Recycle;
		
		private System.Nullable<System.DateTime> _SecretaryMessage_EditDateTime;
		
		private System.Nullable<int> _SecretaryMessage_EditUsid;
		
		public SecretaryMessage()
		{
		}
		
		/// <summary>
		/// The database assigns this identity value on insert, and AutoSync.OnInsert copies it back
		/// into the object after the insert is submitted; a new object holds 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryMessage_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SecretaryMessage_id
		{
			get
			{
				return this._SecretaryMessage_id;
			}
			set
			{
				// Equal values skip both events, so assigning the id it already has does not mark
				// the object as changed.
				if ((this._SecretaryMessage_id != value))
				{
					this.SendPropertyChanging();
					this._SecretaryMessage_id = value;
					this.SendPropertyChanged("SecretaryMessage_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryMessage_Name", DbType="NVarChar(MAX)")]
		public string SecretaryMessage_Name
		{
			get
			{
				return this._SecretaryMessage_Name;
			}
			set
			{
				// String != compares contents, not references, so assigning an equal copy raises
				// nothing, while going from null to an empty string counts as a change and raises
				// both events.
				if ((this._SecretaryMessage_Name != value))
				{
					this.SendPropertyChanging();
					this._SecretaryMessage_Name = value;
					this.SendPropertyChanged("SecretaryMessage_Name");
				}
			}
		}
		
		/// <summary>
		/// The nullable bool has three states for the nullable Bit column; the lifted != treats
		/// null and null as equal but null and false as different, so going from null to false
		/// raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryMessage_Active", DbType="Bit")]
		public System.Nullable<bool> SecretaryMessage_Active
		{
			get
			{
				return this._SecretaryMessage_Active;
			}
			set
			{
				if ((this._SecretaryMessage_Active != value))
				{
					this.SendPropertyChanging();
					this._SecretaryMessage_Active = value;
					this.SendPropertyChanged("SecretaryMessage_Active");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryMessage_AnswerMsg", DbType="NVarChar(MAX)")]
		public string SecretaryMessage_AnswerMsg
		{
			get
			{
				return this._SecretaryMessage_AnswerMsg;
			}
			set
			{
				if ((this._SecretaryMessage_AnswerMsg != value))
				{
					this.SendPropertyChanging();
					this._SecretaryMessage_AnswerMsg = value;
					this.SendPropertyChanged("SecretaryMessage_AnswerMsg");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryMessage_PSW", DbType="NVarChar(MAX)")]
		public string SecretaryMessage_PSW
		{
			get
			{
				return this._SecretaryMessage_PSW;
			}
			set
			{
				if ((this._SecretaryMessage_PSW != value))
				{
					this.SendPropertyChanging();
					this._SecretaryMessage_PSW = value;
					this.SendPropertyChanged("SecretaryMessage_PSW");
				}
			}
		}
		
		/// <summary>
		/// DateTime equality compares ticks only, so a value with the same ticks but a different
		/// Kind counts as unchanged and raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryMessage_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> SecretaryMessage_DateSet
		{
			get
			{
				return this._SecretaryMessage_DateSet;
			}
			set
			{
				if ((this._SecretaryMessage_DateSet != value))
				{
					this.SendPropertyChanging();
					this._SecretaryMessage_DateSet = value;
					this.SendPropertyChanged("SecretaryMessage_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryMessage_UserId", DbType="Int")]
		public System.Nullable<int> SecretaryMessage_UserId
		{
			get
			{
				return this._SecretaryMessage_UserId;
			}
			set
			{
				if ((this._SecretaryMessage_UserId != value))
				{
					this.SendPropertyChanging();
					this._SecretaryMessage_UserId = value;
					this.SendPropertyChanged("SecretaryMessage_UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryMessage_Recycle", DbType="Bit")]
		public System.Nullable<bool> SecretaryMessage_Recycle
		{
			get
			{
				return this._SecretaryMessage_Recycle;
			}
			set
			{
				if ((this._SecretaryMessage_Recycle != value))
				{
					this.SendPropertyChanging();
					this._SecretaryMessage_Recycle = value;
					this.SendPropertyChanged("SecretaryMessage_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryMessage_EditDateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> SecretaryMessage_EditDateTime
		{
			get
			{
				return this._SecretaryMessage_EditDateTime;
			}
			set
			{
				if ((this._SecretaryMessage_EditDateTime != value))
				{
					this.SendPropertyChanging();
					this._SecretaryMessage_EditDateTime = value;
					this.SendPropertyChanged("SecretaryMessage_EditDateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryMessage_EditUsid", DbType="Int")]
		public System.Nullable<int> SecretaryMessage_EditUsid
		{
			get
			{
				return this._SecretaryMessage_EditUsid;
			}
			set
			{
				if ((this._SecretaryMessage_EditUsid != value))
				{
					this.SendPropertyChanging();
					this._SecretaryMessage_EditUsid = value;
					this.SendPropertyChanged("SecretaryMessage_EditUsid");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before the field is assigned so a listener can still read the old value; raising
		/// it after the assignment would let the change tracker miss the original state.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the shared changing arguments, this allocates new arguments carrying the property
		/// name on each call; with no subscribers nothing is raised.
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
