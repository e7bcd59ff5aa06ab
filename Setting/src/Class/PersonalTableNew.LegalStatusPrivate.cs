/*
 * Maps a set of nullable leave, legal-status, dependence and employment values of PersonalTableNew
 * onto database columns through LINQ to SQL ColumnAttribute metadata. Each property is a thin
 * accessor over the field named in its Storage argument: the getter returns that field and the
 * setter writes it only when the new value differs. Because Storage names the field, LINQ to SQL
 * reads and writes that field directly when it loads or saves, so the setters run only when code
 * assigns through the property. No property here reads or changes another, so they can be set in
 * any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using ComboBox = System.Windows.Controls.ComboBox;
using RadioButton = System.Windows.Controls.RadioButton;


namespace Setting.Class
{
		public partial class PersonalTableNew
    {
		/// <summary>
		/// DbType "Date" holds a calendar day with no time of day, so a DateTime such as 2020-05-03
		/// 14:30 comes back from the column as 2020-05-03 00:00 after a save and reload.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> LEAVE_DATESET
		{
			get
			{
				return this._LEAVE_DATESET;
			}
			set
			{
				// For Nullable<DateTime> the != is lifted: null and null count as equal, so
				// assigning null to a null property is skipped, while null against any date counts
				// as unequal and the date is stored.
				if ((this._LEAVE_DATESET != value))
				{
					this._LEAVE_DATESET = value;
				}
			}
		}

		/// <summary>
		/// Bit maps to a nullable bool, so the property has three states: true, false and null.
		/// Code reading it has to treat null separately from false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_FULLTIME", DbType="Bit")]
		public System.Nullable<bool> LEAVE_FULLTIME
		{
			get
			{
				return this._LEAVE_FULLTIME;
			}
			set
			{
				// Assigning false over null passes this test, because the lifted comparison treats
				// null and false as different values.
				if ((this._LEAVE_FULLTIME != value))
				{
					this._LEAVE_FULLTIME = value;
				}
			}
		}

		/// <summary>
		/// Int maps to a 32-bit int, so values outside int's range cannot reach this property at
		/// all; any narrowing from a wider type happens in the caller before assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_TYPELEAVE", DbType="Int")]
		public System.Nullable<int> LEAVE_TYPELEAVE
		{
			get
			{
				return this._LEAVE_TYPELEAVE;
			}
			set
			{
				if ((this._LEAVE_TYPELEAVE != value))
				{
					this._LEAVE_TYPELEAVE = value;
				}
			}
		}

		/// <summary>
		/// Time maps to TimeSpan. SQL Server's time type only holds values from zero up to just
		/// under 24 hours, so a TimeSpan of 25 hours or a negative one can be held here but cannot
		/// be written to a Time column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_ETIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEAVE_ETIME
		{
			get
			{
				return this._LEAVE_ETIME;
			}
			set
			{
				// TimeSpan equality compares ticks, so 08:00 and 08:00:00.0000001 count as
				// different values and the second one replaces the first.
				if ((this._LEAVE_ETIME != value))
				{
					this._LEAVE_ETIME = value;
				}
			}
		}

		/// <summary>
		/// LEAVE_STIME and LEAVE_ETIME are stored independently; nothing in either accessor
		/// compares one against the other, so any ordering rule between them has to be checked by
		/// the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_STIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEAVE_STIME
		{
			get
			{
				return this._LEAVE_STIME;
			}
			set
			{
				if ((this._LEAVE_STIME != value))
				{
					this._LEAVE_STIME = value;
				}
			}
		}

		/// <summary>
		/// LEAVE_DATEEND has no link to LEAVE_DATESTART in these accessors. Either can be set
		/// first, and either can be left null while the other holds a date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_DATEEND", DbType="Date")]
		public System.Nullable<System.DateTime> LEAVE_DATEEND
		{
			get
			{
				return this._LEAVE_DATEEND;
			}
			set
			{
				if ((this._LEAVE_DATEEND != value))
				{
					this._LEAVE_DATEEND = value;
				}
			}
		}

		/// <summary>
		/// The inequality check in this setter only avoids a redundant write. Assigning the same
		/// date twice leaves the field as it was, and nothing else in the object is touched.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEAVE_DATESTART", DbType="Date")]
		public System.Nullable<System.DateTime> LEAVE_DATESTART
		{
			get
			{
				return this._LEAVE_DATESTART;
			}
			set
			{
				if ((this._LEAVE_DATESTART != value))
				{
					this._LEAVE_DATESTART = value;
				}
			}
		}

		/// <summary>
		/// Float in SQL Server is an 8-byte floating-point type and matches double. The many Float
		/// columns that follow all use the same nullable double pattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_BRWORKRS", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_BRWORKRS
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_BRWORKRS;
			}
			set
			{
				// Double comparison is exact, so 0.1 + 0.2 (0.30000000000000004) and 0.3 count as
				// different and the sum is stored. NaN is never equal to itself, so assigning NaN
				// always passes this check.
				if ((this._LEGALSTATUSPRIVATE_BRWORKRS != value))
				{
					this._LEGALSTATUSPRIVATE_BRWORKRS = value;
				}
			}
		}

		/// <summary>
		/// LEGALSTATUSPRIVATE_DATESET follows the same Date rule as the leave dates: any
		/// time-of-day part is lost once the value goes through the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> LEGALSTATUSPRIVATE_DATESET
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_DATESET;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_DATESET != value))
				{
					this._LEGALSTATUSPRIVATE_DATESET = value;
				}
			}
		}

		/// <summary>
		/// The accessor places no limit on the value. A percentage above 100, below 0 or null is
		/// stored exactly as given, and any range rule lies with the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_ABSENTPERCENT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_ABSENTPERCENT
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_ABSENTPERCENT;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_ABSENTPERCENT != value))
				{
					this._LEGALSTATUSPRIVATE_ABSENTPERCENT = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_TRANSPORTATION", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_TRANSPORTATION
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_TRANSPORTATION;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_TRANSPORTATION != value))
				{
					this._LEGALSTATUSPRIVATE_TRANSPORTATION = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_BON", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_BON
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_BON;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_BON != value))
				{
					this._LEGALSTATUSPRIVATE_BON = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_MADVANCE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_MADVANCE
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_MADVANCE;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_MADVANCE != value))
				{
					this._LEGALSTATUSPRIVATE_MADVANCE = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_PERSUASIVE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_PERSUASIVE
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_PERSUASIVE;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_PERSUASIVE != value))
				{
					this._LEGALSTATUSPRIVATE_PERSUASIVE = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_EFFICIENCY", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_EFFICIENCY
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_EFFICIENCY;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_EFFICIENCY != value))
				{
					this._LEGALSTATUSPRIVATE_EFFICIENCY = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_ASHIFT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_ASHIFT
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_ASHIFT;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_ASHIFT != value))
				{
					this._LEGALSTATUSPRIVATE_ASHIFT = value;
				}
			}
		}

		/// <summary>
		/// LEGALSTATUSPRIVATE_ETNSHIFT and LEGALSTATUSPRIVATE_STNSHIFT are separate Time columns
		/// with the same under-24-hours limit, and neither setter looks at the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_ETNSHIFT", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_ETNSHIFT
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_ETNSHIFT;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_ETNSHIFT != value))
				{
					this._LEGALSTATUSPRIVATE_ETNSHIFT = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_STNSHIFT", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_STNSHIFT
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_STNSHIFT;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_STNSHIFT != value))
				{
					this._LEGALSTATUSPRIVATE_STNSHIFT = value;
				}
			}
		}

		/// <summary>
		/// From here down through LEGALSTATUSPRIVATE_NAOVERTIME, each Float property repeats the
		/// nullable double pattern. Null means no value was set, which is not the same as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_AGIFT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_AGIFT
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_AGIFT;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_AGIFT != value))
				{
					this._LEGALSTATUSPRIVATE_AGIFT = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_YEARS", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_YEARS
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_YEARS;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_YEARS != value))
				{
					this._LEGALSTATUSPRIVATE_YEARS = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_AHPMOUNTH", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_AHPMOUNTH
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_AHPMOUNTH;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_AHPMOUNTH != value))
				{
					this._LEGALSTATUSPRIVATE_AHPMOUNTH = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_MLOAN", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_MLOAN
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_MLOAN;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_MLOAN != value))
				{
					this._LEGALSTATUSPRIVATE_MLOAN = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_ADRINSURANCE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_ADRINSURANCE
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_ADRINSURANCE;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_ADRINSURANCE != value))
				{
					this._LEGALSTATUSPRIVATE_ADRINSURANCE = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_CRAMOUNT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_CRAMOUNT
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_CRAMOUNT;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_CRAMOUNT != value))
				{
					this._LEGALSTATUSPRIVATE_CRAMOUNT = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_ALUNCH", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_ALUNCH
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_ALUNCH;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_ALUNCH != value))
				{
					this._LEGALSTATUSPRIVATE_ALUNCH = value;
				}
			}
		}

		/// <summary>
		/// LEGALSTATUSPRIVATE_TETHURSDAY and LEGALSTATUSPRIVATE_TBTHURSDAY are independent Time
		/// values. A TimeSpan such as 1.02:00:00, which includes a day part, fits the property but
		/// not the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_TETHURSDAY", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_TETHURSDAY
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_TETHURSDAY;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_TETHURSDAY != value))
				{
					this._LEGALSTATUSPRIVATE_TETHURSDAY = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_TBTHURSDAY", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_TBTHURSDAY
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_TBTHURSDAY;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_TBTHURSDAY != value))
				{
					this._LEGALSTATUSPRIVATE_TBTHURSDAY = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_AFOOD", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_AFOOD
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_AFOOD;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_AFOOD != value))
				{
					this._LEGALSTATUSPRIVATE_AFOOD = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_AHOUSING", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_AHOUSING
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_AHOUSING;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_AHOUSING != value))
				{
					this._LEGALSTATUSPRIVATE_AHOUSING = value;
				}
			}
		}

		/// <summary>
		/// LEGALSTATUSPRIVATE_NEWHOURS and LEGALSTATUSPRIVATE_NSWHOURS use TimeSpan, so a length of
		/// time held here is capped by the Time column at just under 24 hours, not by the property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_NEWHOURS", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_NEWHOURS
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_NEWHOURS;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_NEWHOURS != value))
				{
					this._LEGALSTATUSPRIVATE_NEWHOURS = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_NSWHOURS", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_NSWHOURS
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_NSWHOURS;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_NSWHOURS != value))
				{
					this._LEGALSTATUSPRIVATE_NSWHOURS = value;
				}
			}
		}

		/// <summary>
		/// The money-like Float properties that follow keep nulls and negative numbers as given. No
		/// rounding is applied, so 1234.565 stays exactly as double represents it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_MFEE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_MFEE
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_MFEE;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_MFEE != value))
				{
					this._LEGALSTATUSPRIVATE_MFEE = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_MREWARD", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_MREWARD
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_MREWARD;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_MREWARD != value))
				{
					this._LEGALSTATUSPRIVATE_MREWARD = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_MEABSENTEEISM", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_MEABSENTEEISM
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_MEABSENTEEISM;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_MEABSENTEEISM != value))
				{
					this._LEGALSTATUSPRIVATE_MEABSENTEEISM = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_MEXTRA", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_MEXTRA
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_MEXTRA;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_MEXTRA != value))
				{
					this._LEGALSTATUSPRIVATE_MEXTRA = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_APLEAVE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_APLEAVE
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_APLEAVE;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_APLEAVE != value))
				{
					this._LEGALSTATUSPRIVATE_APLEAVE = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_ATDEDUCTED", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_ATDEDUCTED
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_ATDEDUCTED;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_ATDEDUCTED != value))
				{
					this._LEGALSTATUSPRIVATE_ATDEDUCTED = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_AMISSION", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_AMISSION
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_AMISSION;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_AMISSION != value))
				{
					this._LEGALSTATUSPRIVATE_AMISSION = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_ANWORK", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_ANWORK
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_ANWORK;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_ANWORK != value))
				{
					this._LEGALSTATUSPRIVATE_ANWORK = value;
				}
			}
		}

		/// <summary>
		/// LEGALSTATUSPRIVATE_FAOVERTIME and LEGALSTATUSPRIVATE_NAOVERTIME are stored
		/// independently; setting one never changes the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_FAOVERTIME", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_FAOVERTIME
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_FAOVERTIME;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_FAOVERTIME != value))
				{
					this._LEGALSTATUSPRIVATE_FAOVERTIME = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_NAOVERTIME", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_NAOVERTIME
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_NAOVERTIME;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_NAOVERTIME != value))
				{
					this._LEGALSTATUSPRIVATE_NAOVERTIME = value;
				}
			}
		}

		/// <summary>
		/// The DEPENDENCE_ properties hold a List per property instead of a single value. Each list
		/// element follows the element type's rules, for example nullable dates here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_DATESET", DbType="Date")]
		public System.Collections.Generic.List<System.Nullable<System.DateTime>> DEPENDENCE_DATESET
		{
			get
			{
				return this._DEPENDENCE_DATESET;
			}
			set
			{
				// For List<T>, != compares references, not contents. Assigning a new list with the
				// same items still replaces the field, while adding to or removing from the
				// current list changes the data without ever running this setter.
				if ((this._DEPENDENCE_DATESET != value))
				{
					this._DEPENDENCE_DATESET = value;
				}
			}
		}

		/// <summary>
		/// CanBeNull=false and "NOT NULL" are mapping metadata. The setter itself does no null
		/// check, so a null list or null entries within it pass through unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_NCODE", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public System.Collections.Generic.List<string> DEPENDENCE_NCODE
		{
			get
			{
				return this._DEPENDENCE_NCODE;
			}
			set
			{
				// Because the getter returns the stored list itself, a caller that edits the
				// returned list is editing the same object this property holds.
				if ((this._DEPENDENCE_NCODE != value))
				{
					this._DEPENDENCE_NCODE = value;
				}
			}
		}

		/// <summary>
		/// The DEPENDENCE_ string lists declare NVarChar lengths such as 30, 50, 20, 10 and 15. The
		/// accessors do not trim or check the strings, so a 40-character entry is kept here in
		/// full.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_NAME", DbType="NVarChar(30)")]
		public System.Collections.Generic.List<string> DEPENDENCE_NAME
		{
			get
			{
				return this._DEPENDENCE_NAME;
			}
			set
			{
				if ((this._DEPENDENCE_NAME != value))
				{
					this._DEPENDENCE_NAME = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_FAMILY", DbType="NVarChar(50)")]
		public System.Collections.Generic.List<string> DEPENDENCE_FAMILY
		{
			get
			{
				return this._DEPENDENCE_FAMILY;
			}
			set
			{
				if ((this._DEPENDENCE_FAMILY != value))
				{
					this._DEPENDENCE_FAMILY = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_IDNUM", DbType="NVarChar(20)")]
		public System.Collections.Generic.List<string> DEPENDENCE_IDNUM
		{
			get
			{
				return this._DEPENDENCE_IDNUM;
			}
			set
			{
				if ((this._DEPENDENCE_IDNUM != value))
				{
					this._DEPENDENCE_IDNUM = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_FNAME", DbType="NVarChar(20)")]
		public System.Collections.Generic.List<string> DEPENDENCE_FNAME
		{
			get
			{
				return this._DEPENDENCE_FNAME;
			}
			set
			{
				if ((this._DEPENDENCE_FNAME != value))
				{
					this._DEPENDENCE_FNAME = value;
				}
			}
		}

		/// <summary>
		/// DEPENDENCE_BDATE entries are nullable dates, so a list can mix dates and null entries.
		/// The Date column rule about dropping the time of day applies to each entry.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_BDATE", DbType="Date")]
		public System.Collections.Generic.List<System.Nullable<System.DateTime>> DEPENDENCE_BDATE
		{
			get
			{
				return this._DEPENDENCE_BDATE;
			}
			set
			{
				if ((this._DEPENDENCE_BDATE != value))
				{
					this._DEPENDENCE_BDATE = value;
				}
			}
		}

		/// <summary>
		/// Each DEPENDENCE_GENDER entry is a three-state nullable bool, mapped as Bit. A null entry
		/// is kept as it is, not turned into false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_GENDER", DbType="Bit")]
		public System.Collections.Generic.List<System.Nullable<bool>> DEPENDENCE_GENDER
		{
			get
			{
				return this._DEPENDENCE_GENDER;
			}
			set
			{
				// As with the other list properties, this is a reference check. The lengths of the
				// DEPENDENCE_ lists are whatever callers assign, because no setter compares one
				// list's count with another's.
				if ((this._DEPENDENCE_GENDER != value))
				{
					this._DEPENDENCE_GENDER = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_BPLACE", DbType="NVarChar(10)")]
		public System.Collections.Generic.List<string> DEPENDENCE_BPLACE
		{
			get
			{
				return this._DEPENDENCE_BPLACE;
			}
			set
			{
				if ((this._DEPENDENCE_BPLACE != value))
				{
					this._DEPENDENCE_BPLACE = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEPENDENCE_DEPEND", DbType="NVarChar(15)")]
		public System.Collections.Generic.List<string> DEPENDENCE_DEPEND
		{
			get
			{
				return this._DEPENDENCE_DEPEND;
			}
			set
			{
				if ((this._DEPENDENCE_DEPEND != value))
				{
					this._DEPENDENCE_DEPEND = value;
				}
			}
		}

		/// <summary>
		/// EMPLOYMENT_DATESET returns to the single nullable date pattern used by the leave and
		/// legal-status date properties, and is stored independently of all of them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPLOYMENT_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> EMPLOYMENT_DATESET
		{
			get
			{
				return this._EMPLOYMENT_DATESET;
			}
			set
			{
				if ((this._EMPLOYMENT_DATESET != value))
				{
					this._EMPLOYMENT_DATESET = value;
				}
			}
		}
	}
}
