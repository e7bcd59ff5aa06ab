/*
 * Holds one group of PersonalTableNew column values in private nullable fields and exposes each
 * through a property mapped with a LINQ to SQL ColumnAttribute. The values are doubles, dates,
 * times of day, a single flag and two lists, under bill, encourage-and-rebuke,
 * legal-status-public, first-document and mobile names. Each attribute's Storage names the backing
 * field and its DbType names the SQL column type, so the mapper can read and write the field
 * directly without passing through the setter. Every scalar setter compares the incoming value
 * with the stored one and writes only when they differ, treating null as different from any value,
 * zero included. The two list setters compare references instead of contents. No member depends on
 * another, so properties can be read or written in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;

namespace StandardPayroll.Class
{
    public partial class PersonalTableNew
    {
        /// <summary>
        /// A Nullable&lt;double&gt; field declared without an initializer holds no value when the
        /// object is allocated, so each getter in this group returns null until a setter or the
        /// mapper puts a value in the field.
        /// </summary>
        private System.Nullable<double> _BILL_AAD;

        private System.Nullable<double> _BILL_MISSION;

        private System.Nullable<double> _BILL_SHIFTS;

        private System.Nullable<double> _BILL_WANIGHT;

        private System.Nullable<double> _BILL_OFRIDAY;

        private System.Nullable<double> _BILL_NOVERTIME;

        /// <summary>
        /// The last of the seven double-valued bill fields; the double type matches the SQL Float
        /// DbType declared on each of their properties.
        /// </summary>
        private System.Nullable<double> _BILL_NOMOUNTH;

        /// <summary>
        /// The first of the two date-valued bill fields; its setter uses the HasValue-first
        /// comparison form rather than the GetValueOrDefault-first form used for doubles.
        /// </summary>
        private System.Nullable<System.DateTime> _BILL_MONTH;

        private System.Nullable<System.DateTime> _BILL_REGDATE;

        /// <summary>
        /// The two encourage-and-rebuke dates are separate fields, and nothing here keeps them in
        /// any order relative to each other.
        /// </summary>
        private System.Nullable<System.DateTime> _ENCOURAGEANDREBUKE_DATESET;

        private System.Nullable<System.DateTime> _ENCOURAGEANDREBUKE_DATE;

        /// <summary>
        /// The only bool field in the file; as a Nullable&lt;bool&gt; it has three states (null,
        /// false, true), and its setter tells all three apart.
        /// </summary>
        private System.Nullable<bool> _ENCOURAGEANDREBUKE_TYPE;

        private System.Nullable<double> _ENCOURAGEANDREBUKE_AMOUNT;

        /// <summary>
        /// The legal-status-public fields start here and make up the largest group: mostly doubles,
        /// with dates and times of day among them.
        /// </summary>
        private System.Nullable<double> _LEGALSTATUSPUBLIC_BRWORKRS;

        private System.Nullable<System.DateTime> _LEGALSTATUSPUBLIC_DATESET;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_ABSENTPERCENT;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_TRANSPORTATION;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_BON;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_MADVANCE;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_PERSUASIVE;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_EFFICIENCY;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_ASHIFT;

        /// <summary>
        /// Time-of-day columns are held as Nullable&lt;TimeSpan&gt;, matching the SQL Time DbType
        /// on their properties.
        /// </summary>
        private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_ETNSHIFT;

        private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_STNSHIFT;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_AGIFT;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_YEARS;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_AHPMOUNTH;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_MLOAN;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_ADRINSURANCE;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_CRAMOUNT;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_ALUNCH;

        private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_TETHURSDAY;

        private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_TBTHURSDAY;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_AFOOD;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_AHOUSING;

        private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_NEWHOURS;

        private System.Nullable<System.TimeSpan> _LEGALSTATUSPUBLIC_NSWHOURS;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_MFEE;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_MREWARD;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_MEABSENTEEISM;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_MEXTRA;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_APLEAVE;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_ATDEDUCTED;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_AMISSION;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_ANWORK;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_FAOVERTIME;

        private System.Nullable<double> _LEGALSTATUSPUBLIC_NAOVERTIME;

        /// <summary>
        /// A single double field under the first-document prefix, handled exactly like the other
        /// doubles.
        /// </summary>
        private System.Nullable<double> _FIRSTDOCUMENT_FIRSTLEAVHOURS;

        /// <summary>
        /// Unlike the scalar fields, this holds a reference to a list, so the list object is shared
        /// by this instance and every caller that has received it from the getter.
        /// </summary>
        private System.Collections.Generic.List<System.Nullable<System.DateTime>> _MOBILE_DATESET;

        /// <summary>
        /// Holds strings whose column is declared as NVarChar(20); no code here checks each entry's
        /// length against that size.
        /// </summary>
        private System.Collections.Generic.List<string> _MOBILE_MOBILE;

        /// <summary>
        /// Storage points LINQ to SQL at the private field, so values loaded by the mapper bypass
        /// the setter and its equality check; only assignments from code run the check.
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
                // Nullable<double> is a struct, so both locals are value copies; later reads of
                // them cannot be affected by the write to the field.
                System.Nullable<double> value2 = this._BILL_AAD;
                System.Nullable<double> nullable = value;
                // The ternary is true only when the two values are equal and both have or both
                // lack a value; the outer ! turns that into "changed". Trace: stored null, new 0
                // gives GetValueOrDefault 0 == 0, but HasValue false vs true, so the result is
                // false, negated to true, and the field is written. Stored 5, new 5 gives true,
                // negated to false, so nothing is written. Stored 3, new 7 fails the first test
                // and is written. Stored NaN, new NaN is written again, because NaN never compares
                // equal.
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					// Only this field changes; the setter raises no event and touches no other
					// member, so anything that needs to observe changes must do so outside this
					// class part.
					this._BILL_AAD = value;
				}
			}
		}
		
		/// <summary>
		/// Same guarded setter as BILL_AAD over its own field. When copying this block for another
		/// column, change the Storage string, the field in the getter, the field copied into value2
		/// and the field assigned, or the property will read one field and write another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_MISSION", DbType="Float")]
		public System.Nullable<double> BILL_MISSION
		{
			get
			{
				return this._BILL_MISSION;
			}
			set
			{
                System.Nullable<double> value2 = this._BILL_MISSION;
                System.Nullable<double> nullable = value;
				// Identical in logic to the BILL_AAD condition: setting null over a stored 0, or 0
				// over a stored null, counts as a change and is written.
				if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._BILL_MISSION = value;
				}
			}
		}
		
		/// <summary>
		/// No bounds or sign checks are applied, so any double, including negative or infinite
		/// values, is stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_SHIFTS", DbType="Float")]
		public System.Nullable<double> BILL_SHIFTS
		{
			get
			{
				return this._BILL_SHIFTS;
			}
			set
			{
                System.Nullable<double> value2 = this._BILL_SHIFTS;
                System.Nullable<double> nullable = value;
				// Reassigning the value already stored ends as a no-op, which matters only for
				// code that relies on the field not being rewritten.
				if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._BILL_SHIFTS = value;
				}
			}
		}
		
		/// <summary>
		/// Another double column with the same setter pattern; the getter returns the stored
		/// Nullable&lt;double&gt; unchanged, null included.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_WANIGHT", DbType="Float")]
		public System.Nullable<double> BILL_WANIGHT
		{
			get
			{
				return this._BILL_WANIGHT;
			}
			set
			{
                System.Nullable<double> value2 = this._BILL_WANIGHT;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._BILL_WANIGHT = value;
				}
			}
		}

        /// <summary>
        /// This attribute is written with spaces around = while most others omit them; the
        /// attribute arguments are the same either way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_OFRIDAY", DbType = "Float")]
		public System.Nullable<double> BILL_OFRIDAY
		{
			get
			{
				return this._BILL_OFRIDAY;
			}
			set
			{
                System.Nullable<double> value2 = this._BILL_OFRIDAY;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._BILL_OFRIDAY = value;
				}
			}
		}
		
		/// <summary>
		/// Guarded double property; null stays distinct from 0 both in the stored field and in the
		/// value the getter returns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_NOVERTIME", DbType="Float")]
		public System.Nullable<double> BILL_NOVERTIME
		{
			get
			{
				return this._BILL_NOVERTIME;
			}
			set
			{
                System.Nullable<double> value2 = this._BILL_NOVERTIME;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._BILL_NOVERTIME = value;
				}
			}
		}

        /// <summary>
        /// Backed by _BILL_NOMOUNTH; the property name matches the field name without its leading
        /// underscore, as every property in this file does.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BILL_NOMOUNTH", DbType = "Float")]
		public System.Nullable<double> BILL_NOMOUNTH
		{
			get
			{
				return this._BILL_NOMOUNTH;
			}
			set
			{
                System.Nullable<double> value2 = this._BILL_NOMOUNTH;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._BILL_NOMOUNTH = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime values with a time part are accepted and compared with that time part included,
		/// whatever the declared Date column type holds.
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
                System.Nullable<System.DateTime> value2 = this._BILL_MONTH;
                System.Nullable<System.DateTime> nullable = value;
                // Read it as: if the two HasValue flags differ, write; if both have values, write
                // only when the values differ; if both are null, skip. Trace: stored null, new
                // date D is written; stored D, new D is skipped (the inner !(a != b) is true,
                // which maps to false); stored D at 10:00, new D at 11:00 is written, because
                // DateTime equality compares ticks.
                if ((value2.HasValue == nullable.HasValue ? (value2.HasValue ? (!(value2.GetValueOrDefault() != nullable.GetValueOrDefault()) ? false : true) : false) : true))
				{
					this._BILL_MONTH = value;
				}
			}
		}
		
		/// <summary>
		/// Same HasValue-first setter as BILL_MONTH, applied to the registration-date field.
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
                System.Nullable<System.DateTime> value2 = this._BILL_REGDATE;
                System.Nullable<System.DateTime> nullable = value;
                // Two DateTime values are equal when their tick counts match; the Kind property is
                // not part of that comparison, so values that differ only in Kind are treated as
                // unchanged and not written.
                if ((value2.HasValue == nullable.HasValue ? (value2.HasValue ? (!(value2.GetValueOrDefault() != nullable.GetValueOrDefault()) ? false : true) : false) : true))
				{
					this._BILL_REGDATE = value;
				}
			}
		}

        /// <summary>
        /// Date property for the encourage-and-rebuke group; no check ties it to
        /// ENCOURAGEANDREBUKE_DATE.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ENCOURAGEANDREBUKE_DATESET", DbType = "Date")]
		public System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATESET
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_DATESET;
			}
			set
			{
                System.Nullable<System.DateTime> value2 = this._ENCOURAGEANDREBUKE_DATESET;
                System.Nullable<System.DateTime> nullable = value;
                if ((value2.HasValue == nullable.HasValue ? (value2.HasValue ? (!(value2.GetValueOrDefault() != nullable.GetValueOrDefault()) ? false : true) : false) : true))
				{
					this._ENCOURAGEANDREBUKE_DATESET = value;
				}
			}
		}
		
		/// <summary>
		/// Written only when it differs from the stored date, with null treated as a separate
		/// state.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATE
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_DATE;
			}
			set
			{
                System.Nullable<System.DateTime> value2 = this._ENCOURAGEANDREBUKE_DATE;
                System.Nullable<System.DateTime> nullable = value;
                if ((value2.HasValue == nullable.HasValue ? (value2.HasValue ? (!(value2.GetValueOrDefault() != nullable.GetValueOrDefault()) ? false : true) : false) : true))
				{
					this._ENCOURAGEANDREBUKE_DATE = value;
				}
			}
		}

        /// <summary>
        /// Bit maps to bool; because the field is Nullable&lt;bool&gt;, an unset value is kept
        /// apart from false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ENCOURAGEANDREBUKE_TYPE", DbType = "Bit")]
		public System.Nullable<bool> ENCOURAGEANDREBUKE_TYPE
		{
			get
			{
				return this._ENCOURAGEANDREBUKE_TYPE;
			}
			set
			{
                System.Nullable<bool> value2 = this._ENCOURAGEANDREBUKE_TYPE;
                System.Nullable<bool> nullable = value;
                // Uses the double-style condition on bool. Trace: stored null, new false gives
                // GetValueOrDefault false == false, but HasValue false vs true, so it is written;
                // stored true, new true is skipped; stored false, new true is written.
                if (!(value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false))
				{
					this._ENCOURAGEANDREBUKE_TYPE = value;
				}
			}
		}
		
		/// <summary>
		/// Amount column of the encourage-and-rebuke group, stored as given, including sign.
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
                System.Nullable<double> value2 = this._ENCOURAGEANDREBUKE_AMOUNT;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._ENCOURAGEANDREBUKE_AMOUNT = value;
				}
			}
		}

        /// <summary>
        /// First legal-status-public property; the name is used as it stands in the field, the
        /// Storage string and the property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_BRWORKRS", DbType = "Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_BRWORKRS
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_BRWORKRS;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_BRWORKRS;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_BRWORKRS = value;
				}
			}
		}
		
		/// <summary>
		/// The only date in the legal-status-public group; its setter follows the HasValue-first
		/// form.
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
                System.Nullable<System.DateTime> value2 = this._LEGALSTATUSPUBLIC_DATESET;
                System.Nullable<System.DateTime> nullable = value;
                if ((value2.HasValue == nullable.HasValue ? (value2.HasValue ? (!(value2.GetValueOrDefault() != nullable.GetValueOrDefault()) ? false : true) : false) : true))
				{
					this._LEGALSTATUSPUBLIC_DATESET = value;
				}
			}
		}
		
		/// <summary>
		/// The setter does not bound this value, so any double, negative or above 100, is stored.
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
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_ABSENTPERCENT;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_ABSENTPERCENT = value;
				}
			}
		}
		
		/// <summary>
		/// Guarded double setter; reading it returns null until a value is assigned or loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_TRANSPORTATION", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_TRANSPORTATION
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_TRANSPORTATION;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_TRANSPORTATION;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_TRANSPORTATION = value;
				}
			}
		}

        /// <summary>
        /// Same guarded pattern; the comparison is exact double equality, so 0.1 + 0.2 and 0.3
        /// count as different and the new value is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_BON", DbType = "Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_BON
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_BON;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_BON;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_BON = value;
				}
			}
		}
		
		/// <summary>
		/// Double column with the standard change check; no rounding is applied before storing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_MADVANCE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MADVANCE
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_MADVANCE;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_MADVANCE;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_MADVANCE = value;
				}
			}
		}
		
		/// <summary>
		/// Guarded setter with no link to EFFICIENCY or any neighbouring property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_PERSUASIVE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_PERSUASIVE
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_PERSUASIVE;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_PERSUASIVE;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_PERSUASIVE = value;
				}
			}
		}
		
		/// <summary>
		/// Stored independently; nothing here derives it from, or keeps it consistent with, other
		/// fields.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_EFFICIENCY", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_EFFICIENCY
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_EFFICIENCY;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_EFFICIENCY;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_EFFICIENCY = value;
				}
			}
		}

        /// <summary>
        /// Double column; assigning the same value twice writes the field only once.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_ASHIFT", DbType = "Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ASHIFT
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ASHIFT;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_ASHIFT;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_ASHIFT = value;
				}
			}
		}
		
		/// <summary>
		/// One of the time-of-day properties mapped to SQL Time; its setter compares TimeSpan
		/// values by ticks.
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
                System.Nullable<System.TimeSpan> value2 = this._LEGALSTATUSPUBLIC_ETNSHIFT;
                System.Nullable<System.TimeSpan> nullable = value;
                // Same HasValue-first logic as the date setters, applied to TimeSpan. Trace:
                // stored 08:00, new 08:00 is skipped; stored 08:00, new 08:00:01 is written; a
                // TimeSpan of one day and eight hours differs from eight hours and would be
                // written, since nothing here limits values to a single day.
                if ((value2.HasValue == nullable.HasValue ? (value2.HasValue ? (!(value2.GetValueOrDefault() != nullable.GetValueOrDefault()) ? false : true) : false) : true))
				{
					this._LEGALSTATUSPUBLIC_ETNSHIFT = value;
				}
			}
		}
		
		/// <summary>
		/// Companion time field to ETNSHIFT; no code here checks the order of the two times.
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
                System.Nullable<System.TimeSpan> value2 = this._LEGALSTATUSPUBLIC_STNSHIFT;
                System.Nullable<System.TimeSpan> nullable = value;
                // Both null skips the write, while null over a stored time, or a time over a
                // stored null, is always written.
                if ((value2.HasValue == nullable.HasValue ? (value2.HasValue ? (!(value2.GetValueOrDefault() != nullable.GetValueOrDefault()) ? false : true) : false) : true))
				{
					this._LEGALSTATUSPUBLIC_STNSHIFT = value;
				}
			}
		}

        /// <summary>
        /// Double column following the same guarded pattern as the other legal-status-public
        /// amounts.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_AGIFT", DbType = "Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AGIFT
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_AGIFT;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_AGIFT;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_AGIFT = value;
				}
			}
		}
		
		/// <summary>
		/// Stored as a double, so fractional values are kept as given.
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
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_YEARS;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_YEARS = value;
				}
			}
		}
		
		/// <summary>
		/// The setter compares and stores the raw double with no conversion.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AHPMOUNTH", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AHPMOUNTH
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_AHPMOUNTH;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_AHPMOUNTH;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_AHPMOUNTH = value;
				}
			}
		}
		
		/// <summary>
		/// Guarded double setter; null and 0 remain distinct states.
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
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_MLOAN;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_MLOAN = value;
				}
			}
		}

        /// <summary>
        /// Another double column; the attribute again places spaces around = with no effect on its
        /// meaning.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_ADRINSURANCE", DbType = "Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ADRINSURANCE
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ADRINSURANCE;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_ADRINSURANCE;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_ADRINSURANCE = value;
				}
			}
		}
		
		/// <summary>
		/// Guarded double; overwrite happens only on a real change in either value or presence.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_CRAMOUNT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_CRAMOUNT
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_CRAMOUNT;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_CRAMOUNT;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_CRAMOUNT = value;
				}
			}
		}
		
		/// <summary>
		/// Double column among the ALUNCH, AFOOD and AHOUSING group, each handled independently.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ALUNCH", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ALUNCH
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ALUNCH;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_ALUNCH;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_ALUNCH = value;
				}
			}
		}
		
		/// <summary>
		/// Time-of-day property paired by name with TBTHURSDAY; the two are stored and compared
		/// separately.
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
                System.Nullable<System.TimeSpan> value2 = this._LEGALSTATUSPUBLIC_TETHURSDAY;
                System.Nullable<System.TimeSpan> nullable = value;
                // A negative TimeSpan would be accepted and compared like any other value, since
                // no range check is applied.
                if ((value2.HasValue == nullable.HasValue ? (value2.HasValue ? (!(value2.GetValueOrDefault() != nullable.GetValueOrDefault()) ? false : true) : false) : true))
				{
					this._LEGALSTATUSPUBLIC_TETHURSDAY = value;
				}
			}
		}
		
		/// <summary>
		/// Time field with the HasValue-first setter; returns null when unset.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_TBTHURSDAY", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_TBTHURSDAY
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_TBTHURSDAY;
			}
			set
			{
                System.Nullable<System.TimeSpan> value2 = this._LEGALSTATUSPUBLIC_TBTHURSDAY;
                System.Nullable<System.TimeSpan> nullable = value;
                if ((value2.HasValue == nullable.HasValue ? (value2.HasValue ? (!(value2.GetValueOrDefault() != nullable.GetValueOrDefault()) ? false : true) : false) : true))
				{
					this._LEGALSTATUSPUBLIC_TBTHURSDAY = value;
				}
			}
		}
		
		/// <summary>
		/// Double column with the guarded setter; no default is substituted for null.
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
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_AFOOD;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_AFOOD = value;
				}
			}
		}
		
		/// <summary>
		/// Stored and compared exactly as the other doubles, with no link to AFOOD or ALUNCH.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AHOUSING", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AHOUSING
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_AHOUSING;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_AHOUSING;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_AHOUSING = value;
				}
			}
		}
		
		/// <summary>
		/// Time-of-day property; ticks decide equality, so sub-second differences count as changes.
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
                System.Nullable<System.TimeSpan> value2 = this._LEGALSTATUSPUBLIC_NEWHOURS;
                System.Nullable<System.TimeSpan> nullable = value;
                if ((value2.HasValue == nullable.HasValue ? (value2.HasValue ? (!(value2.GetValueOrDefault() != nullable.GetValueOrDefault()) ? false : true) : false) : true))
				{
					this._LEGALSTATUSPUBLIC_NEWHOURS = value;
				}
			}
		}
		
		/// <summary>
		/// Companion time field to NEWHOURS, handled by the same setter form.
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
                System.Nullable<System.TimeSpan> value2 = this._LEGALSTATUSPUBLIC_NSWHOURS;
                System.Nullable<System.TimeSpan> nullable = value;
                if ((value2.HasValue == nullable.HasValue ? (value2.HasValue ? (!(value2.GetValueOrDefault() != nullable.GetValueOrDefault()) ? false : true) : false) : true))
				{
					this._LEGALSTATUSPUBLIC_NSWHOURS = value;
				}
			}
		}
		
		/// <summary>
		/// Double column; the getter never throws, returning null when the field has no value.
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
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_MFEE;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_MFEE = value;
				}
			}
		}

        /// <summary>
        /// Guarded double setter; writing null over a stored value clears it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_MREWARD", DbType = "Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MREWARD
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_MREWARD;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_MREWARD;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_MREWARD = value;
				}
			}
		}
		
		/// <summary>
		/// Double column with the standard GetValueOrDefault-then-HasValue comparison.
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
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_MEABSENTEEISM;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_MEABSENTEEISM = value;
				}
			}
		}
		
		/// <summary>
		/// Stored as given, with no bounds or rounding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_MEXTRA", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MEXTRA
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_MEXTRA;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_MEXTRA;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_MEXTRA = value;
				}
			}
		}
		
		/// <summary>
		/// Double column; the write is skipped only on an exact match of both value and presence.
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
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_APLEAVE;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_APLEAVE = value;
				}
			}
		}

        /// <summary>
        /// Guarded double setter, declared with spaced attribute arguments like its neighbours.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEGALSTATUSPUBLIC_ATDEDUCTED", DbType = "Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ATDEDUCTED
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ATDEDUCTED;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_ATDEDUCTED;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_ATDEDUCTED = value;
				}
			}
		}
		
		/// <summary>
		/// Double column independent of BILL_MISSION; nothing here copies a value between the two.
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
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_AMISSION;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_AMISSION = value;
				}
			}
		}
		
		/// <summary>
		/// Stored and compared as an exact double.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ANWORK", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ANWORK
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_ANWORK;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_ANWORK;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_ANWORK = value;
				}
			}
		}
		
		/// <summary>
		/// One of two overtime-named doubles, each kept in its own field with its own check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_FAOVERTIME", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_FAOVERTIME
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_FAOVERTIME;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_FAOVERTIME;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_FAOVERTIME = value;
				}
			}
		}
		
		/// <summary>
		/// Guarded double; assigning the current value again leaves the field untouched.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_NAOVERTIME", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_NAOVERTIME
		{
			get
			{
				return this._LEGALSTATUSPUBLIC_NAOVERTIME;
			}
			set
			{
                System.Nullable<double> value2 = this._LEGALSTATUSPUBLIC_NAOVERTIME;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._LEGALSTATUSPUBLIC_NAOVERTIME = value;
				}
			}
		}
		
		/// <summary>
		/// The single first-document column, using the same guarded double setter as the rest.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTDOCUMENT_FIRSTLEAVHOURS", DbType="Float")]
		public System.Nullable<double> FIRSTDOCUMENT_FIRSTLEAVHOURS
		{
			get
			{
				return this._FIRSTDOCUMENT_FIRSTLEAVHOURS;
			}
			set
			{
                System.Nullable<double> value2 = this._FIRSTDOCUMENT_FIRSTLEAVHOURS;
                System.Nullable<double> nullable = value;
                if (!((value2.GetValueOrDefault() == nullable.GetValueOrDefault() ? (value2.HasValue == nullable.HasValue ? true : false) : false)))
				{
					this._FIRSTDOCUMENT_FIRSTLEAVHOURS = value;
				}
			}
		}
		
		/// <summary>
		/// The attribute declares a Date DbType, but the property type is a list of nullable dates,
		/// so each element may hold a value or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MOBILE_DATESET", DbType="Date")]
		public System.Collections.Generic.List<System.Nullable<System.DateTime>> MOBILE_DATESET
		{
			get
			{
				return this._MOBILE_DATESET;
			}
			set
			{
				// List<T> does not overload ==, so != compares references. Assigning the same
				// instance is skipped, while a different list with identical entries replaces the
				// stored one. Adding to or removing from the list returned by the getter changes
				// this object's data without calling the setter at all.
				if ((this._MOBILE_DATESET != value))
				{
					this._MOBILE_DATESET = value;
				}
			}
		}
		
		/// <summary>
		/// The declared column size is NVarChar(20), but the property holds a whole list of
		/// strings, and no entry is checked for length or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MOBILE_MOBILE", DbType="NVarChar(20)")]
		public System.Collections.Generic.List<string> MOBILE_MOBILE
		{
			get
			{
				return this._MOBILE_MOBILE;
			}
			set
			{
				// Reference comparison as in MOBILE_DATESET; null can be assigned and will replace
				// a stored list, and assigning null over a stored null is skipped.
				if ((this._MOBILE_MOBILE != value))
				{
					this._MOBILE_MOBILE = value;
				}
			}
		}
    }
}
