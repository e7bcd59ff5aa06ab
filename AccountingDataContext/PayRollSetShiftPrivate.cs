/*
 * Maps one row of dbo.PayRollSetShiftPrivate to a change-tracked LINQ to SQL entity. Beside an
 * identity ID, USID, PERSONALID and a date, it holds four nullable time columns, IN1, IN2, OUT1
 * and OUT2, for each of the day prefixes SAT, SUN, MON, TUE, WEN, THUR and FRI. Every column
 * setter skips equal values; otherwise it raises PropertyChanging, stores the value and raises
 * PropertyChanged with the property's name, with no extensibility hooks. Two associations to
 * PayRollPersonal share the PERSONALID key. Their setters keep the other side's collections in
 * step and write the key directly, so PERSONALID itself may be set only while neither association
 * holds a value.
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
	/// <summary>
	/// Because the class is not declared partial, no other file can add hooks or members to it.
	/// LINQ to SQL reads the table and column mapping from these attributes.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollSetShiftPrivate")]
	public class PayRollSetShiftPrivate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single PropertyChanging argument with an empty name serves all setters, so listeners
		/// cannot tell which column is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _USID;
		
		private System.Nullable<int> _PERSONALID;
		
		/// <summary>
		/// All 28 day fields map to SQL Server time columns; null means the column holds NULL.
		/// </summary>
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INSAT1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INSAT2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTSAT1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTSAT2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INSUN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INSUN2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTSUN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTSUN2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INMON1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INMON2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTMON1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTMON2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INTUE1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INTUE2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTTUE1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTTUE2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INWEN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INWEN2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTWEN1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTWEN2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INTHUR1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INTHUR2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTTHUR1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTTHUR2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INFRI1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_INFRI2;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTFRI1;
		
		private System.Nullable<System.TimeSpan> _SETSHIFTPRIVATE_OUTFRI2;
		
		private System.Nullable<System.DateTime> _SETSHIFTPRIVATE_DATESET;
		
		/// <summary>
		/// Both references reach PayRollPersonal through the same PERSONALID. Each has its own
		/// collection on the other side, PayRollSetShiftPrivates and PayRollSetShiftPrivates1.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal;
		
		private EntityRef<PayRollPersonal> _PayRollPersonal1;
		
		public PayRollSetShiftPrivate()
		{
			// The references start unloaded and unassigned, which is what lets PERSONALID be
			// written directly on a new object.
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
		}
		
		/// <summary>
		/// Identity key: the database picks it on insert, and AutoSync.OnInsert copies it back once
		/// the row is inserted, so a new object reads 0 until then.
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
				// Setting the same ID again returns early and raises no events, so the object is
				// not marked as changed.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// In this class USID is a string of up to 20 characters.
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
				// String != compares contents, so assigning an equal string held in another
				// instance does nothing.
				if ((this._USID != value))
				{
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONALID", DbType="Int")]
		public System.Nullable<int> PERSONALID
		{
			get
			{
				return this._PERSONALID;
			}
			set
			{
				// Null against null is equal, so writing null to an empty key raises nothing; a
				// change from 3 to null goes through.
				if ((this._PERSONALID != value))
				{
					// After either association has been loaded or assigned, a direct change would
					// leave the key naming a different person than the held object, so it throws;
					// change the association instead.
					if (this._PayRollPersonal.HasLoadedOrAssignedValue || this._PayRollPersonal1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The throw comes before PropertyChanging, so a rejected write leaves no
					// change recorded.
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
				}
			}
		}
		
		/// <summary>
		/// SQL Server time holds values from zero up to just under 24 hours, so a TimeSpan outside
		/// that range, such as a negative one or 1.02:00:00, has no valid column value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INSAT1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSAT1
		{
			get
			{
				return this._SETSHIFTPRIVATE_INSAT1;
			}
			set
			{
				// TimeSpan equality is by ticks: 08:00:00 against 08:00:00 skips the update, while
				// 08:00:00 against 08:00:01 raises both events.
				if ((this._SETSHIFTPRIVATE_INSAT1 != value))
				{
					// PropertyChanging is raised before the write so a change tracker can capture
					// the old time first; swapping these steps would lose the original value.
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_INSAT1 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_INSAT1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INSAT2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSAT2
		{
			get
			{
				return this._SETSHIFTPRIVATE_INSAT2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_INSAT2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_INSAT2 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_INSAT2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTSAT1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT1
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTSAT1;
			}
			set
			{
				// Setting null stores NULL, so going from 17:30 to null counts as a change and
				// raises both events.
				if ((this._SETSHIFTPRIVATE_OUTSAT1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_OUTSAT1 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_OUTSAT1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTSAT2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSAT2
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTSAT2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTSAT2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_OUTSAT2 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_OUTSAT2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INSUN1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSUN1
		{
			get
			{
				return this._SETSHIFTPRIVATE_INSUN1;
			}
			set
			{
				// Each time column is set on its own; nothing here compares it with any other
				// column, so the pairing of IN and OUT values rests with the caller.
				if ((this._SETSHIFTPRIVATE_INSUN1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_INSUN1 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_INSUN1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INSUN2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INSUN2
		{
			get
			{
				return this._SETSHIFTPRIVATE_INSUN2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_INSUN2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_INSUN2 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_INSUN2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTSUN1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN1
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTSUN1;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTSUN1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_OUTSUN1 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_OUTSUN1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTSUN2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTSUN2
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTSUN2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTSUN2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_OUTSUN2 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_OUTSUN2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INMON1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INMON1
		{
			get
			{
				return this._SETSHIFTPRIVATE_INMON1;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_INMON1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_INMON1 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_INMON1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INMON2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INMON2
		{
			get
			{
				return this._SETSHIFTPRIVATE_INMON2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_INMON2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_INMON2 = value;
					// The name passed must match the property's own name, since listeners such as
					// data binding look the property up by it.
					this.SendPropertyChanged("SETSHIFTPRIVATE_INMON2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTMON1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON1
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTMON1;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTMON1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_OUTMON1 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_OUTMON1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTMON2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTMON2
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTMON2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTMON2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_OUTMON2 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_OUTMON2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INTUE1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE1
		{
			get
			{
				return this._SETSHIFTPRIVATE_INTUE1;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_INTUE1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_INTUE1 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_INTUE1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INTUE2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTUE2
		{
			get
			{
				return this._SETSHIFTPRIVATE_INTUE2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_INTUE2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_INTUE2 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_INTUE2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTTUE1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE1
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTTUE1;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTTUE1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_OUTTUE1 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_OUTTUE1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTTUE2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTUE2
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTTUE2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTTUE2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_OUTTUE2 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_OUTTUE2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INWEN1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN1
		{
			get
			{
				return this._SETSHIFTPRIVATE_INWEN1;
			}
			set
			{
				// ColumnAttribute gives no Name, so the SQL column name is taken from the property
				// name as written, day prefix included.
				if ((this._SETSHIFTPRIVATE_INWEN1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_INWEN1 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_INWEN1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INWEN2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INWEN2
		{
			get
			{
				return this._SETSHIFTPRIVATE_INWEN2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_INWEN2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_INWEN2 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_INWEN2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTWEN1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN1
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTWEN1;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTWEN1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_OUTWEN1 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_OUTWEN1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTWEN2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTWEN2
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTWEN2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTWEN2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_OUTWEN2 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_OUTWEN2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INTHUR1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR1
		{
			get
			{
				return this._SETSHIFTPRIVATE_INTHUR1;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_INTHUR1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_INTHUR1 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_INTHUR1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INTHUR2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INTHUR2
		{
			get
			{
				return this._SETSHIFTPRIVATE_INTHUR2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_INTHUR2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_INTHUR2 = value;
					// Each setter notifies only its own property; a listener watching several day
					// columns must handle each name separately.
					this.SendPropertyChanged("SETSHIFTPRIVATE_INTHUR2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTTHUR1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR1
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTTHUR1;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTTHUR1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_OUTTHUR1 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_OUTTHUR1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTTHUR2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTTHUR2
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTTHUR2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTTHUR2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_OUTTHUR2 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_OUTTHUR2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INFRI1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INFRI1
		{
			get
			{
				return this._SETSHIFTPRIVATE_INFRI1;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_INFRI1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_INFRI1 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_INFRI1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_INFRI2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_INFRI2
		{
			get
			{
				return this._SETSHIFTPRIVATE_INFRI2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_INFRI2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_INFRI2 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_INFRI2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTFRI1", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI1
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTFRI1;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTFRI1 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_OUTFRI1 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_OUTFRI1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_OUTFRI2", DbType="Time")]
		public System.Nullable<System.TimeSpan> SETSHIFTPRIVATE_OUTFRI2
		{
			get
			{
				return this._SETSHIFTPRIVATE_OUTFRI2;
			}
			set
			{
				if ((this._SETSHIFTPRIVATE_OUTFRI2 != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_OUTFRI2 = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_OUTFRI2");
				}
			}
		}
		
		/// <summary>
		/// Date column: the time part of a DateTime set here is dropped on save, so 12:45 on a day
		/// reads back as midnight of that day.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTPRIVATE_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> SETSHIFTPRIVATE_DATESET
		{
			get
			{
				return this._SETSHIFTPRIVATE_DATESET;
			}
			set
			{
				// DateTime equality includes the time of day, so changing only the time still
				// raises events even though the stored date would not change.
				if ((this._SETSHIFTPRIVATE_DATESET != value))
				{
					this.SendPropertyChanging();
					this._SETSHIFTPRIVATE_DATESET = value;
					this.SendPropertyChanged("SETSHIFTPRIVATE_DATESET");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollSetShiftPrivate", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// The HasLoadedOrAssignedValue test lets the first null assignment on a fresh
				// object run. Previous and new values are both null, yet the reference becomes
				// assigned and _PERSONALID becomes null, after which direct PERSONALID writes
				// throw.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before the row leaves the old owner's
						// PayRollSetShiftPrivates, so if that removal sets this property back to
						// null, the guard sees no change and the call ends.
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollSetShiftPrivates.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						// The row is added to the new owner's collection only after Entity is set,
						// so a callback assigning the same owner finds nothing to do.
						value.PayRollSetShiftPrivates.Add(this);
						// The key is copied into the field directly, skipping the PERSONALID
						// setter and its exception; only a PayRollPersonal event is raised, none
						// for PERSONALID.
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						// Detaching clears the key, so PERSONALID 12 becomes null.
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollSetShiftPrivate1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal1
		{
			get
			{
				return this._PayRollPersonal1.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal1.Entity;
				if (((previousValue != value) 
							|| (this._PayRollPersonal1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal1.Entity = null;
						// This side uses PayRollSetShiftPrivates1 on the owner, so the two
						// associations keep separate collections even though they share one key.
						previousValue.PayRollSetShiftPrivates1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollSetShiftPrivates1.Add(this);
						// Writes the same _PERSONALID as PayRollPersonal, so the association
						// assigned last decides the stored key: setting PayRollPersonal to person
						// 4 and then PayRollPersonal1 to person 9 leaves PERSONALID at 9.
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// Subscribers are checked first because invoking an event with none would throw
			// NullReferenceException.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Each call makes new args carrying the property name, unlike the shared changing
				// args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
