/*
 * Holds one row of nullable column values, mapped for LINQ to SQL by a ColumnAttribute on each
 * property. Each property pairs a getter that returns its storage field with a setter that writes
 * only when the new value differs, and no setter raises any event or touches other state, so
 * assigning one property never affects another. Because each attribute names a Storage field, LINQ
 * to SQL fills those fields directly when it builds instances from query results, so the setters
 * run only when other code assigns values. The columns fall into BILL_, ENCOURAGEANDREBUKE_ and
 * LEGALSTATUSPUBLIC_ groups, typed in the database as Float, Date, Time or Bit.
 */
namespace Report.Class {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public partial class PersonalTableNew {


















































		/// <summary>
		/// DbType Float maps to a nullable double, so a NULL column reads back as null, not 0. Code
		/// that totals these values must handle null itself, because C# lifted arithmetic spreads
		/// it: 2.5 + null gives null, not 2.5.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_ABSENCE", DbType="Float")]
		public System.Nullable<double> BILL_ABSENCE {
			get {
				return this._BILL_ABSENCE;
			}
			set {
				// The lifted != treats two nulls as equal, so assigning null over null skips the
				// write, while null over 3.0 or 4.0 over 3.0 writes. NaN never equals itself, so
				// NaN over NaN still writes.
				if ((this._BILL_ABSENCE != value)) {
					this._BILL_ABSENCE = value;
				}
			}
		}
		
		/// <summary>
		/// The Storage string must match the backing field's name exactly, since LINQ to SQL finds
		/// that field by name through reflection; a mismatch fails when the mapping metadata is
		/// built, not when the property is used.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_NOPAYMENT", DbType="Float")]
		public System.Nullable<double> BILL_NOPAYMENT {
			get {
				return this._BILL_NOPAYMENT;
			}
			set {
				if ((this._BILL_NOPAYMENT != value)) {
					this._BILL_NOPAYMENT = value;
				}
			}
		}
		
