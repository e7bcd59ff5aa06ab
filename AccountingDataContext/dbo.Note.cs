/*
 * Maps each dbo.Note row to a tracked object holding text, a date and an optional owning User, and
 * exposes the ReminderDate rows that point back at it. Scalar setters raise PropertyChanging and
 * PropertyChanged around each real change. The User reference and Note_USID are kept in step, and
 * once the reference is loaded or set the raw key can no longer be changed directly. The
 * ReminderDates collection calls attach_ReminderDates and detach_ReminderDates as items come and
 * go, so each child's Note reference follows the collection.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Note")]
	public partial class Note : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared PropertyChanging arguments with no specific property name, reused by every
		/// instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Note_ID;
		
		private System.Nullable<int> _Note_USID;
		
		private string _Note_Text;
		
		private System.Nullable<System.DateTime> _Note_DateSet;
		
		/// <summary>
		/// Child rows whose ReminderDate_NoteID matches Note_ID. The set is built in the
		/// constructor, so it is never null.
		/// </summary>
		private EntitySet<ReminderDate> _ReminderDates;
		
		private EntityRef<User> _User;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnNote_IDChanging(int value);
    partial void OnNote_IDChanged();
    partial void OnNote_USIDChanging(System.Nullable<int> value);
    partial void OnNote_USIDChanged();
    partial void OnNote_TextChanging(string value);
    partial void OnNote_TextChanged();
    partial void OnNote_DateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnNote_DateSetChanged();
    #endregion
		

		public Note()
		{
			// The two callbacks run when an item is added to or removed from the set, and they set
			// the child's Note so both sides agree.
			this._ReminderDates = new EntitySet<ReminderDate>(new Action<ReminderDate>(this.attach_ReminderDates), new Action<ReminderDate>(this.detach_ReminderDates));
			this._User = default(EntityRef<User>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity key filled from the database on insert and copied back by AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Note_ID
		{
			get
			{
				return this._Note_ID;
			}
			set
			{
				if ((this._Note_ID != value))
				{
					this.OnNote_IDChanging(value);
					this.SendPropertyChanging();
					this._Note_ID = value;
					this.SendPropertyChanged("Note_ID");
					this.OnNote_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note_USID", DbType="Int")]
		public System.Nullable<int> Note_USID
		{
			get
			{
				return this._Note_USID;
			}
			set
			{
				if ((this._Note_USID != value))
				{
					// Blocks direct key edits once User is loaded or assigned. Change the User
					// property instead.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnNote_USIDChanging(value);
					this.SendPropertyChanging();
					this._Note_USID = value;
					this.SendPropertyChanged("Note_USID");
					this.OnNote_USIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note_Text", DbType="NVarChar(MAX)")]
		public string Note_Text
		{
			get
			{
				return this._Note_Text;
			}
			set
			{
				if ((this._Note_Text != value))
				{
					this.OnNote_TextChanging(value);
					this.SendPropertyChanging();
					this._Note_Text = value;
					this.SendPropertyChanged("Note_Text");
					this.OnNote_TextChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL Date stores no time of day, so any time part set here is lost after a save and
		/// reload.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note_DateSet", DbType="Date")]
		public System.Nullable<System.DateTime> Note_DateSet
		{
			get
			{
				return this._Note_DateSet;
			}
			set
			{
				if ((this._Note_DateSet != value))
				{
					this.OnNote_DateSetChanging(value);
					this.SendPropertyChanging();
					this._Note_DateSet = value;
					this.SendPropertyChanged("Note_DateSet");
					this.OnNote_DateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Note_ReminderDate", Storage="_ReminderDates", ThisKey="Note_ID", OtherKey="ReminderDate_NoteID")]
		public EntitySet<ReminderDate> ReminderDates
		{
			get
			{
				return this._ReminderDates;
			}
			set
			{
				// Assign replaces the set's contents rather than swapping the EntitySet object, so
				// the instance built in the constructor, with its callbacks, stays in use.
				this._ReminderDates.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Note", Storage="_User", ThisKey="Note_USID", OtherKey="Users_ID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				// Also runs the first time even with null on both sides, which marks the reference
				// assigned.
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before leaving the old User's Notes, so a callback
						// that sets User to null finds nothing to change.
						this._User.Entity = null;
						previousValue.Notes.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.Notes.Add(this);
						// Backing field written directly to bypass the key guard. For example, a
						// User with Users_ID 7 leaves Note_USID at 7.
						this._Note_USID = value.Users_ID;
					}
					else
					{
						this._Note_USID = default(Nullable<int>);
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
				
		/// <summary>
		/// Raises PropertyChanging on the note, since its child set is changing, then points the
		/// child at this note.
		/// </summary>
		private void attach_ReminderDates(ReminderDate entity)
		{
			this.SendPropertyChanging();
			entity.Note = this;
		}
		
		/// <summary>
		/// Unlinks the child by setting its Note to null.
		/// </summary>
		private void detach_ReminderDates(ReminderDate entity)
		{
			this.SendPropertyChanging();
			entity.Note = null;
		}
	}
}
#pragma warning restore 1591
