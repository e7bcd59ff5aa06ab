/*
 * Maps dbo.FaxBook rows, each optionally tied to a RegTellBook through the RegTellBook_FaxBook
 * association, where FaxBook_RegTellBookID matches RegTellBook_ID. The RegTellBook property keeps
 * both ends in step. It detaches the entry from the old parent's FaxBooks, attaches it to the new
 * parent's set, and copies the new parent's id into the key field. The key property can only be
 * written while no parent has been loaded or assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FaxBook")]
	public class FaxBook : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _FaxBook_ID;
		
		private System.Nullable<int> _FaxBook_RegTellBookID;
		
		private string _FaxBook_Fax;
		
		/// <summary>
		/// Empty at construction. HasLoadedOrAssignedValue stays false until the parent is fetched
		/// or the RegTellBook property is set.
		/// </summary>
		private EntityRef<RegTellBook> _RegTellBook;
		
		public FaxBook()
		{
			this._RegTellBook = default(EntityRef<RegTellBook>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FaxBook_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int FaxBook_ID
		{
			get
			{
				return this._FaxBook_ID;
			}
			set
			{
				if ((this._FaxBook_ID != value))
				{
					this.SendPropertyChanging();
					this._FaxBook_ID = value;
					this.SendPropertyChanged("FaxBook_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FaxBook_RegTellBookID", DbType="Int")]
		public System.Nullable<int> FaxBook_RegTellBookID
		{
			get
			{
				return this._FaxBook_RegTellBookID;
			}
			set
			{
				if ((this._FaxBook_RegTellBookID != value))
				{
					// Stops the key from drifting away from a loaded or assigned parent: any
					// differing id throws ForeignKeyReferenceAlreadyHasValueException instead of
					// being stored.
					if (this._RegTellBook.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._FaxBook_RegTellBookID = value;
					this.SendPropertyChanged("FaxBook_RegTellBookID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FaxBook_Fax", DbType="NVarChar(MAX)")]
		public string FaxBook_Fax
		{
			get
			{
				return this._FaxBook_Fax;
			}
			set
			{
				if ((this._FaxBook_Fax != value))
				{
					this.SendPropertyChanging();
					this._FaxBook_Fax = value;
					this.SendPropertyChanged("FaxBook_Fax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RegTellBook_FaxBook", Storage="_RegTellBook", ThisKey="FaxBook_RegTellBookID", OtherKey="RegTellBook_ID", IsForeignKey=true)]
		public RegTellBook RegTellBook
		{
			get
			{
				return this._RegTellBook.Entity;
			}
			set
			{
				RegTellBook previousValue = this._RegTellBook.Entity;
				// The first test compares references, so once the reference is loaded or assigned,
				// assigning the same parent object again does nothing.
				if (((previousValue != value) 
							|| (this._RegTellBook.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._RegTellBook.Entity = null;
						// The old parent's FaxBooks loses this entry only after the reference has
						// been nulled, so a re-entry into this setter during Remove sees no
						// current parent.
						previousValue.FaxBooks.Remove(this);
					}
					this._RegTellBook.Entity = value;
					if ((value != null))
					{
						value.FaxBooks.Add(this);
						// Copies the parent's id as it is at the moment of assignment; later
						// changes to that id are not picked up by this setter.
						this._FaxBook_RegTellBookID = value.RegTellBook_ID;
					}
					else
					{
						// With no parent, the key becomes null, so the row is saved without a
						// RegTellBook link.
						this._FaxBook_RegTellBookID = default(Nullable<int>);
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
	}
}