		/// <summary>
		/// The attribute sets no Name, so the column name is taken from the property name as
		/// written, mixed case included. Renaming this or any other property here changes the
		/// column LINQ to SQL reads.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_DaylyYearsAmount", DbType="Float")]
		public System.Nullable<double> BILL_DaylyYearsAmount {
			get {
				return this._BILL_DaylyYearsAmount;
			}
			set {
				if ((this._BILL_DaylyYearsAmount != value)) {
					this._BILL_DaylyYearsAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_SICK", DbType="Float")]
		public System.Nullable<double> BILL_SICK {
			// The getter returns the stored value unchanged, null included, with no default put in
			// its place.
			get {
				return this._BILL_SICK;
			}
			set {
				if ((this._BILL_SICK != value)) {
					this._BILL_SICK = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable Float like the BILL_ columns above. A comparison such as BILL_ENTITLEMENT &gt;
		/// 0 is false when the value is null, so a null row drops out of such filters rather than
		/// counting as zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_ENTITLEMENT", DbType="Float")]
		public System.Nullable<double> BILL_ENTITLEMENT {
			get {
				return this._BILL_ENTITLEMENT;
			}
			set {
				if ((this._BILL_ENTITLEMENT != value)) {
					this._BILL_ENTITLEMENT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_AAD", DbType="Float")]
		public System.Nullable<double> BILL_AAD {
			get {
				return this._BILL_AAD;
			}
			set {
				if ((this._BILL_AAD != value)) {
					this._BILL_AAD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_MISSION", DbType="Float")]
		public System.Nullable<double> BILL_MISSION {
			get {
				return this._BILL_MISSION;
			}
			set {
				if ((this._BILL_MISSION != value)) {
					this._BILL_MISSION = value;
				}
			}
		}
		
		/// <summary>
		/// Also a Float column. Summing across rows with a lifted + gives null as soon as one row
		/// is null: 1.0, null and 2.0 add up to null, not 3.0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_SHIFTS", DbType="Float")]
		public System.Nullable<double> BILL_SHIFTS {
			get {
				return this._BILL_SHIFTS;
			}
			set {
				if ((this._BILL_SHIFTS != value)) {
					this._BILL_SHIFTS = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_WANIGHT", DbType="Float")]
		public System.Nullable<double> BILL_WANIGHT {
			get {
				return this._BILL_WANIGHT;
			}
			set {
				if ((this._BILL_WANIGHT != value)) {
					this._BILL_WANIGHT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_OFRIDAY", DbType="Float")]
		public System.Nullable<double> BILL_OFRIDAY {
			get {
				return this._BILL_OFRIDAY;
			}
			set {
				if ((this._BILL_OFRIDAY != value)) {
					this._BILL_OFRIDAY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_NOVERTIME", DbType="Float")]
		public System.Nullable<double> BILL_NOVERTIME {
			get {
				return this._BILL_NOVERTIME;
			}
			set {
				if ((this._BILL_NOVERTIME != value)) {
					this._BILL_NOVERTIME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_NOMOUNTH", DbType="Float")]
		public System.Nullable<double> BILL_NOMOUNTH {
			get {
				return this._BILL_NOMOUNTH;
			}
			set {
				if ((this._BILL_NOMOUNTH != value)) {
					this._BILL_NOMOUNTH = value;
				}
			}
		}
		
		/// <summary>
		/// DbType Date holds only a calendar day. A DateTime with a time part, such as 14:30 on the
		/// 5th, comes back from the database as midnight on the 5th, so comparisons against this
		/// value should use .Date on the other side.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_MONTH", DbType="Date")]
		public System.Nullable<System.DateTime> BILL_MONTH {
			get {
				return this._BILL_MONTH;
			}
			set {
				// DateTime equality compares ticks and ignores Kind, so midnight and 14:30 on the
				// same day count as different and the write happens, even though both are stored
				// as the same Date.
				if ((this._BILL_MONTH != value)) {
					this._BILL_MONTH = value;
				}
			}
		}
		
		/// <summary>
		/// Same Date mapping as BILL_MONTH. Any time of day set here is lost once the value goes
		/// through the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_REGDATE", DbType="Date")]
		public System.Nullable<System.DateTime> BILL_REGDATE {
			get {
				return this._BILL_REGDATE;
			}
			set {
				if ((this._BILL_REGDATE != value)) {
					this._BILL_REGDATE = value;
				}
			}
		}
		
		/// <summary>
		/// A Date column like the two above. Its setter compares full DateTime values in the same
		/// way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATESET {
			get {
				return this._ENCOURAGEANDREBUKE_DATESET;
			}
			set {
				if ((this._ENCOURAGEANDREBUKE_DATESET != value)) {
					this._ENCOURAGEANDREBUKE_DATESET = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATE {
			get {
				return this._ENCOURAGEANDREBUKE_DATE;
			}
			set {
				if ((this._ENCOURAGEANDREBUKE_DATE != value)) {
					this._ENCOURAGEANDREBUKE_DATE = value;
				}
			}
		}
		
		/// <summary>
		/// Bit maps to a three-state nullable bool: 1 reads as true, 0 as false and NULL as null. A
		/// test must be written as ENCOURAGEANDREBUKE_TYPE == true, because a bool? cannot stand
		/// alone as a condition.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_TYPE", DbType="Bit")]
		public System.Nullable<bool> ENCOURAGEANDREBUKE_TYPE {
			get {
				return this._ENCOURAGEANDREBUKE_TYPE;
			}
			set {
				// null and false are different values here, so assigning false over null writes,
				// and so does null over false.
				if ((this._ENCOURAGEANDREBUKE_TYPE != value)) {
					this._ENCOURAGEANDREBUKE_TYPE = value;
				}
			}
		}
		
		/// <summary>
		/// A Float amount kept separate from the Bit flag above. Nothing here links the sign or
		/// presence of this amount to that flag's value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENCOURAGEANDREBUKE_AMOUNT", DbType="Float")]
		public System.Nullable<double> ENCOURAGEANDREBUKE_AMOUNT {
			get {
				return this._ENCOURAGEANDREBUKE_AMOUNT;
			}
			set {
				if ((this._ENCOURAGEANDREBUKE_AMOUNT != value)) {
					this._ENCOURAGEANDREBUKE_AMOUNT = value;
				}
			}
		}
		
		/// <summary>
		/// The LEGALSTATUSPUBLIC_ columns start here and mix Float and Time types. Each keeps the
		/// same null-aware setter as the columns above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_BRWORKRS", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_BRWORKRS {
			get {
				return this._LEGALSTATUSPUBLIC_BRWORKRS;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_BRWORKRS != value)) {
					this._LEGALSTATUSPUBLIC_BRWORKRS = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> LEGALSTATUSPUBLIC_DATESET {
			get {
				return this._LEGALSTATUSPUBLIC_DATESET;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_DATESET != value)) {
					this._LEGALSTATUSPUBLIC_DATESET = value;
				}
			}
		}
		
		/// <summary>
		/// Stored as a plain Float. The code applies no range or scale, so any double, including
		/// values above 100 or below 0, is kept as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ABSENTPERCENT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ABSENTPERCENT {
			get {
				return this._LEGALSTATUSPUBLIC_ABSENTPERCENT;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_ABSENTPERCENT != value)) {
					this._LEGALSTATUSPUBLIC_ABSENTPERCENT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_TRANSPORTATION", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_TRANSPORTATION {
			get {
				return this._LEGALSTATUSPUBLIC_TRANSPORTATION;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_TRANSPORTATION != value)) {
					this._LEGALSTATUSPUBLIC_TRANSPORTATION = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_BON", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_BON {
			get {
				return this._LEGALSTATUSPUBLIC_BON;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_BON != value)) {
					this._LEGALSTATUSPUBLIC_BON = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_MADVANCE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MADVANCE {
			get {
				return this._LEGALSTATUSPUBLIC_MADVANCE;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_MADVANCE != value)) {
					this._LEGALSTATUSPUBLIC_MADVANCE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_PERSUASIVE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_PERSUASIVE {
			get {
				return this._LEGALSTATUSPUBLIC_PERSUASIVE;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_PERSUASIVE != value)) {
					this._LEGALSTATUSPUBLIC_PERSUASIVE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_EFFICIENCY", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_EFFICIENCY {
			get {
				return this._LEGALSTATUSPUBLIC_EFFICIENCY;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_EFFICIENCY != value)) {
					this._LEGALSTATUSPUBLIC_EFFICIENCY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ASHIFT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ASHIFT {
			get {
				return this._LEGALSTATUSPUBLIC_ASHIFT;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_ASHIFT != value)) {
					this._LEGALSTATUSPUBLIC_ASHIFT = value;
				}
			}
		}
		
		/// <summary>
		/// DbType Time maps to a nullable TimeSpan. The SQL time type only holds values from 00:00
		/// up to just below 24:00, so a TimeSpan of a day or more, or a negative one, cannot be
		/// stored in this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ETNSHIFT", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_ETNSHIFT {
			get {
				return this._LEGALSTATUSPUBLIC_ETNSHIFT;
			}
			set {
				// TimeSpan equality compares ticks, so 1:30 and a TimeSpan of 90 minutes are the
				// same value and the write is skipped.
				if ((this._LEGALSTATUSPUBLIC_ETNSHIFT != value)) {
					this._LEGALSTATUSPUBLIC_ETNSHIFT = value;
				}
			}
		}
		
		/// <summary>
		/// Another Time column. No code here relates it to LEGALSTATUSPUBLIC_ETNSHIFT, so no check
		/// orders the two values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_STNSHIFT", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_STNSHIFT {
			get {
				return this._LEGALSTATUSPUBLIC_STNSHIFT;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_STNSHIFT != value)) {
					this._LEGALSTATUSPUBLIC_STNSHIFT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AGIFT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AGIFT {
			get {
				return this._LEGALSTATUSPUBLIC_AGIFT;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_AGIFT != value)) {
					this._LEGALSTATUSPUBLIC_AGIFT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_YEARS", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_YEARS {
			get {
				return this._LEGALSTATUSPUBLIC_YEARS;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_YEARS != value)) {
					this._LEGALSTATUSPUBLIC_YEARS = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AHPMOUNTH", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AHPMOUNTH {
			get {
				return this._LEGALSTATUSPUBLIC_AHPMOUNTH;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_AHPMOUNTH != value)) {
					this._LEGALSTATUSPUBLIC_AHPMOUNTH = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_MLOAN", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MLOAN {
			get {
				return this._LEGALSTATUSPUBLIC_MLOAN;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_MLOAN != value)) {
					this._LEGALSTATUSPUBLIC_MLOAN = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ADRINSURANCE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ADRINSURANCE {
			get {
				return this._LEGALSTATUSPUBLIC_ADRINSURANCE;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_ADRINSURANCE != value)) {
					this._LEGALSTATUSPUBLIC_ADRINSURANCE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_CRAMOUNT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_CRAMOUNT {
			get {
				return this._LEGALSTATUSPUBLIC_CRAMOUNT;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_CRAMOUNT != value)) {
					this._LEGALSTATUSPUBLIC_CRAMOUNT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ALUNCH", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ALUNCH {
			get {
				return this._LEGALSTATUSPUBLIC_ALUNCH;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_ALUNCH != value)) {
					this._LEGALSTATUSPUBLIC_ALUNCH = value;
				}
			}
		}
		
		/// <summary>
		/// Time of day as a nullable TimeSpan. Subtracting two such values gives a signed TimeSpan:
		/// 08:00 minus 14:00 is -06:00.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_TETHURSDAY", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_TETHURSDAY {
			get {
				return this._LEGALSTATUSPUBLIC_TETHURSDAY;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_TETHURSDAY != value)) {
					this._LEGALSTATUSPUBLIC_TETHURSDAY = value;
				}
			}
		}
		
		/// <summary>
		/// Independent of LEGALSTATUSPUBLIC_TETHURSDAY. Either one can be null while the other
		/// holds a value, and subtracting with a null operand gives null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_TBTHURSDAY", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_TBTHURSDAY {
			get {
				return this._LEGALSTATUSPUBLIC_TBTHURSDAY;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_TBTHURSDAY != value)) {
					this._LEGALSTATUSPUBLIC_TBTHURSDAY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AFOOD", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AFOOD {
			get {
				return this._LEGALSTATUSPUBLIC_AFOOD;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_AFOOD != value)) {
					this._LEGALSTATUSPUBLIC_AFOOD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AHOUSING", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AHOUSING {
			get {
				return this._LEGALSTATUSPUBLIC_AHOUSING;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_AHOUSING != value)) {
					this._LEGALSTATUSPUBLIC_AHOUSING = value;
				}
			}
		}
		
		/// <summary>
		/// A Time column, so a duration of 24 hours or more cannot round-trip through this column
		/// even though TimeSpan can hold it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_NEWHOURS", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_NEWHOURS {
			get {
				return this._LEGALSTATUSPUBLIC_NEWHOURS;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_NEWHOURS != value)) {
					this._LEGALSTATUSPUBLIC_NEWHOURS = value;
				}
			}
		}
		
		/// <summary>
		/// Same Time mapping and setter comparison as LEGALSTATUSPUBLIC_NEWHOURS.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_NSWHOURS", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPUBLIC_NSWHOURS {
			get {
				return this._LEGALSTATUSPUBLIC_NSWHOURS;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_NSWHOURS != value)) {
					this._LEGALSTATUSPUBLIC_NSWHOURS = value;
				}
			}
		}
		
		/// <summary>
		/// The remaining LEGALSTATUSPUBLIC_ columns are Float, mapped to nullable double with the
		/// same compare-then-assign setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_MFEE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MFEE {
			get {
				return this._LEGALSTATUSPUBLIC_MFEE;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_MFEE != value)) {
					this._LEGALSTATUSPUBLIC_MFEE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_MREWARD", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MREWARD {
			get {
				return this._LEGALSTATUSPUBLIC_MREWARD;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_MREWARD != value)) {
					this._LEGALSTATUSPUBLIC_MREWARD = value;
				}
			}
		}
		
		/// <summary>
		/// As with every Float column here, a value read back may differ from the one written in
		/// its last bits, since it is a binary floating-point value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_MEABSENTEEISM", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MEABSENTEEISM {
			get {
				return this._LEGALSTATUSPUBLIC_MEABSENTEEISM;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_MEABSENTEEISM != value)) {
					this._LEGALSTATUSPUBLIC_MEABSENTEEISM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_MEXTRA", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_MEXTRA {
			get {
				return this._LEGALSTATUSPUBLIC_MEXTRA;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_MEXTRA != value)) {
					this._LEGALSTATUSPUBLIC_MEXTRA = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_APLEAVE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_APLEAVE {
			get {
				return this._LEGALSTATUSPUBLIC_APLEAVE;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_APLEAVE != value)) {
					this._LEGALSTATUSPUBLIC_APLEAVE = value;
				}
			}
		}
		
		/// <summary>
		/// A Float column. Nothing in this type subtracts it from, or checks it against, any other
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ATDEDUCTED", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ATDEDUCTED {
			get {
				return this._LEGALSTATUSPUBLIC_ATDEDUCTED;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_ATDEDUCTED != value)) {
					this._LEGALSTATUSPUBLIC_ATDEDUCTED = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_AMISSION", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_AMISSION {
			get {
				return this._LEGALSTATUSPUBLIC_AMISSION;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_AMISSION != value)) {
					this._LEGALSTATUSPUBLIC_AMISSION = value;
				}
			}
		}
		
		/// <summary>
		/// The last mapped column. A new column follows the same shape: a nullable property whose
		/// Storage names its field and whose DbType matches the database type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPUBLIC_ANWORK", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPUBLIC_ANWORK {
			get {
				return this._LEGALSTATUSPUBLIC_ANWORK;
			}
			set {
				if ((this._LEGALSTATUSPUBLIC_ANWORK != value)) {
					this._LEGALSTATUSPUBLIC_ANWORK = value;
				}
			}
		}
	}
}
