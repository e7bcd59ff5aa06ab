/*
 * Maps one row of the dbo.PayRollLegalStatusPublic table to a LINQ to SQL entity, with each public
 * property standing for one column. Every property reads a private backing field. Its setter
 * compares the new value with the stored one and acts only when they differ: it raises
 * PropertyChanging, writes the field, then raises PropertyChanged with the property's name. The
 * two protected Send methods at the end carry those notifications, so any subscriber learns of an
 * edit before and after it happens, in that order. Every column except the identity key is
 * nullable, so null means no value is stored.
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
	/// The Name includes the dbo schema, so a DataContext reads and writes exactly that table. The
	/// class has no base type, only the two notification interfaces, which LINQ to SQL can use to
	/// learn that an entity is about to change instead of keeping a copy of each loaded entity to
	/// compare against.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollLegalStatusPublic")]
	public class PayRollLegalStatusPublic : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every object and every setter, so raising PropertyChanging
		/// allocates nothing. Its empty property name tells listeners only that something is about
		/// to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity key. It stays 0 on a new object until an insert reads the
		/// database-generated value back, as set up by the ID column attribute.
		/// </summary>
		private int _ID;
		
		/// <summary>
		/// The column allows 20 characters. Nothing in this class shortens or checks a longer
		/// string, so that limit is left to the database when changes are saved.
		/// </summary>
		private string _USID;
		
		/// <summary>
		/// Float columns map to nullable double fields like this one. Each starts as null, which is
		/// what an empty column stores.
		/// </summary>
		private System.Nullable<double> _LEGALSTATUSPUBLIC_BRWORKRS;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_FAMILYFAVORATES;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_NAOVERTIME;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_FAOVERTIME;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ANWORK;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_AMISSION;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ATDEDUCTED;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_APLEAVE;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_MEXTRA;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_MEABSENTEEISM;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_MREWARD;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_MFEE;
		
		/// <summary>
		/// Time columns map to nullable TimeSpan fields, which hold a time of day read from the
		/// column.
		/// </summary>
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_NSWHOURS;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_NEWHOURS;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_AHOUSING;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_AFOOD;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_TBTHURSDAY;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_TETHURSDAY;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ALUNCH;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_CRAMOUNT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ADRINSURANCE;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_MLOAN;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_AHPMOUNTH;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_YEARS;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_YEARS_DAY;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_FESTIVE_DAY;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_AGIFT;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_STNSHIFT;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_ETNSHIFT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ASHIFT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_EFFICIENCY;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_PERSUASIVE;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_MADVANCE;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_BON;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_TRANSPORTATION;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ABSENTPERCENT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_OTHERS;
		
		/// <summary>
		/// Backed by a Date column, unlike RecycleDateSet further down, so only the calendar day is
		/// kept in the database.
		/// </summary>
		private System.Nullable<System.DateTime> _LEGALSTATUSPUBLIC_DATESET;
		
		/// <summary>
		/// Bit columns map to nullable bools, which gives three states: true, false, and null for
		/// nothing stored.
		/// </summary>
		private System.Nullable<bool> _LEGALSTATUSPUBLICFLAGREGOVERMODEL;
		
		private System.Nullable<bool> _LEGALSTATUSPUBLIC_FLAGABSENTMODEL;
		
		private System.Nullable<bool> _LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_BimehBroWork;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_DLAW;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_AAD;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_RefahAndAngize;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_YearsTaxPercentMonthly;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_DaylyFee;
		
		/// <summary>
		/// This group holds the only Bit, Int and DateTime fields besides ID and the flag fields
		/// above. No code in this class sets any of them on its own.
		/// </summary>
		private System.Nullable<bool> _LEGALSTATUSPUBLIC_Recycle;
		
		/// <summary>
		/// Int columns map to nullable int, so zero and null stay distinct values.
		/// </summary>
		private System.Nullable<int> _LEGALSTATUSPUBLIC_RecycleID;
		
		private System.Nullable<int> _LEGALSTATUSPUBLIC_RecycleUSID;
		
		private System.Nullable<System.DateTime> _LEGALSTATUSPUBLIC_RecycleDateSet;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_AverageDaylyKarkard;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_Insurance;
		
		private System.Nullable<bool> _LEGALSTATUSPUBLIC_ThursdayBool;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_ThursdayTime;
		
		private System.Nullable<double> _LEGALSTATUSPUBLIC_FinancialAssistance;
		
		/// <summary>
		/// Leaves every field at its default: ID is 0, USID is null and every nullable column is
		/// null. No events fire here, because nothing assigns through the setters.
		/// </summary>
		public PayRollLegalStatusPublic()
		{
		}
		
		/// <summary>
		/// IDENTITY with IsDbGenerated means the database picks the key when the row is inserted.
		/// AutoSync.OnInsert makes LINQ to SQL copy that key back into _ID after SubmitChanges, so
		/// ID reads 0 until then. Storage points LINQ to SQL at the field itself, so loading rows
		/// fills fields without calling setters or raising events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				// For the nullable properties below, the getter returns a copy of a value type, so
				// a caller cannot change the stored value through what it receives.
				return this._ID;
			}
			set
			{
				// This guard makes assigning the current value a no-op, with no events and nothing
				// reported as changed. For example, with _ID at 5, setting 5 does nothing, while
				// setting 6 fires both events around the write.
				if ((this._ID != value))
				{
					// Raised before the write, so a listener that runs now can still read the old
					// value.
					this.SendPropertyChanging();
					this._ID = value;
					// This string must match the property name exactly, because listeners compare
					// it as text. Renaming the property without changing this string leaves
					// bindings unnotified.
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// There is no NOT NULL, so the column accepts null, and null is what a new object holds.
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
				// String != compares contents ordinally and case-sensitively. Changing "ab" to
				// "AB" counts as a change, assigning an equal string held in a different instance
				// does not, and going from null to "" counts as a change.
				if ((this._USID != value))
				{
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
				}
			}
		}
		
		/// <summary>
		/// DbType Float is a double-precision column, which matches System.Nullable&lt;double&gt;
		/// without losing precision in either direction.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_BRWORKRS", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_BRWORKRS
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_BRWORKRS;
			}
			set
			{
				// The lifted != on nullable doubles treats two nulls as equal and null against any
				// number as different, so null to 0 fires events. NaN is unequal to itself, so
				// assigning NaN over a stored NaN fires the events every time.
				if ((this._LEGALSTATUSPUBLIC_BRWORKRS != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_BRWORKRS = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_BRWORKRS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_FAMILYFAVORATES", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_FAMILYFAVORATES
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_FAMILYFAVORATES;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_FAMILYFAVORATES != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_FAMILYFAVORATES = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_FAMILYFAVORATES");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_NAOVERTIME", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_NAOVERTIME
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_NAOVERTIME;
			}
			set
			{
				// The comparison is exact, with no tolerance. With 1.5 stored, assigning 1.5 does
				// nothing, but assigning 1.5000001 fires both events.
				if ((this._LEGALSTATUSPUBLIC_NAOVERTIME != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_NAOVERTIME = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_NAOVERTIME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_FAOVERTIME", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_FAOVERTIME
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_FAOVERTIME;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_FAOVERTIME != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_FAOVERTIME = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_FAOVERTIME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ANWORK", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ANWORK
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ANWORK;
			}
			set
			{
				// No setter here checks ranges, so negative amounts and zero are stored and saved
				// just as given.
				if ((this._LEGALSTATUSPUBLIC_ANWORK != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_ANWORK = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_ANWORK");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AMISSION", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AMISSION
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_AMISSION;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_AMISSION != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_AMISSION = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_AMISSION");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ATDEDUCTED", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ATDEDUCTED
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ATDEDUCTED;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_ATDEDUCTED != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_ATDEDUCTED = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_ATDEDUCTED");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_APLEAVE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_APLEAVE
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_APLEAVE;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_APLEAVE != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_APLEAVE = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_APLEAVE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_MEXTRA", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MEXTRA
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_MEXTRA;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_MEXTRA != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_MEXTRA = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_MEXTRA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_MEABSENTEEISM", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MEABSENTEEISM
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_MEABSENTEEISM;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_MEABSENTEEISM != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_MEABSENTEEISM = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_MEABSENTEEISM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_MREWARD", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MREWARD
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_MREWARD;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_MREWARD != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_MREWARD = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_MREWARD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_MFEE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MFEE
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_MFEE;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_MFEE != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_MFEE = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_MFEE");
				}
			}
		}
		
		/// <summary>
		/// The SQL time type runs from midnight up to just under 24 hours. The setter does not
		/// check that range, so a value such as 25 hours or a negative span passes here and only
		/// meets the column's limits when it is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_NSWHOURS", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_NSWHOURS
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_NSWHOURS;
			}
			set
			{
				// Nullable TimeSpan equality compares ticks, so 480 minutes equals a stored
				// 08:00:00 and fires nothing.
				if ((this._LEGALSTATUSPUBLIC_NSWHOURS != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_NSWHOURS = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_NSWHOURS");
				}
			}
		}
		
		/// <summary>
		/// No setter in this class relates one column to another. Any pairing among these time
		/// columns, such as one being earlier than another, is left to callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_NEWHOURS", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_NEWHOURS
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_NEWHOURS;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_NEWHOURS != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_NEWHOURS = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_NEWHOURS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AHOUSING", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AHOUSING
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_AHOUSING;
			}
			set
			{
				// Each property raises its own pair of events, so setting several columns in a row
				// fires one pair per column that actually changed.
				if ((this._LEGALSTATUSPUBLIC_AHOUSING != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_AHOUSING = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_AHOUSING");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AFOOD", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AFOOD
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_AFOOD;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_AFOOD != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_AFOOD = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_AFOOD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_TBTHURSDAY", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_TBTHURSDAY
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_TBTHURSDAY;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_TBTHURSDAY != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_TBTHURSDAY = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_TBTHURSDAY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_TETHURSDAY", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_TETHURSDAY
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_TETHURSDAY;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_TETHURSDAY != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_TETHURSDAY = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_TETHURSDAY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ALUNCH", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ALUNCH
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ALUNCH;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_ALUNCH != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_ALUNCH = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_ALUNCH");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_CRAMOUNT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_CRAMOUNT
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_CRAMOUNT;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_CRAMOUNT != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_CRAMOUNT = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_CRAMOUNT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ADRINSURANCE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ADRINSURANCE
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ADRINSURANCE;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_ADRINSURANCE != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_ADRINSURANCE = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_ADRINSURANCE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_MLOAN", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MLOAN
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_MLOAN;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_MLOAN != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_MLOAN = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_MLOAN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AHPMOUNTH", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AHPMOUNTH
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_AHPMOUNTH;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_AHPMOUNTH != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_AHPMOUNTH = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_AHPMOUNTH");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_YEARS", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_YEARS
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_YEARS;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_YEARS != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_YEARS = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_YEARS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_YEARS_DAY", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_YEARS_DAY
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_YEARS_DAY;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_YEARS_DAY != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_YEARS_DAY = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_YEARS_DAY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_FESTIVE_DAY", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_FESTIVE_DAY
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_FESTIVE_DAY;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_FESTIVE_DAY != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_FESTIVE_DAY = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_FESTIVE_DAY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AGIFT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AGIFT
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_AGIFT;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_AGIFT != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_AGIFT = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_AGIFT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_STNSHIFT", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_STNSHIFT
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_STNSHIFT;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_STNSHIFT != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_STNSHIFT = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_STNSHIFT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ETNSHIFT", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_ETNSHIFT
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ETNSHIFT;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_ETNSHIFT != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_ETNSHIFT = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_ETNSHIFT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ASHIFT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ASHIFT
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ASHIFT;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_ASHIFT != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_ASHIFT = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_ASHIFT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_EFFICIENCY", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_EFFICIENCY
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_EFFICIENCY;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_EFFICIENCY != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_EFFICIENCY = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_EFFICIENCY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_PERSUASIVE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_PERSUASIVE
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_PERSUASIVE;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_PERSUASIVE != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_PERSUASIVE = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_PERSUASIVE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_MADVANCE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MADVANCE
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_MADVANCE;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_MADVANCE != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_MADVANCE = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_MADVANCE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_BON", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_BON
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_BON;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_BON != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_BON = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_BON");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_TRANSPORTATION", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_TRANSPORTATION
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_TRANSPORTATION;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_TRANSPORTATION != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_TRANSPORTATION = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_TRANSPORTATION");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ABSENTPERCENT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ABSENTPERCENT
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ABSENTPERCENT;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_ABSENTPERCENT != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_ABSENTPERCENT = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_ABSENTPERCENT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_OTHERS", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_OTHERS
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_OTHERS;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_OTHERS != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_OTHERS = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_OTHERS");
				}
			}
		}
		
		/// <summary>
		/// DbType Date keeps only the day. A value set with a time of 14:30 holds that time in
		/// memory, but after a save and reload it reads back as midnight of the same day.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> LEGALSTATUSPUBLIC_DATESET
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_DATESET;
			}
			set
			{
				// DateTime equality compares ticks and ignores Kind. The same clock time marked
				// Local and then Utc therefore counts as unchanged and raises nothing.
				if ((this._LEGALSTATUSPUBLIC_DATESET != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_DATESET = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_DATESET");
				}
			}
		}
		
		/// <summary>
		/// This property keeps the field's spelling, with no underscore after PUBLIC, unlike its
		/// neighbours. Code that refers to it by name, or binds to the string passed below, must
		/// use that exact spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLICFLAGREGOVERMODEL", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPUBLICFLAGREGOVERMODEL
		{
			get
			{
				return this._LEGALSTATUSPUBLICFLAGREGOVERMODEL;
			}
			set
			{
				// For nullable bools, null, false and true are three distinct values, so moving
				// from null to false fires both events.
				if ((this._LEGALSTATUSPUBLICFLAGREGOVERMODEL != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLICFLAGREGOVERMODEL = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLICFLAGREGOVERMODEL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_FLAGABSENTMODEL", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPUBLIC_FLAGABSENTMODEL
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_FLAGABSENTMODEL;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_FLAGABSENTMODEL != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_FLAGABSENTMODEL = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_FLAGABSENTMODEL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_BimehBroWork", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_BimehBroWork
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_BimehBroWork;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_BimehBroWork != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_BimehBroWork = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_BimehBroWork");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_DLAW", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_DLAW
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_DLAW;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_DLAW != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_DLAW = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_DLAW");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AAD", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AAD
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_AAD;
			}
			set
			{
				// Zero and null are distinct here. Clearing a stored 0 to null fires both events,
				// and the column then saves as empty rather than as zero.
				if ((this._LEGALSTATUSPUBLIC_AAD != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_AAD = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_AAD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_RefahAndAngize", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_RefahAndAngize
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_RefahAndAngize;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_RefahAndAngize != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_RefahAndAngize = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_RefahAndAngize");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_YearsTaxPercentMonthly", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_YearsTaxPercentMonthly
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_YearsTaxPercentMonthly;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_YearsTaxPercentMonthly != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_YearsTaxPercentMonthly = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_YearsTaxPercentMonthly");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_DaylyFee", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_DaylyFee
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_DaylyFee;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_DaylyFee != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_DaylyFee = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_DaylyFee");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_Recycle", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPUBLIC_Recycle
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_Recycle;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_Recycle != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_Recycle = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_Recycle");
				}
			}
		}
		
		/// <summary>
		/// Typed Int rather than Float like most columns, and nullable because NOT NULL is absent.
		/// Nothing in this class links this value to ID or to any other row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_RecycleID", DbType="Int")]
		public System.Nullable<int> LEGALSTATUSPUBLIC_RecycleID
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_RecycleID;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_RecycleID != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_RecycleID = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_RecycleID");
				}
			}
		}
		
		/// <summary>
		/// This column is Int while the USID column is NVarChar(20), so comparing the two needs a
		/// conversion in the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_RecycleUSID", DbType="Int")]
		public System.Nullable<int> LEGALSTATUSPUBLIC_RecycleUSID
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_RecycleUSID;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_RecycleUSID = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_RecycleUSID");
				}
			}
		}
		
		/// <summary>
		/// A DateTime column, so the time of day is kept, unlike DATESET's Date column. SQL Server
		/// datetime stores times in steps of about 3 milliseconds, so a reloaded value may differ
		/// from the one set in its last digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> LEGALSTATUSPUBLIC_RecycleDateSet
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_RecycleDateSet;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_RecycleDateSet = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AverageDaylyKarkard", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_AverageDaylyKarkard
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_AverageDaylyKarkard;
			}
			set
			{
				// As with the other time properties, 1.5 hours set as 90 minutes equals a stored
				// 01:30:00 and raises nothing.
				if ((this._LEGALSTATUSPUBLIC_AverageDaylyKarkard != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_AverageDaylyKarkard = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_AverageDaylyKarkard");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_Insurance", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_Insurance
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_Insurance;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_Insurance != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_Insurance = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_Insurance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ThursdayBool", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPUBLIC_ThursdayBool
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ThursdayBool;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_ThursdayBool != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_ThursdayBool = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_ThursdayBool");
				}
			}
		}
		
		/// <summary>
		/// No code here ties this Time column to the Bit column above it. Each is set, tracked and
		/// saved on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ThursdayTime", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_ThursdayTime
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ThursdayTime;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_ThursdayTime != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_ThursdayTime = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_ThursdayTime");
				}
			}
		}
		
		/// <summary>
		/// This is the last mapped column. Adding a column means adding a field, a property whose
		/// Storage names that field exactly, and a matching name string passed to
		/// SendPropertyChanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_FinancialAssistance", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_FinancialAssistance
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_FinancialAssistance;
			}
			set
			{
				if ((this._LEGALSTATUSPUBLIC_FinancialAssistance != value))
				{
					this.SendPropertyChanging();
					this._LEGALSTATUSPUBLIC_FinancialAssistance = value;
					this.SendPropertyChanged("LEGALSTATUSPUBLIC_FinancialAssistance");
				}
			}
		}
		
		/// <summary>
		/// Raised before each real change with an empty property name. A DataContext tracking this
		/// entity can subscribe to it to learn that an edit is coming.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each real change with the property's name, which is what data binding
		/// listens for.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can add work before any property changes. An override that skips
		/// the base call stops the event from reaching subscribers. With no subscribers, the method
		/// does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Every property passes the same shared empty-name args, so a handler cannot tell
				// from this event which column is about to change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called only after the field holds the new value, so handlers that read the property see
		/// the update. Like its partner, it can be overridden by a subclass.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is created for each call, carrying the exact name string the
				// setter passed in.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
