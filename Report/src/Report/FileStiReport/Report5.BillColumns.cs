/*
 * Exposes the columns of the table registered as PersonalTableNew to a Stimulsoft report as
 * read-only, typed properties on a business object nested in Report5. Each getter indexes the base
 * StiBusinessObject with a column-name string. It passes the raw value through ChangeType with the
 * property's declared type and casts the boxed result back to that type. DEPENDENCE_NAME alone
 * returns the indexed value unconverted. Nothing is cached or stored locally, so every read goes
 * back to the base object for the grouped DEPENDENCE, EMPLOYMENT, ENCOURAGEANDREBUKE, FEE, LEAVE,
 * LEGALSTATUSPRIVATE, BILL and ABSENT columns.
 */
using System;
using System.Xml.Serialization;
using System.Drawing.Design;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Components;

namespace Report.FileStiReport {
	public partial class Report5 : Stimulsoft.Report.StiReport {
		public partial class PersonalTableNewBusinessObject : StiBusinessObject {
			/// <summary>
			/// Hands the base constructor the category "Table", the same string "PersonalTableNew"
			/// twice and a fixed key string. The constructor body is empty, so these four arguments
			/// are the only setup this type performs, and all column access afterwards goes through
			/// the base indexer.
			/// </summary>
			public PersonalTableNewBusinessObject() : 
					base("Table", "PersonalTableNew", "PersonalTableNew", "ec73fa0117e140f79db9ca0d91085ba3") {
			}
			
			/// <summary>
			/// The DEPENDENCE_ columns other than DEPENDENCE_NAME are declared as object, so
			/// ChangeType is asked for typeof(object) and no cast follows. Callers get whatever
			/// runtime type ChangeType hands back and must test or cast it themselves before doing
			/// date or numeric work with it.
			/// </summary>
			public virtual object DEPENDENCE_BDATE {
				get {
					// The literal key, not the property name, selects the column. Renaming this
					// property leaves the lookup unchanged, while editing the string makes the
					// getter read a different column. The same holds for every getter in this
					// class.
					return ChangeType(base["DEPENDENCE_BDATE"], typeof(object), true);
				}
			}
			
			/// <summary>
			/// Getters are virtual, so a subclass can override any one of them to read or convert a
			/// column differently; the body here runs only when no override replaces it.
			/// </summary>
			public virtual object DEPENDENCE_BPLACE {
				get {
					return ChangeType(base["DEPENDENCE_BPLACE"], typeof(object), true);
				}
			}
			
			public virtual object DEPENDENCE_DATESET {
				get {
					return ChangeType(base["DEPENDENCE_DATESET"], typeof(object), true);
				}
			}
			
			public virtual object DEPENDENCE_DEPEND {
				get {
					return ChangeType(base["DEPENDENCE_DEPEND"], typeof(object), true);
				}
			}
			
			public virtual object DEPENDENCE_FAMILY {
				get {
					return ChangeType(base["DEPENDENCE_FAMILY"], typeof(object), true);
				}
			}
			
			public virtual object DEPENDENCE_FNAME {
				get {
					return ChangeType(base["DEPENDENCE_FNAME"], typeof(object), true);
				}
			}
			
			public virtual object DEPENDENCE_GENDER {
				get {
					return ChangeType(base["DEPENDENCE_GENDER"], typeof(object), true);
				}
			}
			
			public virtual object DEPENDENCE_IDNUM {
				get {
					return ChangeType(base["DEPENDENCE_IDNUM"], typeof(object), true);
				}
			}
			
			/// <summary>
			/// Unlike its neighbours, this getter returns the indexer result directly without
			/// calling ChangeType, so the value reaches the report exactly as the base indexer
			/// supplies it.
			/// </summary>
			public virtual object DEPENDENCE_NAME {
				get {
					return base["DEPENDENCE_NAME"];
				}
			}
			
