/*
 * Maps rows of dbo.Tool for LINQ to SQL: an identity key, several nullable integer and flag
 * settings, a company number and an optional owning User. Tools_USID and the User reference
 * describe one link. Assigning User updates the key and both sides' collections, while writing
 * Tools_USID directly is refused once the reference has been loaded or assigned. Every other
 * setter ignores an equal value. Otherwise it runs the Changing hook, raises PropertyChanging,
 * stores the field, raises PropertyChanged and runs the Changed hook.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Tool")]
	public partial class Tool : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _Tools_ID;
		
		private System.Nullable<int> _Tools_USID;
		
		private System.Nullable<int> _Tools_Company_ID;
		
		private System.Nullable<int> _Tools_Coding_NumberColumns;
		
		private System.Nullable<int> _Tools_Coding_Coefficient;
		
		private System.Nullable<int> _Tools_Coding_OneColumn;
		
		private System.Nullable<bool> _Tools_Coding_Standard;
		
		/// <summary>
		/// Lazy holder for the owning User. Reading Entity can trigger a load, and
		/// HasLoadedOrAssignedValue becomes true after a load or any assignment, including null.
		/// </summary>
		private EntityRef<User> _User;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnTools_IDChanging(int value);
    partial void OnTools_IDChanged();
    partial void OnTools_USIDChanging(System.Nullable<int> value);
    partial void OnTools_USIDChanged();
    partial void OnTools_Company_IDChanging(System.Nullable<int> value);
    partial void OnTools_Company_IDChanged();
    partial void OnTools_Coding_NumberColumnsChanging(System.Nullable<int> value);
    partial void OnTools_Coding_NumberColumnsChanged();
    partial void OnTools_Coding_CoefficientChanging(System.Nullable<int> value);
    partial void OnTools_Coding_CoefficientChanged();
    partial void OnTools_Coding_OneColumnChanging(System.Nullable<int> value);
    partial void OnTools_Coding_OneColumnChanged();
    partial void OnTools_Coding_StandardChanging(System.Nullable<bool> value);
    partial void OnTools_Coding_StandardChanged();
    #endregion
		
		public Tool()
		{
			// Starts with no loaded or assigned user, so Tools_USID can be set directly until User
			// is first read or assigned.
			this._User = default(EntityRef<User>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity key filled by the database and synced back after insert. New objects read 0
		/// until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Tools_ID
		{
			get
			{
				return this._Tools_ID;
			}
			set
			{
				if ((this._Tools_ID != value))
				{
					this.OnTools_IDChanging(value);
					this.SendPropertyChanging();
					this._Tools_ID = value;
					this.SendPropertyChanged("Tools_ID");
					this.OnTools_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_USID", DbType="Int")]
		public System.Nullable<int> Tools_USID
		{
			get
			{
				return this._Tools_USID;
			}
			set
			{
				if ((this._Tools_USID != value))
				{
					// Throws when the User reference already holds a value, keeping key and
					// reference in step. Change the link through User instead.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTools_USIDChanging(value);
					this.SendPropertyChanging();
					this._Tools_USID = value;
					this.SendPropertyChanged("Tools_USID");
					this.OnTools_USIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Company_ID", DbType="Int")]
		public System.Nullable<int> Tools_Company_ID
		{
			get
			{
				return this._Tools_Company_ID;
			}
			set
			{
				// No reference object backs this key, so it is written without any consistency
				// check and never throws here.
				if ((this._Tools_Company_ID != value))
				{
					this.OnTools_Company_IDChanging(value);
					this.SendPropertyChanging();
					this._Tools_Company_ID = value;
					this.SendPropertyChanged("Tools_Company_ID");
					this.OnTools_Company_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Coding_NumberColumns", DbType="Int")]
		public System.Nullable<int> Tools_Coding_NumberColumns
		{
			get
			{
				return this._Tools_Coding_NumberColumns;
			}
			set
			{
				if ((this._Tools_Coding_NumberColumns != value))
				{
					this.OnTools_Coding_NumberColumnsChanging(value);
					this.SendPropertyChanging();
					this._Tools_Coding_NumberColumns = value;
					this.SendPropertyChanged("Tools_Coding_NumberColumns");
					this.OnTools_Coding_NumberColumnsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Coding_Coefficient", DbType="Int")]
		public System.Nullable<int> Tools_Coding_Coefficient
		{
			get
			{
				return this._Tools_Coding_Coefficient;
			}
			set
			{
				if ((this._Tools_Coding_Coefficient != value))
				{
					this.OnTools_Coding_CoefficientChanging(value);
					this.SendPropertyChanging();
					this._Tools_Coding_Coefficient = value;
					this.SendPropertyChanged("Tools_Coding_Coefficient");
					this.OnTools_Coding_CoefficientChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Coding_OneColumn", DbType="Int")]
		public System.Nullable<int> Tools_Coding_OneColumn
		{
			get
			{
				return this._Tools_Coding_OneColumn;
			}
			set
			{
				if ((this._Tools_Coding_OneColumn != value))
				{
					this.OnTools_Coding_OneColumnChanging(value);
					this.SendPropertyChanging();
					this._Tools_Coding_OneColumn = value;
					this.SendPropertyChanged("Tools_Coding_OneColumn");
					this.OnTools_Coding_OneColumnChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Coding_Standard", DbType="Bit")]
		public System.Nullable<bool> Tools_Coding_Standard
		{
			get
			{
				return this._Tools_Coding_Standard;
			}
			set
			{
				// Nullable bool equality: only a real change among null, false and true passes
				// this test.
				if ((this._Tools_Coding_Standard != value))
				{
					this.OnTools_Coding_StandardChanging(value);
					this.SendPropertyChanging();
					this._Tools_Coding_Standard = value;
					this.SendPropertyChanged("Tools_Coding_Standard");
					this.OnTools_Coding_StandardChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Tool", Storage="_User", ThisKey="Tools_USID", OtherKey="Users_ID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				// Also runs when the value matches but the reference was never touched. Assigning
				// null to a fresh Tool therefore sets Tools_USID to null and marks the reference
				// assigned.
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Detaches first, so this object no longer refers to the old user while
						// that user's Tools collection removes it.
						this._User.Entity = null;
						previousValue.Tools.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						// Worked case: assigning a User whose Users_ID is 7 adds this to that
						// user's Tools and sets the key field to 7, bypassing the Tools_USID
						// setter, which would now throw.
						value.Tools.Add(this);
						this._Tools_USID = value.Users_ID;
					}
					else
					{
						// With no user the key becomes null, so the stored row's foreign key is
						// cleared.
						this._Tools_USID = default(Nullable<int>);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Shared args without a property name, reused for every property change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
