/*
 * Maps rows of the dbo.SecretaryAdminMessage table to objects for LINQ to SQL and reports each
 * column change to listeners. Every public property is a column backed by a private field, and its
 * setter skips equal values. Otherwise the setter raises PropertyChanging before the write and
 * PropertyChanged after it, through the two protected helpers at the end. LINQ to SQL reads and
 * writes the backing fields named in Storage directly, so rows it loads arrive without any change
 * events.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	/// <summary>
	/// The class is not partial and declares no hooks. Code that must react to a change can handle
	/// the two events or override the protected virtual Send methods in a subclass.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SecretaryAdminMessage")]
	public class SecretaryAdminMessage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static, so one args object serves every instance and every property. It carries an empty
		/// property name, so a PropertyChanging listener learns only that the object is about to
		/// change, not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Stays 0 on a new object until an insert returns the value the database generated.
		/// </summary>
		private int _SecretaryAdmin_id;
		
		private string _SecretaryAdmin_Name;
		
		/// <summary>
		/// Nullable, so the column has three states: true, false and NULL. A reader must treat null
		/// separately from false.
		/// </summary>
		private System.Nullable<bool> _SecretaryAdmin_Active;
		
		private string _SecretaryAdmin_BankOrCashId;
		
		private string _SecretaryAdmin_PSW;
		
		private string _SecretaryAdmin_AdminMob;
		
		private System.Nullable<int> _SecretaryAdmin_UserId;
		
		private System.Nullable<System.DateTime> _SecretaryAdmin_DateSet;
		
		private System.Nullable<bool> _SecretaryAdmin_Recycle;
		
		private System.Nullable<System.DateTime> _SecretaryAdmin_EditDateSet;
		
		private System.Nullable<int> _SecretaryAdmin_EditUserId;
		
		public SecretaryAdminMessage()
		{
		}
		
		/// <summary>
		/// IsDbGenerated keeps the assigned value out of the INSERT. Because of AutoSync.OnInsert,
		/// LINQ to SQL then writes the identity the database produced into _SecretaryAdmin_id, the
		/// field named in Storage, not through this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryAdmin_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SecretaryAdmin_id
		{
			get
			{
				return this._SecretaryAdmin_id;
			}
			set
			{
				// Equal values return at once, so neither event fires for an assignment that
				// changes nothing.
				if ((this._SecretaryAdmin_id != value))
				{
					// This event must come before the field write. LINQ to SQL's change tracker
					// subscribes to PropertyChanging and captures the entity's original values at
					// that moment, so writing first would lose the old value.
					this.SendPropertyChanging();
					this._SecretaryAdmin_id = value;
					this.SendPropertyChanged("SecretaryAdmin_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryAdmin_Name", DbType="NVarChar(MAX)")]
		public string SecretaryAdmin_Name
		{
			get
			{
				return this._SecretaryAdmin_Name;
			}
			set
			{
				// String != compares contents ordinally, so a change of letter case counts as a
				// change. Null and the empty string are also different values, and each reaches
				// the database as written.
				if ((this._SecretaryAdmin_Name != value))
				{
					this.SendPropertyChanging();
					this._SecretaryAdmin_Name = value;
					this.SendPropertyChanged("SecretaryAdmin_Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryAdmin_Active", DbType="Bit")]
		public System.Nullable<bool> SecretaryAdmin_Active
		{
			get
			{
				return this._SecretaryAdmin_Active;
			}
			set
			{
				// Nullable comparison treats null and false as unequal, so moving between them
				// raises both events.
				if ((this._SecretaryAdmin_Active != value))
				{
					this.SendPropertyChanging();
					this._SecretaryAdmin_Active = value;
					this.SendPropertyChanged("SecretaryAdmin_Active");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryAdmin_BankOrCashId", DbType="NVarChar(MAX)")]
		public string SecretaryAdmin_BankOrCashId
		{
			get
			{
				return this._SecretaryAdmin_BankOrCashId;
			}
			set
			{
				if ((this._SecretaryAdmin_BankOrCashId != value))
				{
					this.SendPropertyChanging();
					this._SecretaryAdmin_BankOrCashId = value;
					this.SendPropertyChanged("SecretaryAdmin_BankOrCashId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryAdmin_PSW", DbType="NVarChar(MAX)")]
		public string SecretaryAdmin_PSW
		{
			get
			{
				return this._SecretaryAdmin_PSW;
			}
			set
			{
				if ((this._SecretaryAdmin_PSW != value))
				{
					this.SendPropertyChanging();
					this._SecretaryAdmin_PSW = value;
					this.SendPropertyChanged("SecretaryAdmin_PSW");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryAdmin_AdminMob", DbType="NVarChar(MAX)")]
		public string SecretaryAdmin_AdminMob
		{
			get
			{
				return this._SecretaryAdmin_AdminMob;
			}
			set
			{
				if ((this._SecretaryAdmin_AdminMob != value))
				{
					this.SendPropertyChanging();
					this._SecretaryAdmin_AdminMob = value;
					this.SendPropertyChanged("SecretaryAdmin_AdminMob");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryAdmin_UserId", DbType="Int")]
		public System.Nullable<int> SecretaryAdmin_UserId
		{
			get
			{
				return this._SecretaryAdmin_UserId;
			}
			set
			{
				// 0 and null differ here, so assigning 0 to a null field raises both events and
				// stores 0 instead of NULL.
				if ((this._SecretaryAdmin_UserId != value))
				{
					this.SendPropertyChanging();
					this._SecretaryAdmin_UserId = value;
					this.SendPropertyChanged("SecretaryAdmin_UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryAdmin_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> SecretaryAdmin_DateSet
		{
			get
			{
				return this._SecretaryAdmin_DateSet;
			}
			set
			{
				// DateTime comparison looks at ticks only. Assigning the same instant with a
				// different DateTimeKind is treated as no change.
				if ((this._SecretaryAdmin_DateSet != value))
				{
					this.SendPropertyChanging();
					this._SecretaryAdmin_DateSet = value;
					this.SendPropertyChanged("SecretaryAdmin_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryAdmin_Recycle", DbType="Bit")]
		public System.Nullable<bool> SecretaryAdmin_Recycle
		{
			get
			{
				return this._SecretaryAdmin_Recycle;
			}
			set
			{
				if ((this._SecretaryAdmin_Recycle != value))
				{
					this.SendPropertyChanging();
					this._SecretaryAdmin_Recycle = value;
					this.SendPropertyChanged("SecretaryAdmin_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryAdmin_EditDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> SecretaryAdmin_EditDateSet
		{
			get
			{
				return this._SecretaryAdmin_EditDateSet;
			}
			set
			{
				if ((this._SecretaryAdmin_EditDateSet != value))
				{
					this.SendPropertyChanging();
					this._SecretaryAdmin_EditDateSet = value;
					this.SendPropertyChanged("SecretaryAdmin_EditDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretaryAdmin_EditUserId", DbType="Int")]
		public System.Nullable<int> SecretaryAdmin_EditUserId
		{
			get
			{
				return this._SecretaryAdmin_EditUserId;
			}
			set
			{
				if ((this._SecretaryAdmin_EditUserId != value))
				{
					this.SendPropertyChanging();
					this._SecretaryAdmin_EditUserId = value;
					this.SendPropertyChanged("SecretaryAdmin_EditUserId");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check skips the call when nothing is subscribed, since invoking a null delegate
		/// would throw NullReferenceException.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, this one gets a fresh args object naming the
				// property. For example, setting SecretaryAdmin_Name from "A" to "B" raises
				// PropertyChanged with "SecretaryAdmin_Name".
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