			public virtual object DEPENDENCE_NCODE {
				get {
					return ChangeType(base["DEPENDENCE_NCODE"], typeof(object), true);
				}
			}
			
			/// <summary>
			/// String getters cast the ChangeType result with a reference cast. A null result comes
			/// back as null, while any non-string object returned would raise InvalidCastException
			/// at this point rather than being converted to text.
			/// </summary>
			public virtual string EMPLOYMENT_ASAID {
				get {
					return ((string)(ChangeType(base["EMPLOYMENT_ASAID"], typeof(string), true)));
				}
			}
			
			/// <summary>
			/// Nullable DateTime getters rely on unboxing, so the object from ChangeType must be a
			/// boxed DateTime or null. A null result yields a value with HasValue false, and report
			/// expressions should test HasValue before reading Value, which otherwise throws
			/// InvalidOperationException.
			/// </summary>
			public virtual System.Nullable<System.DateTime> EMPLOYMENT_DATESET {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["EMPLOYMENT_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			public virtual System.Nullable<System.DateTime> EMPLOYMENT_DOINTERVIEW {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["EMPLOYMENT_DOINTERVIEW"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			public virtual string EMPLOYMENT_ERECORDS {
				get {
					return ((string)(ChangeType(base["EMPLOYMENT_ERECORDS"], typeof(string), true)));
				}
			}
			
			public virtual string EMPLOYMENT_HINTRODUCTION {
				get {
					return ((string)(ChangeType(base["EMPLOYMENT_HINTRODUCTION"], typeof(string), true)));
				}
			}
			
			/// <summary>
			/// Unboxing to int? accepts only a boxed int or null. A boxed long holding 5000, for
			/// example, would still throw InvalidCastException here even though the number fits, so
			/// ChangeType must produce an exact int.
			/// </summary>
			public virtual System.Nullable<int> EMPLOYMENT_RSALARY {
				get {
					return ((System.Nullable<int>)(ChangeType(base["EMPLOYMENT_RSALARY"], typeof(System.Nullable<int>), true)));
				}
			}
			
			public virtual string EMPLOYMENT_STAPPEAL {
				get {
					return ((string)(ChangeType(base["EMPLOYMENT_STAPPEAL"], typeof(string), true)));
				}
			}
			
			public virtual string EMPLOYMENT_TRECORDS {
				get {
					return ((string)(ChangeType(base["EMPLOYMENT_TRECORDS"], typeof(string), true)));
				}
			}
			
			public virtual string EMPLOYMENT_WOWTIME {
				get {
					return ((string)(ChangeType(base["EMPLOYMENT_WOWTIME"], typeof(string), true)));
				}
			}
			
			/// <summary>
			/// The double? getters follow the same unboxing rule. A boxed double such as 12.5 comes
			/// back as 12.5, whereas a boxed decimal or float with the same value would throw at
			/// the cast.
			/// </summary>
			public virtual System.Nullable<double> ENCOURAGEANDREBUKE_AMOUNT {
				get {
					return ((System.Nullable<double>)(ChangeType(base["ENCOURAGEANDREBUKE_AMOUNT"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATE {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["ENCOURAGEANDREBUKE_DATE"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			public virtual System.Nullable<System.DateTime> ENCOURAGEANDREBUKE_DATESET {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["ENCOURAGEANDREBUKE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			/// <summary>
			/// A nullable bool has three states. For a null value, lifted comparisons make both ==
			/// true and == false evaluate to false, so any report condition on this column must
			/// decide explicitly which branch null falls into.
			/// </summary>
			public virtual System.Nullable<bool> ENCOURAGEANDREBUKE_TYPE {
				get {
					return ((System.Nullable<bool>)(ChangeType(base["ENCOURAGEANDREBUKE_TYPE"], typeof(System.Nullable<bool>), true)));
				}
			}
			
			public virtual System.Nullable<System.DateTime> FEE_DATESET {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["FEE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			public virtual System.Nullable<double> FEE_FAMOUNT {
				get {
					return ((System.Nullable<double>)(ChangeType(base["FEE_FAMOUNT"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<System.DateTime> FEE_FDATE {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["FEE_FDATE"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			/// <summary>
			/// LEAVE_DATESTART and LEAVE_DATEEND are separate nullable dates. Subtracting them with
			/// the lifted operator yields a TimeSpan?: a start three days before the end gives
			/// 3.00:00:00, and a null on either side gives null.
			/// </summary>
			public virtual System.Nullable<System.DateTime> LEAVE_DATEEND {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["LEAVE_DATEEND"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			public virtual System.Nullable<System.DateTime> LEAVE_DATESET {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["LEAVE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			public virtual System.Nullable<System.DateTime> LEAVE_DATESTART {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["LEAVE_DATESTART"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			/// <summary>
			/// The leave times are TimeSpan? rather than DateTime?. Subtracting LEAVE_STIME from
			/// this value, for example 16:30 minus 08:00, gives 08:30, and the result is null when
			/// either side is null.
			/// </summary>
			public virtual System.Nullable<System.TimeSpan> LEAVE_ETIME {
				get {
					return ((System.Nullable<System.TimeSpan>)(ChangeType(base["LEAVE_ETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
				}
			}
			
			public virtual System.Nullable<bool> LEAVE_FULLTIME {
				get {
					return ((System.Nullable<bool>)(ChangeType(base["LEAVE_FULLTIME"], typeof(System.Nullable<bool>), true)));
				}
			}
			
			public virtual System.Nullable<System.TimeSpan> LEAVE_STIME {
				get {
					return ((System.Nullable<System.TimeSpan>)(ChangeType(base["LEAVE_STIME"], typeof(System.Nullable<System.TimeSpan>), true)));
				}
			}
			
			/// <summary>
			/// LEAVE_TYPELEAVE is read as int?, and this class gives no meaning to its numbers, so
			/// any mapping to display text has to happen wherever the report shows it.
			/// </summary>
			public virtual System.Nullable<int> LEAVE_TYPELEAVE {
				get {
					return ((System.Nullable<int>)(ChangeType(base["LEAVE_TYPELEAVE"], typeof(System.Nullable<int>), true)));
				}
			}
			
			/// <summary>
			/// The LEGALSTATUSPRIVATE_ amounts are double?, and adding them in a report expression
			/// uses lifted arithmetic. For example, 100.0 plus a null column gives null rather than
			/// 100.0, so totals need a null check or GetValueOrDefault to treat missing values as
			/// zero.
			/// </summary>
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ABSENTPERCENT {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_ABSENTPERCENT"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ADRINSURANCE {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_ADRINSURANCE"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AFOOD {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_AFOOD"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AGIFT {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_AGIFT"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AHOUSING {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_AHOUSING"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AHPMOUNTH {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_AHPMOUNTH"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ALUNCH {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_ALUNCH"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_AMISSION {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_AMISSION"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ANWORK {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_ANWORK"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_APLEAVE {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_APLEAVE"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ASHIFT {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_ASHIFT"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_ATDEDUCTED {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_ATDEDUCTED"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_BON {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_BON"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_BRWORKRS {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_BRWORKRS"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_CRAMOUNT {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_CRAMOUNT"], typeof(System.Nullable<double>), true)));
				}
			}
			
			/// <summary>
			/// Each group has its own *_DATESET column under a distinct key. In this class none is
			/// derived from another, so they can hold different values for the same row.
			/// </summary>
			public virtual System.Nullable<System.DateTime> LEGALSTATUSPRIVATE_DATESET {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["LEGALSTATUSPRIVATE_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_EFFICIENCY {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_EFFICIENCY"], typeof(System.Nullable<double>), true)));
				}
			}
			
			/// <summary>
			/// ETNSHIFT, STNSHIFT, NEWHOURS, NSWHOURS and TBTHURSDAY in this group come back as
			/// TimeSpan?, not as numbers. TotalHours turns one into a double, so 07:30 gives 7.5,
			/// when it has to be combined with the double? amounts.
			/// </summary>
			public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_ETNSHIFT {
				get {
					return ((System.Nullable<System.TimeSpan>)(ChangeType(base["LEGALSTATUSPRIVATE_ETNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_FAOVERTIME {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_FAOVERTIME"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MADVANCE {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_MADVANCE"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MEABSENTEEISM {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_MEABSENTEEISM"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MEXTRA {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_MEXTRA"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MFEE {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_MFEE"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MLOAN {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_MLOAN"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_MREWARD {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_MREWARD"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_NAOVERTIME {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_NAOVERTIME"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_NEWHOURS {
				get {
					return ((System.Nullable<System.TimeSpan>)(ChangeType(base["LEGALSTATUSPRIVATE_NEWHOURS"], typeof(System.Nullable<System.TimeSpan>), true)));
				}
			}
			
			public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_NSWHOURS {
				get {
					return ((System.Nullable<System.TimeSpan>)(ChangeType(base["LEGALSTATUSPRIVATE_NSWHOURS"], typeof(System.Nullable<System.TimeSpan>), true)));
				}
			}
			
			public virtual System.Nullable<double> LEGALSTATUSPRIVATE_PERSUASIVE {
				get {
					return ((System.Nullable<double>)(ChangeType(base["LEGALSTATUSPRIVATE_PERSUASIVE"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_STNSHIFT {
				get {
					return ((System.Nullable<System.TimeSpan>)(ChangeType(base["LEGALSTATUSPRIVATE_STNSHIFT"], typeof(System.Nullable<System.TimeSpan>), true)));
				}
			}
			
			public virtual System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_TBTHURSDAY {
				get {
					return ((System.Nullable<System.TimeSpan>)(ChangeType(base["LEGALSTATUSPRIVATE_TBTHURSDAY"], typeof(System.Nullable<System.TimeSpan>), true)));
				}
			}
			
			/// <summary>
			/// The BILL_ group is all double? except BILL_DATESET, BILL_MONTH and BILL_REGDATE,
			/// which are DateTime?, and BILL_STATE, which is int?. The same unboxing and null rules
			/// described above apply to each of them.
			/// </summary>
			public virtual System.Nullable<double> BILL_AAD {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_AAD"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_ABSENCE {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_ABSENCE"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_ADVANCE {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_ADVANCE"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_BEN {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_BEN"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<System.DateTime> BILL_DATESET {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["BILL_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_DEBT {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_DEBT"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_DEDUCTIONS {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_DEDUCTIONS"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_DESCENDANTS {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_DESCENDANTS"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_DLAW {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_DLAW"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_EFFICIENCY {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_EFFICIENCY"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_ENTITLEMENT {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_ENTITLEMENT"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_FEE {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_FEE"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_FESTIVE {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_FESTIVE"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_FINE {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_FINE"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_GROCERY {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_GROCERY"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_INSLOANS {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_INSLOANS"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_LUNCH {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_LUNCH"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_MISSION {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_MISSION"], typeof(System.Nullable<double>), true)));
				}
			}
			
			/// <summary>
			/// BILL_MONTH is a full DateTime?, and equality compares date and time together. Two
			/// values in the same month but on different days or times are unequal, so grouping by
			/// month needs Year and Month rather than the whole value.
			/// </summary>
			public virtual System.Nullable<System.DateTime> BILL_MONTH {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["BILL_MONTH"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_NOMOUNTH {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_NOMOUNTH"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_NOPAYMENT {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_NOPAYMENT"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_NOVERTIME {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_NOVERTIME"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_NPAYMENT {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_NPAYMENT"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_OFRIDAY {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_OFRIDAY"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_OVERTIME {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_OVERTIME"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_RBPAYMENT {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_RBPAYMENT"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<System.DateTime> BILL_REGDATE {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["BILL_REGDATE"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_REWARD {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_REWARD"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_SHIFTS {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_SHIFTS"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_SICK {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_SICK"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_SLEAVE {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_SLEAVE"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_SPINSURNCE {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_SPINSURNCE"], typeof(System.Nullable<double>), true)));
				}
			}
			
			/// <summary>
			/// BILL_STATE unboxes to int? like LEAVE_TYPELEAVE, so a value that ChangeType returns
			/// in any other integer type would fail at this cast.
			/// </summary>
			public virtual System.Nullable<int> BILL_STATE {
				get {
					return ((System.Nullable<int>)(ChangeType(base["BILL_STATE"], typeof(System.Nullable<int>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_TADOO {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_TADOO"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_TRANSPORTATION {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_TRANSPORTATION"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_TTABSENCE {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_TTABSENCE"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_TTOVERTIME {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_TTOVERTIME"], typeof(System.Nullable<double>), true)));
				}
			}
			
			public virtual System.Nullable<double> BILL_WANIGHT {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_WANIGHT"], typeof(System.Nullable<double>), true)));
				}
			}
			
			/// <summary>
			/// BILL_YEARS is read as double? rather than int?, so a fractional value such as 2.5
			/// passes through the cast unchanged.
			/// </summary>
			public virtual System.Nullable<double> BILL_YEARS {
				get {
					return ((System.Nullable<double>)(ChangeType(base["BILL_YEARS"], typeof(System.Nullable<double>), true)));
				}
			}
			
			/// <summary>
			/// The ABSENT_ group splits values into date parts (ABSENT_SDATE, ABSENT_EDATE,
			/// ABSENT_DATE) and time parts (ABSENT_STIME, ABSENT_ETIME). Lifted addition such as
			/// ABSENT_SDATE + ABSENT_STIME gives one DateTime?, which is null if either part is
			/// null.
			/// </summary>
			public virtual System.Nullable<System.DateTime> ABSENT_DATE {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["ABSENT_DATE"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			public virtual System.Nullable<System.DateTime> ABSENT_DATESET {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["ABSENT_DATESET"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			public virtual System.Nullable<System.DateTime> ABSENT_EDATE {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["ABSENT_EDATE"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			public virtual System.Nullable<System.TimeSpan> ABSENT_ETIME {
				get {
					return ((System.Nullable<System.TimeSpan>)(ChangeType(base["ABSENT_ETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
				}
			}
			
			public virtual System.Nullable<System.DateTime> ABSENT_SDATE {
				get {
					return ((System.Nullable<System.DateTime>)(ChangeType(base["ABSENT_SDATE"], typeof(System.Nullable<System.DateTime>), true)));
				}
			}
			
			public virtual System.Nullable<System.TimeSpan> ABSENT_STIME {
				get {
					return ((System.Nullable<System.TimeSpan>)(ChangeType(base["ABSENT_STIME"], typeof(System.Nullable<System.TimeSpan>), true)));
				}
			}
			
			/// <summary>
			/// ABSENT_TYPE is a bool? like ENCOURAGEANDREBUKE_TYPE, so null must be handled as its
			/// own case in any condition that tests it.
			/// </summary>
			public virtual System.Nullable<bool> ABSENT_TYPE {
				get {
					return ((System.Nullable<bool>)(ChangeType(base["ABSENT_TYPE"], typeof(System.Nullable<bool>), true)));
				}
			}
			
			/// <summary>
			/// ABSENT_VALUETIME is a TimeSpan? and can be compared directly with ABSENT_ETIME minus
			/// ABSENT_STIME. Lifted comparisons such as &lt; return false when either side is null,
			/// so a null on one side never counts as smaller or larger.
			/// </summary>
			public virtual System.Nullable<System.TimeSpan> ABSENT_VALUETIME {
				get {
					return ((System.Nullable<System.TimeSpan>)(ChangeType(base["ABSENT_VALUETIME"], typeof(System.Nullable<System.TimeSpan>), true)));
				}
			}
		}
	}
}
