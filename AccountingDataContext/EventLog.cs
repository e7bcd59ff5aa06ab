/*
 * Maps rows of dbo.EventLog to objects that LINQ to SQL can query, insert and update, with one
 * private field and one mapped property per column. Every property setter does nothing when the
 * value is unchanged; otherwise it raises PropertyChanging before the write and PropertyChanged
 * after it, so a DataContext subscribed to these events can see which rows were edited. The
 * EventLog_EventID column and the Event reference describe the same link. Setting Event writes the
 * ID field and moves this row between the Events' EventLogs collections. Setting the ID directly
 * is refused once the reference is loaded or assigned.
 */
namespace AccountingDataContext {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EventLog")]
	public partial class EventLog : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed to every PropertyChanging
		/// call, so no allocation is made per change, but listeners cannot tell from it which
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _EventLog_ID;
		
		private System.Nullable<int> _EventLog_EventID;
		
		private System.Nullable<int> _EventLog_USID;
		
		private System.Nullable<int> _EventLog_Number;
		
		private System.Nullable<System.DateTime> _EventLog_StartDate;
		
		private System.Nullable<System.DateTime> _EventLog_EndDate;
		
		private System.Nullable<int> _EventLog_Number2;
		
		private System.Nullable<decimal> _EventLog_FishID;
		
		private System.Nullable<System.DateTime> _EventLog_DateTime;
		
		private string _EventLog_Description;
		
		/// <summary>
		/// Holds the lazily loaded Event for EventLog_EventID; the default value has no entity and
		/// HasLoadedOrAssignedValue is false until a load or an assignment happens.
		/// </summary>
		private EntityRef<Event> _Event;
		
		/// <summary>
		/// Partial hooks for the other part of this class; a call to a hook that has no
		/// implementing declaration is removed by the language, so unused hooks cost nothing.
		/// </summary>
		partial void OnCreated();
		partial void OnEventLog_IDChanging(int value);
		partial void OnEventLog_IDChanged();
		partial void OnEventLog_EventIDChanging(System.Nullable<int> value);
		partial void OnEventLog_EventIDChanged();
		partial void OnEventLog_USIDChanging(System.Nullable<int> value);
		partial void OnEventLog_USIDChanged();
		partial void OnEventLog_NumberChanging(System.Nullable<int> value);
		partial void OnEventLog_NumberChanged();
		partial void OnEventLog_StartDateChanging(System.Nullable<System.DateTime> value);
		partial void OnEventLog_StartDateChanged();
		partial void OnEventLog_EndDateChanging(System.Nullable<System.DateTime> value);
		partial void OnEventLog_EndDateChanged();
		partial void OnEventLog_Number2Changing(System.Nullable<int> value);
		partial void OnEventLog_Number2Changed();
		partial void OnEventLog_FishIDChanging(System.Nullable<decimal> value);
		partial void OnEventLog_FishIDChanged();
		partial void OnEventLog_DateTimeChanging(System.Nullable<System.DateTime> value);
		partial void OnEventLog_DateTimeChanged();
		partial void OnEventLog_DescriptionChanging(string value);
		partial void OnEventLog_DescriptionChanged();

		public EventLog()
		{
			// Starts with the reference unloaded, so EventLog_EventID can still be set directly
			// until Event is read or assigned.
			this._Event = default(EntityRef<Event>);
			OnCreated();
		}
		
