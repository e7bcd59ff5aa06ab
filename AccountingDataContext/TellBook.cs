/*
 * Maps rows of the dbo.TellBook table to objects for LINQ to SQL: an identity key, a text value
 * and an optional link to a RegTellBook row. Each setter ignores an equal value. Otherwise it runs
 * its Changing hook, raises PropertyChanging, stores the field, raises PropertyChanged and runs
 * its Changed hook, so listeners hear of the edit before the old value is gone.
 * TellBook_RegTellBookID and RegTellBook describe the same link, and once the reference is loaded
 * or assigned only the reference may change it.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TellBook")]
	public partial class TellBook : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _TellBook_ID;
		
		private System.Nullable<int> _TellBook_RegTellBookID;
		
		private string _TellBook_Tell;
		
		/// <summary>
		/// Holds the related RegTellBook lazily. Reading Entity may load it, and
		/// HasLoadedOrAssignedValue stays false until that load or a first assignment.
		/// </summary>
		private EntityRef<RegTellBook> _RegTellBook;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnTellBook_IDChanging(int value);
    partial void OnTellBook_IDChanged();
    partial void OnTellBook_RegTellBookIDChanging(System.Nullable<int> value);
    partial void OnTellBook_RegTellBookIDChanged();
    partial void OnTellBook_TellChanging(string value);
    partial void OnTellBook_TellChanged();
    #endregion
		
		public TellBook()
		{
			this._RegTellBook = default(EntityRef<RegTellBook>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TellBook_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int TellBook_ID
		{
			get
			{
				return this._TellBook_ID;
			}
			set
			{
				if ((this._TellBook_ID != value))
				{
					this.OnTellBook_IDChanging(value);
					this.SendPropertyChanging();
					this._TellBook_ID = value;
					this.SendPropertyChanged("TellBook_ID");
					this.OnTellBook_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TellBook_RegTellBookID", DbType="Int")]
		public System.Nullable<int> TellBook_RegTellBookID
		{
			get
			{
				return this._TellBook_RegTellBookID;
			}
			set
			{
				if ((this._TellBook_RegTellBookID != value))
				{
					// Changing the key while the reference is set would leave the two disagreeing,
					// so this throws. Assign RegTellBook instead, for example null to clear the
					// link.
					if (this._RegTellBook.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTellBook_RegTellBookIDChanging(value);
					this.SendPropertyChanging();
					this._TellBook_RegTellBookID = value;
					this.SendPropertyChanged("TellBook_RegTellBookID");
					this.OnTellBook_RegTellBookIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TellBook_Tell", DbType="NVarChar(MAX)")]
		public string TellBook_Tell
		{
			get
			{
				return this._TellBook_Tell;
			}
			set
			{
				if ((this._TellBook_Tell != value))
				{
					this.OnTellBook_TellChanging(value);
					this.SendPropertyChanging();
					this._TellBook_Tell = value;
					this.SendPropertyChanged("TellBook_Tell");
					this.OnTellBook_TellChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RegTellBook_TellBook", Storage="_RegTellBook", ThisKey="TellBook_RegTellBookID", OtherKey="RegTellBook_ID", IsForeignKey=true)]
		public RegTellBook RegTellBook
		{
			get
			{
				return this._RegTellBook.Entity;
			}
			set
			{
				RegTellBook previousValue = this._RegTellBook.Entity;
				// The second test lets an assignment equal to the current value still run on an
				// untouched reference. Setting null on a fresh object sets the key to null and
				// marks the reference assigned, so a later write to TellBook_RegTellBookID throws.
				if (((previousValue != value) 
							|| (this._RegTellBook.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, so this object no longer points at the old parent
						// while that parent's collection drops it.
						this._RegTellBook.Entity = null;
						previousValue.TellBooks.Remove(this);
					}
					this._RegTellBook.Entity = value;
					if ((value != null))
					{
						value.TellBooks.Add(this);
						// Writes the field rather than the property, because the property would
						// throw now that the reference holds a value. No PropertyChanged is raised
						// for the key itself.
						this._TellBook_RegTellBookID = value.RegTellBook_ID;
					}
					else
					{
						this._TellBook_RegTellBookID = default(Nullable<int>);
					}
					this.SendPropertyChanged("RegTellBook");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
