/*
 * Maps one row of the dbo.Coding table to an object that LINQ to SQL can load, track and save.
 * Each column property keeps its value in a private backing field. A write that changes the value
 * raises PropertyChanging before the store and PropertyChanged after it, which lets a DataContext
 * record edits. The nullable Coding_USID column also serves as the foreign key behind the User
 * association. Setting User keeps both sides in step: it moves this row between users' Codings
 * collections and copies the user's key. Once User has been loaded or assigned, Coding_USID can no
 * longer be set directly.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Coding")]
	public partial class Coding : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// This single instance is shared by every Coding object, and its property name is empty,
		/// so PropertyChanging listeners cannot tell from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _Coding_ID;
		private System.Nullable<int> _Coding_USID;
		private System.Nullable<int> _Coding_Company_ID;
		private string _Coding_Title;
		private System.Nullable<long> _Coding_Coding;
		private System.Nullable<long> _Coding_Parent;
		private System.Nullable<System.DateTime> _Coding_DateSet;
		private bool _Coding_Recycle;
		private System.Nullable<int> _Coding_EditID;
		private System.Nullable<decimal> _Coding_Remained;
		private System.Nullable<int> _Coding_RecycleUSID;
		private System.Nullable<System.DateTime> _Coding_RecycleDate;
		private System.Nullable<System.DateTime> _Coding_ClearingDate;
		private string _Coding_TagName;
		private System.Nullable<int> _Coding_Type;
		private System.Nullable<int> _Coding_GroupId;
		private System.Nullable<int> _Coding_MahiatId;
		private System.Nullable<int> _Coding_RowOrder;
		private System.Nullable<bool> _Coding_IsSimpleList;
		private string _Coding_SimpleTitle;
		private System.Nullable<bool> _Coding_TafziliPazir;
		/// <summary>
		/// Holds the related User, either loaded from the database or assigned in code; its
		/// HasLoadedOrAssignedValue flag decides whether Coding_USID may still be written directly.
		/// </summary>
		private EntityRef<User> _User;

		public Coding()
		{
			// A default EntityRef reports no loaded or assigned entity, so a new Coding can have
			// Coding_USID set freely until User is read from the database or assigned.
			this._User = default(EntityRef<User>);
		}

		/// <summary>
		/// The database generates this identity key, and AutoSync.OnInsert has LINQ to SQL write it
		/// back after an insert, so it stays 0 on a new object until changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Coding_ID
		{
			get
			{
				return this._Coding_ID;
			}
			set
			{
				// Skipping equal values avoids raising events and marking the row dirty; lifted
				// nullable comparison treats null and null as equal, while null and 5 differ.
				if ((this._Coding_ID != value))
				{
					// Changing is raised before the field is overwritten, so the change tracker
					// can still see the original value.
					this.SendPropertyChanging();
					this._Coding_ID = value;
					this.SendPropertyChanged("Coding_ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_USID", DbType="Int")]
		public System.Nullable<int> Coding_USID
		{
			get
			{
				return this._Coding_USID;
			}
			set
			{
				if ((this._Coding_USID != value))
				{
					// After the User reference is loaded or assigned, changing only the key would
					// leave the key and the reference disagreeing, so this throws; assign User
					// instead, which updates the key itself.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Coding_USID = value;
					this.SendPropertyChanged("Coding_USID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Company_ID", DbType="Int")]
		public System.Nullable<int> Coding_Company_ID
		{
			get
			{
				return this._Coding_Company_ID;
			}
			set
			{
				if ((this._Coding_Company_ID != value))
				{
					this.SendPropertyChanging();
					this._Coding_Company_ID = value;
					this.SendPropertyChanged("Coding_Company_ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Title", DbType="NVarChar(MAX)")]
		public string Coding_Title
		{
			get
			{
				return this._Coding_Title;
			}
			set
			{
				// String != compares text, not references, so assigning an equal string held in a
				// different instance raises no events.
				if ((this._Coding_Title != value))
				{
					this.SendPropertyChanging();
					this._Coding_Title = value;
					this.SendPropertyChanged("Coding_Title");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Coding", DbType="BigInt")]
		public System.Nullable<long> Coding_Coding
		{
			get
			{
				return this._Coding_Coding;
			}
			set
			{
				if ((this._Coding_Coding != value))
				{
					this.SendPropertyChanging();
					this._Coding_Coding = value;
					this.SendPropertyChanged("Coding_Coding");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Parent", DbType="BigInt")]
		public System.Nullable<long> Coding_Parent
		{
			get
			{
				return this._Coding_Parent;
			}
			set
			{
				if ((this._Coding_Parent != value))
				{
					this.SendPropertyChanging();
					this._Coding_Parent = value;
					this.SendPropertyChanged("Coding_Parent");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Coding_DateSet
		{
			get
			{
				return this._Coding_DateSet;
			}
			set
			{
				if ((this._Coding_DateSet != value))
				{
					this.SendPropertyChanging();
					this._Coding_DateSet = value;
					this.SendPropertyChanged("Coding_DateSet");
				}
			}
		}

		/// <summary>
		/// A Bit NOT NULL column maps to a non-nullable bool, so a new Coding starts with false
		/// here until it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Recycle", DbType="Bit NOT NULL")]
		public bool Coding_Recycle
		{
			get
			{
				return this._Coding_Recycle;
			}
			set
			{
				if ((this._Coding_Recycle != value))
				{
					this.SendPropertyChanging();
					this._Coding_Recycle = value;
					this.SendPropertyChanged("Coding_Recycle");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_EditID", DbType="Int")]
		public System.Nullable<int> Coding_EditID
		{
			get
			{
				return this._Coding_EditID;
			}
			set
			{
				if ((this._Coding_EditID != value))
				{
					this.SendPropertyChanging();
					this._Coding_EditID = value;
					this.SendPropertyChanged("Coding_EditID");
				}
			}
		}

		/// <summary>
		/// The Money column maps to a nullable decimal, and null stands for a database NULL rather
		/// than zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Remained", DbType="Money")]
		public System.Nullable<decimal> Coding_Remained
		{
			get
			{
				return this._Coding_Remained;
			}
			set
			{
				if ((this._Coding_Remained != value))
				{
					this.SendPropertyChanging();
					this._Coding_Remained = value;
					this.SendPropertyChanged("Coding_Remained");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Coding_RecycleUSID
		{
			get
			{
				return this._Coding_RecycleUSID;
			}
			set
			{
				if ((this._Coding_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._Coding_RecycleUSID = value;
					this.SendPropertyChanged("Coding_RecycleUSID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_RecycleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Coding_RecycleDate
		{
			get
			{
				return this._Coding_RecycleDate;
			}
			set
			{
				if ((this._Coding_RecycleDate != value))
				{
					this.SendPropertyChanging();
					this._Coding_RecycleDate = value;
					this.SendPropertyChanged("Coding_RecycleDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_ClearingDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Coding_ClearingDate
		{
			get
			{
				return this._Coding_ClearingDate;
			}
			set
			{
				if ((this._Coding_ClearingDate != value))
				{
					this.SendPropertyChanging();
					this._Coding_ClearingDate = value;
					this.SendPropertyChanged("Coding_ClearingDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_TagName", DbType="NVarChar(MAX)")]
		public string Coding_TagName
		{
			get
			{
				return this._Coding_TagName;
			}
			set
			{
				if ((this._Coding_TagName != value))
				{
					this.SendPropertyChanging();
					this._Coding_TagName = value;
					this.SendPropertyChanged("Coding_TagName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Type", DbType="Int")]
		public System.Nullable<int> Coding_Type
		{
			get
			{
				return this._Coding_Type;
			}
			set
			{
				if ((this._Coding_Type != value))
				{
					this.SendPropertyChanging();
					this._Coding_Type = value;
					this.SendPropertyChanged("Coding_Type");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_GroupId", DbType="Int")]
		public System.Nullable<int> Coding_GroupId
		{
			get
			{
				return this._Coding_GroupId;
			}
			set
			{
				if ((this._Coding_GroupId != value))
				{
					this.SendPropertyChanging();
					this._Coding_GroupId = value;
					this.SendPropertyChanged("Coding_GroupId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_MahiatId", DbType="Int")]
		public System.Nullable<int> Coding_MahiatId
		{
			get
			{
				return this._Coding_MahiatId;
			}
			set
			{
				if ((this._Coding_MahiatId != value))
				{
					this.SendPropertyChanging();
					this._Coding_MahiatId = value;
					this.SendPropertyChanged("Coding_MahiatId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_RowOrder", DbType="Int")]
		public System.Nullable<int> Coding_RowOrder
		{
			get
			{
				return this._Coding_RowOrder;
			}
			set
			{
				if ((this._Coding_RowOrder != value))
				{
					this.SendPropertyChanging();
					this._Coding_RowOrder = value;
					this.SendPropertyChanged("Coding_RowOrder");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_IsSimpleList", DbType="Bit")]
		public System.Nullable<bool> Coding_IsSimpleList
		{
			get
			{
				return this._Coding_IsSimpleList;
			}
			set
			{
				if ((this._Coding_IsSimpleList != value))
				{
					this.SendPropertyChanging();
					this._Coding_IsSimpleList = value;
					this.SendPropertyChanged("Coding_IsSimpleList");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_SimpleTitle", DbType="NVarChar(MAX)")]
		public string Coding_SimpleTitle
		{
			get
			{
				return this._Coding_SimpleTitle;
			}
			set
			{
				if ((this._Coding_SimpleTitle != value))
				{
					this.SendPropertyChanging();
					this._Coding_SimpleTitle = value;
					this.SendPropertyChanged("Coding_SimpleTitle");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_TafziliPazir", DbType="Bit")]
		public System.Nullable<bool> Coding_TafziliPazir
		{
			get
			{
				return this._Coding_TafziliPazir;
			}
			set
			{
				if ((this._Coding_TafziliPazir != value))
				{
					this.SendPropertyChanging();
					this._Coding_TafziliPazir = value;
					this.SendPropertyChanged("Coding_TafziliPazir");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Coding", Storage="_User", ThisKey="Coding_USID", OtherKey="Users_ID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				// The old user is captured first so it can be detached after the reference is
				// cleared.
				User previousValue = this._User.Entity;
				// The setter runs when the user changes or when the reference has never been
				// loaded or assigned, so even assigning null to a fresh object marks the reference
				// as assigned.
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row is removed from the old user's
						// Codings, so the association is detached on this side first.
						this._User.Entity = null;
						previousValue.Codings.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						// Adding this row to the new user's collection keeps the reverse side of
						// the association consistent with the reference.
						value.Codings.Add(this);
						// The key is written to the backing field and not through Coding_USID,
						// whose setter would throw now that _User holds a value; for example, a
						// user with Users_ID 7 leaves Coding_USID at 7 and raises no separate
						// event for it.
						this._Coding_USID = value.Users_ID;
					}
					else
					{
						// Removing the user also clears the foreign key to null, so the row is
						// saved without a user.
						this._Coding_USID = default(Nullable<int>);
					}
					// Only a "User" change is announced, even though Coding_USID may also have
					// changed.
					this.SendPropertyChanged("User");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every property setter calls this before storing a new value; because it is protected
		/// virtual, a derived class can intercept the notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// It always passes the shared args with the empty name, whichever property is
				// changing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Setters call this after the store with the property's own name, so listeners learn
		/// exactly which property changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object carries the property name on each call, unlike the shared
				// changing args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
