#pragma warning disable 1591

namespace Report.Class
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public partial class PersonalTableNew
	{
		
		/// <summary>
		/// SQL float maps to double, and the nullable wrapper keeps a database NULL as null instead
		/// of turning it into zero, so a missing value stays distinguishable from 0.0 after a round
		/// trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADVANCED_STATE_CAL", DbType="Float")]
		public System.Nullable<double> ADVANCED_STATE_CAL
		{
			// Returns the field unchanged. Lifted arithmetic on a null result stays null, so null
			// + 2.5 is null; callers that need a number unwrap with ?? or GetValueOrDefault first.
			get
			{
				return this._ADVANCED_STATE_CAL;
			}
			set
			{
				// The lifted != on double? treats two nulls as equal, so assigning null over null
				// skips the write. Null against 3.0 counts as a difference. NaN never equals
				// itself, so assigning NaN always writes.
				if ((this._ADVANCED_STATE_CAL != value))
				{
					this._ADVANCED_STATE_CAL = value;
				}
			}
		}
		
		/// <summary>
		/// SQL date keeps no time of day. A DateTime assigned here with a time portion keeps it in
		/// memory, but the column holds only the date part, so after a save and reload it reads
		/// back at midnight.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> ABSENT_DATESET
		{
			get
			{
				return this._ABSENT_DATESET;
			}
			set
			{
				// DateTime equality compares ticks only and ignores Kind, so assigning a value
				// that differs only in DateTimeKind is treated as no change and leaves the stored
				// value, including its Kind, in place.
				if ((this._ABSENT_DATESET != value))
				{
					this._ABSENT_DATESET = value;
				}
			}
		}
		
		/// <summary>
		/// SQL datetime starts at year 1753 and rounds to steps of about 3.33 ms. DateTime.MinValue
		/// cannot be written, and a time ending in .001 seconds is stored as .000.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InCycle_DATETIME", DbType="DateTime")]
		public System.Nullable<System.DateTime> InCycle_DATETIME
		{
			get
			{
				return this._InCycle_DATETIME;
			}
			set
			{
				if ((this._InCycle_DATETIME != value))
				{
					this._InCycle_DATETIME = value;
				}
			}
		}
		
		/// <summary>
		/// Follows the same datetime rules as InCycle_DATETIME. Nothing in this class links the two
		/// properties, so no ordering between them is checked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutCycle_DATETIME", DbType="DateTime")]
		public System.Nullable<System.DateTime> OutCycle_DATETIME
		{
			get
			{
				return this._OutCycle_DATETIME;
			}
			set
			{
				if ((this._OutCycle_DATETIME != value))
				{
					this._OutCycle_DATETIME = value;
				}
			}
		}
		
		/// <summary>
		/// An independent datetime column. Its relation to InCycle_DATETIME and OutCycle_DATETIME
		/// exists only in whatever query fills the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InShiftCycle_DATETIME", DbType="DateTime")]
		public System.Nullable<System.DateTime> InShiftCycle_DATETIME
		{
			get
			{
				return this._InShiftCycle_DATETIME;
			}
			set
			{
				if ((this._InShiftCycle_DATETIME != value))
				{
					this._InShiftCycle_DATETIME = value;
				}
			}
		}
		
		/// <summary>
		/// Same datetime mapping as InShiftCycle_DATETIME. It may be null while its counterpart is
		/// set, so code that pairs them must test each one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutShiftCycle_DATETIME", DbType="DateTime")]
		public System.Nullable<System.DateTime> OutShiftCycle_DATETIME
		{
			get
			{
				return this._OutShiftCycle_DATETIME;
			}
			set
			{
				if ((this._OutShiftCycle_DATETIME != value))
				{
					this._OutShiftCycle_DATETIME = value;
				}
			}
		}
		
		/// <summary>
		/// Uses the same datetime mapping, precision and lower bound as the other DateTime columns
		/// in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowDATETIME", DbType="DateTime")]
		public System.Nullable<System.DateTime> RowDATETIME
		{
			get
			{
				return this._RowDATETIME;
			}
			set
			{
				if ((this._RowDATETIME != value))
				{
					this._RowDATETIME = value;
				}
			}
		}
		
		/// <summary>
		/// SQL time accepts only values from zero up to just under 24 hours. A negative TimeSpan,
		/// or one of a day or more such as 1.01:00:00, is rejected when written rather than
		/// wrapped.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_ETIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> ABSENT_ETIME
		{
			get
			{
				return this._ABSENT_ETIME;
			}
			set
			{
				if ((this._ABSENT_ETIME != value))
				{
					this._ABSENT_ETIME = value;
				}
			}
		}
		
		/// <summary>
		/// ABSENT_STIME and ABSENT_ETIME are stored independently and never ordered here.
		/// Subtracting across midnight, such as 02:00 minus 22:00, gives -20:00, which a time
		/// column could not hold.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_STIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> ABSENT_STIME
		{
			get
			{
				return this._ABSENT_STIME;
			}
			set
			{
				if ((this._ABSENT_STIME != value))
				{
					this._ABSENT_STIME = value;
				}
			}
		}
		
		/// <summary>
		/// A date-only column. Its time of day is dropped on save, as with ABSENT_DATESET.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_EDATE", DbType="Date")]
		public System.Nullable<System.DateTime> ABSENT_EDATE
		{
			get
			{
				return this._ABSENT_EDATE;
			}
			set
			{
				if ((this._ABSENT_EDATE != value))
				{
					this._ABSENT_EDATE = value;
				}
			}
		}
		
		/// <summary>
		/// Kept separately from ABSENT_EDATE. The class neither checks that the two form a valid
		/// range nor fills one from the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_SDATE", DbType="Date")]
		public System.Nullable<System.DateTime> ABSENT_SDATE
		{
			get
			{
				return this._ABSENT_SDATE;
			}
			set
			{
				if ((this._ABSENT_SDATE != value))
				{
					this._ABSENT_SDATE = value;
				}
			}
		}
		
		/// <summary>
		/// A third date-only absence column beside ABSENT_SDATE and ABSENT_EDATE. No property here
		/// derives it from them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> ABSENT_DATE
		{
			get
			{
				return this._ABSENT_DATE;
			}
			set
			{
				if ((this._ABSENT_DATE != value))
				{
					this._ABSENT_DATE = value;
				}
			}
		}
		
		/// <summary>
		/// Each row's value stays under 24 hours, but summing rows in memory can pass a day. For
		/// example, 3 × 09:00 is 1.03:00:00, whose Hours is 3 while TotalHours is 27, so totals
		/// should read TotalHours.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_VALUETIME_1", DbType="Time")]
		public System.Nullable<System.TimeSpan> ABSENT_VALUETIME_1
		{
			get
			{
				return this._ABSENT_VALUETIME_1;
			}
			set
			{
				if ((this._ABSENT_VALUETIME_1 != value))
				{
					this._ABSENT_VALUETIME_1 = value;
				}
			}
		}
		
		/// <summary>
		/// A time column paired by suffix with TAjilEnter_VALUETIME_2. Both are nullable and mapped
		/// separately, so a row may carry either one without the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAjilEnter_VALUETIME_1", DbType="Time")]
		public System.Nullable<System.TimeSpan> TAjilEnter_VALUETIME_1
		{
			get
			{
				return this._TAjilEnter_VALUETIME_1;
			}
			set
			{
				if ((this._TAjilEnter_VALUETIME_1 != value))
				{
					this._TAjilEnter_VALUETIME_1 = value;
				}
			}
		}
		
		/// <summary>
		/// Same TimeSpan mapping and 24-hour limit as the other VALUETIME columns. The setter's
		/// lifted comparison treats null and 00:00 as different values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAjilExite_VALUETIME_1", DbType="Time")]
		public System.Nullable<System.TimeSpan> TAjilExite_VALUETIME_1
		{
			get
			{
				return this._TAjilExite_VALUETIME_1;
			}
			set
			{
				if ((this._TAjilExite_VALUETIME_1 != value))
				{
					this._TAjilExite_VALUETIME_1 = value;
				}
			}
		}
		
		/// <summary>
		/// Follows the _1 column's rules. No value here is computed from the _1 column, and both
		/// come only from the row or from callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAjilEnter_VALUETIME_2", DbType="Time")]
		public System.Nullable<System.TimeSpan> TAjilEnter_VALUETIME_2
		{
			get
			{
				return this._TAjilEnter_VALUETIME_2;
			}
			set
			{
				if ((this._TAjilEnter_VALUETIME_2 != value))
				{
					this._TAjilEnter_VALUETIME_2 = value;
				}
			}
		}
		
		/// <summary>
		/// Mapped like TAjilExite_VALUETIME_1. Any combination of the two suffixed columns is
		/// whatever the query returned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAjilExite_VALUETIME_2", DbType="Time")]
		public System.Nullable<System.TimeSpan> TAjilExite_VALUETIME_2
		{
			get
			{
				return this._TAjilExite_VALUETIME_2;
			}
			set
			{
				if ((this._TAjilExite_VALUETIME_2 != value))
				{
					this._TAjilExite_VALUETIME_2 = value;
				}
			}
		}
		
		/// <summary>
		/// The second of the ABSENT_VALUETIME pair. Adding it to ABSENT_VALUETIME_1 can pass 24
		/// hours in memory even though neither part can.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_VALUETIME_2", DbType="Time")]
		public System.Nullable<System.TimeSpan> ABSENT_VALUETIME_2
		{
			get
			{
				return this._ABSENT_VALUETIME_2;
			}
			set
			{
				if ((this._ABSENT_VALUETIME_2 != value))
				{
					this._ABSENT_VALUETIME_2 = value;
				}
			}
		}
		
		/// <summary>
		/// SQL bit maps to bool?, which has three states. A test like ABSENT_TYPE == true treats
		/// null as false, while reading .Value on null throws InvalidOperationException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABSENT_TYPE", DbType="Bit")]
		public System.Nullable<bool> ABSENT_TYPE
		{
			get
			{
				return this._ABSENT_TYPE;
			}
			set
			{
				if ((this._ABSENT_TYPE != value))
				{
					this._ABSENT_TYPE = value;
				}
			}
		}
		
		/// <summary>
		/// A three-state flag like ABSENT_TYPE. Code that branches on it should decide how null is
		/// handled instead of relying on .Value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CycleShiftType", DbType="Bit")]
		public System.Nullable<bool> CycleShiftType
		{
			get
			{
				return this._CycleShiftType;
			}
			set
			{
				if ((this._CycleShiftType != value))
				{
					this._CycleShiftType = value;
				}
			}
		}
		
		/// <summary>
		/// Another nullable bit column. The setter's lifted != treats a change from null to false
		/// as a real change and assigns it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTDOCUMENT_NEGATIV", DbType="Bit")]
		public System.Nullable<bool> FIRSTDOCUMENT_NEGATIV
		{
			get
			{
				return this._FIRSTDOCUMENT_NEGATIV;
			}
			set
			{
				if ((this._FIRSTDOCUMENT_NEGATIV != value))
				{
					this._FIRSTDOCUMENT_NEGATIV = value;
				}
			}
		}
		
		/// <summary>
		/// A date-only column, so any time portion is lost when saved, as with the absence dates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> OVERTIME_DATESET
		{
			get
			{
				return this._OVERTIME_DATESET;
			}
			set
			{
				if ((this._OVERTIME_DATESET != value))
				{
					this._OVERTIME_DATESET = value;
				}
			}
		}
		
		/// <summary>
		/// Same time-of-day limits as ABSENT_ETIME: values from zero up to just under 24 hours.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_ETIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> OVERTIME_ETIME
		{
			get
			{
				return this._OVERTIME_ETIME;
			}
			set
			{
				if ((this._OVERTIME_ETIME != value))
				{
					this._OVERTIME_ETIME = value;
				}
			}
		}
		
		/// <summary>
		/// Stored independently of OVERTIME_ETIME. As with the absence pair, a direct subtraction
		/// across midnight comes out negative.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_STIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> OVERTIME_STIME
		{
			get
			{
				return this._OVERTIME_STIME;
			}
			set
			{
				if ((this._OVERTIME_STIME != value))
				{
					this._OVERTIME_STIME = value;
				}
			}
		}
		
		/// <summary>
		/// A time column whose in-memory sums can pass a day. Totals should use TotalHours or
		/// TotalMinutes rather than Hours or Minutes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_VALUETIME_1", DbType="Time")]
		public System.Nullable<System.TimeSpan> OVERTIME_VALUETIME_1
		{
			get
			{
				return this._OVERTIME_VALUETIME_1;
			}
			set
			{
				if ((this._OVERTIME_VALUETIME_1 != value))
				{
					this._OVERTIME_VALUETIME_1 = value;
				}
			}
		}
		
		/// <summary>
		/// The second of the OVERTIME_VALUETIME pair, mapped and compared exactly like the first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_VALUETIME_2", DbType="Time")]
		public System.Nullable<System.TimeSpan> OVERTIME_VALUETIME_2
		{
			get
			{
				return this._OVERTIME_VALUETIME_2;
			}
			set
			{
				if ((this._OVERTIME_VALUETIME_2 != value))
				{
					this._OVERTIME_VALUETIME_2 = value;
				}
			}
		}
		
		/// <summary>
		/// A date-only column that is independent of OVERTIME_DATESET. Neither is filled from the
		/// other here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> OVERTIME_DATE
		{
			get
			{
				return this._OVERTIME_DATE;
			}
			set
			{
				if ((this._OVERTIME_DATE != value))
				{
					this._OVERTIME_DATE = value;
				}
			}
		}
		
		/// <summary>
		/// A date-only column. Only the date part survives a save and reload.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> BILL_DATESET
		{
			get
			{
				return this._BILL_DATESET;
			}
			set
			{
				if ((this._BILL_DATESET != value))
				{
					this._BILL_DATESET = value;
				}
			}
		}
		
		/// <summary>
		/// SQL int maps to int?. The class defines no set of allowed values, so any 32-bit integer
		/// or null is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_STATE", DbType="Int")]
		public System.Nullable<int> BILL_STATE
		{
			get
			{
				return this._BILL_STATE;
			}
			set
			{
				// With lifted != on int?, a stored 5 compared to null counts as a difference, so
				// assigning null clears the value.
				if ((this._BILL_STATE != value))
				{
					this._BILL_STATE = value;
				}
			}
		}
		
		/// <summary>
		/// Null is kept apart from zero here. GetValueOrDefault() turns null into 0 when a count is
		/// required.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CycleShiftCount", DbType="Int")]
		public System.Nullable<int> CycleShiftCount
		{
			get
			{
				return this._CycleShiftCount;
			}
			set
			{
				if ((this._CycleShiftCount != value))
				{
					this._CycleShiftCount = value;
				}
			}
		}
		
		/// <summary>
		/// All amounts from here on are SQL float, which is binary double. For example, 0.1 + 0.2
		/// gives 0.30000000000000004, so money totals need rounding before display or equality
		/// checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_OTHERMAZAYA", DbType="Float")]
		public System.Nullable<double> BILL_OTHERMAZAYA
		{
			get
			{
				return this._BILL_OTHERMAZAYA;
			}
			set
			{
				if ((this._BILL_OTHERMAZAYA != value))
				{
					this._BILL_OTHERMAZAYA = value;
				}
			}
		}
		
		/// <summary>
		/// A float amount mapped like the others. A null here means the column was NULL, not zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_NPAYMENT", DbType="Float")]
		public System.Nullable<double> BILL_NPAYMENT
		{
			get
			{
				return this._BILL_NPAYMENT;
			}
			set
			{
				if ((this._BILL_NPAYMENT != value))
				{
					this._BILL_NPAYMENT = value;
				}
			}
		}
		
		/// <summary>
		/// Stored as given. The class fixes no sign or range for any BILL_ amount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_TADOO", DbType="Float")]
		public System.Nullable<double> BILL_TADOO
		{
			get
			{
				return this._BILL_TADOO;
			}
			set
			{
				if ((this._BILL_TADOO != value))
				{
					this._BILL_TADOO = value;
				}
			}
		}
		
		/// <summary>
		/// Independent of the OVERTIME_ time columns above. Nothing in this class converts hours
		/// into this amount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_TTOVERTIME", DbType="Float")]
		public System.Nullable<double> BILL_TTOVERTIME
		{
			get
			{
				return this._BILL_TTOVERTIME;
			}
			set
			{
				if ((this._BILL_TTOVERTIME != value))
				{
					this._BILL_TTOVERTIME = value;
				}
			}
		}
		
		/// <summary>
		/// A float column with no scaling applied. It returns exactly what the row holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_EFFICIENCY", DbType="Float")]
		public System.Nullable<double> BILL_EFFICIENCY
		{
			get
			{
				return this._BILL_EFFICIENCY;
			}
			set
			{
				if ((this._BILL_EFFICIENCY != value))
				{
					this._BILL_EFFICIENCY = value;
				}
			}
		}
		
		/// <summary>
		/// Mapped like the other BILL_ amounts, so summing with + across rows yields null if any
		/// term is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_FESTIVE", DbType="Float")]
		public System.Nullable<double> BILL_FESTIVE
		{
			get
			{
				return this._BILL_FESTIVE;
			}
			set
			{
				if ((this._BILL_FESTIVE != value))
				{
					this._BILL_FESTIVE = value;
				}
			}
		}
		
		/// <summary>
		/// The class does not subtract this from anything. Any net figure is computed outside these
		/// properties.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_DEDUCTIONS", DbType="Float")]
		public System.Nullable<double> BILL_DEDUCTIONS
		{
			get
			{
				return this._BILL_DEDUCTIONS;
			}
			set
			{
				if ((this._BILL_DEDUCTIONS != value))
				{
					this._BILL_DEDUCTIONS = value;
				}
			}
		}
		
		/// <summary>
		/// Separate from the ABSENT_ time columns. No amount here is derived from absence
		/// durations.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_TTABSENCE", DbType="Float")]
		public System.Nullable<double> BILL_TTABSENCE
		{
			get
			{
				return this._BILL_TTABSENCE;
			}
			set
			{
				if ((this._BILL_TTABSENCE != value))
				{
					this._BILL_TTABSENCE = value;
				}
			}
		}
		
		/// <summary>
		/// A float amount. Equality in the setter is exact, so a value that differs by rounding
		/// noise is still written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_INSLOANS", DbType="Float")]
		public System.Nullable<double> BILL_INSLOANS
		{
			get
			{
				return this._BILL_INSLOANS;
			}
			set
			{
				if ((this._BILL_INSLOANS != value))
				{
					this._BILL_INSLOANS = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable float. Use ?? 0 before adding it into totals to avoid a null result.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_ADVANCE", DbType="Float")]
		public System.Nullable<double> BILL_ADVANCE
		{
			get
			{
				return this._BILL_ADVANCE;
			}
			set
			{
				if ((this._BILL_ADVANCE != value))
				{
					this._BILL_ADVANCE = value;
				}
			}
		}
		
		/// <summary>
		/// Stored exactly as read, with no conversion.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_DEBT", DbType="Float")]
		public System.Nullable<double> BILL_DEBT
		{
			get
			{
				return this._BILL_DEBT;
			}
			set
			{
				if ((this._BILL_DEBT != value))
				{
					this._BILL_DEBT = value;
				}
			}
		}
		
		/// <summary>
		/// Follows the same float mapping as the other BILL_ amounts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_SPINSURNCE", DbType="Float")]
		public System.Nullable<double> BILL_SPINSURNCE
		{
			get
			{
				return this._BILL_SPINSURNCE;
			}
			set
			{
				if ((this._BILL_SPINSURNCE != value))
				{
					this._BILL_SPINSURNCE = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable double with no range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_DESCENDANTS", DbType="Float")]
		public System.Nullable<double> BILL_DESCENDANTS
		{
			get
			{
				return this._BILL_DESCENDANTS;
			}
			set
			{
				if ((this._BILL_DESCENDANTS != value))
				{
					this._BILL_DESCENDANTS = value;
				}
			}
		}
		
		/// <summary>
		/// Uses no BILL_ prefix but maps a float column the same way as the amounts around it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_INSARECEIVED", DbType="Float")]
		public System.Nullable<double> LOAN_INSARECEIVED
		{
			get
			{
				return this._LOAN_INSARECEIVED;
			}
			set
			{
				if ((this._LOAN_INSARECEIVED != value))
				{
					this._LOAN_INSARECEIVED = value;
				}
			}
		}
		
		/// <summary>
		/// Kept apart from BILL_TTOVERTIME. Neither property is computed from the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_OVERTIME", DbType="Float")]
		public System.Nullable<double> BILL_OVERTIME
		{
			get
			{
				return this._BILL_OVERTIME;
			}
			set
			{
				if ((this._BILL_OVERTIME != value))
				{
					this._BILL_OVERTIME = value;
				}
			}
		}
		
		/// <summary>
		/// A float column. A null here propagates through lifted arithmetic.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_RBPAYMENT", DbType="Float")]
		public System.Nullable<double> BILL_RBPAYMENT
		{
			get
			{
				return this._BILL_RBPAYMENT;
			}
			set
			{
				if ((this._BILL_RBPAYMENT != value))
				{
					this._BILL_RBPAYMENT = value;
				}
			}
		}
		
		/// <summary>
		/// Mapped like the other amounts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_LUNCH", DbType="Float")]
		public System.Nullable<double> BILL_LUNCH
		{
			get
			{
				return this._BILL_LUNCH;
			}
			set
			{
				if ((this._BILL_LUNCH != value))
				{
					this._BILL_LUNCH = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable float with the same compare-then-assign setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_TRANSPORTATION", DbType="Float")]
		public System.Nullable<double> BILL_TRANSPORTATION
		{
			get
			{
				return this._BILL_TRANSPORTATION;
			}
			set
			{
				if ((this._BILL_TRANSPORTATION != value))
				{
					this._BILL_TRANSPORTATION = value;
				}
			}
		}
		
		/// <summary>
		/// A float column with no conversion or validation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_BEN", DbType="Float")]
		public System.Nullable<double> BILL_BEN
		{
			get
			{
				return this._BILL_BEN;
			}
			set
			{
				if ((this._BILL_BEN != value))
				{
					this._BILL_BEN = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable double. It reads back null when the column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_SLEAVE", DbType="Float")]
		public System.Nullable<double> BILL_SLEAVE
		{
			get
			{
				return this._BILL_SLEAVE;
			}
			set
			{
				if ((this._BILL_SLEAVE != value))
				{
					this._BILL_SLEAVE = value;
				}
			}
		}
		
		/// <summary>
		/// Follows the shared float mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_GROCERY", DbType="Float")]
		public System.Nullable<double> BILL_GROCERY
		{
			get
			{
				return this._BILL_GROCERY;
			}
			set
			{
				if ((this._BILL_GROCERY != value))
				{
					this._BILL_GROCERY = value;
				}
			}
		}
		
		/// <summary>
		/// Stored as a double, so a fractional value is kept as given and not rounded to a whole
		/// number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_YEARS", DbType="Float")]
		public System.Nullable<double> BILL_YEARS
		{
			get
			{
				return this._BILL_YEARS;
			}
			set
			{
				if ((this._BILL_YEARS != value))
				{
					this._BILL_YEARS = value;
				}
			}
		}
		
		/// <summary>
		/// A float amount with the same setter rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_DLAW", DbType="Float")]
		public System.Nullable<double> BILL_DLAW
		{
			get
			{
				return this._BILL_DLAW;
			}
			set
			{
				if ((this._BILL_DLAW != value))
				{
					this._BILL_DLAW = value;
				}
			}
		}
		
		/// <summary>
		/// Stored as given. No sign convention is enforced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_FINE", DbType="Float")]
		public System.Nullable<double> BILL_FINE
		{
			get
			{
				return this._BILL_FINE;
			}
			set
			{
				if ((this._BILL_FINE != value))
				{
					this._BILL_FINE = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable float, mapped like its neighbours.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_FEE", DbType="Float")]
		public System.Nullable<double> BILL_FEE
		{
			get
			{
				return this._BILL_FEE;
			}
			set
			{
				if ((this._BILL_FEE != value))
				{
					this._BILL_FEE = value;
				}
			}
		}
		
		/// <summary>
		/// Mixed-case name, but the Storage field follows the same pattern as the upper-case
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_Insurance", DbType="Float")]
		public System.Nullable<double> BILL_Insurance
		{
			get
			{
				return this._BILL_Insurance;
			}
			set
			{
				if ((this._BILL_Insurance != value))
				{
					this._BILL_Insurance = value;
				}
			}
		}
		
		/// <summary>
		/// Same mapping. Storage must name the exact private field, because LINQ to SQL writes that
		/// field when loading rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_FinancialAssistance", DbType="Float")]
		public System.Nullable<double> BILL_FinancialAssistance
		{
			get
			{
				return this._BILL_FinancialAssistance;
			}
			set
			{
				if ((this._BILL_FinancialAssistance != value))
				{
					this._BILL_FinancialAssistance = value;
				}
			}
		}
		
		/// <summary>
		/// Adding a column follows this pattern: a ColumnAttribute whose Storage names a field of
		/// matching nullable type, a getter returning it, and a setter that assigns only on a
		/// difference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_REWARD", DbType="Float")]
		public System.Nullable<double> BILL_REWARD
		{
			get
			{
				return this._BILL_REWARD;
			}
			set
			{
				if ((this._BILL_REWARD != value))
				{
					this._BILL_REWARD = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