		/// <summary>
		/// The identity value comes from the database; AutoSync.OnInsert copies it back into this
		/// field after an insert, so a new row reads 0 here until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventLog_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int EventLog_ID
		{
			get
			{
				return this._EventLog_ID;
			}
			set
			{
				if ((this._EventLog_ID != value))
				{
					this.OnEventLog_IDChanging(value);
					// Notification comes before the write so a change tracker can record the old
					// state first; moving it after the assignment would lose the original value.
					this.SendPropertyChanging();
					this._EventLog_ID = value;
					this.SendPropertyChanged("EventLog_ID");
					this.OnEventLog_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventLog_EventID", DbType="Int")]
		public System.Nullable<int> EventLog_EventID
		{
			get
			{
				return this._EventLog_EventID;
			}
			set
			{
				// Nullable comparison is lifted: null against null counts as equal and skips the
				// body, while null against 5 counts as a change.
				if ((this._EventLog_EventID != value))
				{
					// Once the Event reference holds a value, changing the ID alone would leave
					// the two disagreeing, so the setter throws and the link must be changed
					// through the Event property instead.
					if (this._Event.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnEventLog_EventIDChanging(value);
					this.SendPropertyChanging();
					this._EventLog_EventID = value;
					this.SendPropertyChanged("EventLog_EventID");
					this.OnEventLog_EventIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventLog_USID", DbType="Int")]
		public System.Nullable<int> EventLog_USID
		{
			get
			{
				return this._EventLog_USID;
			}
			set
			{
				if ((this._EventLog_USID != value))
				{
					this.OnEventLog_USIDChanging(value);
					this.SendPropertyChanging();
					this._EventLog_USID = value;
					this.SendPropertyChanged("EventLog_USID");
					this.OnEventLog_USIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventLog_Number", DbType="Int")]
		public System.Nullable<int> EventLog_Number
		{
			get
			{
				return this._EventLog_Number;
			}
			set
			{
				if ((this._EventLog_Number != value))
				{
					this.OnEventLog_NumberChanging(value);
					this.SendPropertyChanging();
					this._EventLog_Number = value;
					this.SendPropertyChanged("EventLog_Number");
					this.OnEventLog_NumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped to a SQL date column, which keeps no time of day.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventLog_StartDate", DbType="Date")]
		public System.Nullable<System.DateTime> EventLog_StartDate
		{
			get
			{
				return this._EventLog_StartDate;
			}
			set
			{
				if ((this._EventLog_StartDate != value))
				{
					this.OnEventLog_StartDateChanging(value);
					this.SendPropertyChanging();
					this._EventLog_StartDate = value;
					this.SendPropertyChanged("EventLog_StartDate");
					this.OnEventLog_StartDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventLog_EndDate", DbType="Date")]
		public System.Nullable<System.DateTime> EventLog_EndDate
		{
			get
			{
				return this._EventLog_EndDate;
			}
			set
			{
				if ((this._EventLog_EndDate != value))
				{
					this.OnEventLog_EndDateChanging(value);
					this.SendPropertyChanging();
					this._EventLog_EndDate = value;
					this.SendPropertyChanged("EventLog_EndDate");
					this.OnEventLog_EndDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventLog_Number2", DbType="Int")]
		public System.Nullable<int> EventLog_Number2
		{
			get
			{
				return this._EventLog_Number2;
			}
			set
			{
				if ((this._EventLog_Number2 != value))
				{
					this.OnEventLog_Number2Changing(value);
					this.SendPropertyChanging();
					this._EventLog_Number2 = value;
					this.SendPropertyChanged("EventLog_Number2");
					this.OnEventLog_Number2Changed();
				}
			}
		}
		
		/// <summary>
		/// Mapped to SQL money although the property is a plain decimal; the setter does no range
		/// or scale check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventLog_FishID", DbType="Money")]
		public System.Nullable<decimal> EventLog_FishID
		{
			get
			{
				return this._EventLog_FishID;
			}
			set
			{
				if ((this._EventLog_FishID != value))
				{
					this.OnEventLog_FishIDChanging(value);
					this.SendPropertyChanging();
					this._EventLog_FishID = value;
					this.SendPropertyChanged("EventLog_FishID");
					this.OnEventLog_FishIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventLog_DateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> EventLog_DateTime
		{
			get
			{
				return this._EventLog_DateTime;
			}
			set
			{
				if ((this._EventLog_DateTime != value))
				{
					this.OnEventLog_DateTimeChanging(value);
					this.SendPropertyChanging();
					this._EventLog_DateTime = value;
					this.SendPropertyChanged("EventLog_DateTime");
					this.OnEventLog_DateTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// The column holds at most 200 characters and the setter does not check the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventLog_Description", DbType="NVarChar(200)")]
		public string EventLog_Description
		{
			get
			{
				return this._EventLog_Description;
			}
			set
			{
				if ((this._EventLog_Description != value))
				{
					this.OnEventLog_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._EventLog_Description = value;
					this.SendPropertyChanged("EventLog_Description");
					this.OnEventLog_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Event_EventLog", Storage="_Event", ThisKey="EventLog_EventID", OtherKey="Event_ID", IsForeignKey=true)]
		public Event Event
		{
			get
			{
				return this._Event.Entity;
			}
			set
			{
				Event previousValue = this._Event.Entity;
				// The second test lets the first assignment go through even when it equals the
				// current entity, such as null on a never-loaded reference, which then marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._Event.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means any call back into this
						// setter with null during the Remove sees no previous entity and an
						// assigned reference, and stops.
						this._Event.Entity = null;
						previousValue.EventLogs.Remove(this);
					}
					this._Event.Entity = value;
					if ((value != null))
					{
						value.EventLogs.Add(this);
						// The field is written directly to avoid the
						// ForeignKeyReferenceAlreadyHasValueException guard; for example,
						// assigning an Event whose Event_ID is 7 stores 7, and assigning null
						// stores null.
						this._EventLog_EventID = value.Event_ID;
					}
					else
					{
						this._EventLog_EventID = default(Nullable<int>);
					}
					// Only "Event" is announced; no PropertyChanged is raised for EventLog_EventID
					// although its value changed.
					this.SendPropertyChanged("Event");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised with the shared empty-name arguments; nothing happens when there are no
		/// subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new arguments object carrying the property name is built for each change.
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
#pragma warning restore 1591
