/*
 * Maps nullable columns of one database table row onto properties of PersonalTableNew through LINQ
 * to SQL attribute mapping. Each property pairs a ColumnAttribute with a getter and a setter. The
 * attribute names a private Storage field and a SQL type: Float, Date, Time or Bit. The getter
 * returns that field, and the setter writes it only when the new value differs. The Storage name
 * lets LINQ to SQL read and fill the field directly, so values loaded from the database do not
 * pass through these setters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace Clock.Class
{
	public partial class PersonalTableNew
	{
		/// <summary>
		/// DbType Float maps to double, so a SQL NULL arrives as a null Nullable&lt;double&gt;
		/// rather than zero. Code reading BILL_FINE must check HasValue before using the number.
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
				// The lifted != treats null and values together. Null to null is equal and
				// skipped. Null to 5.0, or 5.0 to null, counts as a change. 5.0 to 5.0 is skipped,
				// so assigning the same value performs no write.
				if ((this._BILL_FINE != value))
				{
					this._BILL_FINE = value;
				}
			}
		}
		
		/// <summary>
		/// The ColumnAttribute sets no Name, so LINQ to SQL binds the property to a column named
		/// after the property itself. Renaming BILL_FEE therefore changes which column it reads and
		/// writes.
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
				// The guard wraps only the field assignment. The setter raises no property-change
				// event, so its one effect beyond the write is to skip a redundant one.
				if ((this._BILL_FEE != value))
				{
					this._BILL_FEE = value;
				}
			}
		}
		
		/// <summary>
		/// No CanBeNull, IsPrimaryKey or IsDbGenerated is set, so BILL_REWARD is mapped as an
		/// ordinary nullable data column.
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
				// Doubles are compared exactly, bit for bit. For example, 0.1 + 0.2 differs from
				// 0.3 in the last bit, so it counts as a change and is written. NaN != NaN is
				// true, so assigning NaN always writes.
				if ((this._BILL_REWARD != value))
				{
					this._BILL_REWARD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_ABSENCE", DbType="Float")]
		public System.Nullable<double> BILL_ABSENCE
		{
			get
			{
				return this._BILL_ABSENCE;
			}
			set
			{
				if ((this._BILL_ABSENCE != value))
				{
					this._BILL_ABSENCE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_NOPAYMENT", DbType="Float")]
		public System.Nullable<double> BILL_NOPAYMENT
		{
			get
			{
				return this._BILL_NOPAYMENT;
			}
			set
			{
				if ((this._BILL_NOPAYMENT != value))
				{
					this._BILL_NOPAYMENT = value;
				}
			}
		}
		
		/// <summary>
		/// Assigning null stores SQL NULL on submit, while assigning 0 stores the number zero. The
		/// getter returns these as two distinct values: one with HasValue false, one with HasValue
		/// true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_SICK", DbType="Float")]
		public System.Nullable<double> BILL_SICK
		{
			get
			{
				return this._BILL_SICK;
			}
			set
			{
				if ((this._BILL_SICK != value))
				{
					this._BILL_SICK = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_ENTITLEMENT", DbType="Float")]
		public System.Nullable<double> BILL_ENTITLEMENT
		{
			get
			{
				return this._BILL_ENTITLEMENT;
			}
			set
			{
				if ((this._BILL_ENTITLEMENT != value))
				{
					this._BILL_ENTITLEMENT = value;
				}
			}
		}
		
		/// <summary>
		/// BILL_AAD follows the same Float mapping, with its property name used as the column name
		/// as it stands.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_AAD", DbType="Float")]
		public System.Nullable<double> BILL_AAD
		{
			get
			{
				return this._BILL_AAD;
			}
			set
			{
				if ((this._BILL_AAD != value))
				{
					this._BILL_AAD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_MISSION", DbType="Float")]
		public System.Nullable<double> BILL_MISSION
		{
			get
			{
				return this._BILL_MISSION;
			}
			set
			{
				if ((this._BILL_MISSION != value))
				{
					this._BILL_MISSION = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_SHIFTS", DbType="Float")]
		public System.Nullable<double> BILL_SHIFTS
		{
			get
			{
				return this._BILL_SHIFTS;
			}
			set
			{
				if ((this._BILL_SHIFTS != value))
				{
					this._BILL_SHIFTS = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_WANIGHT", DbType="Float")]
		public System.Nullable<double> BILL_WANIGHT
		{
			get
			{
				return this._BILL_WANIGHT;
			}
			set
			{
				if ((this._BILL_WANIGHT != value))
				{
					this._BILL_WANIGHT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_OFRIDAY", DbType="Float")]
		public System.Nullable<double> BILL_OFRIDAY
		{
			get
			{
				return this._BILL_OFRIDAY;
			}
			set
			{
				if ((this._BILL_OFRIDAY != value))
				{
					this._BILL_OFRIDAY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_NOVERTIME", DbType="Float")]
		public System.Nullable<double> BILL_NOVERTIME
		{
			get
			{
				return this._BILL_NOVERTIME;
			}
			set
			{
				if ((this._BILL_NOVERTIME != value))
				{
					this._BILL_NOVERTIME = value;
				}
			}
		}
		
		/// <summary>
		/// Like every BILL_ numeric property here, BILL_NOMOUNTH accepts any double, including
		/// negatives. Nothing in this class limits the range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_NOMOUNTH", DbType="Float")]
		public System.Nullable<double> BILL_NOMOUNTH
		{
			get
			{
				return this._BILL_NOMOUNTH;
			}
			set
			{
				if ((this._BILL_NOMOUNTH != value))
				{
					this._BILL_NOMOUNTH = value;
				}
			}
		}
		
		/// <summary>
		/// DbType Date holds only the calendar day. A DateTime at 14:30 on some day is sent as that
		/// day and reads back at midnight. The setter compares the full DateTime, though, so a
		/// change in the time part alone still counts as a change here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_MONTH", DbType="Date")]
		public System.Nullable<System.DateTime> BILL_MONTH
		{
			get
			{
				return this._BILL_MONTH;
			}
			set
			{
				// Nullable<DateTime> != compares ticks only and ignores Kind. A Local and a Utc
				// value with the same ticks are equal, so the second assignment is skipped.
				if ((this._BILL_MONTH != value))
				{
					this._BILL_MONTH = value;
				}
			}
		}
		
		/// <summary>
		/// BILL_REGDATE is a separate Date column. Nothing here ties it to BILL_MONTH or checks
		/// their order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_REGDATE", DbType="Date")]
		public System.Nullable<System.DateTime> BILL_REGDATE
		{
			get
			{
				return this._BILL_REGDATE;
			}
			set
			{
				if ((this._BILL_REGDATE != value))
				{
					this._BILL_REGDATE = value;
				}
			}
		}
		
		/// <summary>
		/// ENCOURAGEANDREBUKE_DATESET and ENCOURAGEANDREBUKE_DATE are two independent Date columns.
		/// Neither setter reads the other, so any relation between them must be kept by the code
		/// that assigns them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATESET
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_DATESET;
			}
			set
			{
				if ((this._ENCOURAGEANDREBUKE_DATESET != value))
				{
					this._ENCOURAGEANDREBUKE_DATESET = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATE
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_DATE;
			}
			set
			{
				if ((this._ENCOURAGEANDREBUKE_DATE != value))
				{
					this._ENCOURAGEANDREBUKE_DATE = value;
				}
			}
		}
		
		/// <summary>
		/// Bit maps to bool?, which has three states: true, false and null. Null is distinct from
		/// false and must be handled on its own when read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_TYPE", DbType="Bit")]
		public System.Nullable<bool> ENCOURAGEANDREBUKE_TYPE
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_TYPE;
			}
			set
			{
				if ((this._ENCOURAGEANDREBUKE_TYPE != value))
				{
					this._ENCOURAGEANDREBUKE_TYPE = value;
				}
			}
		}
		
		/// <summary>
		/// This amount is a plain Float column. The type flag above and this amount are set
		/// independently, so nothing here makes one depend on the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_AMOUNT", DbType="Float")]
		public System.Nullable<double> ENCOURAGEANDREBUKE_AMOUNT
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_AMOUNT;
			}
			set
			{
				if ((this._ENCOURAGEANDREBUKE_AMOUNT != value))
				{
					this._ENCOURAGEANDREBUKE_AMOUNT = value;
				}
			}
		}
		
		/// <summary>
		/// The LEGALSTATUSPUBLIC_ properties below follow the same pattern as the BILL_ ones: one
		/// private Storage field per column and a guarded write.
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
				if ((this._LEGALSTATUSPUBLIC_BRWORKRS != value))
				{
					this._LEGALSTATUSPUBLIC_BRWORKRS = value;
				}
			}
		}
		
		/// <summary>
		/// The Date mapping drops any time of day on storage, as for BILL_MONTH.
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
				if ((this._LEGALSTATUSPUBLIC_DATESET != value))
				{
					this._LEGALSTATUSPUBLIC_DATESET = value;
				}
			}
		}
		
		/// <summary>
		/// Nothing limits this value to a percentage range. A value such as 150 or -5 is stored as
		/// given.
		/// </summary>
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
					this._LEGALSTATUSPUBLIC_ABSENTPERCENT = value;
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
					this._LEGALSTATUSPUBLIC_TRANSPORTATION = value;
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
					this._LEGALSTATUSPUBLIC_BON = value;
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
					this._LEGALSTATUSPUBLIC_MADVANCE = value;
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
					this._LEGALSTATUSPUBLIC_PERSUASIVE = value;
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
					this._LEGALSTATUSPUBLIC_EFFICIENCY = value;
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
					this._LEGALSTATUSPUBLIC_ASHIFT = value;
				}
			}
		}
		
		/// <summary>
		/// DbType Time maps to TimeSpan. A SQL time value covers a time of day from 00:00 up to
		/// just under 24:00. A TimeSpan of one day or more, or a negative one, falls outside that
		/// range, and the setter does not check it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ETNSHIFT", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_ETNSHIFT
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ETNSHIFT;
			}
			set
			{
				// TimeSpan != compares ticks. 08:00:00 and 08:00:00.0000001 differ, so the second
				// assignment is written even though both display the same to the second.
				if ((this._LEGALSTATUSPUBLIC_ETNSHIFT != value))
				{
					this._LEGALSTATUSPUBLIC_ETNSHIFT = value;
				}
			}
		}
		
		/// <summary>
		/// LEGALSTATUSPUBLIC_STNSHIFT is stored independently of LEGALSTATUSPUBLIC_ETNSHIFT. No
		/// order between the two times is checked here.
		/// </summary>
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
					this._LEGALSTATUSPUBLIC_STNSHIFT = value;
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
					this._LEGALSTATUSPUBLIC_AGIFT = value;
				}
			}
		}
		
		/// <summary>
		/// As a Float column, LEGALSTATUSPUBLIC_YEARS can hold fractions such as 2.5, not just
		/// whole numbers.
		/// </summary>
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
					this._LEGALSTATUSPUBLIC_YEARS = value;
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
					this._LEGALSTATUSPUBLIC_AHPMOUNTH = value;
				}
			}
		}
		
		/// <summary>
		/// Same Float pattern. A null here stays null and is not read as zero by anything in this
		/// class.
		/// </summary>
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
					this._LEGALSTATUSPUBLIC_MLOAN = value;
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
					this._LEGALSTATUSPUBLIC_ADRINSURANCE = value;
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
					this._LEGALSTATUSPUBLIC_CRAMOUNT = value;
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
					this._LEGALSTATUSPUBLIC_ALUNCH = value;
				}
			}
		}
		
		/// <summary>
		/// LEGALSTATUSPUBLIC_TETHURSDAY and LEGALSTATUSPUBLIC_TBTHURSDAY are separate Time columns
		/// with the same 24-hour range as the other Time properties. Neither setter reads the
		/// other.
		/// </summary>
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
					this._LEGALSTATUSPUBLIC_TETHURSDAY = value;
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
					this._LEGALSTATUSPUBLIC_TBTHURSDAY = value;
				}
			}
		}
		
		/// <summary>
		/// LEGALSTATUSPUBLIC_AFOOD and LEGALSTATUSPUBLIC_AHOUSING each map one Float column to
		/// their own field, with the same exact-equality guard.
		/// </summary>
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
					this._LEGALSTATUSPUBLIC_AFOOD = value;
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
				if ((this._LEGALSTATUSPUBLIC_AHOUSING != value))
				{
					this._LEGALSTATUSPUBLIC_AHOUSING = value;
				}
			}
		}
		
		/// <summary>
		/// Another Time column. A value such as 7:30 is stored as a time of day, not as a count of
		/// hours.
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
					this._LEGALSTATUSPUBLIC_NEWHOURS = value;
				}
			}
		}
		
		/// <summary>
		/// LEGALSTATUSPUBLIC_NSWHOURS is independent of LEGALSTATUSPUBLIC_NEWHOURS. Assigning one
		/// leaves the other unchanged.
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
				if ((this._LEGALSTATUSPUBLIC_NSWHOURS != value))
				{
					this._LEGALSTATUSPUBLIC_NSWHOURS = value;
				}
			}
		}
		
		/// <summary>
		/// The monetary-style LEGALSTATUSPUBLIC_M properties that follow are plain doubles with no
		/// rounding. A value like 1234.567 is kept as given, up to double precision.
		/// </summary>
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
					this._LEGALSTATUSPUBLIC_MFEE = value;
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
					this._LEGALSTATUSPUBLIC_MREWARD = value;
				}
			}
		}
		
		/// <summary>
		/// No cross-check links this value to LEGALSTATUSPUBLIC_ABSENTPERCENT or to BILL_ABSENCE.
		/// Each column is read and written on its own.
		/// </summary>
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
					this._LEGALSTATUSPUBLIC_MEABSENTEEISM = value;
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
					this._LEGALSTATUSPUBLIC_MEXTRA = value;
				}
			}
		}
		
		/// <summary>
		/// Same Float mapping. Assigning null clears the column to SQL NULL when changes are
		/// submitted.
		/// </summary>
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
					this._LEGALSTATUSPUBLIC_APLEAVE = value;
				}
			}
		}
		
		/// <summary>
		/// LEGALSTATUSPUBLIC_ATDEDUCTED is stored as a plain signed double. Nothing here forces it
		/// to be positive or subtracts it from any other property.
		/// </summary>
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
					this._LEGALSTATUSPUBLIC_ATDEDUCTED = value;
				}
			}
		}
		
		/// <summary>
		/// LEGALSTATUSPUBLIC_AMISSION is the last property in this part of the class. Like the
		/// rest, its getter returns its Storage field and its setter writes only on a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AMISSION", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AMISSION
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_AMISSION;
			}
			set
			{
				// Here too, only an actual change writes the field. Equal values, including null
				// to null, are skipped.
				if ((this._LEGALSTATUSPUBLIC_AMISSION != value))
				{
					this._LEGALSTATUSPUBLIC_AMISSION = value;
				}
			}
		}
    }
}
