/*
 * Maps each row of the dbo.TagMap table to a TagMap object for LINQ to SQL. Each property setter
 * acts only when the value differs: it runs its partial hooks and raises PropertyChanging and
 * PropertyChanged around the store. TagMap_TagID is the foreign key behind the Tag reference, and
 * the Tag setter keeps the two in step. TagMap_TableID and TagMap_Type are plain nullable ints
 * with no declared association.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TagMap")]
	public partial class TagMap : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name arguments, so a PropertyChanging listener learns only that this object
		/// is changing, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _TagMap_ID;
		
		private System.Nullable<int> _TagMap_TagID;
		
		private System.Nullable<int> _TagMap_TableID;
		
		private System.Nullable<int> _TagMap_Type;
		
		/// <summary>
		/// Related Tag, starting neither loaded nor assigned; that state decides whether
		/// TagMap_TagID may be set directly.
		/// </summary>
		private EntityRef<Tag> _Tag;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnTagMap_IDChanging(int value);
    partial void OnTagMap_IDChanged();
    partial void OnTagMap_TagIDChanging(System.Nullable<int> value);
    partial void OnTagMap_TagIDChanged();
    partial void OnTagMap_TableIDChanging(System.Nullable<int> value);
    partial void OnTagMap_TableIDChanged();
    partial void OnTagMap_TypeChanging(System.Nullable<int> value);
    partial void OnTagMap_TypeChanged();
    #endregion
		
		public TagMap()
		{
			this._Tag = default(EntityRef<Tag>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity key generated by the database and read back into _TagMap_ID after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TagMap_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int TagMap_ID
		{
			get
			{
				return this._TagMap_ID;
			}
			set
			{
				if ((this._TagMap_ID != value))
				{
					this.OnTagMap_IDChanging(value);
					this.SendPropertyChanging();
					this._TagMap_ID = value;
					this.SendPropertyChanged("TagMap_ID");
					this.OnTagMap_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TagMap_TagID", DbType="Int")]
		public System.Nullable<int> TagMap_TagID
		{
			get
			{
				return this._TagMap_TagID;
			}
			set
			{
				if ((this._TagMap_TagID != value))
				{
					// After the Tag reference is loaded or assigned, change the key through Tag;
					// setting a different id here throws.
					if (this._Tag.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTagMap_TagIDChanging(value);
					this.SendPropertyChanging();
					this._TagMap_TagID = value;
					this.SendPropertyChanged("TagMap_TagID");
					this.OnTagMap_TagIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TagMap_TableID", DbType="Int")]
		public System.Nullable<int> TagMap_TableID
		{
			get
			{
				return this._TagMap_TableID;
			}
			set
			{
				if ((this._TagMap_TableID != value))
				{
					this.OnTagMap_TableIDChanging(value);
					this.SendPropertyChanging();
					this._TagMap_TableID = value;
					this.SendPropertyChanged("TagMap_TableID");
					this.OnTagMap_TableIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TagMap_Type", DbType="Int")]
		public System.Nullable<int> TagMap_Type
		{
			get
			{
				return this._TagMap_Type;
			}
			set
			{
				if ((this._TagMap_Type != value))
				{
					this.OnTagMap_TypeChanging(value);
					this.SendPropertyChanging();
					this._TagMap_Type = value;
					this.SendPropertyChanged("TagMap_Type");
					this.OnTagMap_TypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tag_TagMap", Storage="_Tag", ThisKey="TagMap_TagID", OtherKey="Tag_id", IsForeignKey=true)]
		public Tag Tag
		{
			get
			{
				return this._Tag.Entity;
			}
			set
			{
				Tag previousValue = this._Tag.Entity;
				// Runs on a real change, or when the reference was never loaded or assigned, so
				// assigning null to a fresh TagMap clears TagMap_TagID.
				if (((previousValue != value) 
							|| (this._Tag.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal from the old tag's TagMaps, so a
						// nested null assignment finds nothing to change.
						this._Tag.Entity = null;
						previousValue.TagMaps.Remove(this);
					}
					this._Tag.Entity = value;
					if ((value != null))
					{
						value.TagMaps.Add(this);
						// The field is written directly because the property setter would throw
						// now that the reference is assigned.
						this._TagMap_TagID = value.Tag_id;
					}
					else
					{
						this._TagMap_TagID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Tag");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// No-op without subscribers. It is raised before each field write so listeners see the old
		/// state.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
