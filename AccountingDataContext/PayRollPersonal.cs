/*
 * Maps one row of the dbo.PayRollPersonal table to an object for LINQ to SQL. Scalar properties
 * hold the row's columns, keyed by the database-generated PERSONALID, and EntitySet properties
 * expose child rows from many payroll tables joined on PERSONALID. Every scalar setter compares
 * the new value with the stored one. Only when they differ does it raise PropertyChanging before
 * the write and PropertyChanged with the property name after it, so a DataContext tracking this
 * object learns of edits. The constructor creates each EntitySet with a paired attach and detach
 * handler; when a child is added or removed, that handler raises PropertyChanging here and sets or
 * clears the child's back-reference. Each child type has two sets: one whose handlers write the
 * child's PayRollPersonal, and one, suffixed 1, whose handlers write PayRollPersonal1.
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
	/// Binds the class to the dbo.PayRollPersonal table. Each Column attribute below names its
	/// backing field as Storage, so LINQ to SQL writes loaded values straight into the fields and
	/// the setters, with their events, do not run while rows are materialized. A renamed field
	/// therefore needs its Storage string renamed too.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollPersonal")]
	public class PayRollPersonal : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance, with an empty property name, is passed on every PropertyChanging
		/// call, so no allocation happens per change. Listeners learn only that this object is
		/// about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key backing field. On a new object it holds 0 until insert, when
		/// AutoSync.OnInsert copies the identity value the database generated back into it.
		/// </summary>
		private int _PERSONALID;
		
		/// <summary>
		/// Like the other string fields, null here maps to a database NULL; the NVarChar(MAX)
		/// column sets no length limit on the stored text.
		/// </summary>
		private string _USID;
		
		/// <summary>
		/// Backing field for PERSONAL_NPERSSONAL; read and written directly by LINQ to SQL through
		/// the Storage name in its attribute.
		/// </summary>
		private string _PERSONAL_NPERSSONAL;
		
		private string _PERSONAL_A1NUMBER;
		
		private string _PERSONAL_A2NUMBER;
		
		/// <summary>
		/// Backing field for PERSONAL_INSNUMBER; a string column, so any numbering format is kept
		/// as text and not checked here.
		/// </summary>
		private string _PERSONAL_INSNUMBER;
		
		private string _PERSONAL_JOB;
		
		private string _PERSONAL_JOBCODE;
		
		private string _PERSONAL_GNAME;
		
		private string _PERSONAL_ENTERPRISE;
		
		/// <summary>
		/// Maps to a TinyInt column, so the value is a nullable byte: 0 to 255, or null for a
		/// database NULL.
		/// </summary>
		private System.Nullable<byte> _PERSONAL_AMOUNTWHPM;
		
		private string _PERSONAL_TINSURANCE;
		
		private string _PERSONAL_TTAX;
		
		private string _PERSONAL_WORKHOUSE;
		
		private string _PERSONAL_PPAYMENT;
		
		private string _PERSONAL_TCOOPERATION;
		
		/// <summary>
		/// Nullable DateTime for a SQL Date column; the column keeps the day only, not a time of
		/// day.
		/// </summary>
		private System.Nullable<System.DateTime> _PERSONAL_WBDATE;
		
		private string _PERSONAL_NAME;
		
		private string _PERSONAL_FAMILY;
		
		/// <summary>
		/// Second nullable Date column; null stands for a NULL in the database, with no default
		/// applied in this class.
		/// </summary>
		private System.Nullable<System.DateTime> _PERSONAL_DATEENDEMPLOY;
		
		/// <summary>
		/// Nullable bool for a Bit column, with three states: true, false, or null when the column
		/// is NULL.
		/// </summary>
		private System.Nullable<bool> _PERSONAL_STATE;
		
		/// <summary>
		/// BigInt column held as a nullable 64-bit integer.
		/// </summary>
		private System.Nullable<long> _PERSONAL_CARDID;
		
		private string _PERSONAL_SematJob;
		
		/// <summary>
		/// Third nullable Date column, mapped the same way as PERSONAL_WBDATE.
		/// </summary>
		private System.Nullable<System.DateTime> _PERSONAL_DATESET;
		
		/// <summary>
		/// Nullable Int column; nothing in this class links it to another entity.
		/// </summary>
		private System.Nullable<int> _PERSONAL_EmployeGroup;
		
		/// <summary>
		/// Nullable Int column; no association in this class uses it as a key.
		/// </summary>
		private System.Nullable<int> _Customer_ID;
		
		/// <summary>
		/// Nullable BigInt column held as a 64-bit integer.
		/// </summary>
		private System.Nullable<long> _Customer_CustomerCode;
		
		/// <summary>
		/// Nullable Int column; this class stores the number only.
		/// </summary>
		private System.Nullable<int> _CostCenter;
		
		/// <summary>
		/// Child collections come in pairs per child type. The constructor creates every set, so
		/// these fields are non-null on any constructed object, and the association properties
		/// below return them directly.
		/// </summary>
		private EntitySet<PayRollAbsent> _PayRollAbsents;
		
		/// <summary>
		/// Second collection of the same child type; its handlers write the child's
		/// PayRollPersonal1 instead of PayRollPersonal.
		/// </summary>
		private EntitySet<PayRollAbsent> _PayRollAbsents1;
		
		private EntitySet<PayRollAdvanced> _PayRollAdvanceds;
		
		private EntitySet<PayRollAdvanced> _PayRollAdvanceds1;
		
		private EntitySet<PayRollDependence> _PayRollDependences;
		
		private EntitySet<PayRollDependence> _PayRollDependences1;
		
		private EntitySet<PayRollEmployment> _PayRollEmployments;
		
		private EntitySet<PayRollEmployment> _PayRollEmployments1;
		
		private EntitySet<PayRollFee> _PayRollFees;
		
		private EntitySet<PayRollFee> _PayRollFees1;
		
		private EntitySet<PayRollLeave> _PayRollLeaves;
		
		private EntitySet<PayRollLeave> _PayRollLeaves1;
		
		private EntitySet<PayRollMission> _PayRollMissions;
		
		private EntitySet<PayRollMission> _PayRollMissions1;
		
		private EntitySet<PayRollMobile> _PayRollMobiles;
		
		private EntitySet<PayRollMobile> _PayRollMobiles1;
		
		private EntitySet<PayRollNightShiftTime> _PayRollNightShiftTimes;
		
		private EntitySet<PayRollNightShiftTime> _PayRollNightShiftTimes1;
		
		private EntitySet<PayRollPerson> _PayRollPersons;
		
		private EntitySet<PayRollPerson> _PayRollPersons1;
		
		private EntitySet<PayRollPicture> _PayRollPictures;
		
		private EntitySet<PayRollPicture> _PayRollPictures1;
		
		private EntitySet<PayRollReagentAndTheSponsor> _PayRollReagentAndTheSponsors;
		
		private EntitySet<PayRollReagentAndTheSponsor> _PayRollReagentAndTheSponsors1;
		
		private EntitySet<PayRollSetShiftPrivate> _PayRollSetShiftPrivates;
		
		private EntitySet<PayRollSetShiftPrivate> _PayRollSetShiftPrivates1;
		
		private EntitySet<PayRollState> _PayRollStates;
		
		private EntitySet<PayRollState> _PayRollStates1;
		
		private EntitySet<PayRollTaxPrivate> _PayRollTaxPrivates;
		
		private EntitySet<PayRollTaxPrivate> _PayRollTaxPrivates1;
		
		private EntitySet<PayRollTell> _PayRollTells;
		
		private EntitySet<PayRollTell> _PayRollTells1;
		
		private EntitySet<PayRollTimeEntryAndExit> _PayRollTimeEntryAndExits;
		
		private EntitySet<PayRollTimeEntryAndExit> _PayRollTimeEntryAndExits1;
		
		private EntitySet<PayRollTimingPrivate> _PayRollTimingPrivates;
		
		private EntitySet<PayRollTimingPrivate> _PayRollTimingPrivates1;
		
		private EntitySet<PayRollVacationsPrivate> _PayRollVacationsPrivates;
		
		private EntitySet<PayRollVacationsPrivate> _PayRollVacationsPrivates1;
		
		/// <summary>
		/// Loan children are split across two sets like every other child type, each with its own
		/// attach and detach handlers.
		/// </summary>
		private EntitySet<PayRollLoan> _PayRollLoans;
		
		private EntitySet<PayRollLoan> _PayRollLoans1;
		
		private EntitySet<PayRollLegalStatusPrivate> _PayRollLegalStatusPrivates;
		
		private EntitySet<PayRollLegalStatusPrivate> _PayRollLegalStatusPrivates1;
		
		/// <summary>
		/// Last pair of child sets; like the others, both are created in the constructor.
		/// </summary>
		private EntitySet<PayRollPayLoan> _PayRollPayLoans;
		
		private EntitySet<PayRollPayLoan> _PayRollPayLoans1;
		
		/// <summary>
		/// Builds every child EntitySet before any property is used. Each set gets this object's
		/// attach and detach methods as callbacks, which is how adding a child to a set also points
		/// the child back at this object.
		/// </summary>
		public PayRollPersonal()
		{
			// Example: adding a record to PayRollAbsents calls attach_PayRollAbsents, which raises
			// PropertyChanging here and sets the record's PayRollPersonal to this object. Removing
			// it calls detach_PayRollAbsents, which sets that property to null.
			this._PayRollAbsents = new EntitySet<PayRollAbsent>(new Action<PayRollAbsent>(this.attach_PayRollAbsents), new Action<PayRollAbsent>(this.detach_PayRollAbsents));
			// The second set for the same type is wired to the handlers that write
			// PayRollPersonal1, so the two collections drive different back-references on the
			// child.
			this._PayRollAbsents1 = new EntitySet<PayRollAbsent>(new Action<PayRollAbsent>(this.attach_PayRollAbsents1), new Action<PayRollAbsent>(this.detach_PayRollAbsents1));
			this._PayRollAdvanceds = new EntitySet<PayRollAdvanced>(new Action<PayRollAdvanced>(this.attach_PayRollAdvanceds), new Action<PayRollAdvanced>(this.detach_PayRollAdvanceds));
			this._PayRollAdvanceds1 = new EntitySet<PayRollAdvanced>(new Action<PayRollAdvanced>(this.attach_PayRollAdvanceds1), new Action<PayRollAdvanced>(this.detach_PayRollAdvanceds1));
			this._PayRollDependences = new EntitySet<PayRollDependence>(new Action<PayRollDependence>(this.attach_PayRollDependences), new Action<PayRollDependence>(this.detach_PayRollDependences));
			this._PayRollDependences1 = new EntitySet<PayRollDependence>(new Action<PayRollDependence>(this.attach_PayRollDependences1), new Action<PayRollDependence>(this.detach_PayRollDependences1));
			// Employment children follow the same wiring: the plain set drives PayRollPersonal,
			// and the suffixed set drives PayRollPersonal1.
			this._PayRollEmployments = new EntitySet<PayRollEmployment>(new Action<PayRollEmployment>(this.attach_PayRollEmployments), new Action<PayRollEmployment>(this.detach_PayRollEmployments));
			this._PayRollEmployments1 = new EntitySet<PayRollEmployment>(new Action<PayRollEmployment>(this.attach_PayRollEmployments1), new Action<PayRollEmployment>(this.detach_PayRollEmployments1));
			this._PayRollFees = new EntitySet<PayRollFee>(new Action<PayRollFee>(this.attach_PayRollFees), new Action<PayRollFee>(this.detach_PayRollFees));
			this._PayRollFees1 = new EntitySet<PayRollFee>(new Action<PayRollFee>(this.attach_PayRollFees1), new Action<PayRollFee>(this.detach_PayRollFees1));
			this._PayRollLeaves = new EntitySet<PayRollLeave>(new Action<PayRollLeave>(this.attach_PayRollLeaves), new Action<PayRollLeave>(this.detach_PayRollLeaves));
			this._PayRollLeaves1 = new EntitySet<PayRollLeave>(new Action<PayRollLeave>(this.attach_PayRollLeaves1), new Action<PayRollLeave>(this.detach_PayRollLeaves1));
			this._PayRollMissions = new EntitySet<PayRollMission>(new Action<PayRollMission>(this.attach_PayRollMissions), new Action<PayRollMission>(this.detach_PayRollMissions));
			this._PayRollMissions1 = new EntitySet<PayRollMission>(new Action<PayRollMission>(this.attach_PayRollMissions1), new Action<PayRollMission>(this.detach_PayRollMissions1));
			this._PayRollMobiles = new EntitySet<PayRollMobile>(new Action<PayRollMobile>(this.attach_PayRollMobiles), new Action<PayRollMobile>(this.detach_PayRollMobiles));
			this._PayRollMobiles1 = new EntitySet<PayRollMobile>(new Action<PayRollMobile>(this.attach_PayRollMobiles1), new Action<PayRollMobile>(this.detach_PayRollMobiles1));
			this._PayRollNightShiftTimes = new EntitySet<PayRollNightShiftTime>(new Action<PayRollNightShiftTime>(this.attach_PayRollNightShiftTimes), new Action<PayRollNightShiftTime>(this.detach_PayRollNightShiftTimes));
			this._PayRollNightShiftTimes1 = new EntitySet<PayRollNightShiftTime>(new Action<PayRollNightShiftTime>(this.attach_PayRollNightShiftTimes1), new Action<PayRollNightShiftTime>(this.detach_PayRollNightShiftTimes1));
			// Each handler pair must match its set's type and suffix; swapping them would make a
			// set write the wrong back-reference on its children.
			this._PayRollPersons = new EntitySet<PayRollPerson>(new Action<PayRollPerson>(this.attach_PayRollPersons), new Action<PayRollPerson>(this.detach_PayRollPersons));
			this._PayRollPersons1 = new EntitySet<PayRollPerson>(new Action<PayRollPerson>(this.attach_PayRollPersons1), new Action<PayRollPerson>(this.detach_PayRollPersons1));
			this._PayRollPictures = new EntitySet<PayRollPicture>(new Action<PayRollPicture>(this.attach_PayRollPictures), new Action<PayRollPicture>(this.detach_PayRollPictures));
			this._PayRollPictures1 = new EntitySet<PayRollPicture>(new Action<PayRollPicture>(this.attach_PayRollPictures1), new Action<PayRollPicture>(this.detach_PayRollPictures1));
			this._PayRollReagentAndTheSponsors = new EntitySet<PayRollReagentAndTheSponsor>(new Action<PayRollReagentAndTheSponsor>(this.attach_PayRollReagentAndTheSponsors), new Action<PayRollReagentAndTheSponsor>(this.detach_PayRollReagentAndTheSponsors));
			this._PayRollReagentAndTheSponsors1 = new EntitySet<PayRollReagentAndTheSponsor>(new Action<PayRollReagentAndTheSponsor>(this.attach_PayRollReagentAndTheSponsors1), new Action<PayRollReagentAndTheSponsor>(this.detach_PayRollReagentAndTheSponsors1));
			this._PayRollSetShiftPrivates = new EntitySet<PayRollSetShiftPrivate>(new Action<PayRollSetShiftPrivate>(this.attach_PayRollSetShiftPrivates), new Action<PayRollSetShiftPrivate>(this.detach_PayRollSetShiftPrivates));
			this._PayRollSetShiftPrivates1 = new EntitySet<PayRollSetShiftPrivate>(new Action<PayRollSetShiftPrivate>(this.attach_PayRollSetShiftPrivates1), new Action<PayRollSetShiftPrivate>(this.detach_PayRollSetShiftPrivates1));
			this._PayRollStates = new EntitySet<PayRollState>(new Action<PayRollState>(this.attach_PayRollStates), new Action<PayRollState>(this.detach_PayRollStates));
			this._PayRollStates1 = new EntitySet<PayRollState>(new Action<PayRollState>(this.attach_PayRollStates1), new Action<PayRollState>(this.detach_PayRollStates1));
			// Tax children use the same attach and detach pattern as all other sets created here.
			this._PayRollTaxPrivates = new EntitySet<PayRollTaxPrivate>(new Action<PayRollTaxPrivate>(this.attach_PayRollTaxPrivates), new Action<PayRollTaxPrivate>(this.detach_PayRollTaxPrivates));
			this._PayRollTaxPrivates1 = new EntitySet<PayRollTaxPrivate>(new Action<PayRollTaxPrivate>(this.attach_PayRollTaxPrivates1), new Action<PayRollTaxPrivate>(this.detach_PayRollTaxPrivates1));
			this._PayRollTells = new EntitySet<PayRollTell>(new Action<PayRollTell>(this.attach_PayRollTells), new Action<PayRollTell>(this.detach_PayRollTells));
			this._PayRollTells1 = new EntitySet<PayRollTell>(new Action<PayRollTell>(this.attach_PayRollTells1), new Action<PayRollTell>(this.detach_PayRollTells1));
			this._PayRollTimeEntryAndExits = new EntitySet<PayRollTimeEntryAndExit>(new Action<PayRollTimeEntryAndExit>(this.attach_PayRollTimeEntryAndExits), new Action<PayRollTimeEntryAndExit>(this.detach_PayRollTimeEntryAndExits));
			this._PayRollTimeEntryAndExits1 = new EntitySet<PayRollTimeEntryAndExit>(new Action<PayRollTimeEntryAndExit>(this.attach_PayRollTimeEntryAndExits1), new Action<PayRollTimeEntryAndExit>(this.detach_PayRollTimeEntryAndExits1));
			this._PayRollTimingPrivates = new EntitySet<PayRollTimingPrivate>(new Action<PayRollTimingPrivate>(this.attach_PayRollTimingPrivates), new Action<PayRollTimingPrivate>(this.detach_PayRollTimingPrivates));
			this._PayRollTimingPrivates1 = new EntitySet<PayRollTimingPrivate>(new Action<PayRollTimingPrivate>(this.attach_PayRollTimingPrivates1), new Action<PayRollTimingPrivate>(this.detach_PayRollTimingPrivates1));
			this._PayRollVacationsPrivates = new EntitySet<PayRollVacationsPrivate>(new Action<PayRollVacationsPrivate>(this.attach_PayRollVacationsPrivates), new Action<PayRollVacationsPrivate>(this.detach_PayRollVacationsPrivates));
			this._PayRollVacationsPrivates1 = new EntitySet<PayRollVacationsPrivate>(new Action<PayRollVacationsPrivate>(this.attach_PayRollVacationsPrivates1), new Action<PayRollVacationsPrivate>(this.detach_PayRollVacationsPrivates1));
			this._PayRollLoans = new EntitySet<PayRollLoan>(new Action<PayRollLoan>(this.attach_PayRollLoans), new Action<PayRollLoan>(this.detach_PayRollLoans));
			this._PayRollLoans1 = new EntitySet<PayRollLoan>(new Action<PayRollLoan>(this.attach_PayRollLoans1), new Action<PayRollLoan>(this.detach_PayRollLoans1));
			this._PayRollLegalStatusPrivates = new EntitySet<PayRollLegalStatusPrivate>(new Action<PayRollLegalStatusPrivate>(this.attach_PayRollLegalStatusPrivates), new Action<PayRollLegalStatusPrivate>(this.detach_PayRollLegalStatusPrivates));
			this._PayRollLegalStatusPrivates1 = new EntitySet<PayRollLegalStatusPrivate>(new Action<PayRollLegalStatusPrivate>(this.attach_PayRollLegalStatusPrivates1), new Action<PayRollLegalStatusPrivate>(this.detach_PayRollLegalStatusPrivates1));
			// The last pair is created the same way. A new child set added to this class would
			// need its own field, creation line, property and handler pair.
			this._PayRollPayLoans = new EntitySet<PayRollPayLoan>(new Action<PayRollPayLoan>(this.attach_PayRollPayLoans), new Action<PayRollPayLoan>(this.detach_PayRollPayLoans));
			this._PayRollPayLoans1 = new EntitySet<PayRollPayLoan>(new Action<PayRollPayLoan>(this.attach_PayRollPayLoans1), new Action<PayRollPayLoan>(this.detach_PayRollPayLoans1));
		}
		
		/// <summary>
		/// IsDbGenerated and the IDENTITY DbType mean the database assigns this key on insert, and
		/// AutoSync.OnInsert reads it back afterwards. Every association below uses PERSONALID as
		/// ThisKey, so children join to this row by its value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONALID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PERSONALID
		{
			get
			{
				return this._PERSONALID;
			}
			set
			{
				// Setter pattern shared by every column property. Nothing happens when the value
				// is unchanged. Otherwise PropertyChanging fires while the old value is still in
				// place, then the field is written and PropertyChanged names the property.
				// Example: setting 5 when the field already holds 5 raises no event.
				if ((this._PERSONALID != value))
				{
					// Must come before the write, so a listener on PropertyChanging still sees the
					// old value.
					this.SendPropertyChanging();
					this._PERSONALID = value;
					// The name passed here must match the property name exactly, or binding
					// listeners that filter by name will miss the change.
					this.SendPropertyChanged("PERSONALID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="NVarChar(MAX)")]
		public string USID
		{
			get
			{
				return this._USID;
			}
			set
			{
				// String inequality compares contents, not references, so assigning an equal
				// string from another source raises no events. Null to empty string, or empty to
				// null, counts as a change.
				if ((this._USID != value))
				{
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(MAX) column; the DbType carries no NOT NULL, so null is accepted and
		/// stored as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_NPERSSONAL", DbType="NVarChar(MAX)")]
		public string PERSONAL_NPERSSONAL
		{
			get
			{
				return this._PERSONAL_NPERSSONAL;
			}
			set
			{
				// Same content comparison as USID; only a different text triggers both
				// notifications.
				if ((this._PERSONAL_NPERSSONAL != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_NPERSSONAL = value;
					this.SendPropertyChanged("PERSONAL_NPERSSONAL");
				}
			}
		}
		
		/// <summary>
		/// Mapped and guarded like the other string columns; no format is enforced on the number
		/// text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_A1NUMBER", DbType="NVarChar(MAX)")]
		public string PERSONAL_A1NUMBER
		{
			get
			{
				return this._PERSONAL_A1NUMBER;
			}
			set
			{
				if ((this._PERSONAL_A1NUMBER != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_A1NUMBER = value;
					this.SendPropertyChanged("PERSONAL_A1NUMBER");
				}
			}
		}
		
		/// <summary>
		/// Same mapping as PERSONAL_A1NUMBER, with its own backing field and notification name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_A2NUMBER", DbType="NVarChar(MAX)")]
		public string PERSONAL_A2NUMBER
		{
			get
			{
				return this._PERSONAL_A2NUMBER;
			}
			set
			{
				if ((this._PERSONAL_A2NUMBER != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_A2NUMBER = value;
					this.SendPropertyChanged("PERSONAL_A2NUMBER");
				}
			}
		}
		
		/// <summary>
		/// String column; the setter stores the value as given, without trimming or validation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_INSNUMBER", DbType="NVarChar(MAX)")]
		public string PERSONAL_INSNUMBER
		{
			get
			{
				return this._PERSONAL_INSNUMBER;
			}
			set
			{
				if ((this._PERSONAL_INSNUMBER != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_INSNUMBER = value;
					this.SendPropertyChanged("PERSONAL_INSNUMBER");
				}
			}
		}
		
		/// <summary>
		/// Plain nullable text column; the change events fire only on a real difference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_JOB", DbType="NVarChar(MAX)")]
		public string PERSONAL_JOB
		{
			get
			{
				return this._PERSONAL_JOB;
			}
			set
			{
				if ((this._PERSONAL_JOB != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_JOB = value;
					this.SendPropertyChanged("PERSONAL_JOB");
				}
			}
		}
		
		/// <summary>
		/// Text column, so leading zeros or letters in a code are kept exactly as assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_JOBCODE", DbType="NVarChar(MAX)")]
		public string PERSONAL_JOBCODE
		{
			get
			{
				return this._PERSONAL_JOBCODE;
			}
			set
			{
				if ((this._PERSONAL_JOBCODE != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_JOBCODE = value;
					this.SendPropertyChanged("PERSONAL_JOBCODE");
				}
			}
		}
		
		/// <summary>
		/// Nullable text column with the standard guarded setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_GNAME", DbType="NVarChar(MAX)")]
		public string PERSONAL_GNAME
		{
			get
			{
				return this._PERSONAL_GNAME;
			}
			set
			{
				if ((this._PERSONAL_GNAME != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_GNAME = value;
					this.SendPropertyChanged("PERSONAL_GNAME");
				}
			}
		}
		
		/// <summary>
		/// Nullable text column; an equal string raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_ENTERPRISE", DbType="NVarChar(MAX)")]
		public string PERSONAL_ENTERPRISE
		{
			get
			{
				return this._PERSONAL_ENTERPRISE;
			}
			set
			{
				if ((this._PERSONAL_ENTERPRISE != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_ENTERPRISE = value;
					this.SendPropertyChanged("PERSONAL_ENTERPRISE");
				}
			}
		}
		
		/// <summary>
		/// Nullable byte comparison is lifted: null and 0 count as different, so changing 0 to null
		/// raises both events. The byte type limits stored values to 0 through 255.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_AMOUNTWHPM", DbType="TinyInt")]
		public System.Nullable<byte> PERSONAL_AMOUNTWHPM
		{
			get
			{
				return this._PERSONAL_AMOUNTWHPM;
			}
			set
			{
				if ((this._PERSONAL_AMOUNTWHPM != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_AMOUNTWHPM = value;
					this.SendPropertyChanged("PERSONAL_AMOUNTWHPM");
				}
			}
		}
		
		/// <summary>
		/// Text column; the setter compares and notifies like every other string property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_TINSURANCE", DbType="NVarChar(MAX)")]
		public string PERSONAL_TINSURANCE
		{
			get
			{
				return this._PERSONAL_TINSURANCE;
			}
			set
			{
				if ((this._PERSONAL_TINSURANCE != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_TINSURANCE = value;
					this.SendPropertyChanged("PERSONAL_TINSURANCE");
				}
			}
		}
		
		/// <summary>
		/// Nullable text column with the standard pattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_TTAX", DbType="NVarChar(MAX)")]
		public string PERSONAL_TTAX
		{
			get
			{
				return this._PERSONAL_TTAX;
			}
			set
			{
				if ((this._PERSONAL_TTAX != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_TTAX = value;
					this.SendPropertyChanged("PERSONAL_TTAX");
				}
			}
		}
		
		/// <summary>
		/// Nullable text column; null maps to NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_WORKHOUSE", DbType="NVarChar(MAX)")]
		public string PERSONAL_WORKHOUSE
		{
			get
			{
				return this._PERSONAL_WORKHOUSE;
			}
			set
			{
				if ((this._PERSONAL_WORKHOUSE != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_WORKHOUSE = value;
					this.SendPropertyChanged("PERSONAL_WORKHOUSE");
				}
			}
		}
		
		/// <summary>
		/// Text column, stored exactly as assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_PPAYMENT", DbType="NVarChar(MAX)")]
		public string PERSONAL_PPAYMENT
		{
			get
			{
				return this._PERSONAL_PPAYMENT;
			}
			set
			{
				if ((this._PERSONAL_PPAYMENT != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_PPAYMENT = value;
					this.SendPropertyChanged("PERSONAL_PPAYMENT");
				}
			}
		}
		
		/// <summary>
		/// Nullable text column with the guarded setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_TCOOPERATION", DbType="NVarChar(MAX)")]
		public string PERSONAL_TCOOPERATION
		{
			get
			{
				return this._PERSONAL_TCOOPERATION;
			}
			set
			{
				if ((this._PERSONAL_TCOOPERATION != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_TCOOPERATION = value;
					this.SendPropertyChanged("PERSONAL_TCOOPERATION");
				}
			}
		}
		
		/// <summary>
		/// Lifted DateTime? comparison: two values are equal only when both are null or both hold
		/// the same ticks. Example: setting the same day with a different time of day raises both
		/// events, even though the Date column would store the same day.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_WBDATE", DbType="Date")]
		public System.Nullable<System.DateTime> PERSONAL_WBDATE
		{
			get
			{
				return this._PERSONAL_WBDATE;
			}
			set
			{
				if ((this._PERSONAL_WBDATE != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_WBDATE = value;
					this.SendPropertyChanged("PERSONAL_WBDATE");
				}
			}
		}
		
		/// <summary>
		/// Nullable text column; content comparison decides whether events fire.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_NAME", DbType="NVarChar(MAX)")]
		public string PERSONAL_NAME
		{
			get
			{
				return this._PERSONAL_NAME;
			}
			set
			{
				if ((this._PERSONAL_NAME != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_NAME = value;
					this.SendPropertyChanged("PERSONAL_NAME");
				}
			}
		}
		
		/// <summary>
		/// Nullable text column with the same setter pattern as PERSONAL_NAME.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_FAMILY", DbType="NVarChar(MAX)")]
		public string PERSONAL_FAMILY
		{
			get
			{
				return this._PERSONAL_FAMILY;
			}
			set
			{
				if ((this._PERSONAL_FAMILY != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_FAMILY = value;
					this.SendPropertyChanged("PERSONAL_FAMILY");
				}
			}
		}
		
		/// <summary>
		/// Same tick-level comparison as PERSONAL_WBDATE; null versus any date counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_DATEENDEMPLOY", DbType="Date")]
		public System.Nullable<System.DateTime> PERSONAL_DATEENDEMPLOY
		{
			get
			{
				return this._PERSONAL_DATEENDEMPLOY;
			}
			set
			{
				if ((this._PERSONAL_DATEENDEMPLOY != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_DATEENDEMPLOY = value;
					this.SendPropertyChanged("PERSONAL_DATEENDEMPLOY");
				}
			}
		}
		
		/// <summary>
		/// Lifted bool? comparison: false and null differ, so switching between them raises both
		/// events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_STATE", DbType="Bit")]
		public System.Nullable<bool> PERSONAL_STATE
		{
			get
			{
				return this._PERSONAL_STATE;
			}
			set
			{
				if ((this._PERSONAL_STATE != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_STATE = value;
					this.SendPropertyChanged("PERSONAL_STATE");
				}
			}
		}
		
		/// <summary>
		/// Nullable long comparison; null and 0 are different values here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_CARDID", DbType="BigInt")]
		public System.Nullable<long> PERSONAL_CARDID
		{
			get
			{
				return this._PERSONAL_CARDID;
			}
			set
			{
				if ((this._PERSONAL_CARDID != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_CARDID = value;
					this.SendPropertyChanged("PERSONAL_CARDID");
				}
			}
		}
		
		/// <summary>
		/// Nullable text column with the standard guarded setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_SematJob", DbType="NVarChar(MAX)")]
		public string PERSONAL_SematJob
		{
			get
			{
				return this._PERSONAL_SematJob;
			}
			set
			{
				if ((this._PERSONAL_SematJob != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_SematJob = value;
					this.SendPropertyChanged("PERSONAL_SematJob");
				}
			}
		}
		
		/// <summary>
		/// Date column compared at tick level, like the other DateTime? properties.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> PERSONAL_DATESET
		{
			get
			{
				return this._PERSONAL_DATESET;
			}
			set
			{
				if ((this._PERSONAL_DATESET != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_DATESET = value;
					this.SendPropertyChanged("PERSONAL_DATESET");
				}
			}
		}
		
		/// <summary>
		/// Nullable Int column. Changing it updates only this number; no navigation property in
		/// this class follows it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_EmployeGroup", DbType="Int")]
		public System.Nullable<int> PERSONAL_EmployeGroup
		{
			get
			{
				return this._PERSONAL_EmployeGroup;
			}
			set
			{
				if ((this._PERSONAL_EmployeGroup != value))
				{
					this.SendPropertyChanging();
					this._PERSONAL_EmployeGroup = value;
					this.SendPropertyChanged("PERSONAL_EmployeGroup");
				}
			}
		}
		
		/// <summary>
		/// Plain nullable Int column; no association attribute in this class uses it, so setting it
		/// does not attach this row to any other entity object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ID", DbType="Int")]
		public System.Nullable<int> Customer_ID
		{
			get
			{
				return this._Customer_ID;
			}
			set
			{
				if ((this._Customer_ID != value))
				{
					this.SendPropertyChanging();
					this._Customer_ID = value;
					this.SendPropertyChanged("Customer_ID");
				}
			}
		}
		
		/// <summary>
		/// Nullable BigInt column compared by lifted equality, with null distinct from every
		/// number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerCode", DbType="BigInt")]
		public System.Nullable<long> Customer_CustomerCode
		{
			get
			{
				return this._Customer_CustomerCode;
			}
			set
			{
				if ((this._Customer_CustomerCode != value))
				{
					this.SendPropertyChanging();
					this._Customer_CustomerCode = value;
					this.SendPropertyChanged("Customer_CustomerCode");
				}
			}
		}
		
		/// <summary>
		/// Nullable Int column; the last scalar column mapped by this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCenter", DbType="Int")]
		public System.Nullable<int> CostCenter
		{
			get
			{
				return this._CostCenter;
			}
			set
			{
				if ((this._CostCenter != value))
				{
					this.SendPropertyChanging();
					this._CostCenter = value;
					this.SendPropertyChanged("CostCenter");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: every PayRollAbsent whose PERSONALID equals this row's PERSONALID
		/// belongs here. The setter keeps the same set object and calls Assign to replace its
		/// contents, so the attach and detach handlers fire for the entities added and removed.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollAbsent", Storage="_PayRollAbsents", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollAbsent> PayRollAbsents
		{
			get
			{
				return this._PayRollAbsents;
			}
			set
			{
				// Assign keeps the EntitySet instance created in the constructor, so the handlers
				// wired there stay in effect.
				this._PayRollAbsents.Assign(value);
			}
		}
		
		/// <summary>
		/// Same keys as PayRollAbsents but a separate association name and storage field. Entities
		/// placed here are tied back through PayRollPersonal1 by the handlers wired in the
		/// constructor.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollAbsent1", Storage="_PayRollAbsents1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollAbsent> PayRollAbsents1
		{
			get
			{
				return this._PayRollAbsents1;
			}
			set
			{
				this._PayRollAbsents1.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-many link to PayRollAdvanced rows joined on PERSONALID; the setter replaces
		/// contents through Assign.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollAdvanced", Storage="_PayRollAdvanceds", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollAdvanced> PayRollAdvanceds
		{
			get
			{
				return this._PayRollAdvanceds;
			}
			set
			{
				this._PayRollAdvanceds.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollAdvanceds; its handlers write PayRollPersonal1.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollAdvanced1", Storage="_PayRollAdvanceds1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollAdvanced> PayRollAdvanceds1
		{
			get
			{
				return this._PayRollAdvanceds1;
			}
			set
			{
				this._PayRollAdvanceds1.Assign(value);
			}
		}
		
		/// <summary>
		/// Dependence children joined on PERSONALID; adding one runs attach_PayRollDependences.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollDependence", Storage="_PayRollDependences", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollDependence> PayRollDependences
		{
			get
			{
				return this._PayRollDependences;
			}
			set
			{
				this._PayRollDependences.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin; its children get PayRollPersonal1 set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollDependence1", Storage="_PayRollDependences1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollDependence> PayRollDependences1
		{
			get
			{
				return this._PayRollDependences1;
			}
			set
			{
				this._PayRollDependences1.Assign(value);
			}
		}
		
		/// <summary>
		/// Employment children joined on PERSONALID; the setter goes through Assign, not a field
		/// swap.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollEmployment", Storage="_PayRollEmployments", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollEmployment> PayRollEmployments
		{
			get
			{
				return this._PayRollEmployments;
			}
			set
			{
				this._PayRollEmployments.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollEmployments, with separate storage.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollEmployment1", Storage="_PayRollEmployments1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollEmployment> PayRollEmployments1
		{
			get
			{
				return this._PayRollEmployments1;
			}
			set
			{
				this._PayRollEmployments1.Assign(value);
			}
		}
		
		/// <summary>
		/// Fee children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollFee", Storage="_PayRollFees", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollFee> PayRollFees
		{
			get
			{
				return this._PayRollFees;
			}
			set
			{
				this._PayRollFees.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollFees, wired to the PayRollPersonal1 handlers.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollFee1", Storage="_PayRollFees1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollFee> PayRollFees1
		{
			get
			{
				return this._PayRollFees1;
			}
			set
			{
				this._PayRollFees1.Assign(value);
			}
		}
		
		/// <summary>
		/// Leave children joined on PERSONALID; removing one runs detach_PayRollLeaves.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollLeave", Storage="_PayRollLeaves", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollLeave> PayRollLeaves
		{
			get
			{
				return this._PayRollLeaves;
			}
			set
			{
				this._PayRollLeaves.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollLeaves.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollLeave1", Storage="_PayRollLeaves1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollLeave> PayRollLeaves1
		{
			get
			{
				return this._PayRollLeaves1;
			}
			set
			{
				this._PayRollLeaves1.Assign(value);
			}
		}
		
		/// <summary>
		/// Mission children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollMission", Storage="_PayRollMissions", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollMission> PayRollMissions
		{
			get
			{
				return this._PayRollMissions;
			}
			set
			{
				this._PayRollMissions.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollMissions, with its own association name.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollMission1", Storage="_PayRollMissions1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollMission> PayRollMissions1
		{
			get
			{
				return this._PayRollMissions1;
			}
			set
			{
				this._PayRollMissions1.Assign(value);
			}
		}
		
		/// <summary>
		/// Mobile children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollMobile", Storage="_PayRollMobiles", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollMobile> PayRollMobiles
		{
			get
			{
				return this._PayRollMobiles;
			}
			set
			{
				this._PayRollMobiles.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollMobiles.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollMobile1", Storage="_PayRollMobiles1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollMobile> PayRollMobiles1
		{
			get
			{
				return this._PayRollMobiles1;
			}
			set
			{
				this._PayRollMobiles1.Assign(value);
			}
		}
		
		/// <summary>
		/// Night-shift children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollNightShiftTime", Storage="_PayRollNightShiftTimes", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollNightShiftTime> PayRollNightShiftTimes
		{
			get
			{
				return this._PayRollNightShiftTimes;
			}
			set
			{
				this._PayRollNightShiftTimes.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollNightShiftTimes.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollNightShiftTime1", Storage="_PayRollNightShiftTimes1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollNightShiftTime> PayRollNightShiftTimes1
		{
			get
			{
				return this._PayRollNightShiftTimes1;
			}
			set
			{
				this._PayRollNightShiftTimes1.Assign(value);
			}
		}
		
		/// <summary>
		/// PayRollPerson children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollPerson", Storage="_PayRollPersons", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollPerson> PayRollPersons
		{
			get
			{
				return this._PayRollPersons;
			}
			set
			{
				this._PayRollPersons.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollPersons, wired to PayRollPersonal1.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollPerson1", Storage="_PayRollPersons1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollPerson> PayRollPersons1
		{
			get
			{
				return this._PayRollPersons1;
			}
			set
			{
				this._PayRollPersons1.Assign(value);
			}
		}
		
		/// <summary>
		/// Picture children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollPicture", Storage="_PayRollPictures", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollPicture> PayRollPictures
		{
			get
			{
				return this._PayRollPictures;
			}
			set
			{
				this._PayRollPictures.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollPictures.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollPicture1", Storage="_PayRollPictures1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollPicture> PayRollPictures1
		{
			get
			{
				return this._PayRollPictures1;
			}
			set
			{
				this._PayRollPictures1.Assign(value);
			}
		}
		
		/// <summary>
		/// PayRollReagentAndTheSponsor children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollReagentAndTheSponsor", Storage="_PayRollReagentAndTheSponsors", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollReagentAndTheSponsor> PayRollReagentAndTheSponsors
		{
			get
			{
				return this._PayRollReagentAndTheSponsors;
			}
			set
			{
				this._PayRollReagentAndTheSponsors.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollReagentAndTheSponsors.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollReagentAndTheSponsor1", Storage="_PayRollReagentAndTheSponsors1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollReagentAndTheSponsor> PayRollReagentAndTheSponsors1
		{
			get
			{
				return this._PayRollReagentAndTheSponsors1;
			}
			set
			{
				this._PayRollReagentAndTheSponsors1.Assign(value);
			}
		}
		
		/// <summary>
		/// PayRollSetShiftPrivate children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollSetShiftPrivate", Storage="_PayRollSetShiftPrivates", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollSetShiftPrivate> PayRollSetShiftPrivates
		{
			get
			{
				return this._PayRollSetShiftPrivates;
			}
			set
			{
				this._PayRollSetShiftPrivates.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollSetShiftPrivates.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollSetShiftPrivate1", Storage="_PayRollSetShiftPrivates1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollSetShiftPrivate> PayRollSetShiftPrivates1
		{
			get
			{
				return this._PayRollSetShiftPrivates1;
			}
			set
			{
				this._PayRollSetShiftPrivates1.Assign(value);
			}
		}
		
		/// <summary>
		/// PayRollState children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollState", Storage="_PayRollStates", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollState> PayRollStates
		{
			get
			{
				return this._PayRollStates;
			}
			set
			{
				this._PayRollStates.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollStates.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollState1", Storage="_PayRollStates1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollState> PayRollStates1
		{
			get
			{
				return this._PayRollStates1;
			}
			set
			{
				this._PayRollStates1.Assign(value);
			}
		}
		
		/// <summary>
		/// PayRollTaxPrivate children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTaxPrivate", Storage="_PayRollTaxPrivates", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollTaxPrivate> PayRollTaxPrivates
		{
			get
			{
				return this._PayRollTaxPrivates;
			}
			set
			{
				this._PayRollTaxPrivates.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollTaxPrivates.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTaxPrivate1", Storage="_PayRollTaxPrivates1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollTaxPrivate> PayRollTaxPrivates1
		{
			get
			{
				return this._PayRollTaxPrivates1;
			}
			set
			{
				this._PayRollTaxPrivates1.Assign(value);
			}
		}
		
		/// <summary>
		/// PayRollTell children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTell", Storage="_PayRollTells", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollTell> PayRollTells
		{
			get
			{
				return this._PayRollTells;
			}
			set
			{
				this._PayRollTells.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollTells.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTell1", Storage="_PayRollTells1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollTell> PayRollTells1
		{
			get
			{
				return this._PayRollTells1;
			}
			set
			{
				this._PayRollTells1.Assign(value);
			}
		}
		
		/// <summary>
		/// Entry-and-exit children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTimeEntryAndExit", Storage="_PayRollTimeEntryAndExits", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollTimeEntryAndExit> PayRollTimeEntryAndExits
		{
			get
			{
				return this._PayRollTimeEntryAndExits;
			}
			set
			{
				this._PayRollTimeEntryAndExits.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollTimeEntryAndExits.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTimeEntryAndExit1", Storage="_PayRollTimeEntryAndExits1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollTimeEntryAndExit> PayRollTimeEntryAndExits1
		{
			get
			{
				return this._PayRollTimeEntryAndExits1;
			}
			set
			{
				this._PayRollTimeEntryAndExits1.Assign(value);
			}
		}
		
		/// <summary>
		/// PayRollTimingPrivate children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTimingPrivate", Storage="_PayRollTimingPrivates", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollTimingPrivate> PayRollTimingPrivates
		{
			get
			{
				return this._PayRollTimingPrivates;
			}
			set
			{
				this._PayRollTimingPrivates.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollTimingPrivates.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTimingPrivate1", Storage="_PayRollTimingPrivates1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollTimingPrivate> PayRollTimingPrivates1
		{
			get
			{
				return this._PayRollTimingPrivates1;
			}
			set
			{
				this._PayRollTimingPrivates1.Assign(value);
			}
		}
		
		/// <summary>
		/// PayRollVacationsPrivate children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollVacationsPrivate", Storage="_PayRollVacationsPrivates", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollVacationsPrivate> PayRollVacationsPrivates
		{
			get
			{
				return this._PayRollVacationsPrivates;
			}
			set
			{
				this._PayRollVacationsPrivates.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollVacationsPrivates.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollVacationsPrivate1", Storage="_PayRollVacationsPrivates1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollVacationsPrivate> PayRollVacationsPrivates1
		{
			get
			{
				return this._PayRollVacationsPrivates1;
			}
			set
			{
				this._PayRollVacationsPrivates1.Assign(value);
			}
		}
		
		/// <summary>
		/// Loan children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollLoan", Storage="_PayRollLoans", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollLoan> PayRollLoans
		{
			get
			{
				return this._PayRollLoans;
			}
			set
			{
				this._PayRollLoans.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollLoans.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollLoan1", Storage="_PayRollLoans1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollLoan> PayRollLoans1
		{
			get
			{
				return this._PayRollLoans1;
			}
			set
			{
				this._PayRollLoans1.Assign(value);
			}
		}
		
		/// <summary>
		/// PayRollLegalStatusPrivate children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollLegalStatusPrivate", Storage="_PayRollLegalStatusPrivates", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollLegalStatusPrivate> PayRollLegalStatusPrivates
		{
			get
			{
				return this._PayRollLegalStatusPrivates;
			}
			set
			{
				this._PayRollLegalStatusPrivates.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollLegalStatusPrivates.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollLegalStatusPrivate1", Storage="_PayRollLegalStatusPrivates1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollLegalStatusPrivate> PayRollLegalStatusPrivates1
		{
			get
			{
				return this._PayRollLegalStatusPrivates1;
			}
			set
			{
				this._PayRollLegalStatusPrivates1.Assign(value);
			}
		}
		
		/// <summary>
		/// PayRollPayLoan children joined on PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollPayLoan", Storage="_PayRollPayLoans", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollPayLoan> PayRollPayLoans
		{
			get
			{
				return this._PayRollPayLoans;
			}
			set
			{
				this._PayRollPayLoans.Assign(value);
			}
		}
		
		/// <summary>
		/// Suffixed twin of PayRollPayLoans; the last association mapped here.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollPayLoan1", Storage="_PayRollPayLoans1", ThisKey="PERSONALID", OtherKey="PERSONALID")]
		public EntitySet<PayRollPayLoan> PayRollPayLoans1
		{
			get
			{
				return this._PayRollPayLoans1;
			}
			set
			{
				this._PayRollPayLoans1.Assign(value);
			}
		}
		
		/// <summary>
		/// Raised before any column value changes and before any child is attached or detached,
		/// always with an empty property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a column value changes, naming the property. Child set changes do not raise
		/// it.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is subscribed, so an untracked object pays only a null
		/// check. The shared empty-name arguments are reused on every call.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh arguments on each call because the property name varies, unlike the
		/// changing event.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the PayRollAbsents set when an entity is added. PropertyChanging fires first
		/// so this object is marked as about to change, then the child's PayRollPersonal is pointed
		/// here so both sides of the link agree.
		/// </summary>
		private void attach_PayRollAbsents(PayRollAbsent entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		/// <summary>
		/// Called when an entity leaves PayRollAbsents: after the same notification, the child's
		/// PayRollPersonal is set to null.
		/// </summary>
		private void detach_PayRollAbsents(PayRollAbsent entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Counterpart for PayRollAbsents1; it writes PayRollPersonal1 and leaves the child's
		/// PayRollPersonal untouched.
		/// </summary>
		private void attach_PayRollAbsents1(PayRollAbsent entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollAbsents1(PayRollAbsent entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Same attach steps for PayRollAdvanceds: notify, then point the child's PayRollPersonal
		/// here.
		/// </summary>
		private void attach_PayRollAdvanceds(PayRollAdvanced entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		/// <summary>
		/// Clears PayRollPersonal on an advanced entry removed from the plain set.
		/// </summary>
		private void detach_PayRollAdvanceds(PayRollAdvanced entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed set: writes PayRollPersonal1 on the added advanced entry.
		/// </summary>
		private void attach_PayRollAdvanceds1(PayRollAdvanced entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollAdvanceds1(PayRollAdvanced entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Dependence child added: notify, then set PayRollPersonal to this object.
		/// </summary>
		private void attach_PayRollDependences(PayRollDependence entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollDependences(PayRollDependence entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed dependence set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollDependences1(PayRollDependence entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollDependences1(PayRollDependence entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Employment child added to the plain set: PayRollPersonal points here.
		/// </summary>
		private void attach_PayRollEmployments(PayRollEmployment entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollEmployments(PayRollEmployment entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Employment child added to the suffixed set: PayRollPersonal1 points here.
		/// </summary>
		private void attach_PayRollEmployments1(PayRollEmployment entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollEmployments1(PayRollEmployment entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Fee child added: notification, then the back-reference is set.
		/// </summary>
		private void attach_PayRollFees(PayRollFee entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollFees(PayRollFee entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed fee set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollFees1(PayRollFee entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollFees1(PayRollFee entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Leave child added to the plain set.
		/// </summary>
		private void attach_PayRollLeaves(PayRollLeave entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		/// <summary>
		/// Leave child removed: PayRollPersonal becomes null.
		/// </summary>
		private void detach_PayRollLeaves(PayRollLeave entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed leave set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollLeaves1(PayRollLeave entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollLeaves1(PayRollLeave entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Mission child added: PayRollPersonal points here.
		/// </summary>
		private void attach_PayRollMissions(PayRollMission entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollMissions(PayRollMission entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed mission set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollMissions1(PayRollMission entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollMissions1(PayRollMission entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Mobile child added to the plain set.
		/// </summary>
		private void attach_PayRollMobiles(PayRollMobile entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollMobiles(PayRollMobile entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed mobile set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollMobiles1(PayRollMobile entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollMobiles1(PayRollMobile entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Night-shift child added: PayRollPersonal points here.
		/// </summary>
		private void attach_PayRollNightShiftTimes(PayRollNightShiftTime entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollNightShiftTimes(PayRollNightShiftTime entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed night-shift set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollNightShiftTimes1(PayRollNightShiftTime entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollNightShiftTimes1(PayRollNightShiftTime entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// PayRollPerson child added to the plain set.
		/// </summary>
		private void attach_PayRollPersons(PayRollPerson entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollPersons(PayRollPerson entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed PayRollPerson set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollPersons1(PayRollPerson entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollPersons1(PayRollPerson entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Picture child added: PayRollPersonal points here.
		/// </summary>
		private void attach_PayRollPictures(PayRollPicture entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollPictures(PayRollPicture entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed picture set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollPictures1(PayRollPicture entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollPictures1(PayRollPicture entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Reagent-and-sponsor child added to the plain set.
		/// </summary>
		private void attach_PayRollReagentAndTheSponsors(PayRollReagentAndTheSponsor entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollReagentAndTheSponsors(PayRollReagentAndTheSponsor entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed reagent-and-sponsor set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollReagentAndTheSponsors1(PayRollReagentAndTheSponsor entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollReagentAndTheSponsors1(PayRollReagentAndTheSponsor entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Set-shift child added: PayRollPersonal points here.
		/// </summary>
		private void attach_PayRollSetShiftPrivates(PayRollSetShiftPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollSetShiftPrivates(PayRollSetShiftPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed set-shift set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollSetShiftPrivates1(PayRollSetShiftPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollSetShiftPrivates1(PayRollSetShiftPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// State child added to the plain set.
		/// </summary>
		private void attach_PayRollStates(PayRollState entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollStates(PayRollState entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed state set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollStates1(PayRollState entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollStates1(PayRollState entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Tax child added: PayRollPersonal points here.
		/// </summary>
		private void attach_PayRollTaxPrivates(PayRollTaxPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollTaxPrivates(PayRollTaxPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed tax set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollTaxPrivates1(PayRollTaxPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollTaxPrivates1(PayRollTaxPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Tell child added to the plain set.
		/// </summary>
		private void attach_PayRollTells(PayRollTell entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollTells(PayRollTell entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed tell set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollTells1(PayRollTell entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollTells1(PayRollTell entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Entry-and-exit child added: PayRollPersonal points here.
		/// </summary>
		private void attach_PayRollTimeEntryAndExits(PayRollTimeEntryAndExit entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollTimeEntryAndExits(PayRollTimeEntryAndExit entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed entry-and-exit set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollTimeEntryAndExits1(PayRollTimeEntryAndExit entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollTimeEntryAndExits1(PayRollTimeEntryAndExit entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Timing child added to the plain set.
		/// </summary>
		private void attach_PayRollTimingPrivates(PayRollTimingPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollTimingPrivates(PayRollTimingPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed timing set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollTimingPrivates1(PayRollTimingPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollTimingPrivates1(PayRollTimingPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Vacation child added: PayRollPersonal points here.
		/// </summary>
		private void attach_PayRollVacationsPrivates(PayRollVacationsPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollVacationsPrivates(PayRollVacationsPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed vacation set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollVacationsPrivates1(PayRollVacationsPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollVacationsPrivates1(PayRollVacationsPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Loan child added to the plain set.
		/// </summary>
		private void attach_PayRollLoans(PayRollLoan entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollLoans(PayRollLoan entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed loan set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollLoans1(PayRollLoan entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollLoans1(PayRollLoan entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// Legal-status child added: PayRollPersonal points here.
		/// </summary>
		private void attach_PayRollLegalStatusPrivates(PayRollLegalStatusPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		private void detach_PayRollLegalStatusPrivates(PayRollLegalStatusPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed legal-status set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollLegalStatusPrivates1(PayRollLegalStatusPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		private void detach_PayRollLegalStatusPrivates1(PayRollLegalStatusPrivate entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
		
		/// <summary>
		/// PayRollPayLoan child added: notify, then PayRollPersonal points here.
		/// </summary>
		private void attach_PayRollPayLoans(PayRollPayLoan entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = this;
		}
		
		/// <summary>
		/// PayRollPayLoan child removed: PayRollPersonal becomes null.
		/// </summary>
		private void detach_PayRollPayLoans(PayRollPayLoan entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal = null;
		}
		
		/// <summary>
		/// Suffixed PayRollPayLoan set: sets PayRollPersonal1.
		/// </summary>
		private void attach_PayRollPayLoans1(PayRollPayLoan entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = this;
		}
		
		/// <summary>
		/// Last detach handler: clears PayRollPersonal1 on a child removed from PayRollPayLoans1,
		/// after the same PropertyChanging notice.
		/// </summary>
		private void detach_PayRollPayLoans1(PayRollPayLoan entity)
		{
			this.SendPropertyChanging();
			entity.PayRollPersonal1 = null;
		}
	}
}
