#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollBill")]
	public partial class PayRollBill : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;

		private string _USID;

		private System.Nullable<int> _PERSONALID;

		private System.Nullable<System.DateTime> _BILL_REGDATE;

		private System.Nullable<int> _BILL_MONTHNUM;

		private System.Nullable<System.DateTime> _BILL_MONTH;

		private System.Nullable<double> _BILL_NOMOUNTH;

		private System.Nullable<double> _BILL_NOVERTIME;

		private System.Nullable<double> _BILL_OFRIDAY;

		private System.Nullable<double> _BILL_WANIGHT;

		private System.Nullable<double> _BILL_SHIFTS;

		private System.Nullable<double> _BILL_MISSION;

		private System.Nullable<double> _BILL_AAD;

		private System.Nullable<double> _BILL_ENTITLEMENT;

		private System.Nullable<double> _BILL_SICK;

		private System.Nullable<double> _BILL_NOPAYMENT;

		private System.Nullable<double> _BILL_ABSENCE;

		private System.Nullable<double> _BILL_REWARD;

		private System.Nullable<double> _BILL_FEE;

		private System.Nullable<double> _BILL_REBUK;

		private System.Nullable<double> _BILL_DLAW;

		private System.Nullable<double> _BILL_YEARS;

		private System.Nullable<double> _BILL_GROCERY;

		private System.Nullable<double> _BILL_HOUSING;

		private System.Nullable<double> _BILL_SLEAVE;

		private System.Nullable<double> _BILL_BEN;

		private System.Nullable<double> _BILL_TRANSPORTATION;

		private System.Nullable<double> _BILL_LUNCH;

		private System.Nullable<double> _BILL_RBPAYMENT;

		private System.Nullable<double> _BILL_OVERTIME;

		private System.Nullable<double> _BILL_DESCENDANTS;

		private System.Nullable<double> _BILL_SPINSURNCE;

		private System.Nullable<double> _BILL_PERSUADE;

		private System.Nullable<double> _BILL_ADVANCE;

		private System.Nullable<double> _BILL_INSLOANS;

		private System.Nullable<double> _BILL_TTABSENCE;

		private System.Nullable<double> _BILL_DEDUCTIONS;

		private System.Nullable<double> _BILL_FESTIVE;

		private System.Nullable<double> _BILL_EFFICIENCY;

		private System.Nullable<double> _BILL_TTOVERTIME;

		private System.Nullable<double> _BILL_TADOO;

		private System.Nullable<double> _BILL_NPAYMENT;

		private System.Nullable<int> _BILL_STATE;

		private System.Nullable<double> _BILL_BPAYMENT;

		private System.Nullable<double> _BILL_TAX;

		private System.Nullable<double> _BILL_FAMILYRIGHT;

		private System.Nullable<double> _BILL_NOVERTIMEHOURS;

		private System.Nullable<double> _BILL_MISSIONHOURS;

		private System.Nullable<double> _BILL_ABSENCEHOURS;

		private System.Nullable<double> _BILL_MISSIONHOURS1;

		private System.Nullable<double> _BILL_ABSENCEHOURS1;

		private System.Nullable<double> _BILL_OVERTIMEHOURS;

		private System.Nullable<double> _BILL_LEAVEHOURS;

		private System.Nullable<double> _BILL_DIRKARDHOURS;

		private System.Nullable<double> _BILL_DIRKARD;

		private System.Nullable<double> _BILL_DAYLIFEE;

		private System.Nullable<double> _BILL_NUMBERDAYWORK;

		private System.Nullable<double> _BILL_OTHERMAZAYA;

		private System.Nullable<double> _BILL_OFRIDAYHOURS;

		private System.Nullable<double> _BILL_HOURLYOFRIDAYPRICE;

		private System.Nullable<double> _BILL_HOURLYOVERTIMEPRICE;

		private System.Nullable<double> _BILL_HOURLYMISSIONPRICE;

		private System.Nullable<double> _BILL_HOURLYABCENTPRICE;

		private System.Nullable<double> _BILL_HOURLYWANIGHTPRICE;

		private System.Nullable<double> _BILL_HOURLYPRICE;

		private System.Nullable<System.DateTime> _BILL_DATESET;

		private System.Nullable<double> _BILL_AbsentNahari;

		private System.Nullable<double> _BILL_AbsentPermitInMonth;

		private System.Nullable<double> _BILL_AbsentefficencyTakhir;

		private System.Nullable<double> _BILL_item1;

		private System.Nullable<double> _BILL_item2;

		private System.Nullable<double> _BILL_item3;

		private System.Nullable<double> _BILL_RefahAndAngize;

		private System.Nullable<double> _BILL_AtnighOnOvertime;

		private System.Nullable<int> _BILL_AccountingDocument_ID;

		private System.Nullable<bool> _BILL_Recycle;

		private System.Nullable<int> _BILL_RecycleID;

		private System.Nullable<int> _BILL_RecycleUSID;

		private System.Nullable<System.DateTime> _BILL_RecycleDateSet;

		private System.Nullable<int> _BILL_CostomerID;

		private System.Nullable<System.DateTime> _BILL_StartDate;

		private System.Nullable<System.DateTime> _BILL_EndDate;

		private System.Nullable<double> _BILL_DaylyYearsAmount;

		private System.Nullable<double> _BILL_Insurance;

		private System.Nullable<double> _BILL_FinancialAssistance;

		private System.Nullable<double> _BILL_SPINSURNCE_23KarFarma;
    
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnUSIDChanging(string value);
    partial void OnUSIDChanged();
    partial void OnPERSONALIDChanging(System.Nullable<int> value);
    partial void OnPERSONALIDChanged();
    partial void OnBILL_REGDATEChanging(System.Nullable<System.DateTime> value);
    partial void OnBILL_REGDATEChanged();
    partial void OnBILL_MONTHNUMChanging(System.Nullable<int> value);
    partial void OnBILL_MONTHNUMChanged();
    partial void OnBILL_MONTHChanging(System.Nullable<System.DateTime> value);
    partial void OnBILL_MONTHChanged();
    partial void OnBILL_NOMOUNTHChanging(System.Nullable<double> value);
    partial void OnBILL_NOMOUNTHChanged();
    partial void OnBILL_NOVERTIMEChanging(System.Nullable<double> value);
    partial void OnBILL_NOVERTIMEChanged();
    partial void OnBILL_OFRIDAYChanging(System.Nullable<double> value);
    partial void OnBILL_OFRIDAYChanged();
    partial void OnBILL_WANIGHTChanging(System.Nullable<double> value);
    partial void OnBILL_WANIGHTChanged();
    partial void OnBILL_SHIFTSChanging(System.Nullable<double> value);
    partial void OnBILL_SHIFTSChanged();
    partial void OnBILL_MISSIONChanging(System.Nullable<double> value);
    partial void OnBILL_MISSIONChanged();
    partial void OnBILL_AADChanging(System.Nullable<double> value);
    partial void OnBILL_AADChanged();
    partial void OnBILL_ENTITLEMENTChanging(System.Nullable<double> value);
    partial void OnBILL_ENTITLEMENTChanged();
    partial void OnBILL_SICKChanging(System.Nullable<double> value);
    partial void OnBILL_SICKChanged();
    partial void OnBILL_NOPAYMENTChanging(System.Nullable<double> value);
    partial void OnBILL_NOPAYMENTChanged();
    partial void OnBILL_ABSENCEChanging(System.Nullable<double> value);
    partial void OnBILL_ABSENCEChanged();
    partial void OnBILL_REWARDChanging(System.Nullable<double> value);
    partial void OnBILL_REWARDChanged();
    partial void OnBILL_FEEChanging(System.Nullable<double> value);
    partial void OnBILL_FEEChanged();
    partial void OnBILL_REBUKChanging(System.Nullable<double> value);
    partial void OnBILL_REBUKChanged();
    partial void OnBILL_DLAWChanging(System.Nullable<double> value);
    partial void OnBILL_DLAWChanged();
    partial void OnBILL_YEARSChanging(System.Nullable<double> value);
    partial void OnBILL_YEARSChanged();
    partial void OnBILL_GROCERYChanging(System.Nullable<double> value);
    partial void OnBILL_GROCERYChanged();
    partial void OnBILL_HOUSINGChanging(System.Nullable<double> value);
    partial void OnBILL_HOUSINGChanged();
    partial void OnBILL_SLEAVEChanging(System.Nullable<double> value);
    partial void OnBILL_SLEAVEChanged();
    partial void OnBILL_BENChanging(System.Nullable<double> value);
    partial void OnBILL_BENChanged();
    partial void OnBILL_TRANSPORTATIONChanging(System.Nullable<double> value);
    partial void OnBILL_TRANSPORTATIONChanged();
    partial void OnBILL_LUNCHChanging(System.Nullable<double> value);
    partial void OnBILL_LUNCHChanged();
    partial void OnBILL_RBPAYMENTChanging(System.Nullable<double> value);
    partial void OnBILL_RBPAYMENTChanged();
    partial void OnBILL_OVERTIMEChanging(System.Nullable<double> value);
    partial void OnBILL_OVERTIMEChanged();
    partial void OnBILL_DESCENDANTSChanging(System.Nullable<double> value);
    partial void OnBILL_DESCENDANTSChanged();
    partial void OnBILL_SPINSURNCEChanging(System.Nullable<double> value);
    partial void OnBILL_SPINSURNCEChanged();
    partial void OnBILL_PERSUADEChanging(System.Nullable<double> value);
    partial void OnBILL_PERSUADEChanged();
    partial void OnBILL_ADVANCEChanging(System.Nullable<double> value);
    partial void OnBILL_ADVANCEChanged();
    partial void OnBILL_INSLOANSChanging(System.Nullable<double> value);
    partial void OnBILL_INSLOANSChanged();
    partial void OnBILL_TTABSENCEChanging(System.Nullable<double> value);
    partial void OnBILL_TTABSENCEChanged();
    partial void OnBILL_DEDUCTIONSChanging(System.Nullable<double> value);
    partial void OnBILL_DEDUCTIONSChanged();
    partial void OnBILL_FESTIVEChanging(System.Nullable<double> value);
    partial void OnBILL_FESTIVEChanged();
    partial void OnBILL_EFFICIENCYChanging(System.Nullable<double> value);
    partial void OnBILL_EFFICIENCYChanged();
    partial void OnBILL_TTOVERTIMEChanging(System.Nullable<double> value);
    partial void OnBILL_TTOVERTIMEChanged();
    partial void OnBILL_TADOOChanging(System.Nullable<double> value);
    partial void OnBILL_TADOOChanged();
    partial void OnBILL_NPAYMENTChanging(System.Nullable<double> value);
    partial void OnBILL_NPAYMENTChanged();
    partial void OnBILL_STATEChanging(System.Nullable<int> value);
    partial void OnBILL_STATEChanged();
    partial void OnBILL_BPAYMENTChanging(System.Nullable<double> value);
    partial void OnBILL_BPAYMENTChanged();
    partial void OnBILL_TAXChanging(System.Nullable<double> value);
    partial void OnBILL_TAXChanged();
    partial void OnBILL_FAMILYRIGHTChanging(System.Nullable<double> value);
    partial void OnBILL_FAMILYRIGHTChanged();
    partial void OnBILL_NOVERTIMEHOURSChanging(System.Nullable<double> value);
    partial void OnBILL_NOVERTIMEHOURSChanged();
    partial void OnBILL_MISSIONHOURSChanging(System.Nullable<double> value);
    partial void OnBILL_MISSIONHOURSChanged();
    partial void OnBILL_ABSENCEHOURSChanging(System.Nullable<double> value);
    partial void OnBILL_ABSENCEHOURSChanged();
    partial void OnBILL_MISSIONHOURS1Changing(System.Nullable<double> value);
    partial void OnBILL_MISSIONHOURS1Changed();
    partial void OnBILL_ABSENCEHOURS1Changing(System.Nullable<double> value);
    partial void OnBILL_ABSENCEHOURS1Changed();
    partial void OnBILL_OVERTIMEHOURSChanging(System.Nullable<double> value);
    partial void OnBILL_OVERTIMEHOURSChanged();
    partial void OnBILL_LEAVEHOURSChanging(System.Nullable<double> value);
    partial void OnBILL_LEAVEHOURSChanged();
    partial void OnBILL_DIRKARDHOURSChanging(System.Nullable<double> value);
    partial void OnBILL_DIRKARDHOURSChanged();
    partial void OnBILL_DIRKARDChanging(System.Nullable<double> value);
    partial void OnBILL_DIRKARDChanged();
    partial void OnBILL_DAYLIFEEChanging(System.Nullable<double> value);
    partial void OnBILL_DAYLIFEEChanged();
    partial void OnBILL_NUMBERDAYWORKChanging(System.Nullable<double> value);
    partial void OnBILL_NUMBERDAYWORKChanged();
    partial void OnBILL_OTHERMAZAYAChanging(System.Nullable<double> value);
    partial void OnBILL_OTHERMAZAYAChanged();
    partial void OnBILL_OFRIDAYHOURSChanging(System.Nullable<double> value);
    partial void OnBILL_OFRIDAYHOURSChanged();
    partial void OnBILL_HOURLYOFRIDAYPRICEChanging(System.Nullable<double> value);
    partial void OnBILL_HOURLYOFRIDAYPRICEChanged();
    partial void OnBILL_HOURLYOVERTIMEPRICEChanging(System.Nullable<double> value);
    partial void OnBILL_HOURLYOVERTIMEPRICEChanged();
    partial void OnBILL_HOURLYMISSIONPRICEChanging(System.Nullable<double> value);
    partial void OnBILL_HOURLYMISSIONPRICEChanged();
    partial void OnBILL_HOURLYABCENTPRICEChanging(System.Nullable<double> value);
    partial void OnBILL_HOURLYABCENTPRICEChanged();
    partial void OnBILL_HOURLYWANIGHTPRICEChanging(System.Nullable<double> value);
    partial void OnBILL_HOURLYWANIGHTPRICEChanged();
    partial void OnBILL_HOURLYPRICEChanging(System.Nullable<double> value);
    partial void OnBILL_HOURLYPRICEChanged();
    partial void OnBILL_DATESETChanging(System.Nullable<System.DateTime> value);
    partial void OnBILL_DATESETChanged();
    partial void OnBILL_AbsentNahariChanging(System.Nullable<double> value);
    partial void OnBILL_AbsentNahariChanged();
    partial void OnBILL_AbsentPermitInMonthChanging(System.Nullable<double> value);
    partial void OnBILL_AbsentPermitInMonthChanged();
    partial void OnBILL_AbsentefficencyTakhirChanging(System.Nullable<double> value);
    partial void OnBILL_AbsentefficencyTakhirChanged();
    partial void OnBILL_item1Changing(System.Nullable<double> value);
    partial void OnBILL_item1Changed();
    partial void OnBILL_item2Changing(System.Nullable<double> value);
    partial void OnBILL_item2Changed();
    partial void OnBILL_item3Changing(System.Nullable<double> value);
    partial void OnBILL_item3Changed();
    partial void OnBILL_RefahAndAngizeChanging(System.Nullable<double> value);
    partial void OnBILL_RefahAndAngizeChanged();
    partial void OnBILL_AtnighOnOvertimeChanging(System.Nullable<double> value);
    partial void OnBILL_AtnighOnOvertimeChanged();
    partial void OnBILL_AccountingDocument_IDChanging(System.Nullable<int> value);
    partial void OnBILL_AccountingDocument_IDChanged();
    partial void OnBILL_RecycleChanging(System.Nullable<bool> value);
    partial void OnBILL_RecycleChanged();
    partial void OnBILL_RecycleIDChanging(System.Nullable<int> value);
    partial void OnBILL_RecycleIDChanged();
    partial void OnBILL_RecycleUSIDChanging(System.Nullable<int> value);
    partial void OnBILL_RecycleUSIDChanged();
    partial void OnBILL_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnBILL_RecycleDateSetChanged();
    partial void OnBILL_CostomerIDChanging(System.Nullable<int> value);
    partial void OnBILL_CostomerIDChanged();
    partial void OnBILL_StartDateChanging(System.Nullable<System.DateTime> value);
    partial void OnBILL_StartDateChanged();
    partial void OnBILL_EndDateChanging(System.Nullable<System.DateTime> value);
    partial void OnBILL_EndDateChanged();
    partial void OnBILL_DaylyYearsAmountChanging(System.Nullable<double> value);
    partial void OnBILL_DaylyYearsAmountChanged();
    partial void OnBILL_InsuranceChanging(System.Nullable<double> value);
    partial void OnBILL_InsuranceChanged();
    partial void OnBILL_FinancialAssistanceChanging(System.Nullable<double> value);
    partial void OnBILL_FinancialAssistanceChanged();
    partial void OnBILL_SPINSURNCE_23KarFarmaChanging(System.Nullable<double> value);
    partial void OnBILL_SPINSURNCE_23KarFarmaChanged();
    #endregion
    
		public PayRollBill()
		{
			OnCreated();
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="NVarChar(20)")]
		public string USID
		{
			get
			{
				return this._USID;
			}
			set
			{
				if ((this._USID != value))
				{
					this.OnUSIDChanging(value);
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
					this.OnUSIDChanged();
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
				if ((this._PERSONALID != value))
				{
					this.OnPERSONALIDChanging(value);
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
					this.OnPERSONALIDChanged();
				}
			}
		}
		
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
					this.OnBILL_REGDATEChanging(value);
					this.SendPropertyChanging();
					this._BILL_REGDATE = value;
					this.SendPropertyChanged("BILL_REGDATE");
					this.OnBILL_REGDATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_MONTHNUM", DbType="Int")]
		public System.Nullable<int> BILL_MONTHNUM
		{
			get
			{
				return this._BILL_MONTHNUM;
			}
			set
			{
				if ((this._BILL_MONTHNUM != value))
				{
					this.OnBILL_MONTHNUMChanging(value);
					this.SendPropertyChanging();
					this._BILL_MONTHNUM = value;
					this.SendPropertyChanged("BILL_MONTHNUM");
					this.OnBILL_MONTHNUMChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_MONTH", DbType="Date")]
		public System.Nullable<System.DateTime> BILL_MONTH
		{
			get
			{
				return this._BILL_MONTH;
			}
			set
			{
				if ((this._BILL_MONTH != value))
				{
					this.OnBILL_MONTHChanging(value);
					this.SendPropertyChanging();
					this._BILL_MONTH = value;
					this.SendPropertyChanged("BILL_MONTH");
					this.OnBILL_MONTHChanged();
				}
			}
		}
		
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
					this.OnBILL_NOMOUNTHChanging(value);
					this.SendPropertyChanging();
					this._BILL_NOMOUNTH = value;
					this.SendPropertyChanged("BILL_NOMOUNTH");
					this.OnBILL_NOMOUNTHChanged();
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
					this.OnBILL_NOVERTIMEChanging(value);
					this.SendPropertyChanging();
					this._BILL_NOVERTIME = value;
					this.SendPropertyChanged("BILL_NOVERTIME");
					this.OnBILL_NOVERTIMEChanged();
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
					this.OnBILL_OFRIDAYChanging(value);
					this.SendPropertyChanging();
					this._BILL_OFRIDAY = value;
					this.SendPropertyChanged("BILL_OFRIDAY");
					this.OnBILL_OFRIDAYChanged();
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
					this.OnBILL_WANIGHTChanging(value);
					this.SendPropertyChanging();
					this._BILL_WANIGHT = value;
					this.SendPropertyChanged("BILL_WANIGHT");
					this.OnBILL_WANIGHTChanged();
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
					this.OnBILL_SHIFTSChanging(value);
					this.SendPropertyChanging();
					this._BILL_SHIFTS = value;
					this.SendPropertyChanged("BILL_SHIFTS");
					this.OnBILL_SHIFTSChanged();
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
					this.OnBILL_MISSIONChanging(value);
					this.SendPropertyChanging();
					this._BILL_MISSION = value;
					this.SendPropertyChanged("BILL_MISSION");
					this.OnBILL_MISSIONChanged();
				}
			}
		}
		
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
					this.OnBILL_AADChanging(value);
					this.SendPropertyChanging();
					this._BILL_AAD = value;
					this.SendPropertyChanged("BILL_AAD");
					this.OnBILL_AADChanged();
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
					this.OnBILL_ENTITLEMENTChanging(value);
					this.SendPropertyChanging();
					this._BILL_ENTITLEMENT = value;
					this.SendPropertyChanged("BILL_ENTITLEMENT");
					this.OnBILL_ENTITLEMENTChanged();
				}
			}
		}
		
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
					this.OnBILL_SICKChanging(value);
					this.SendPropertyChanging();
					this._BILL_SICK = value;
					this.SendPropertyChanged("BILL_SICK");
					this.OnBILL_SICKChanged();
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
					this.OnBILL_NOPAYMENTChanging(value);
					this.SendPropertyChanging();
					this._BILL_NOPAYMENT = value;
					this.SendPropertyChanged("BILL_NOPAYMENT");
					this.OnBILL_NOPAYMENTChanged();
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
					this.OnBILL_ABSENCEChanging(value);
					this.SendPropertyChanging();
					this._BILL_ABSENCE = value;
					this.SendPropertyChanged("BILL_ABSENCE");
					this.OnBILL_ABSENCEChanged();
				}
			}
		}
		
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
					this.OnBILL_REWARDChanging(value);
					this.SendPropertyChanging();
					this._BILL_REWARD = value;
					this.SendPropertyChanged("BILL_REWARD");
					this.OnBILL_REWARDChanged();
				}
			}
		}
		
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
					this.OnBILL_FEEChanging(value);
					this.SendPropertyChanging();
					this._BILL_FEE = value;
					this.SendPropertyChanged("BILL_FEE");
					this.OnBILL_FEEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_REBUK", DbType="Float")]
		public System.Nullable<double> BILL_REBUK
		{
			get
			{
				return this._BILL_REBUK;
			}
			set
			{
				if ((this._BILL_REBUK != value))
				{
					this.OnBILL_REBUKChanging(value);
					this.SendPropertyChanging();
					this._BILL_REBUK = value;
					this.SendPropertyChanged("BILL_REBUK");
					this.OnBILL_REBUKChanged();
				}
			}
		}
		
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
					this.OnBILL_DLAWChanging(value);
					this.SendPropertyChanging();
					this._BILL_DLAW = value;
					this.SendPropertyChanged("BILL_DLAW");
					this.OnBILL_DLAWChanged();
				}
			}
		}
		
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
					this.OnBILL_YEARSChanging(value);
					this.SendPropertyChanging();
					this._BILL_YEARS = value;
					this.SendPropertyChanged("BILL_YEARS");
					this.OnBILL_YEARSChanged();
				}
			}
		}
		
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
					this.OnBILL_GROCERYChanging(value);
					this.SendPropertyChanging();
					this._BILL_GROCERY = value;
					this.SendPropertyChanged("BILL_GROCERY");
					this.OnBILL_GROCERYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_HOUSING", DbType="Float")]
		public System.Nullable<double> BILL_HOUSING
		{
			get
			{
				return this._BILL_HOUSING;
			}
			set
			{
				if ((this._BILL_HOUSING != value))
				{
					this.OnBILL_HOUSINGChanging(value);
					this.SendPropertyChanging();
					this._BILL_HOUSING = value;
					this.SendPropertyChanged("BILL_HOUSING");
					this.OnBILL_HOUSINGChanged();
				}
			}
		}
		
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
					this.OnBILL_SLEAVEChanging(value);
					this.SendPropertyChanging();
					this._BILL_SLEAVE = value;
					this.SendPropertyChanged("BILL_SLEAVE");
					this.OnBILL_SLEAVEChanged();
				}
			}
		}
		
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
					this.OnBILL_BENChanging(value);
					this.SendPropertyChanging();
					this._BILL_BEN = value;
					this.SendPropertyChanged("BILL_BEN");
					this.OnBILL_BENChanged();
				}
			}
		}
		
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
					this.OnBILL_TRANSPORTATIONChanging(value);
					this.SendPropertyChanging();
					this._BILL_TRANSPORTATION = value;
					this.SendPropertyChanged("BILL_TRANSPORTATION");
					this.OnBILL_TRANSPORTATIONChanged();
				}
			}
		}
		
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
					this.OnBILL_LUNCHChanging(value);
					this.SendPropertyChanging();
					this._BILL_LUNCH = value;
					this.SendPropertyChanged("BILL_LUNCH");
					this.OnBILL_LUNCHChanged();
				}
			}
		}
		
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
					this.OnBILL_RBPAYMENTChanging(value);
					this.SendPropertyChanging();
					this._BILL_RBPAYMENT = value;
					this.SendPropertyChanged("BILL_RBPAYMENT");
					this.OnBILL_RBPAYMENTChanged();
				}
			}
		}
		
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
					this.OnBILL_OVERTIMEChanging(value);
					this.SendPropertyChanging();
					this._BILL_OVERTIME = value;
					this.SendPropertyChanged("BILL_OVERTIME");
					this.OnBILL_OVERTIMEChanged();
				}
			}
		}
		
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
					this.OnBILL_DESCENDANTSChanging(value);
					this.SendPropertyChanging();
					this._BILL_DESCENDANTS = value;
					this.SendPropertyChanged("BILL_DESCENDANTS");
					this.OnBILL_DESCENDANTSChanged();
				}
			}
		}
		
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
					this.OnBILL_SPINSURNCEChanging(value);
					this.SendPropertyChanging();
					this._BILL_SPINSURNCE = value;
					this.SendPropertyChanged("BILL_SPINSURNCE");
					this.OnBILL_SPINSURNCEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_PERSUADE", DbType="Float")]
		public System.Nullable<double> BILL_PERSUADE
		{
			get
			{
				return this._BILL_PERSUADE;
			}
			set
			{
				if ((this._BILL_PERSUADE != value))
				{
					this.OnBILL_PERSUADEChanging(value);
					this.SendPropertyChanging();
					this._BILL_PERSUADE = value;
					this.SendPropertyChanged("BILL_PERSUADE");
					this.OnBILL_PERSUADEChanged();
				}
			}
		}
		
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
					this.OnBILL_ADVANCEChanging(value);
					this.SendPropertyChanging();
					this._BILL_ADVANCE = value;
					this.SendPropertyChanged("BILL_ADVANCE");
					this.OnBILL_ADVANCEChanged();
				}
			}
		}
		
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
					this.OnBILL_INSLOANSChanging(value);
					this.SendPropertyChanging();
					this._BILL_INSLOANS = value;
					this.SendPropertyChanged("BILL_INSLOANS");
					this.OnBILL_INSLOANSChanged();
				}
			}
		}
		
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
					this.OnBILL_TTABSENCEChanging(value);
					this.SendPropertyChanging();
					this._BILL_TTABSENCE = value;
					this.SendPropertyChanged("BILL_TTABSENCE");
					this.OnBILL_TTABSENCEChanged();
				}
			}
		}
		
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
					this.OnBILL_DEDUCTIONSChanging(value);
					this.SendPropertyChanging();
					this._BILL_DEDUCTIONS = value;
					this.SendPropertyChanged("BILL_DEDUCTIONS");
					this.OnBILL_DEDUCTIONSChanged();
				}
			}
		}
		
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
					this.OnBILL_FESTIVEChanging(value);
					this.SendPropertyChanging();
					this._BILL_FESTIVE = value;
					this.SendPropertyChanged("BILL_FESTIVE");
					this.OnBILL_FESTIVEChanged();
				}
			}
		}
		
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
					this.OnBILL_EFFICIENCYChanging(value);
					this.SendPropertyChanging();
					this._BILL_EFFICIENCY = value;
					this.SendPropertyChanged("BILL_EFFICIENCY");
					this.OnBILL_EFFICIENCYChanged();
				}
			}
		}
		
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
					this.OnBILL_TTOVERTIMEChanging(value);
					this.SendPropertyChanging();
					this._BILL_TTOVERTIME = value;
					this.SendPropertyChanged("BILL_TTOVERTIME");
					this.OnBILL_TTOVERTIMEChanged();
				}
			}
		}
		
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
					this.OnBILL_TADOOChanging(value);
					this.SendPropertyChanging();
					this._BILL_TADOO = value;
					this.SendPropertyChanged("BILL_TADOO");
					this.OnBILL_TADOOChanged();
				}
			}
		}
		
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
					this.OnBILL_NPAYMENTChanging(value);
					this.SendPropertyChanging();
					this._BILL_NPAYMENT = value;
					this.SendPropertyChanged("BILL_NPAYMENT");
					this.OnBILL_NPAYMENTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_STATE", DbType="Int")]
		public System.Nullable<int> BILL_STATE
		{
			get
			{
				return this._BILL_STATE;
			}
			set
			{
				if ((this._BILL_STATE != value))
				{
					this.OnBILL_STATEChanging(value);
					this.SendPropertyChanging();
					this._BILL_STATE = value;
					this.SendPropertyChanged("BILL_STATE");
					this.OnBILL_STATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_BPAYMENT", DbType="Float")]
		public System.Nullable<double> BILL_BPAYMENT
		{
			get
			{
				return this._BILL_BPAYMENT;
			}
			set
			{
				if ((this._BILL_BPAYMENT != value))
				{
					this.OnBILL_BPAYMENTChanging(value);
					this.SendPropertyChanging();
					this._BILL_BPAYMENT = value;
					this.SendPropertyChanged("BILL_BPAYMENT");
					this.OnBILL_BPAYMENTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_TAX", DbType="Float")]
		public System.Nullable<double> BILL_TAX
		{
			get
			{
				return this._BILL_TAX;
			}
			set
			{
				if ((this._BILL_TAX != value))
				{
					this.OnBILL_TAXChanging(value);
					this.SendPropertyChanging();
					this._BILL_TAX = value;
					this.SendPropertyChanged("BILL_TAX");
					this.OnBILL_TAXChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_FAMILYRIGHT", DbType="Float")]
		public System.Nullable<double> BILL_FAMILYRIGHT
		{
			get
			{
				return this._BILL_FAMILYRIGHT;
			}
			set
			{
				if ((this._BILL_FAMILYRIGHT != value))
				{
					this.OnBILL_FAMILYRIGHTChanging(value);
					this.SendPropertyChanging();
					this._BILL_FAMILYRIGHT = value;
					this.SendPropertyChanged("BILL_FAMILYRIGHT");
					this.OnBILL_FAMILYRIGHTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_NOVERTIMEHOURS", DbType="Float")]
		public System.Nullable<double> BILL_NOVERTIMEHOURS
		{
			get
			{
				return this._BILL_NOVERTIMEHOURS;
			}
			set
			{
				if ((this._BILL_NOVERTIMEHOURS != value))
				{
					this.OnBILL_NOVERTIMEHOURSChanging(value);
					this.SendPropertyChanging();
					this._BILL_NOVERTIMEHOURS = value;
					this.SendPropertyChanged("BILL_NOVERTIMEHOURS");
					this.OnBILL_NOVERTIMEHOURSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_MISSIONHOURS", DbType="Float")]
		public System.Nullable<double> BILL_MISSIONHOURS
		{
			get
			{
				return this._BILL_MISSIONHOURS;
			}
			set
			{
				if ((this._BILL_MISSIONHOURS != value))
				{
					this.OnBILL_MISSIONHOURSChanging(value);
					this.SendPropertyChanging();
					this._BILL_MISSIONHOURS = value;
					this.SendPropertyChanged("BILL_MISSIONHOURS");
					this.OnBILL_MISSIONHOURSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_ABSENCEHOURS", DbType="Float")]
		public System.Nullable<double> BILL_ABSENCEHOURS
		{
			get
			{
				return this._BILL_ABSENCEHOURS;
			}
			set
			{
				if ((this._BILL_ABSENCEHOURS != value))
				{
					this.OnBILL_ABSENCEHOURSChanging(value);
					this.SendPropertyChanging();
					this._BILL_ABSENCEHOURS = value;
					this.SendPropertyChanged("BILL_ABSENCEHOURS");
					this.OnBILL_ABSENCEHOURSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_MISSIONHOURS1", DbType="Float")]
		public System.Nullable<double> BILL_MISSIONHOURS1
		{
			get
			{
				return this._BILL_MISSIONHOURS1;
			}
			set
			{
				if ((this._BILL_MISSIONHOURS1 != value))
				{
					this.OnBILL_MISSIONHOURS1Changing(value);
					this.SendPropertyChanging();
					this._BILL_MISSIONHOURS1 = value;
					this.SendPropertyChanged("BILL_MISSIONHOURS1");
					this.OnBILL_MISSIONHOURS1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_ABSENCEHOURS1", DbType="Float")]
		public System.Nullable<double> BILL_ABSENCEHOURS1
		{
			get
			{
				return this._BILL_ABSENCEHOURS1;
			}
			set
			{
				if ((this._BILL_ABSENCEHOURS1 != value))
				{
					this.OnBILL_ABSENCEHOURS1Changing(value);
					this.SendPropertyChanging();
					this._BILL_ABSENCEHOURS1 = value;
					this.SendPropertyChanged("BILL_ABSENCEHOURS1");
					this.OnBILL_ABSENCEHOURS1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_OVERTIMEHOURS", DbType="Float")]
		public System.Nullable<double> BILL_OVERTIMEHOURS
		{
			get
			{
				return this._BILL_OVERTIMEHOURS;
			}
			set
			{
				if ((this._BILL_OVERTIMEHOURS != value))
				{
					this.OnBILL_OVERTIMEHOURSChanging(value);
					this.SendPropertyChanging();
					this._BILL_OVERTIMEHOURS = value;
					this.SendPropertyChanged("BILL_OVERTIMEHOURS");
					this.OnBILL_OVERTIMEHOURSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_LEAVEHOURS", DbType="Float")]
		public System.Nullable<double> BILL_LEAVEHOURS
		{
			get
			{
				return this._BILL_LEAVEHOURS;
			}
			set
			{
				if ((this._BILL_LEAVEHOURS != value))
				{
					this.OnBILL_LEAVEHOURSChanging(value);
					this.SendPropertyChanging();
					this._BILL_LEAVEHOURS = value;
					this.SendPropertyChanged("BILL_LEAVEHOURS");
					this.OnBILL_LEAVEHOURSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_DIRKARDHOURS", DbType="Float")]
		public System.Nullable<double> BILL_DIRKARDHOURS
		{
			get
			{
				return this._BILL_DIRKARDHOURS;
			}
			set
			{
				if ((this._BILL_DIRKARDHOURS != value))
				{
					this.OnBILL_DIRKARDHOURSChanging(value);
					this.SendPropertyChanging();
					this._BILL_DIRKARDHOURS = value;
					this.SendPropertyChanged("BILL_DIRKARDHOURS");
					this.OnBILL_DIRKARDHOURSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_DIRKARD", DbType="Float")]
		public System.Nullable<double> BILL_DIRKARD
		{
			get
			{
				return this._BILL_DIRKARD;
			}
			set
			{
				if ((this._BILL_DIRKARD != value))
				{
					this.OnBILL_DIRKARDChanging(value);
					this.SendPropertyChanging();
					this._BILL_DIRKARD = value;
					this.SendPropertyChanged("BILL_DIRKARD");
					this.OnBILL_DIRKARDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_DAYLIFEE", DbType="Float")]
		public System.Nullable<double> BILL_DAYLIFEE
		{
			get
			{
				return this._BILL_DAYLIFEE;
			}
			set
			{
				if ((this._BILL_DAYLIFEE != value))
				{
					this.OnBILL_DAYLIFEEChanging(value);
					this.SendPropertyChanging();
					this._BILL_DAYLIFEE = value;
					this.SendPropertyChanged("BILL_DAYLIFEE");
					this.OnBILL_DAYLIFEEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_NUMBERDAYWORK", DbType="Float")]
		public System.Nullable<double> BILL_NUMBERDAYWORK
		{
			get
			{
				return this._BILL_NUMBERDAYWORK;
			}
			set
			{
				if ((this._BILL_NUMBERDAYWORK != value))
				{
					this.OnBILL_NUMBERDAYWORKChanging(value);
					this.SendPropertyChanging();
					this._BILL_NUMBERDAYWORK = value;
					this.SendPropertyChanged("BILL_NUMBERDAYWORK");
					this.OnBILL_NUMBERDAYWORKChanged();
				}
			}
		}
		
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
					this.OnBILL_OTHERMAZAYAChanging(value);
					this.SendPropertyChanging();
					this._BILL_OTHERMAZAYA = value;
					this.SendPropertyChanged("BILL_OTHERMAZAYA");
					this.OnBILL_OTHERMAZAYAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_OFRIDAYHOURS", DbType="Float")]
		public System.Nullable<double> BILL_OFRIDAYHOURS
		{
			get
			{
				return this._BILL_OFRIDAYHOURS;
			}
			set
			{
				if ((this._BILL_OFRIDAYHOURS != value))
				{
					this.OnBILL_OFRIDAYHOURSChanging(value);
					this.SendPropertyChanging();
					this._BILL_OFRIDAYHOURS = value;
					this.SendPropertyChanged("BILL_OFRIDAYHOURS");
					this.OnBILL_OFRIDAYHOURSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_HOURLYOFRIDAYPRICE", DbType="Float")]
		public System.Nullable<double> BILL_HOURLYOFRIDAYPRICE
		{
			get
			{
				return this._BILL_HOURLYOFRIDAYPRICE;
			}
			set
			{
				if ((this._BILL_HOURLYOFRIDAYPRICE != value))
				{
					this.OnBILL_HOURLYOFRIDAYPRICEChanging(value);
					this.SendPropertyChanging();
					this._BILL_HOURLYOFRIDAYPRICE = value;
					this.SendPropertyChanged("BILL_HOURLYOFRIDAYPRICE");
					this.OnBILL_HOURLYOFRIDAYPRICEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_HOURLYOVERTIMEPRICE", DbType="Float")]
		public System.Nullable<double> BILL_HOURLYOVERTIMEPRICE
		{
			get
			{
				return this._BILL_HOURLYOVERTIMEPRICE;
			}
			set
			{
				if ((this._BILL_HOURLYOVERTIMEPRICE != value))
				{
					this.OnBILL_HOURLYOVERTIMEPRICEChanging(value);
					this.SendPropertyChanging();
					this._BILL_HOURLYOVERTIMEPRICE = value;
					this.SendPropertyChanged("BILL_HOURLYOVERTIMEPRICE");
					this.OnBILL_HOURLYOVERTIMEPRICEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_HOURLYMISSIONPRICE", DbType="Float")]
		public System.Nullable<double> BILL_HOURLYMISSIONPRICE
		{
			get
			{
				return this._BILL_HOURLYMISSIONPRICE;
			}
			set
			{
				if ((this._BILL_HOURLYMISSIONPRICE != value))
				{
					this.OnBILL_HOURLYMISSIONPRICEChanging(value);
					this.SendPropertyChanging();
					this._BILL_HOURLYMISSIONPRICE = value;
					this.SendPropertyChanged("BILL_HOURLYMISSIONPRICE");
					this.OnBILL_HOURLYMISSIONPRICEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_HOURLYABCENTPRICE", DbType="Float")]
		public System.Nullable<double> BILL_HOURLYABCENTPRICE
		{
			get
			{
				return this._BILL_HOURLYABCENTPRICE;
			}
			set
			{
				if ((this._BILL_HOURLYABCENTPRICE != value))
				{
					this.OnBILL_HOURLYABCENTPRICEChanging(value);
					this.SendPropertyChanging();
					this._BILL_HOURLYABCENTPRICE = value;
					this.SendPropertyChanged("BILL_HOURLYABCENTPRICE");
					this.OnBILL_HOURLYABCENTPRICEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_HOURLYWANIGHTPRICE", DbType="Float")]
		public System.Nullable<double> BILL_HOURLYWANIGHTPRICE
		{
			get
			{
				return this._BILL_HOURLYWANIGHTPRICE;
			}
			set
			{
				if ((this._BILL_HOURLYWANIGHTPRICE != value))
				{
					this.OnBILL_HOURLYWANIGHTPRICEChanging(value);
					this.SendPropertyChanging();
					this._BILL_HOURLYWANIGHTPRICE = value;
					this.SendPropertyChanged("BILL_HOURLYWANIGHTPRICE");
					this.OnBILL_HOURLYWANIGHTPRICEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_HOURLYPRICE", DbType="Float")]
		public System.Nullable<double> BILL_HOURLYPRICE
		{
			get
			{
				return this._BILL_HOURLYPRICE;
			}
			set
			{
				if ((this._BILL_HOURLYPRICE != value))
				{
					this.OnBILL_HOURLYPRICEChanging(value);
					this.SendPropertyChanging();
					this._BILL_HOURLYPRICE = value;
					this.SendPropertyChanged("BILL_HOURLYPRICE");
					this.OnBILL_HOURLYPRICEChanged();
				}
			}
		}
		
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
					this.OnBILL_DATESETChanging(value);
					this.SendPropertyChanging();
					this._BILL_DATESET = value;
					this.SendPropertyChanged("BILL_DATESET");
					this.OnBILL_DATESETChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_AbsentNahari", DbType="Float")]
		public System.Nullable<double> BILL_AbsentNahari
		{
			get
			{
				return this._BILL_AbsentNahari;
			}
			set
			{
				if ((this._BILL_AbsentNahari != value))
				{
					this.OnBILL_AbsentNahariChanging(value);
					this.SendPropertyChanging();
					this._BILL_AbsentNahari = value;
					this.SendPropertyChanged("BILL_AbsentNahari");
					this.OnBILL_AbsentNahariChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_AbsentPermitInMonth", DbType="Float")]
		public System.Nullable<double> BILL_AbsentPermitInMonth
		{
			get
			{
				return this._BILL_AbsentPermitInMonth;
			}
			set
			{
				if ((this._BILL_AbsentPermitInMonth != value))
				{
					this.OnBILL_AbsentPermitInMonthChanging(value);
					this.SendPropertyChanging();
					this._BILL_AbsentPermitInMonth = value;
					this.SendPropertyChanged("BILL_AbsentPermitInMonth");
					this.OnBILL_AbsentPermitInMonthChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_AbsentefficencyTakhir", DbType="Float")]
		public System.Nullable<double> BILL_AbsentefficencyTakhir
		{
			get
			{
				return this._BILL_AbsentefficencyTakhir;
			}
			set
			{
				if ((this._BILL_AbsentefficencyTakhir != value))
				{
					this.OnBILL_AbsentefficencyTakhirChanging(value);
					this.SendPropertyChanging();
					this._BILL_AbsentefficencyTakhir = value;
					this.SendPropertyChanged("BILL_AbsentefficencyTakhir");
					this.OnBILL_AbsentefficencyTakhirChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_item1", DbType="Float")]
		public System.Nullable<double> BILL_item1
		{
			get
			{
				return this._BILL_item1;
			}
			set
			{
				if ((this._BILL_item1 != value))
				{
					this.OnBILL_item1Changing(value);
					this.SendPropertyChanging();
					this._BILL_item1 = value;
					this.SendPropertyChanged("BILL_item1");
					this.OnBILL_item1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_item2", DbType="Float")]
		public System.Nullable<double> BILL_item2
		{
			get
			{
				return this._BILL_item2;
			}
			set
			{
				if ((this._BILL_item2 != value))
				{
					this.OnBILL_item2Changing(value);
					this.SendPropertyChanging();
					this._BILL_item2 = value;
					this.SendPropertyChanged("BILL_item2");
					this.OnBILL_item2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_item3", DbType="Float")]
		public System.Nullable<double> BILL_item3
		{
			get
			{
				return this._BILL_item3;
			}
			set
			{
				if ((this._BILL_item3 != value))
				{
					this.OnBILL_item3Changing(value);
					this.SendPropertyChanging();
					this._BILL_item3 = value;
					this.SendPropertyChanged("BILL_item3");
					this.OnBILL_item3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_RefahAndAngize", DbType="Float")]
		public System.Nullable<double> BILL_RefahAndAngize
		{
			get
			{
				return this._BILL_RefahAndAngize;
			}
			set
			{
				if ((this._BILL_RefahAndAngize != value))
				{
					this.OnBILL_RefahAndAngizeChanging(value);
					this.SendPropertyChanging();
					this._BILL_RefahAndAngize = value;
					this.SendPropertyChanged("BILL_RefahAndAngize");
					this.OnBILL_RefahAndAngizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_AtnighOnOvertime", DbType="Float")]
		public System.Nullable<double> BILL_AtnighOnOvertime
		{
			get
			{
				return this._BILL_AtnighOnOvertime;
			}
			set
			{
				if ((this._BILL_AtnighOnOvertime != value))
				{
					this.OnBILL_AtnighOnOvertimeChanging(value);
					this.SendPropertyChanging();
					this._BILL_AtnighOnOvertime = value;
					this.SendPropertyChanged("BILL_AtnighOnOvertime");
					this.OnBILL_AtnighOnOvertimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_AccountingDocument_ID", DbType="Int")]
		public System.Nullable<int> BILL_AccountingDocument_ID
		{
			get
			{
				return this._BILL_AccountingDocument_ID;
			}
			set
			{
				if ((this._BILL_AccountingDocument_ID != value))
				{
					this.OnBILL_AccountingDocument_IDChanging(value);
					this.SendPropertyChanging();
					this._BILL_AccountingDocument_ID = value;
					this.SendPropertyChanged("BILL_AccountingDocument_ID");
					this.OnBILL_AccountingDocument_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_Recycle", DbType="Bit")]
		public System.Nullable<bool> BILL_Recycle
		{
			get
			{
				return this._BILL_Recycle;
			}
			set
			{
				if ((this._BILL_Recycle != value))
				{
					this.OnBILL_RecycleChanging(value);
					this.SendPropertyChanging();
					this._BILL_Recycle = value;
					this.SendPropertyChanged("BILL_Recycle");
					this.OnBILL_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_RecycleID", DbType="Int")]
		public System.Nullable<int> BILL_RecycleID
		{
			get
			{
				return this._BILL_RecycleID;
			}
			set
			{
				if ((this._BILL_RecycleID != value))
				{
					this.OnBILL_RecycleIDChanging(value);
					this.SendPropertyChanging();
					this._BILL_RecycleID = value;
					this.SendPropertyChanged("BILL_RecycleID");
					this.OnBILL_RecycleIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_RecycleUSID", DbType="Int")]
		public System.Nullable<int> BILL_RecycleUSID
		{
			get
			{
				return this._BILL_RecycleUSID;
			}
			set
			{
				if ((this._BILL_RecycleUSID != value))
				{
					this.OnBILL_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._BILL_RecycleUSID = value;
					this.SendPropertyChanged("BILL_RecycleUSID");
					this.OnBILL_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> BILL_RecycleDateSet
		{
			get
			{
				return this._BILL_RecycleDateSet;
			}
			set
			{
				if ((this._BILL_RecycleDateSet != value))
				{
					this.OnBILL_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._BILL_RecycleDateSet = value;
					this.SendPropertyChanged("BILL_RecycleDateSet");
					this.OnBILL_RecycleDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_CostomerID", DbType="Int")]
		public System.Nullable<int> BILL_CostomerID
		{
			get
			{
				return this._BILL_CostomerID;
			}
			set
			{
				if ((this._BILL_CostomerID != value))
				{
					this.OnBILL_CostomerIDChanging(value);
					this.SendPropertyChanging();
					this._BILL_CostomerID = value;
					this.SendPropertyChanged("BILL_CostomerID");
					this.OnBILL_CostomerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_StartDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> BILL_StartDate
		{
			get
			{
				return this._BILL_StartDate;
			}
			set
			{
				if ((this._BILL_StartDate != value))
				{
					this.OnBILL_StartDateChanging(value);
					this.SendPropertyChanging();
					this._BILL_StartDate = value;
					this.SendPropertyChanged("BILL_StartDate");
					this.OnBILL_StartDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_EndDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> BILL_EndDate
		{
			get
			{
				return this._BILL_EndDate;
			}
			set
			{
				if ((this._BILL_EndDate != value))
				{
					this.OnBILL_EndDateChanging(value);
					this.SendPropertyChanging();
					this._BILL_EndDate = value;
					this.SendPropertyChanged("BILL_EndDate");
					this.OnBILL_EndDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_DaylyYearsAmount", DbType="Float")]
		public System.Nullable<double> BILL_DaylyYearsAmount
		{
			get
			{
				return this._BILL_DaylyYearsAmount;
			}
			set
			{
				if ((this._BILL_DaylyYearsAmount != value))
				{
					this.OnBILL_DaylyYearsAmountChanging(value);
					this.SendPropertyChanging();
					this._BILL_DaylyYearsAmount = value;
					this.SendPropertyChanged("BILL_DaylyYearsAmount");
					this.OnBILL_DaylyYearsAmountChanged();
				}
			}
		}
		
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
					this.OnBILL_InsuranceChanging(value);
					this.SendPropertyChanging();
					this._BILL_Insurance = value;
					this.SendPropertyChanged("BILL_Insurance");
					this.OnBILL_InsuranceChanged();
				}
			}
		}
		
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
					this.OnBILL_FinancialAssistanceChanging(value);
					this.SendPropertyChanging();
					this._BILL_FinancialAssistance = value;
					this.SendPropertyChanged("BILL_FinancialAssistance");
					this.OnBILL_FinancialAssistanceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILL_SPINSURNCE_23KarFarma", DbType="Float")]
		public System.Nullable<double> BILL_SPINSURNCE_23KarFarma
		{
			get
			{
				return this._BILL_SPINSURNCE_23KarFarma;
			}
			set
			{
				if ((this._BILL_SPINSURNCE_23KarFarma != value))
				{
					this.OnBILL_SPINSURNCE_23KarFarmaChanging(value);
					this.SendPropertyChanging();
					this._BILL_SPINSURNCE_23KarFarma = value;
					this.SendPropertyChanged("BILL_SPINSURNCE_23KarFarma");
					this.OnBILL_SPINSURNCE_23KarFarmaChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
