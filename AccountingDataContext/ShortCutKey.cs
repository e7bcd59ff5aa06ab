/*
 * Maps rows of dbo.ShortCutKey for LINQ to SQL, each tying nullable user, modifier and key-code
 * integers to a row of AllControl through ShortCut_ControlID. Two association properties,
 * AllControl and AllControl1, are both keyed on that same column, and each keeps its matching
 * collection on the AllControl side, ShortCutKeys and ShortCutKeys1, in step when assigned.
 * Assigning either association rewrites the shared key, while the key itself can be set directly
 * only before either association has been loaded or assigned. Plain setters raise PropertyChanging
 * and PropertyChanged only when the value actually changes.
 */
namespace AccountingDataContext
{
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    using System.ComponentModel;
    using System;


    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ShortCutKey")]
    public class ShortCutKey : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Single empty-name args object reused for every PropertyChanging event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ShortCut_ID;
		
		private System.Nullable<int> _ShortCut_ControlID;
		
		private System.Nullable<int> _ShortCut_USID;
		
		private System.Nullable<int> _ShortCut_ModifyKey;
		
		private System.Nullable<int> _ShortCut_KeyCode;
		
		/// <summary>
		/// Holders for the related AllControl; until one is loaded or assigned its
		/// HasLoadedOrAssignedValue is false, which the key setter and both association setters
		/// test.
		/// </summary>
		private EntityRef<AllControl> _AllControl;
		
		private EntityRef<AllControl> _AllControl1;
		
		public ShortCutKey()
		{
			// Both references start empty, so ShortCut_ControlID may still be set directly on a
			// new object.
			this._AllControl = default(EntityRef<AllControl>);
			this._AllControl1 = default(EntityRef<AllControl>);
		}

        /// <summary>
        /// Identity key filled by the database; AutoSync.OnInsert copies the generated number back
        /// after insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShortCut_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ShortCut_ID
		{
			get
			{
				return this._ShortCut_ID;
			}
			set
			{
				if ((this._ShortCut_ID != value))
				{
					this.SendPropertyChanging();
					this._ShortCut_ID = value;
					this.SendPropertyChanged("ShortCut_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShortCut_ControlID", DbType="Int")]
		public System.Nullable<int> ShortCut_ControlID
		{
			get
			{
				return this._ShortCut_ControlID;
			}
			set
			{
				if ((this._ShortCut_ControlID != value))
				{
					// Once either reference holds an entity, changing the raw key would leave it
					// disagreeing with the loaded control, so
					// ForeignKeyReferenceAlreadyHasValueException is thrown; change the
					// association instead.
					if ((this._AllControl.HasLoadedOrAssignedValue || this._AllControl1.HasLoadedOrAssignedValue))
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ShortCut_ControlID = value;
					this.SendPropertyChanged("ShortCut_ControlID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShortCut_USID", DbType="Int")]
		public System.Nullable<int> ShortCut_USID
		{
			get
			{
				return this._ShortCut_USID;
			}
			set
			{
				if ((this._ShortCut_USID != value))
				{
					this.SendPropertyChanging();
					this._ShortCut_USID = value;
					this.SendPropertyChanged("ShortCut_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShortCut_ModifyKey", DbType="Int")]
		public System.Nullable<int> ShortCut_ModifyKey
		{
			get
			{
				return this._ShortCut_ModifyKey;
			}
			set
			{
				if ((this._ShortCut_ModifyKey != value))
				{
					this.SendPropertyChanging();
					this._ShortCut_ModifyKey = value;
					this.SendPropertyChanged("ShortCut_ModifyKey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShortCut_KeyCode", DbType="Int")]
		public System.Nullable<int> ShortCut_KeyCode
		{
			get
			{
				return this._ShortCut_KeyCode;
			}
			set
			{
				if ((this._ShortCut_KeyCode != value))
				{
					this.SendPropertyChanging();
					this._ShortCut_KeyCode = value;
					this.SendPropertyChanged("ShortCut_KeyCode");
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="AllControl_ShortCutKey", Storage="_AllControl", ThisKey="ShortCut_ControlID", OtherKey="Control_ID", IsForeignKey=true)]
		public AllControl AllControl
		{
			get
			{
				return this._AllControl.Entity;
			}
			set
			{
				AllControl previousValue = this._AllControl.Entity;
				// Runs when the entity differs, or when nothing has been loaded or assigned yet,
				// so a first assignment, even of null, still goes through and marks the reference
				// as assigned.
				if (((previousValue != value) 
							|| (this._AllControl.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that, while the old control's
						// collection changes, this object no longer points at it.
						this._AllControl.Entity = null;
						previousValue.ShortCutKeys.Remove(this);
					}
					this._AllControl.Entity = value;
					if ((value != null))
					{
						value.ShortCutKeys.Add(this);
						// Writes the key field directly, bypassing the ShortCut_ControlID setter
						// and its exception; because both associations share this column, this
						// also changes the key AllControl1 is joined on.
						this._ShortCut_ControlID = value.Control_ID;
					}
					else
					{
						// Unlinking stores null in the shared key.
						this._ShortCut_ControlID = default(Nullable<int>);
					}
					this.SendPropertyChanged("AllControl");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AllControl_ShortCutKey1", Storage="_AllControl1", ThisKey="ShortCut_ControlID", OtherKey="Control_ID", IsForeignKey=true)]
		public AllControl AllControl1
		{
			get
			{
				return this._AllControl1.Entity;
			}
			set
			{
				// Same steps as AllControl, but against the ShortCutKeys1 collection.
				AllControl previousValue = this._AllControl1.Entity;
				if (((previousValue != value) 
							|| (this._AllControl1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._AllControl1.Entity = null;
						previousValue.ShortCutKeys1.Remove(this);
					}
					this._AllControl1.Entity = value;
					if ((value != null))
					{
						value.ShortCutKeys1.Add(this);
						// Assigning this association overwrites the key that AllControl also uses.
						this._ShortCut_ControlID = value.Control_ID;
					}
					else
					{
						this._ShortCut_ControlID = default(Nullable<int>);
					}
					this.SendPropertyChanged("AllControl1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Skipped when nothing is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Fires after the field or association is updated, naming the property that changed.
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
