/*
 * Maps one row of the dbo.PayRollLegalStatusPrivate table to an object for LINQ to SQL. Each
 * column has a private nullable backing field and a public property whose ColumnAttribute names
 * that field as Storage, so rows read from the database are written straight into the fields.
 * Every column setter runs one fixed sequence: skip if the value is equal, run the partial
 * Changing hook, raise PropertyChanging, assign, raise PropertyChanged with the property name,
 * then run the partial Changed hook. That sequence lets a DataContext's change tracking and any
 * data binding see edits. Two EntityRef associations, PayRollPersonal and PayRollPersonal1, are
 * both keyed on PERSONALID and keep the related PayRollPersonal's child collections and the local
 * key field in step. Once either association is loaded or assigned, the key can change only
 * through the association setters.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Windows;
using System.Collections.Generic;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollLegalStatusPrivate")]
	public partial class PayRollLegalStatusPrivate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance serves every setter of every instance. PropertyChanging is always
		/// raised with this argument object, whose PropertyName is empty, so a PropertyChanging
		/// handler learns that this entity is about to change but not which property. No new
		/// argument object is built per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds the identity key. For a new object it stays at 0 until the row is inserted and the
		/// database value is synced back into this field.
		/// </summary>
		private int _ID;
		
		/// <summary>
		/// Backing field for USID, the only string column besides the agreement text. Being a
		/// reference type, null and an empty string are different values here.
		/// </summary>
		private string _USID;
		
		/// <summary>
		/// Foreign key value shared by both associations below. The PERSONALID setter guards it,
		/// and each association setter writes this field directly, so it can change without
		/// PERSONALID's own hooks or events running.
		/// </summary>
		private System.Nullable<int> _PERSONALID;
		
		/// <summary>
		/// From here on, each nullable field backs the column of the same name without the leading
		/// underscore. Null stands for a NULL column value and is kept apart from 0, false or
		/// TimeSpan.Zero.
		/// </summary>
		private System.Nullable<double> _LEGALSTATUSPRIVATE_BRWORKRS;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_NAOVERTIME;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_FAOVERTIME;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_ANWORK;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_AMISSION;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_ATDEDUCTED;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_APLEAVE;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_MEXTRA;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_MEABSENTEEISM;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_MREWARD;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_MFEE;
		
		/// <summary>
		/// TimeSpan fields such as this one back SQL time columns, which hold a value from 00:00:00
		/// up to just under 24 hours. A negative TimeSpan, or one of a day or more, fits in the
		/// field but not in the column.
		/// </summary>
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPRIVATE_NSWHOURS;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPRIVATE_NEWHOURS;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_AHOUSING;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_AFOOD;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPRIVATE_TBTHURSDAY;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPRIVATE_TETHURSDAY;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_ALUNCH;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_CRAMOUNT;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_FAMILYFAVORATES;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_ADRINSURANCE;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_MLOAN;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_AHPMOUNTH;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_YEARS_DAY;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_FESTIVE_DAY;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_YEARS;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_AGIFT;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPRIVATE_STNSHIFT;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPRIVATE_ETNSHIFT;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_ASHIFT;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_EFFICIENCY;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_PERSUASIVE;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_MADVANCE;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_BON;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_TRANSPORTATION;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_ABSENTPERCENT;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_OTHERS;
		
		/// <summary>
		/// Backs a Date column, so only the date part survives a save. The time of day held here is
		/// dropped when written and reads back as midnight.
		/// </summary>
		private System.Nullable<System.DateTime> _LEGALSTATUSPRIVATE_DATESET;
		
		/// <summary>
		/// Nullable bool fields back Bit columns and carry three states: null, false and true.
		/// </summary>
		private System.Nullable<bool> _LEGALSTATUSPRIVATE_STATICWORKING;
		
		private System.Nullable<bool> _LEGALSTATUSPRIVATE_FLAGREGOVERMODEL;
		
		private System.Nullable<bool> _LEGALSTATUSPRIVATE_FLAGNightMODEL;
		
		private System.Nullable<bool> _LEGALSTATUSPRIVATE_FLAGABSENTMODEL;
		
		private System.Nullable<bool> _LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT;
		
		private System.Nullable<bool> _LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER;
		
		/// <summary>
		/// Unlike the Float amount fields around it, this one is a nullable int backing an Int
		/// column, so it holds whole numbers only.
		/// </summary>
		private System.Nullable<int> _HOLYDAYHOURLYAMOUNT_MoaserCalc;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_BimehBroWork;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_DLAW;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_AAD;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_RefahAndAngize;
		
		private System.Nullable<bool> _LEGALSTATUSPRIVATE_Negahbani;
		
		private System.Nullable<bool> _LEGALSTATUSPRIVATE_NobatKari;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_YearsTaxPercentMonthly;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_DaylyFee;
		
		private System.Nullable<bool> _LEGALSTATUSPRIVATE_Recycle;
		
		private System.Nullable<int> _LEGALSTATUSPRIVATE_RecycleID;
		
		private System.Nullable<int> _LEGALSTATUSPRIVATE_RecycleUSID;
		
		/// <summary>
		/// Backs a DateTime column, which keeps the time of day, unlike the Date column behind
		/// _LEGALSTATUSPRIVATE_DATESET. SQL datetime starts in the year 1753, so DateTime.MinValue
		/// and other earlier values cannot be stored in it.
		/// </summary>
		private System.Nullable<System.DateTime> _LEGALSTATUSPRIVATE_RecycleDateSet;
		
		private System.Nullable<bool> _LEGALSTATUSPRIVATE_AddTaxToReword;
		
		private System.Nullable<bool> _LEGALSTATUSPRIVATE_AddInsuranceToReword;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_BimehFixMonthlyAmount;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPRIVATE_AverageDaylyKarkard;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_DaylyYearsAmount;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_Insurance;
		
		private System.Nullable<bool> _LEGALSTATUSPRIVATE_ThursdayBool;
		
		private System.Nullable<System.TimeSpan> _LEGALSTATUSPRIVATE_ThursdayTime;
		
		private System.Nullable<double> _LEGALSTATUSPRIVATE_FinancialAssistance;
		
		/// <summary>
		/// Backs an NVarChar(MAX) column, so no fixed character limit applies as it does to USID.
		/// </summary>
		private string _LEGALSTATUSPRIVATE_AgreementBetween;
		
		private System.Nullable<bool> _LEGALSTATUSPRIVATE_Insurance23PercentDontCalc;
		
		/// <summary>
		/// EntityRef holding the PayRollPersonal for the PayRollPersonal_PayRollLegalStatusPrivate
		/// association. It tracks whether an entity has been loaded or assigned, which the
		/// PERSONALID setter checks.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal;
		
		/// <summary>
		/// Second EntityRef to a PayRollPersonal over the same PERSONALID key, for the association
		/// whose name ends in 1. It keeps its own loaded-or-assigned state, which the PERSONALID
		/// setter also checks.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal1;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Runs at the end of the constructor. Like every hook in this region it is a partial method
    /// returning void, so when no other part of the class supplies a body, the call is dropped and
    /// costs nothing.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Each Changing hook receives the incoming value while the property still returns the old one,
    /// so a body can compare both. It cannot refuse the value except by throwing, which leaves the
    /// field untouched because no assignment has happened yet.
    /// </summary>
    partial void OnIDChanging(int value);
    /// <summary>
    /// Each Changed hook runs last in its setter, after the field holds the new value and
    /// PropertyChanged handlers have returned.
    /// </summary>
    partial void OnIDChanged();
    partial void OnUSIDChanging(string value);
    partial void OnUSIDChanged();
    /// <summary>
    /// This pair runs only after the foreign-key guard in the PERSONALID setter has passed. The
    /// association setters rewrite the key without calling either hook.
    /// </summary>
    partial void OnPERSONALIDChanging(System.Nullable<int> value);
    partial void OnPERSONALIDChanged();
    partial void OnLEGALSTATUSPRIVATE_BRWORKRSChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_BRWORKRSChanged();
    partial void OnLEGALSTATUSPRIVATE_NAOVERTIMEChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_NAOVERTIMEChanged();
    partial void OnLEGALSTATUSPRIVATE_FAOVERTIMEChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_FAOVERTIMEChanged();
    partial void OnLEGALSTATUSPRIVATE_ANWORKChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_ANWORKChanged();
    partial void OnLEGALSTATUSPRIVATE_AMISSIONChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_AMISSIONChanged();
    partial void OnLEGALSTATUSPRIVATE_ATDEDUCTEDChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_ATDEDUCTEDChanged();
    partial void OnLEGALSTATUSPRIVATE_APLEAVEChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_APLEAVEChanged();
    partial void OnLEGALSTATUSPRIVATE_MEXTRAChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_MEXTRAChanged();
    partial void OnLEGALSTATUSPRIVATE_MEABSENTEEISMChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_MEABSENTEEISMChanged();
    partial void OnLEGALSTATUSPRIVATE_MREWARDChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_MREWARDChanged();
    partial void OnLEGALSTATUSPRIVATE_MFEEChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_MFEEChanged();
    partial void OnLEGALSTATUSPRIVATE_NSWHOURSChanging(System.Nullable<System.TimeSpan> value);
    partial void OnLEGALSTATUSPRIVATE_NSWHOURSChanged();
    partial void OnLEGALSTATUSPRIVATE_NEWHOURSChanging(System.Nullable<System.TimeSpan> value);
    partial void OnLEGALSTATUSPRIVATE_NEWHOURSChanged();
    partial void OnLEGALSTATUSPRIVATE_AHOUSINGChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_AHOUSINGChanged();
    partial void OnLEGALSTATUSPRIVATE_AFOODChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_AFOODChanged();
    partial void OnLEGALSTATUSPRIVATE_TBTHURSDAYChanging(System.Nullable<System.TimeSpan> value);
    partial void OnLEGALSTATUSPRIVATE_TBTHURSDAYChanged();
    partial void OnLEGALSTATUSPRIVATE_TETHURSDAYChanging(System.Nullable<System.TimeSpan> value);
    partial void OnLEGALSTATUSPRIVATE_TETHURSDAYChanged();
    partial void OnLEGALSTATUSPRIVATE_ALUNCHChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_ALUNCHChanged();
    partial void OnLEGALSTATUSPRIVATE_CRAMOUNTChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_CRAMOUNTChanged();
    partial void OnLEGALSTATUSPRIVATE_FAMILYFAVORATESChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_FAMILYFAVORATESChanged();
    partial void OnLEGALSTATUSPRIVATE_ADRINSURANCEChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_ADRINSURANCEChanged();
    partial void OnLEGALSTATUSPRIVATE_MLOANChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_MLOANChanged();
    partial void OnLEGALSTATUSPRIVATE_AHPMOUNTHChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_AHPMOUNTHChanged();
    partial void OnLEGALSTATUSPRIVATE_YEARS_DAYChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_YEARS_DAYChanged();
    partial void OnLEGALSTATUSPRIVATE_FESTIVE_DAYChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_FESTIVE_DAYChanged();
    partial void OnLEGALSTATUSPRIVATE_YEARSChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_YEARSChanged();
    partial void OnLEGALSTATUSPRIVATE_AGIFTChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_AGIFTChanged();
    partial void OnLEGALSTATUSPRIVATE_STNSHIFTChanging(System.Nullable<System.TimeSpan> value);
    partial void OnLEGALSTATUSPRIVATE_STNSHIFTChanged();
    partial void OnLEGALSTATUSPRIVATE_ETNSHIFTChanging(System.Nullable<System.TimeSpan> value);
    partial void OnLEGALSTATUSPRIVATE_ETNSHIFTChanged();
    partial void OnLEGALSTATUSPRIVATE_ASHIFTChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_ASHIFTChanged();
    partial void OnLEGALSTATUSPRIVATE_EFFICIENCYChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_EFFICIENCYChanged();
    partial void OnLEGALSTATUSPRIVATE_PERSUASIVEChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_PERSUASIVEChanged();
    partial void OnLEGALSTATUSPRIVATE_MADVANCEChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_MADVANCEChanged();
    partial void OnLEGALSTATUSPRIVATE_BONChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_BONChanged();
    partial void OnLEGALSTATUSPRIVATE_TRANSPORTATIONChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_TRANSPORTATIONChanged();
    partial void OnLEGALSTATUSPRIVATE_ABSENTPERCENTChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_ABSENTPERCENTChanged();
    partial void OnLEGALSTATUSPRIVATE_OTHERSChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_OTHERSChanged();
    /// <summary>
    /// The DATESET hooks see the full DateTime, including any time of day, before the Date column
    /// drops it on save.
    /// </summary>
    partial void OnLEGALSTATUSPRIVATE_DATESETChanging(System.Nullable<System.DateTime> value);
    partial void OnLEGALSTATUSPRIVATE_DATESETChanged();
    partial void OnLEGALSTATUSPRIVATE_STATICWORKINGChanging(System.Nullable<bool> value);
    partial void OnLEGALSTATUSPRIVATE_STATICWORKINGChanged();
    partial void OnLEGALSTATUSPRIVATE_FLAGREGOVERMODELChanging(System.Nullable<bool> value);
    partial void OnLEGALSTATUSPRIVATE_FLAGREGOVERMODELChanged();
    partial void OnLEGALSTATUSPRIVATE_FLAGNightMODELChanging(System.Nullable<bool> value);
    partial void OnLEGALSTATUSPRIVATE_FLAGNightMODELChanged();
    partial void OnLEGALSTATUSPRIVATE_FLAGABSENTMODELChanging(System.Nullable<bool> value);
    partial void OnLEGALSTATUSPRIVATE_FLAGABSENTMODELChanged();
    partial void OnLEGALSTATUSPRIVATE_FLAGHOLYDAYMODELChanging(System.Nullable<bool> value);
    partial void OnLEGALSTATUSPRIVATE_FLAGHOLYDAYMODELChanged();
    partial void OnLEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNTChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNTChanged();
    partial void OnLEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNTChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNTChanged();
    partial void OnLEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNTChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNTChanged();
    partial void OnLEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNTChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNTChanged();
    partial void OnLEGALSTATUSPRIVATE_DIFFRENCEABSENTOVERChanging(System.Nullable<bool> value);
    partial void OnLEGALSTATUSPRIVATE_DIFFRENCEABSENTOVERChanged();
    partial void OnHOLYDAYHOURLYAMOUNT_MoaserCalcChanging(System.Nullable<int> value);
    partial void OnHOLYDAYHOURLYAMOUNT_MoaserCalcChanged();
    partial void OnLEGALSTATUSPRIVATE_BimehBroWorkChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_BimehBroWorkChanged();
    partial void OnLEGALSTATUSPRIVATE_DLAWChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_DLAWChanged();
    partial void OnLEGALSTATUSPRIVATE_AADChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_AADChanged();
    partial void OnLEGALSTATUSPRIVATE_RefahAndAngizeChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_RefahAndAngizeChanged();
    partial void OnLEGALSTATUSPRIVATE_NegahbaniChanging(System.Nullable<bool> value);
    partial void OnLEGALSTATUSPRIVATE_NegahbaniChanged();
    partial void OnLEGALSTATUSPRIVATE_NobatKariChanging(System.Nullable<bool> value);
    partial void OnLEGALSTATUSPRIVATE_NobatKariChanged();
    partial void OnLEGALSTATUSPRIVATE_YearsTaxPercentMonthlyChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_YearsTaxPercentMonthlyChanged();
    partial void OnLEGALSTATUSPRIVATE_DaylyFeeChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_DaylyFeeChanged();
    partial void OnLEGALSTATUSPRIVATE_RecycleChanging(System.Nullable<bool> value);
    partial void OnLEGALSTATUSPRIVATE_RecycleChanged();
    partial void OnLEGALSTATUSPRIVATE_RecycleIDChanging(System.Nullable<int> value);
    partial void OnLEGALSTATUSPRIVATE_RecycleIDChanged();
    partial void OnLEGALSTATUSPRIVATE_RecycleUSIDChanging(System.Nullable<int> value);
    partial void OnLEGALSTATUSPRIVATE_RecycleUSIDChanged();
    partial void OnLEGALSTATUSPRIVATE_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnLEGALSTATUSPRIVATE_RecycleDateSetChanged();
    partial void OnLEGALSTATUSPRIVATE_AddTaxToRewordChanging(System.Nullable<bool> value);
    partial void OnLEGALSTATUSPRIVATE_AddTaxToRewordChanged();
    partial void OnLEGALSTATUSPRIVATE_AddInsuranceToRewordChanging(System.Nullable<bool> value);
    partial void OnLEGALSTATUSPRIVATE_AddInsuranceToRewordChanged();
    partial void OnLEGALSTATUSPRIVATE_BimehFixMonthlyAmountChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_BimehFixMonthlyAmountChanged();
    partial void OnLEGALSTATUSPRIVATE_AverageDaylyKarkardChanging(System.Nullable<System.TimeSpan> value);
    partial void OnLEGALSTATUSPRIVATE_AverageDaylyKarkardChanged();
    partial void OnLEGALSTATUSPRIVATE_DaylyYearsAmountChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_DaylyYearsAmountChanged();
    partial void OnLEGALSTATUSPRIVATE_InsuranceChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_InsuranceChanged();
    partial void OnLEGALSTATUSPRIVATE_ThursdayBoolChanging(System.Nullable<bool> value);
    partial void OnLEGALSTATUSPRIVATE_ThursdayBoolChanged();
    partial void OnLEGALSTATUSPRIVATE_ThursdayTimeChanging(System.Nullable<System.TimeSpan> value);
    partial void OnLEGALSTATUSPRIVATE_ThursdayTimeChanged();
    partial void OnLEGALSTATUSPRIVATE_FinancialAssistanceChanging(System.Nullable<double> value);
    partial void OnLEGALSTATUSPRIVATE_FinancialAssistanceChanged();
    /// <summary>
    /// The string hooks receive the text exactly as assigned, null included; nothing trims or
    /// measures it first.
    /// </summary>
    partial void OnLEGALSTATUSPRIVATE_AgreementBetweenChanging(string value);
    partial void OnLEGALSTATUSPRIVATE_AgreementBetweenChanged();
    partial void OnLEGALSTATUSPRIVATE_Insurance23PercentDontCalcChanging(System.Nullable<bool> value);
    partial void OnLEGALSTATUSPRIVATE_Insurance23PercentDontCalcChanged();
    #endregion
		
		/// <summary>
		/// Builds an entity with no related PayRollPersonal loaded or assigned, so PERSONALID can
		/// be set freely until one of the associations is used.
		/// </summary>
		public PayRollLegalStatusPrivate()
		{
			// A default EntityRef holds no entity and counts as neither loaded nor assigned, which
			// is what keeps the PERSONALID guard open.
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
			// OnCreated runs after both refs are initialised, so a hook body may already read or
			// assign the associations or give fields starting values.
			OnCreated();
		}
		
		/// <summary>
		/// ID is the table's IDENTITY primary key and the database assigns it. AutoSync.OnInsert
		/// makes the DataContext copy the new value back after the insert is submitted. That copy
		/// writes the Storage field rather than calling this setter, so no hooks or events fire for
		/// it.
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
				// The equality check makes assigning the current value a no-op, with no hooks and
				// no events. For example, setting ID to 7 when it is already 7 does nothing.
				if ((this._ID != value))
				{
					// The order of these five steps is the same in every setter. The Changing hook
					// may throw before anything is announced. PropertyChanging then fires while
					// the field still holds the old value, which is when a DataContext takes its
					// copy of original values. Only then is the field written, so PropertyChanged
					// and the Changed hook see the new value; moving the assignment earlier would
					// make the tracker record the new value as the original.
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The NVarChar(20) column holds at most 20 characters, and this setter does not check the
		/// length of what it stores.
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
				// For strings, != compares contents ordinally and case-sensitively. Changing "ab"
				// to "AB" counts as a change and raises events, while assigning an equal string
				// built elsewhere does not.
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
		
		/// <summary>
		/// Plain key column. It can be set directly only while neither association has been
		/// touched; after that the association setters own it.
		/// </summary>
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
					// Once either association has an entity loaded or assigned, the key can no
					// longer be set here: ForeignKeyReferenceAlreadyHasValueException is thrown
					// before any hook or event runs, and the relation must be changed through
					// PayRollPersonal or PayRollPersonal1 instead. The guard is reached only for a
					// real change, so assigning 5 when the key is already 5 returns earlier
					// without throwing.
					if (this._PayRollPersonal.HasLoadedOrAssignedValue || this._PayRollPersonal1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPERSONALIDChanging(value);
					this.SendPropertyChanging();
					// Writing the key here leaves both EntityRefs as they are. No association
					// object is looked up from the new key by this setter.
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
					this.OnPERSONALIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Float columns map to double. SQL float is an 8-byte binary floating-point value like
		/// double, so values round-trip without change.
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
				// This is a lifted comparison on double?. Null to null is no change, but null to
				// 0.0 is a change and raises both events because null and 0 differ. For example, a
				// value read as NULL and then set to 0 is reported as changed.
				if ((this._LEGALSTATUSPRIVATE_BRWORKRS != value))
				{
					this.OnLEGALSTATUSPRIVATE_BRWORKRSChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_BRWORKRS = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_BRWORKRS");
					this.OnLEGALSTATUSPRIVATE_BRWORKRSChanged();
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
				// 0.0 and -0.0 compare equal, so assigning -0.0 over 0.0 runs nothing and the
				// field keeps 0.0.
				if ((this._LEGALSTATUSPRIVATE_NAOVERTIME != value))
				{
					this.OnLEGALSTATUSPRIVATE_NAOVERTIMEChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_NAOVERTIME = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_NAOVERTIME");
					this.OnLEGALSTATUSPRIVATE_NAOVERTIMEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_FAOVERTIME", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_FAOVERTIME
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_FAOVERTIME;
			}
			set
			{
				// double.NaN never equals itself, so assigning NaN when the field already holds
				// NaN still passes this check and raises both events each time.
				if ((this._LEGALSTATUSPRIVATE_FAOVERTIME != value))
				{
					this.OnLEGALSTATUSPRIVATE_FAOVERTIMEChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_FAOVERTIME = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_FAOVERTIME");
					this.OnLEGALSTATUSPRIVATE_FAOVERTIMEChanged();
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
				// The hook sees the new value before PropertyChanging is raised, so a hook that
				// throws stops the change before any listener is notified.
				if ((this._LEGALSTATUSPRIVATE_ANWORK != value))
				{
					this.OnLEGALSTATUSPRIVATE_ANWORKChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_ANWORK = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_ANWORK");
					this.OnLEGALSTATUSPRIVATE_ANWORKChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_AMISSION", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_AMISSION
		{
			get
			{
				// The getter returns the field as stored, with no conversion, rounding or
				// defaulting, so a NULL column reads as null rather than 0.
				return this._LEGALSTATUSPRIVATE_AMISSION;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_AMISSION != value))
				{
					this.OnLEGALSTATUSPRIVATE_AMISSIONChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_AMISSION = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_AMISSION");
					this.OnLEGALSTATUSPRIVATE_AMISSIONChanged();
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
					this.OnLEGALSTATUSPRIVATE_ATDEDUCTEDChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_ATDEDUCTED = value;
					// The string passed to SendPropertyChanged must match the property name
					// exactly. A binding to LEGALSTATUSPRIVATE_ATDEDUCTED refreshes only because
					// the two agree, so renaming the property means updating this literal too.
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_ATDEDUCTED");
					this.OnLEGALSTATUSPRIVATE_ATDEDUCTEDChanged();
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
					this.OnLEGALSTATUSPRIVATE_APLEAVEChanging(value);
					// PropertyChanging carries no name, so a handler that must know which property
					// changed has to use PropertyChanged, which follows right after the
					// assignment.
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_APLEAVE = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_APLEAVE");
					this.OnLEGALSTATUSPRIVATE_APLEAVEChanged();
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
					this.OnLEGALSTATUSPRIVATE_MEXTRAChanging(value);
					this.SendPropertyChanging();
					// The field is written between the two notifications. A PropertyChanging
					// handler still reads the old value through the getter, and a PropertyChanged
					// handler reads the new one.
					this._LEGALSTATUSPRIVATE_MEXTRA = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_MEXTRA");
					this.OnLEGALSTATUSPRIVATE_MEXTRAChanged();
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
				// No range check is applied: negative amounts or very large values are stored as
				// given.
				if ((this._LEGALSTATUSPRIVATE_MEABSENTEEISM != value))
				{
					this.OnLEGALSTATUSPRIVATE_MEABSENTEEISMChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_MEABSENTEEISM = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_MEABSENTEEISM");
					this.OnLEGALSTATUSPRIVATE_MEABSENTEEISMChanged();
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
					this.OnLEGALSTATUSPRIVATE_MREWARDChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_MREWARD = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_MREWARD");
					// The Changed hook runs after every PropertyChanged handler has returned, so
					// any listener reaction has already finished by then.
					this.OnLEGALSTATUSPRIVATE_MREWARDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_MFEE", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_MFEE
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_MFEE;
			}
			set
			{
				// Handlers run synchronously inside this setter. If one throws, the exception
				// leaves the property assignment; when PropertyChanged throws, the field already
				// holds the new value and the Changed hook is skipped.
				if ((this._LEGALSTATUSPRIVATE_MFEE != value))
				{
					this.OnLEGALSTATUSPRIVATE_MFEEChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_MFEE = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_MFEE");
					this.OnLEGALSTATUSPRIVATE_MFEEChanged();
				}
			}
		}
		
		/// <summary>
		/// With no scale given, the Time column type keeps 100-nanosecond precision, the same as
		/// one TimeSpan tick, so any in-range value round-trips exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_NSWHOURS", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_NSWHOURS
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_NSWHOURS;
			}
			set
			{
				// TimeSpan? values compare by ticks. TimeSpan.FromHours(8) and
				// TimeSpan.FromMinutes(480) are equal, so replacing one with the other changes
				// nothing.
				if ((this._LEGALSTATUSPRIVATE_NSWHOURS != value))
				{
					this.OnLEGALSTATUSPRIVATE_NSWHOURSChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_NSWHOURS = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_NSWHOURS");
					this.OnLEGALSTATUSPRIVATE_NSWHOURSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_NEWHOURS", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_NEWHOURS
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_NEWHOURS;
			}
			set
			{
				// No check ties this value to LEGALSTATUSPRIVATE_NSWHOURS. Either can be set
				// first, and any pair is accepted, including one where this value is earlier than
				// the other.
				if ((this._LEGALSTATUSPRIVATE_NEWHOURS != value))
				{
					this.OnLEGALSTATUSPRIVATE_NEWHOURSChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_NEWHOURS = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_NEWHOURS");
					this.OnLEGALSTATUSPRIVATE_NEWHOURSChanged();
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
				// Each property has its own Changing and Changed hook pair, and no setter calls
				// another property's hooks. Setting this property leaves every other hook silent.
				if ((this._LEGALSTATUSPRIVATE_AHOUSING != value))
				{
					this.OnLEGALSTATUSPRIVATE_AHOUSINGChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_AHOUSING = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_AHOUSING");
					this.OnLEGALSTATUSPRIVATE_AHOUSINGChanged();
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
					this.OnLEGALSTATUSPRIVATE_AFOODChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_AFOOD = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_AFOOD");
					this.OnLEGALSTATUSPRIVATE_AFOODChanged();
				}
			}
		}
		
		/// <summary>
		/// Like the other time columns, a value such as TimeSpan.FromHours(25) is accepted by the
		/// setter and held in memory, but it lies outside the range the time column can store.
		/// </summary>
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
					this.OnLEGALSTATUSPRIVATE_TBTHURSDAYChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_TBTHURSDAY = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_TBTHURSDAY");
					this.OnLEGALSTATUSPRIVATE_TBTHURSDAYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_TETHURSDAY", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_TETHURSDAY
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_TETHURSDAY;
			}
			set
			{
				// Set independently of LEGALSTATUSPRIVATE_TBTHURSDAY; neither setter reads the
				// other.
				if ((this._LEGALSTATUSPRIVATE_TETHURSDAY != value))
				{
					this.OnLEGALSTATUSPRIVATE_TETHURSDAYChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_TETHURSDAY = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_TETHURSDAY");
					this.OnLEGALSTATUSPRIVATE_TETHURSDAYChanged();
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
				// Amounts are binary doubles, so decimal fractions are approximate. For example,
				// 0.1 + 0.2 gives 0.30000000000000004, and assigning that over a stored 0.3 counts
				// as a change.
				if ((this._LEGALSTATUSPRIVATE_ALUNCH != value))
				{
					this.OnLEGALSTATUSPRIVATE_ALUNCHChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_ALUNCH = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_ALUNCH");
					this.OnLEGALSTATUSPRIVATE_ALUNCHChanged();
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
				// A handler that assigns this same property again re-enters the setter. The
				// equality check ends the nested call when the value just stored is assigned
				// again.
				if ((this._LEGALSTATUSPRIVATE_CRAMOUNT != value))
				{
					this.OnLEGALSTATUSPRIVATE_CRAMOUNTChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_CRAMOUNT = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_CRAMOUNT");
					this.OnLEGALSTATUSPRIVATE_CRAMOUNTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_FAMILYFAVORATES", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_FAMILYFAVORATES
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_FAMILYFAVORATES;
			}
			set
			{
				// Setters raise notifications only for their own property. No property here is
				// computed from another, so changing one never notifies for another.
				if ((this._LEGALSTATUSPRIVATE_FAMILYFAVORATES != value))
				{
					this.OnLEGALSTATUSPRIVATE_FAMILYFAVORATESChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_FAMILYFAVORATES = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_FAMILYFAVORATES");
					this.OnLEGALSTATUSPRIVATE_FAMILYFAVORATESChanged();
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
				// Storage names the field, so a DataContext filling this object from a row sets
				// the field directly. Neither hooks nor events run during loading, only on later
				// assignments through this property.
				if ((this._LEGALSTATUSPRIVATE_ADRINSURANCE != value))
				{
					this.OnLEGALSTATUSPRIVATE_ADRINSURANCEChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_ADRINSURANCE = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_ADRINSURANCE");
					this.OnLEGALSTATUSPRIVATE_ADRINSURANCEChanged();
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
				// SendPropertyChanging and SendPropertyChanged are virtual, so a derived class
				// that overrides them changes what this setter, like every other, reports.
				if ((this._LEGALSTATUSPRIVATE_MLOAN != value))
				{
					this.OnLEGALSTATUSPRIVATE_MLOANChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_MLOAN = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_MLOAN");
					this.OnLEGALSTATUSPRIVATE_MLOANChanged();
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
				// Assigning the value just read, as in x.LEGALSTATUSPRIVATE_AHPMOUNTH =
				// x.LEGALSTATUSPRIVATE_AHPMOUNTH, does nothing unless the value is NaN.
				if ((this._LEGALSTATUSPRIVATE_AHPMOUNTH != value))
				{
					this.OnLEGALSTATUSPRIVATE_AHPMOUNTHChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_AHPMOUNTH = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_AHPMOUNTH");
					this.OnLEGALSTATUSPRIVATE_AHPMOUNTHChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_YEARS_DAY", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_YEARS_DAY
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_YEARS_DAY;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_YEARS_DAY != value))
				{
					this.OnLEGALSTATUSPRIVATE_YEARS_DAYChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_YEARS_DAY = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_YEARS_DAY");
					this.OnLEGALSTATUSPRIVATE_YEARS_DAYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_FESTIVE_DAY", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_FESTIVE_DAY
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_FESTIVE_DAY;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_FESTIVE_DAY != value))
				{
					this.OnLEGALSTATUSPRIVATE_FESTIVE_DAYChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_FESTIVE_DAY = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_FESTIVE_DAY");
					this.OnLEGALSTATUSPRIVATE_FESTIVE_DAYChanged();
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
					this.OnLEGALSTATUSPRIVATE_YEARSChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_YEARS = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_YEARS");
					this.OnLEGALSTATUSPRIVATE_YEARSChanged();
				}
			}
		}
		
		/// <summary>
		/// Whole numbers up to 2^53 (9,007,199,254,740,992) are held exactly in a double. Beyond
		/// that, neighbouring integers can map to the same double, so assigning one over the other
		/// may compare equal and change nothing.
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
					this.OnLEGALSTATUSPRIVATE_AGIFTChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_AGIFT = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_AGIFT");
					this.OnLEGALSTATUSPRIVATE_AGIFTChanged();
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
				// Assigning TimeSpan.Zero over null is a change: both events fire and a save
				// writes 00:00:00 instead of NULL.
				if ((this._LEGALSTATUSPRIVATE_STNSHIFT != value))
				{
					this.OnLEGALSTATUSPRIVATE_STNSHIFTChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_STNSHIFT = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_STNSHIFT");
					this.OnLEGALSTATUSPRIVATE_STNSHIFTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_ETNSHIFT", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_ETNSHIFT
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_ETNSHIFT;
			}
			set
			{
				// Set independently of LEGALSTATUSPRIVATE_STNSHIFT. No code here orders the pair
				// or handles a value that wraps past midnight.
				if ((this._LEGALSTATUSPRIVATE_ETNSHIFT != value))
				{
					this.OnLEGALSTATUSPRIVATE_ETNSHIFTChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_ETNSHIFT = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_ETNSHIFT");
					this.OnLEGALSTATUSPRIVATE_ETNSHIFTChanged();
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
					this.OnLEGALSTATUSPRIVATE_ASHIFTChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_ASHIFT = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_ASHIFT");
					this.OnLEGALSTATUSPRIVATE_ASHIFTChanged();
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
					this.OnLEGALSTATUSPRIVATE_EFFICIENCYChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_EFFICIENCY = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_EFFICIENCY");
					this.OnLEGALSTATUSPRIVATE_EFFICIENCYChanged();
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
					this.OnLEGALSTATUSPRIVATE_PERSUASIVEChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_PERSUASIVE = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_PERSUASIVE");
					this.OnLEGALSTATUSPRIVATE_PERSUASIVEChanged();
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
					this.OnLEGALSTATUSPRIVATE_MADVANCEChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_MADVANCE = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_MADVANCE");
					this.OnLEGALSTATUSPRIVATE_MADVANCEChanged();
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
					this.OnLEGALSTATUSPRIVATE_BONChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_BON = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_BON");
					this.OnLEGALSTATUSPRIVATE_BONChanged();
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
					this.OnLEGALSTATUSPRIVATE_TRANSPORTATIONChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_TRANSPORTATION = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_TRANSPORTATION");
					this.OnLEGALSTATUSPRIVATE_TRANSPORTATIONChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_ABSENTPERCENT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_ABSENTPERCENT
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_ABSENTPERCENT;
			}
			set
			{
				// No range is enforced: any double, including a negative or one above 100, is
				// stored as given.
				if ((this._LEGALSTATUSPRIVATE_ABSENTPERCENT != value))
				{
					this.OnLEGALSTATUSPRIVATE_ABSENTPERCENTChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_ABSENTPERCENT = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_ABSENTPERCENT");
					this.OnLEGALSTATUSPRIVATE_ABSENTPERCENTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_OTHERS", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_OTHERS
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_OTHERS;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_OTHERS != value))
				{
					this.OnLEGALSTATUSPRIVATE_OTHERSChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_OTHERS = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_OTHERS");
					this.OnLEGALSTATUSPRIVATE_OTHERSChanged();
				}
			}
		}
		
		/// <summary>
		/// DateTime? compares by ticks only, ignoring DateTimeKind. For example, 10:00 and 15:00 on
		/// the same day differ here and raise events, although after a save through the Date column
		/// both read back as that date at midnight.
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
					this.OnLEGALSTATUSPRIVATE_DATESETChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_DATESET = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_DATESET");
					this.OnLEGALSTATUSPRIVATE_DATESETChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit maps to bool?. Going from null to false is a change and raises events, even though
		/// code reading with GetValueOrDefault() sees false both times.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_STATICWORKING", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPRIVATE_STATICWORKING
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_STATICWORKING;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_STATICWORKING != value))
				{
					this.OnLEGALSTATUSPRIVATE_STATICWORKINGChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_STATICWORKING = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_STATICWORKING");
					this.OnLEGALSTATUSPRIVATE_STATICWORKINGChanged();
				}
			}
		}
		
		/// <summary>
		/// The flag columns are independent: setting one does not clear or check any other, so any
		/// combination, including several set to true, can be stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_FLAGREGOVERMODEL", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPRIVATE_FLAGREGOVERMODEL
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_FLAGREGOVERMODEL;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_FLAGREGOVERMODEL != value))
				{
					this.OnLEGALSTATUSPRIVATE_FLAGREGOVERMODELChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_FLAGREGOVERMODEL = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_FLAGREGOVERMODEL");
					this.OnLEGALSTATUSPRIVATE_FLAGREGOVERMODELChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_FLAGNightMODEL", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPRIVATE_FLAGNightMODEL
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_FLAGNightMODEL;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_FLAGNightMODEL != value))
				{
					this.OnLEGALSTATUSPRIVATE_FLAGNightMODELChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_FLAGNightMODEL = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_FLAGNightMODEL");
					this.OnLEGALSTATUSPRIVATE_FLAGNightMODELChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_FLAGABSENTMODEL", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPRIVATE_FLAGABSENTMODEL
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_FLAGABSENTMODEL;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_FLAGABSENTMODEL != value))
				{
					this.OnLEGALSTATUSPRIVATE_FLAGABSENTMODELChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_FLAGABSENTMODEL = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_FLAGABSENTMODEL");
					this.OnLEGALSTATUSPRIVATE_FLAGABSENTMODELChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL != value))
				{
					this.OnLEGALSTATUSPRIVATE_FLAGHOLYDAYMODELChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL");
					this.OnLEGALSTATUSPRIVATE_FLAGHOLYDAYMODELChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT != value))
				{
					this.OnLEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNTChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT");
					this.OnLEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNTChanged();
				}
			}
		}
		
		/// <summary>
		/// This setter checks no other property; it stores a value whatever
		/// LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT != value))
				{
					this.OnLEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNTChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT");
					this.OnLEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT != value))
				{
					this.OnLEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNTChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT");
					this.OnLEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT != value))
				{
					this.OnLEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNTChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT");
					this.OnLEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER != value))
				{
					this.OnLEGALSTATUSPRIVATE_DIFFRENCEABSENTOVERChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER");
					this.OnLEGALSTATUSPRIVATE_DIFFRENCEABSENTOVERChanged();
				}
			}
		}
		
		/// <summary>
		/// An int? compares exactly, so setting 3 over 3 does nothing while null over 0 raises
		/// events. A double can be assigned only through an explicit cast, which truncates toward
		/// zero; for example, (int)2.9 is 2.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HOLYDAYHOURLYAMOUNT_MoaserCalc", DbType="Int")]
		public System.Nullable<int> HOLYDAYHOURLYAMOUNT_MoaserCalc
		{
			get
			{
				return this._HOLYDAYHOURLYAMOUNT_MoaserCalc;
			}
			set
			{
				if ((this._HOLYDAYHOURLYAMOUNT_MoaserCalc != value))
				{
					this.OnHOLYDAYHOURLYAMOUNT_MoaserCalcChanging(value);
					this.SendPropertyChanging();
					this._HOLYDAYHOURLYAMOUNT_MoaserCalc = value;
					this.SendPropertyChanged("HOLYDAYHOURLYAMOUNT_MoaserCalc");
					this.OnHOLYDAYHOURLYAMOUNT_MoaserCalcChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_BimehBroWork", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_BimehBroWork
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_BimehBroWork;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_BimehBroWork != value))
				{
					this.OnLEGALSTATUSPRIVATE_BimehBroWorkChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_BimehBroWork = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_BimehBroWork");
					this.OnLEGALSTATUSPRIVATE_BimehBroWorkChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_DLAW", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_DLAW
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_DLAW;
			}
			set
			{
				// Same Float pattern as the other amounts. The value passed to the Changing hook
				// is the exact double that will be stored.
				if ((this._LEGALSTATUSPRIVATE_DLAW != value))
				{
					this.OnLEGALSTATUSPRIVATE_DLAWChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_DLAW = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_DLAW");
					this.OnLEGALSTATUSPRIVATE_DLAWChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_AAD", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_AAD
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_AAD;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_AAD != value))
				{
					this.OnLEGALSTATUSPRIVATE_AADChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_AAD = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_AAD");
					this.OnLEGALSTATUSPRIVATE_AADChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_RefahAndAngize", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_RefahAndAngize
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_RefahAndAngize;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_RefahAndAngize != value))
				{
					this.OnLEGALSTATUSPRIVATE_RefahAndAngizeChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_RefahAndAngize = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_RefahAndAngize");
					this.OnLEGALSTATUSPRIVATE_RefahAndAngizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_Negahbani", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPRIVATE_Negahbani
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_Negahbani;
			}
			set
			{
				// A nullable bool can move straight from true to null. That counts as a change,
				// and a save writes NULL to the Bit column.
				if ((this._LEGALSTATUSPRIVATE_Negahbani != value))
				{
					this.OnLEGALSTATUSPRIVATE_NegahbaniChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_Negahbani = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_Negahbani");
					this.OnLEGALSTATUSPRIVATE_NegahbaniChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_NobatKari", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPRIVATE_NobatKari
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_NobatKari;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_NobatKari != value))
				{
					this.OnLEGALSTATUSPRIVATE_NobatKariChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_NobatKari = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_NobatKari");
					this.OnLEGALSTATUSPRIVATE_NobatKariChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_YearsTaxPercentMonthly", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_YearsTaxPercentMonthly
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_YearsTaxPercentMonthly;
			}
			set
			{
				// A plain double with no scale attached; whatever fraction or factor the callers
				// use is stored unchanged.
				if ((this._LEGALSTATUSPRIVATE_YearsTaxPercentMonthly != value))
				{
					this.OnLEGALSTATUSPRIVATE_YearsTaxPercentMonthlyChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_YearsTaxPercentMonthly = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_YearsTaxPercentMonthly");
					this.OnLEGALSTATUSPRIVATE_YearsTaxPercentMonthlyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_DaylyFee", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_DaylyFee
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_DaylyFee;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_DaylyFee != value))
				{
					this.OnLEGALSTATUSPRIVATE_DaylyFeeChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_DaylyFee = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_DaylyFee");
					this.OnLEGALSTATUSPRIVATE_DaylyFeeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_Recycle", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPRIVATE_Recycle
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_Recycle;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_Recycle != value))
				{
					this.OnLEGALSTATUSPRIVATE_RecycleChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_Recycle = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_Recycle");
					this.OnLEGALSTATUSPRIVATE_RecycleChanged();
				}
			}
		}
		
		/// <summary>
		/// Int column stored as int?; null and 0 are distinct here as everywhere in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_RecycleID", DbType="Int")]
		public System.Nullable<int> LEGALSTATUSPRIVATE_RecycleID
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_RecycleID;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_RecycleID != value))
				{
					this.OnLEGALSTATUSPRIVATE_RecycleIDChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_RecycleID = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_RecycleID");
					this.OnLEGALSTATUSPRIVATE_RecycleIDChanged();
				}
			}
		}
		
		/// <summary>
		/// An Int column, while USID above is an NVarChar(20) string. The two are stored and
		/// compared independently.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_RecycleUSID", DbType="Int")]
		public System.Nullable<int> LEGALSTATUSPRIVATE_RecycleUSID
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_RecycleUSID;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_RecycleUSID != value))
				{
					this.OnLEGALSTATUSPRIVATE_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_RecycleUSID = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_RecycleUSID");
					this.OnLEGALSTATUSPRIVATE_RecycleUSIDChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL datetime rounds to steps of about 1/300 second. A time ending in .001 seconds reads
		/// back as .000 after a save and reload, and assigning the original value again then counts
		/// as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> LEGALSTATUSPRIVATE_RecycleDateSet
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_RecycleDateSet;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_RecycleDateSet != value))
				{
					this.OnLEGALSTATUSPRIVATE_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_RecycleDateSet = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_RecycleDateSet");
					this.OnLEGALSTATUSPRIVATE_RecycleDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_AddTaxToReword", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPRIVATE_AddTaxToReword
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_AddTaxToReword;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_AddTaxToReword != value))
				{
					this.OnLEGALSTATUSPRIVATE_AddTaxToRewordChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_AddTaxToReword = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_AddTaxToReword");
					this.OnLEGALSTATUSPRIVATE_AddTaxToRewordChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_AddInsuranceToReword", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPRIVATE_AddInsuranceToReword
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_AddInsuranceToReword;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_AddInsuranceToReword != value))
				{
					this.OnLEGALSTATUSPRIVATE_AddInsuranceToRewordChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_AddInsuranceToReword = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_AddInsuranceToReword");
					this.OnLEGALSTATUSPRIVATE_AddInsuranceToRewordChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_BimehFixMonthlyAmount", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_BimehFixMonthlyAmount
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_BimehFixMonthlyAmount;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_BimehFixMonthlyAmount != value))
				{
					this.OnLEGALSTATUSPRIVATE_BimehFixMonthlyAmountChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_BimehFixMonthlyAmount = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_BimehFixMonthlyAmount");
					this.OnLEGALSTATUSPRIVATE_BimehFixMonthlyAmountChanged();
				}
			}
		}
		
		/// <summary>
		/// Another time column holding TimeSpan?, limited to less than 24 hours when stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_AverageDaylyKarkard", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_AverageDaylyKarkard
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_AverageDaylyKarkard;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_AverageDaylyKarkard != value))
				{
					this.OnLEGALSTATUSPRIVATE_AverageDaylyKarkardChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_AverageDaylyKarkard = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_AverageDaylyKarkard");
					this.OnLEGALSTATUSPRIVATE_AverageDaylyKarkardChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_DaylyYearsAmount", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_DaylyYearsAmount
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_DaylyYearsAmount;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_DaylyYearsAmount != value))
				{
					this.OnLEGALSTATUSPRIVATE_DaylyYearsAmountChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_DaylyYearsAmount = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_DaylyYearsAmount");
					this.OnLEGALSTATUSPRIVATE_DaylyYearsAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_Insurance", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_Insurance
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_Insurance;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_Insurance != value))
				{
					this.OnLEGALSTATUSPRIVATE_InsuranceChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_Insurance = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_Insurance");
					this.OnLEGALSTATUSPRIVATE_InsuranceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_ThursdayBool", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPRIVATE_ThursdayBool
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_ThursdayBool;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_ThursdayBool != value))
				{
					this.OnLEGALSTATUSPRIVATE_ThursdayBoolChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_ThursdayBool = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_ThursdayBool");
					this.OnLEGALSTATUSPRIVATE_ThursdayBoolChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_ThursdayTime", DbType="Time")]
		public System.Nullable<System.TimeSpan> LEGALSTATUSPRIVATE_ThursdayTime
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_ThursdayTime;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_ThursdayTime != value))
				{
					this.OnLEGALSTATUSPRIVATE_ThursdayTimeChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_ThursdayTime = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_ThursdayTime");
					this.OnLEGALSTATUSPRIVATE_ThursdayTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_FinancialAssistance", DbType="Float")]
		public System.Nullable<double> LEGALSTATUSPRIVATE_FinancialAssistance
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_FinancialAssistance;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_FinancialAssistance != value))
				{
					this.OnLEGALSTATUSPRIVATE_FinancialAssistanceChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_FinancialAssistance = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_FinancialAssistance");
					this.OnLEGALSTATUSPRIVATE_FinancialAssistanceChanged();
				}
			}
		}
		
		/// <summary>
		/// Under !=, null and the empty string differ, so replacing null with "" raises events and
		/// a save writes an empty string rather than NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_AgreementBetween", DbType="NVarChar(MAX)")]
		public string LEGALSTATUSPRIVATE_AgreementBetween
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_AgreementBetween;
			}
			set
			{
				if ((this._LEGALSTATUSPRIVATE_AgreementBetween != value))
				{
					this.OnLEGALSTATUSPRIVATE_AgreementBetweenChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_AgreementBetween = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_AgreementBetween");
					this.OnLEGALSTATUSPRIVATE_AgreementBetweenChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEGALSTATUSPRIVATE_Insurance23PercentDontCalc", DbType="Bit")]
		public System.Nullable<bool> LEGALSTATUSPRIVATE_Insurance23PercentDontCalc
		{
			get
			{
				return this._LEGALSTATUSPRIVATE_Insurance23PercentDontCalc;
			}
			set
			{
				// The last column property follows the same equality check and five-step order as
				// the others, with its own hook pair.
				if ((this._LEGALSTATUSPRIVATE_Insurance23PercentDontCalc != value))
				{
					this.OnLEGALSTATUSPRIVATE_Insurance23PercentDontCalcChanging(value);
					this.SendPropertyChanging();
					this._LEGALSTATUSPRIVATE_Insurance23PercentDontCalc = value;
					this.SendPropertyChanged("LEGALSTATUSPRIVATE_Insurance23PercentDontCalc");
					this.OnLEGALSTATUSPRIVATE_Insurance23PercentDontCalcChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign-key association to the PayRollPersonal whose PERSONALID equals this row's
		/// PERSONALID. The getter returns the EntityRef's entity, which for a row from a
		/// DataContext with deferred loading may be fetched on first read.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollLegalStatusPrivate", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// Proceeds when the entity differs, or when the ref has nothing loaded or assigned
				// yet, so the first assignment always runs even if it repeats what the getter
				// returned, such as null. After it, the ref counts as assigned and PERSONALID can
				// no longer be set directly.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					// Only the nameless PropertyChanging is raised. Neither the PERSONALID hooks
					// nor its events run, although the key field is rewritten below.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The ref is cleared before this row is removed from the old entity's
						// collection. If that removal calls back into this setter, the nested call
						// finds null against null on an assigned ref and returns, so the two sides
						// do not recurse.
						this._PayRollPersonal.Entity = null;
						// Takes this row out of the old PayRollPersonal's
						// PayRollLegalStatusPrivates collection, so both ends of the relation
						// agree.
						previousValue.PayRollLegalStatusPrivates.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						// Adds this row to the new entity's PayRollLegalStatusPrivates collection;
						// the key is copied afterwards, from value.PERSONALID as it is at this
						// moment.
						value.PayRollLegalStatusPrivates.Add(this);
						// Written to the field rather than through PERSONALID, which would throw
						// now that the ref holds an assigned entity. For example, assigning a
						// PayRollPersonal whose PERSONALID is 42 sets this row's key to 42.
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						// Assigning null detaches the row: the key becomes null, default(int?).
						this._PERSONALID = default(Nullable<int>);
					}
					// PropertyChanged names only PayRollPersonal, so a listener on PERSONALID is
					// not told that the key changed.
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		/// <summary>
		/// Second association over the same key pair, matched with PayRollLegalStatusPrivates1 on
		/// PayRollPersonal. Its setter runs the same steps as PayRollPersonal's but touches only
		/// _PayRollPersonal1 and that collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollLegalStatusPrivate1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal1
		{
			get
			{
				return this._PayRollPersonal1.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal1.Entity;
				// Entered on a different entity, or on the first assignment while
				// _PayRollPersonal1 is neither loaded nor assigned, whatever state
				// _PayRollPersonal is in.
				if (((previousValue != value) 
							|| (this._PayRollPersonal1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal1.Entity = null;
						// Removes from PayRollLegalStatusPrivates1, not
						// PayRollLegalStatusPrivates, because this association pairs with that
						// collection. The ref was cleared first for the same re-entry reason as in
						// PayRollPersonal.
						previousValue.PayRollLegalStatusPrivates1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollLegalStatusPrivates1.Add(this);
						// Rewrites the same _PERSONALID field that PayRollPersonal uses, while
						// _PayRollPersonal keeps whatever entity it held; this setter does not
						// touch the other ref.
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						// As in the first association, assigning null here sets the shared key
						// field to null.
						this._PERSONALID = default(Nullable<int>);
					}
					// Only PayRollPersonal1 is named, so listeners on PERSONALID or
					// PayRollPersonal get no PropertyChanged from this assignment.
					this.SendPropertyChanged("PayRollPersonal1");
				}
			}
		}
		
		/// <summary>
		/// Raised by SendPropertyChanging before each field write. A DataContext tracking this
		/// entity listens here to learn when to copy original values.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each write with the property's name, for data binding and any other
		/// listener.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging only when a handler is attached, always with the shared
		/// empty-name arguments. Because it is protected virtual, a subclass can override it and
		/// change what every setter reports.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Makes a new PropertyChangedEventArgs for each call, carrying the literal name the setter
		/// passes. When no handler is attached, nothing is allocated.
		/// </summary>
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
