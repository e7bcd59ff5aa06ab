/*
 * Maps one row of the LINQ to SQL table dbo.PayRollSetShiftPublic to an object holding an identity
 * key, a short text identifier, 28 nullable time-of-day values and one nullable date. The time
 * values come in groups of four per day code (SAT, SUN, MON, TUE, WEN, THUR, FRI): two IN and two
 * OUT columns numbered 1 and 2. Every property setter follows the same sequence: compare with the
 * stored value, raise PropertyChanging, write the backing field, then raise PropertyChanged with
 * the property's name. A DataContext that tracks this entity relies on that order to record
 * original values before they are overwritten and to mark the row for update on SubmitChanges.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

    /// <summary>
    /// The class is tied to the table only through this attribute and the Column attributes on its
    /// properties, and it declares no associations, so each row loads and saves on its own.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollSetShiftPublic")]
	public class PayRollSetShiftPublic : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// notification in every instance, so raising the event allocates nothing; subscribers
		/// cannot learn from these args which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds the database-generated key; it stays 0 on a new object until an insert is
		/// submitted and the value is synced back.
		/// </summary>
		private int _ID;
		
		/// <summary>
		/// The setter does no length check, so the NVarChar(20) limit is only enforced by the
		/// database when changes are submitted.
		/// </summary>
		private string _USID;
		
		/// <summary>
		/// Each nullable TimeSpan field mirrors a nullable SQL Time column: null here is read and
		/// written as SQL NULL, and a value such as 08:30:00 is the time of day.
		/// </summary>
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INSAT1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INSAT2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTSAT1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTSAT2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INSUN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INSUN2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTSUN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTSUN2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INMON1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INMON2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTMON1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTMON2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INTUE1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INTUE2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTTUE1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTTUE2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INWEN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INWEN2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTWEN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTWEN2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INTHUR1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INTHUR2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTTHUR1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTTHUR2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INFRI1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_INFRI2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTFRI1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPUBLIC_OUTFRI2;
		
		/// <summary>
		/// Maps to a SQL Date column, so any time-of-day part set here is not kept in the database;
		/// for example, a value of 10:15 on some day reads back as midnight of that day after a
		/// round trip.
		/// </summary>
		private System.Nullable<System.DateTime> _SETSHIFTPUBLIC_DATESET;
		
		/// <summary>
		/// All fields keep their defaults: ID is 0, USID is null, and every time and date value is
		/// null until set or loaded.
		/// </summary>
		public PayRollSetShiftPublic()
		{
		}
		
		/// <summary>
		/// Storage makes LINQ to SQL write _ID directly when materializing rows or syncing, so
		/// loading raises no change events; AutoSync.OnInsert reads the identity value back into
		/// _ID right after the insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// The guard means assigning the value already held raises no events, so the change
				// tracker does not mark the row as modified.
				if ((this._ID != value))
				{
					// PropertyChanging must fire before the field changes, because a tracking
					// DataContext takes its snapshot of original values at that moment; reversing
					// these steps would record the new value as the original.
					this.SendPropertyChanging();
					this._ID = value;
					// The name passed here must match the property name exactly, or listeners such
					// as data bindings will not refresh the right member.
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// String inequality here is ordinal and case-sensitive, so changing "abc" to "ABC" counts
		/// as a change and raises both events, while setting null on an already null value does
		/// not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="NVarChar(20)")]
		public string USID
		{
			get
			{
				return this._USID;
			}
			set
			{
				// Null and non-null are treated as different, so clearing a set value (for
				// example, "A1" to null) raises both events and marks the row modified.
				if ((this._USID != value))
				{
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
				}
			}
		}
		
		/// <summary>
		/// The lifted != on nullable TimeSpan treats two nulls as equal and null versus any value
		/// as different; for example, setting 08:00 when 08:00 is stored does nothing, while
		/// setting null when 08:00 is stored raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INSAT1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT1
		{
			get
			{
				return this._SETSHIFTPUBLIC_INSAT1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INSAT1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_INSAT1 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_INSAT1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INSAT2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSAT2
		{
			get
			{
				return this._SETSHIFTPUBLIC_INSAT2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INSAT2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_INSAT2 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_INSAT2");
				}
			}
		}
		
		/// <summary>
		/// The OUT values are stored independently of the IN values; no setter compares an OUT time
		/// with its IN time or checks that columns 1 and 2 are in any order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTSAT1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT1
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTSAT1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTSAT1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_OUTSAT1 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_OUTSAT1");
				}
			}
		}
		
		/// <summary>
		/// SQL Time only holds values from 00:00:00 up to just under 24:00:00, yet the setter
		/// accepts any TimeSpan, so a value such as 1.02:00:00 or a negative span is stored here
		/// and only fails when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTSAT2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSAT2
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTSAT2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTSAT2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_OUTSAT2 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_OUTSAT2");
				}
			}
		}
		
		/// <summary>
		/// The SUN group repeats the SAT pattern exactly; each of the four properties per day code
		/// is independent, so a caller that needs a complete pair must set both the IN and OUT
		/// values itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INSUN1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN1
		{
			get
			{
				return this._SETSHIFTPUBLIC_INSUN1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INSUN1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_INSUN1 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_INSUN1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INSUN2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INSUN2
		{
			get
			{
				return this._SETSHIFTPUBLIC_INSUN2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INSUN2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_INSUN2 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_INSUN2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTSUN1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN1
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTSUN1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTSUN1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_OUTSUN1 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_OUTSUN1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTSUN2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTSUN2
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTSUN2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTSUN2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_OUTSUN2 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_OUTSUN2");
				}
			}
		}
		
		/// <summary>
		/// Every day-code group has the same column layout, so any code that reads these values by
		/// day must pick the matching property name, because none of the members can be addressed
		/// by an index or a parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INMON1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON1
		{
			get
			{
				return this._SETSHIFTPUBLIC_INMON1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INMON1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_INMON1 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_INMON1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INMON2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INMON2
		{
			get
			{
				return this._SETSHIFTPUBLIC_INMON2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INMON2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_INMON2 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_INMON2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTMON1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON1
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTMON1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTMON1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_OUTMON1 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_OUTMON1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTMON2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTMON2
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTMON2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTMON2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_OUTMON2 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_OUTMON2");
				}
			}
		}
		
		/// <summary>
		/// As with the other groups, a null in any of these four columns is kept as NULL and is not
		/// turned into a zero time span.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INTUE1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE1
		{
			get
			{
				return this._SETSHIFTPUBLIC_INTUE1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INTUE1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_INTUE1 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_INTUE1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INTUE2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTUE2
		{
			get
			{
				return this._SETSHIFTPUBLIC_INTUE2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INTUE2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_INTUE2 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_INTUE2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTTUE1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE1
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTTUE1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTTUE1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_OUTTUE1 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_OUTTUE1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTTUE2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTUE2
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTTUE2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTTUE2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_OUTTUE2 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_OUTTUE2");
				}
			}
		}
		
		/// <summary>
		/// The WEN group is spelled as it appears in the column names; the Storage and property
		/// names must stay in step with the mapped columns, or the mapping will fail at runtime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INWEN1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN1
		{
			get
			{
				return this._SETSHIFTPUBLIC_INWEN1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INWEN1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_INWEN1 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_INWEN1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INWEN2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INWEN2
		{
			get
			{
				return this._SETSHIFTPUBLIC_INWEN2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INWEN2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_INWEN2 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_INWEN2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTWEN1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN1
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTWEN1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTWEN1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_OUTWEN1 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_OUTWEN1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTWEN2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTWEN2
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTWEN2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTWEN2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_OUTWEN2 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_OUTWEN2");
				}
			}
		}
		
		/// <summary>
		/// The THUR code uses four letters while other codes use three, so name-based lookups
		/// cannot assume a fixed-width day code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INTHUR1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR1
		{
			get
			{
				return this._SETSHIFTPUBLIC_INTHUR1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INTHUR1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_INTHUR1 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_INTHUR1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INTHUR2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INTHUR2
		{
			get
			{
				return this._SETSHIFTPUBLIC_INTHUR2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INTHUR2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_INTHUR2 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_INTHUR2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTTHUR1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR1
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTTHUR1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTTHUR1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_OUTTHUR1 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_OUTTHUR1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTTHUR2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTTHUR2
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTTHUR2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTTHUR2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_OUTTHUR2 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_OUTTHUR2");
				}
			}
		}
		
		/// <summary>
		/// The FRI group ends the sequence of day codes; the four columns follow the same IN1, IN2,
		/// OUT1, OUT2 order as every other day.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INFRI1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI1
		{
			get
			{
				return this._SETSHIFTPUBLIC_INFRI1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INFRI1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_INFRI1 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_INFRI1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_INFRI2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_INFRI2
		{
			get
			{
				return this._SETSHIFTPUBLIC_INFRI2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_INFRI2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_INFRI2 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_INFRI2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTFRI1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI1
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTFRI1;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTFRI1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_OUTFRI1 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_OUTFRI1");
				}
			}
		}
		
		/// <summary>
		/// This is the last of the 28 time properties; SETSHIFTPUBLIC_DATESET below is the only
		/// date-typed member.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_OUTFRI2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPUBLIC_OUTFRI2
		{
			get
			{
				return this._SETSHIFTPUBLIC_OUTFRI2;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_OUTFRI2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_OUTFRI2 = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_OUTFRI2");
				}
			}
		}
		
		/// <summary>
		/// The nullable DateTime comparison follows the same lifted rules as the time properties,
		/// so two values on the same day but at different times count as a change here even though
		/// SQL Date would store them the same.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPUBLIC_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> SETSHIFTPUBLIC_DATESET
		{
			get
			{
				return this._SETSHIFTPUBLIC_DATESET;
			}
			set
			{
				if ((this._SETSHIFTPUBLIC_DATESET != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPUBLIC_DATESET = value;
					this.SendPropertyChanged("SETSHIFTPUBLIC_DATESET");
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL subscribes to this event when the entity implements INotifyPropertyChanging,
		/// so the context can take snapshots of changed entities only, without copying every loaded
		/// object.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the backing field holds the new value, so a handler that reads the property
		/// sees the updated value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Checking for subscribers first avoids a NullReferenceException when the object is not
		/// attached to a context and nothing has subscribed; being virtual, it can be overridden by
		/// a subclass.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notification, this allocates new args on every call so that the
		/// specific property name reaches subscribers.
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
