#pragma warning disable 1591

namespace AccountingDataContext
{
	using System;
	using System.ComponentModel;
	using System.Data.Linq.Mapping;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollBIMEHPRIVATE")]
	public partial class PayRollBIMEHPRIVATE : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID_BIMEHPRIVATE;
		
		private string _USID;
		
		private System.Nullable<bool> _BIMEHPRIVATE_BRWORKRS;
		
		private System.Nullable<bool> _BIMEHPRIVATE_FAMILYFAVORATES;
		
		private System.Nullable<bool> _BIMEHPRIVATE_NAOVERTIME;
		
		private System.Nullable<bool> _BIMEHPRIVATE_FAOVERTIME;
		
		private System.Nullable<bool> _BIMEHPRIVATE_ANWORK;
		
		private System.Nullable<bool> _BIMEHPRIVATE_AMISSION;
		
		private System.Nullable<bool> _BIMEHPRIVATE_ATDEDUCTED;
		
		private System.Nullable<bool> _BIMEHPRIVATE_APLEAVE;
		
		private System.Nullable<bool> _BIMEHPRIVATE_MEXTRA;
		
		private System.Nullable<bool> _BIMEHPRIVATE_MEABSENTEEISM;
		
		private System.Nullable<bool> _BIMEHPRIVATE_MREWARD;
		
		private System.Nullable<bool> _BIMEHPRIVATE_MFEE;
		
		private System.Nullable<bool> _BIMEHPRIVATE_NSWHOURS;
		
		private System.Nullable<bool> _BIMEHPRIVATE_NEWHOURS;
		
		private System.Nullable<bool> _BIMEHPRIVATE_AHOUSING;
		
		private System.Nullable<bool> _BIMEHPRIVATE_AFOOD;
		
		private System.Nullable<bool> _BIMEHPRIVATE_TBTHURSDAY;
		
		private System.Nullable<bool> _BIMEHPRIVATE_TETHURSDAY;
		
		private System.Nullable<bool> _BIMEHPRIVATE_ALUNCH;
		
		private System.Nullable<bool> _BIMEHPRIVATE_CRAMOUNT;
		
		private System.Nullable<bool> _BIMEHPRIVATE_ADRINSURANCE;
		
		private System.Nullable<bool> _BIMEHPRIVATE_MLOAN;
		
		private System.Nullable<bool> _BIMEHPRIVATE_AHPMOUNTH;
		
		private System.Nullable<bool> _BIMEHPRIVATE_YEARS;
		
		private System.Nullable<bool> _BIMEHPRIVATE_YEARS_DAY;
		
		private System.Nullable<bool> _BIMEHPRIVATE_FESTIVE_DAY;
		
		private System.Nullable<bool> _BIMEHPRIVATE_AGIFT;
		
		private System.Nullable<bool> _BIMEHPRIVATE_STNSHIFT;
		
		private System.Nullable<bool> _BIMEHPRIVATE_ETNSHIFT;
		
		private System.Nullable<bool> _BIMEHPRIVATE_ASHIFT;
		
		private System.Nullable<bool> _BIMEHPRIVATE_EFFICIENCY;
		
		private System.Nullable<bool> _BIMEHPRIVATE_PERSUASIVE;
		
		private System.Nullable<bool> _BIMEHPRIVATE_MADVANCE;
		
		private System.Nullable<bool> _BIMEHPRIVATE_BON;
		
		private System.Nullable<bool> _BIMEHPRIVATE_TRANSPORTATION;
		
		private System.Nullable<bool> _BIMEHPRIVATE_ABSENTPERCENT;
		
		private System.Nullable<bool> _BIMEHPRIVATE_OTHERS;
		
		private System.Nullable<bool> _BIMEHPRIVATE_DLAW;
		
		private System.Nullable<bool> _BIMEHPRIVATE_AAD;
		
		private System.Nullable<bool> _BIMEHPRIVATE_RefahAndAngize;
		
		private System.Nullable<System.DateTime> _BIMEHPRIVATE_DATESET;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<bool> _BIMEHPRIVATE_BRWORKRStax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_FAMILYFAVORATEStax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_NAOVERTIMEtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_FAOVERTIMEtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_ANWORKtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_AMISSIONtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_ATDEDUCTEDtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_APLEAVEtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_MEXTRAtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_MEABSENTEEISMtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_MREWARDtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_MFEEtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_NSWHOURStax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_NEWHOURStax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_AHOUSINGtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_AFOODtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_TBTHURSDAYtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_TETHURSDAYtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_ALUNCHtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_CRAMOUNTtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_ADRINSURANCEtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_MLOANtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_AHPMOUNTHtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_YEARStax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_YEARS_DAYtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_FESTIVE_DAYtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_AGIFTtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_STNSHIFTtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_ETNSHIFTtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_ASHIFTtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_EFFICIENCYtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_PERSUASIVEtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_MADVANCEtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_BONtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_TRANSPORTATIONtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_ABSENTPERCENTtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_OTHERStax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_DLAWtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_AADtax;
		
		private System.Nullable<bool> _BIMEHPRIVATE_RefahAndAngizetax;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnID_BIMEHPRIVATEChanging(int value);
    partial void OnID_BIMEHPRIVATEChanged();
    partial void OnUSIDChanging(string value);
    partial void OnUSIDChanged();
    partial void OnBIMEHPRIVATE_BRWORKRSChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_BRWORKRSChanged();
    partial void OnBIMEHPRIVATE_FAMILYFAVORATESChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_FAMILYFAVORATESChanged();
    partial void OnBIMEHPRIVATE_NAOVERTIMEChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_NAOVERTIMEChanged();
    partial void OnBIMEHPRIVATE_FAOVERTIMEChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_FAOVERTIMEChanged();
    partial void OnBIMEHPRIVATE_ANWORKChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_ANWORKChanged();
    partial void OnBIMEHPRIVATE_AMISSIONChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_AMISSIONChanged();
    partial void OnBIMEHPRIVATE_ATDEDUCTEDChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_ATDEDUCTEDChanged();
    partial void OnBIMEHPRIVATE_APLEAVEChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_APLEAVEChanged();
    partial void OnBIMEHPRIVATE_MEXTRAChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_MEXTRAChanged();
    partial void OnBIMEHPRIVATE_MEABSENTEEISMChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_MEABSENTEEISMChanged();
    partial void OnBIMEHPRIVATE_MREWARDChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_MREWARDChanged();
    partial void OnBIMEHPRIVATE_MFEEChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_MFEEChanged();
    partial void OnBIMEHPRIVATE_NSWHOURSChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_NSWHOURSChanged();
    partial void OnBIMEHPRIVATE_NEWHOURSChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_NEWHOURSChanged();
    partial void OnBIMEHPRIVATE_AHOUSINGChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_AHOUSINGChanged();
    partial void OnBIMEHPRIVATE_AFOODChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_AFOODChanged();
    partial void OnBIMEHPRIVATE_TBTHURSDAYChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_TBTHURSDAYChanged();
    partial void OnBIMEHPRIVATE_TETHURSDAYChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_TETHURSDAYChanged();
    partial void OnBIMEHPRIVATE_ALUNCHChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_ALUNCHChanged();
    partial void OnBIMEHPRIVATE_CRAMOUNTChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_CRAMOUNTChanged();
    partial void OnBIMEHPRIVATE_ADRINSURANCEChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_ADRINSURANCEChanged();
    partial void OnBIMEHPRIVATE_MLOANChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_MLOANChanged();
    partial void OnBIMEHPRIVATE_AHPMOUNTHChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_AHPMOUNTHChanged();
    partial void OnBIMEHPRIVATE_YEARSChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_YEARSChanged();
    partial void OnBIMEHPRIVATE_YEARS_DAYChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_YEARS_DAYChanged();
    partial void OnBIMEHPRIVATE_FESTIVE_DAYChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_FESTIVE_DAYChanged();
    partial void OnBIMEHPRIVATE_AGIFTChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_AGIFTChanged();
    partial void OnBIMEHPRIVATE_STNSHIFTChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_STNSHIFTChanged();
    partial void OnBIMEHPRIVATE_ETNSHIFTChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_ETNSHIFTChanged();
    partial void OnBIMEHPRIVATE_ASHIFTChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_ASHIFTChanged();
    partial void OnBIMEHPRIVATE_EFFICIENCYChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_EFFICIENCYChanged();
    partial void OnBIMEHPRIVATE_PERSUASIVEChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_PERSUASIVEChanged();
    partial void OnBIMEHPRIVATE_MADVANCEChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_MADVANCEChanged();
    partial void OnBIMEHPRIVATE_BONChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_BONChanged();
    partial void OnBIMEHPRIVATE_TRANSPORTATIONChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_TRANSPORTATIONChanged();
    partial void OnBIMEHPRIVATE_ABSENTPERCENTChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_ABSENTPERCENTChanged();
    partial void OnBIMEHPRIVATE_OTHERSChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_OTHERSChanged();
    partial void OnBIMEHPRIVATE_DLAWChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_DLAWChanged();
    partial void OnBIMEHPRIVATE_AADChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_AADChanged();
    partial void OnBIMEHPRIVATE_RefahAndAngizeChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_RefahAndAngizeChanged();
    partial void OnBIMEHPRIVATE_DATESETChanging(System.Nullable<System.DateTime> value);
    partial void OnBIMEHPRIVATE_DATESETChanged();
    partial void OnPERSONALIDChanging(System.Nullable<int> value);
    partial void OnPERSONALIDChanged();
    partial void OnBIMEHPRIVATE_BRWORKRStaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_BRWORKRStaxChanged();
    partial void OnBIMEHPRIVATE_FAMILYFAVORATEStaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_FAMILYFAVORATEStaxChanged();
    partial void OnBIMEHPRIVATE_NAOVERTIMEtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_NAOVERTIMEtaxChanged();
    partial void OnBIMEHPRIVATE_FAOVERTIMEtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_FAOVERTIMEtaxChanged();
    partial void OnBIMEHPRIVATE_ANWORKtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_ANWORKtaxChanged();
    partial void OnBIMEHPRIVATE_AMISSIONtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_AMISSIONtaxChanged();
    partial void OnBIMEHPRIVATE_ATDEDUCTEDtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_ATDEDUCTEDtaxChanged();
    partial void OnBIMEHPRIVATE_APLEAVEtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_APLEAVEtaxChanged();
    partial void OnBIMEHPRIVATE_MEXTRAtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_MEXTRAtaxChanged();
    partial void OnBIMEHPRIVATE_MEABSENTEEISMtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_MEABSENTEEISMtaxChanged();
    partial void OnBIMEHPRIVATE_MREWARDtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_MREWARDtaxChanged();
    partial void OnBIMEHPRIVATE_MFEEtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_MFEEtaxChanged();
    partial void OnBIMEHPRIVATE_NSWHOURStaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_NSWHOURStaxChanged();
    partial void OnBIMEHPRIVATE_NEWHOURStaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_NEWHOURStaxChanged();
    partial void OnBIMEHPRIVATE_AHOUSINGtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_AHOUSINGtaxChanged();
    partial void OnBIMEHPRIVATE_AFOODtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_AFOODtaxChanged();
    partial void OnBIMEHPRIVATE_TBTHURSDAYtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_TBTHURSDAYtaxChanged();
    partial void OnBIMEHPRIVATE_TETHURSDAYtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_TETHURSDAYtaxChanged();
    partial void OnBIMEHPRIVATE_ALUNCHtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_ALUNCHtaxChanged();
    partial void OnBIMEHPRIVATE_CRAMOUNTtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_CRAMOUNTtaxChanged();
    partial void OnBIMEHPRIVATE_ADRINSURANCEtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_ADRINSURANCEtaxChanged();
    partial void OnBIMEHPRIVATE_MLOANtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_MLOANtaxChanged();
    partial void OnBIMEHPRIVATE_AHPMOUNTHtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_AHPMOUNTHtaxChanged();
    partial void OnBIMEHPRIVATE_YEARStaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_YEARStaxChanged();
    partial void OnBIMEHPRIVATE_YEARS_DAYtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_YEARS_DAYtaxChanged();
    partial void OnBIMEHPRIVATE_FESTIVE_DAYtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_FESTIVE_DAYtaxChanged();
    partial void OnBIMEHPRIVATE_AGIFTtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_AGIFTtaxChanged();
    partial void OnBIMEHPRIVATE_STNSHIFTtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_STNSHIFTtaxChanged();
    partial void OnBIMEHPRIVATE_ETNSHIFTtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_ETNSHIFTtaxChanged();
    partial void OnBIMEHPRIVATE_ASHIFTtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_ASHIFTtaxChanged();
    partial void OnBIMEHPRIVATE_EFFICIENCYtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_EFFICIENCYtaxChanged();
    partial void OnBIMEHPRIVATE_PERSUASIVEtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_PERSUASIVEtaxChanged();
    partial void OnBIMEHPRIVATE_MADVANCEtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_MADVANCEtaxChanged();
    partial void OnBIMEHPRIVATE_BONtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_BONtaxChanged();
    partial void OnBIMEHPRIVATE_TRANSPORTATIONtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_TRANSPORTATIONtaxChanged();
    partial void OnBIMEHPRIVATE_ABSENTPERCENTtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_ABSENTPERCENTtaxChanged();
    partial void OnBIMEHPRIVATE_OTHERStaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_OTHERStaxChanged();
    partial void OnBIMEHPRIVATE_DLAWtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_DLAWtaxChanged();
    partial void OnBIMEHPRIVATE_AADtaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_AADtaxChanged();
    partial void OnBIMEHPRIVATE_RefahAndAngizetaxChanging(System.Nullable<bool> value);
    partial void OnBIMEHPRIVATE_RefahAndAngizetaxChanged();
    #endregion
		
    public PayRollBIMEHPRIVATE()
    {
      OnCreated();
    }
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_BIMEHPRIVATE", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID_BIMEHPRIVATE
		{
			get
			{
				return this._ID_BIMEHPRIVATE;
			}
			set
			{
				if ((this._ID_BIMEHPRIVATE != value))
				{
					this.OnID_BIMEHPRIVATEChanging(value);
					this.SendPropertyChanging();
					this._ID_BIMEHPRIVATE = value;
					this.SendPropertyChanged("ID_BIMEHPRIVATE");
					this.OnID_BIMEHPRIVATEChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_BRWORKRS", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_BRWORKRS
		{
			get
			{
				return this._BIMEHPRIVATE_BRWORKRS;
			}
			set
			{
				if ((this._BIMEHPRIVATE_BRWORKRS != value))
				{
					this.OnBIMEHPRIVATE_BRWORKRSChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_BRWORKRS = value;
					this.SendPropertyChanged("BIMEHPRIVATE_BRWORKRS");
					this.OnBIMEHPRIVATE_BRWORKRSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_FAMILYFAVORATES", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_FAMILYFAVORATES
		{
			get
			{
				return this._BIMEHPRIVATE_FAMILYFAVORATES;
			}
			set
			{
				if ((this._BIMEHPRIVATE_FAMILYFAVORATES != value))
				{
					this.OnBIMEHPRIVATE_FAMILYFAVORATESChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_FAMILYFAVORATES = value;
					this.SendPropertyChanged("BIMEHPRIVATE_FAMILYFAVORATES");
					this.OnBIMEHPRIVATE_FAMILYFAVORATESChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_NAOVERTIME", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_NAOVERTIME
		{
			get
			{
				return this._BIMEHPRIVATE_NAOVERTIME;
			}
			set
			{
				if ((this._BIMEHPRIVATE_NAOVERTIME != value))
				{
					this.OnBIMEHPRIVATE_NAOVERTIMEChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_NAOVERTIME = value;
					this.SendPropertyChanged("BIMEHPRIVATE_NAOVERTIME");
					this.OnBIMEHPRIVATE_NAOVERTIMEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_FAOVERTIME", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_FAOVERTIME
		{
			get
			{
				return this._BIMEHPRIVATE_FAOVERTIME;
			}
			set
			{
				if ((this._BIMEHPRIVATE_FAOVERTIME != value))
				{
					this.OnBIMEHPRIVATE_FAOVERTIMEChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_FAOVERTIME = value;
					this.SendPropertyChanged("BIMEHPRIVATE_FAOVERTIME");
					this.OnBIMEHPRIVATE_FAOVERTIMEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_ANWORK", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_ANWORK
		{
			get
			{
				return this._BIMEHPRIVATE_ANWORK;
			}
			set
			{
				if ((this._BIMEHPRIVATE_ANWORK != value))
				{
					this.OnBIMEHPRIVATE_ANWORKChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_ANWORK = value;
					this.SendPropertyChanged("BIMEHPRIVATE_ANWORK");
					this.OnBIMEHPRIVATE_ANWORKChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_AMISSION", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_AMISSION
		{
			get
			{
				return this._BIMEHPRIVATE_AMISSION;
			}
			set
			{
				if ((this._BIMEHPRIVATE_AMISSION != value))
				{
					this.OnBIMEHPRIVATE_AMISSIONChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_AMISSION = value;
					this.SendPropertyChanged("BIMEHPRIVATE_AMISSION");
					this.OnBIMEHPRIVATE_AMISSIONChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_ATDEDUCTED", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_ATDEDUCTED
		{
			get
			{
				return this._BIMEHPRIVATE_ATDEDUCTED;
			}
			set
			{
				if ((this._BIMEHPRIVATE_ATDEDUCTED != value))
				{
					this.OnBIMEHPRIVATE_ATDEDUCTEDChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_ATDEDUCTED = value;
					this.SendPropertyChanged("BIMEHPRIVATE_ATDEDUCTED");
					this.OnBIMEHPRIVATE_ATDEDUCTEDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_APLEAVE", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_APLEAVE
		{
			get
			{
				return this._BIMEHPRIVATE_APLEAVE;
			}
			set
			{
				if ((this._BIMEHPRIVATE_APLEAVE != value))
				{
					this.OnBIMEHPRIVATE_APLEAVEChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_APLEAVE = value;
					this.SendPropertyChanged("BIMEHPRIVATE_APLEAVE");
					this.OnBIMEHPRIVATE_APLEAVEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_MEXTRA", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_MEXTRA
		{
			get
			{
				return this._BIMEHPRIVATE_MEXTRA;
			}
			set
			{
				if ((this._BIMEHPRIVATE_MEXTRA != value))
				{
					this.OnBIMEHPRIVATE_MEXTRAChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_MEXTRA = value;
					this.SendPropertyChanged("BIMEHPRIVATE_MEXTRA");
					this.OnBIMEHPRIVATE_MEXTRAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_MEABSENTEEISM", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_MEABSENTEEISM
		{
			get
			{
				return this._BIMEHPRIVATE_MEABSENTEEISM;
			}
			set
			{
				if ((this._BIMEHPRIVATE_MEABSENTEEISM != value))
				{
					this.OnBIMEHPRIVATE_MEABSENTEEISMChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_MEABSENTEEISM = value;
					this.SendPropertyChanged("BIMEHPRIVATE_MEABSENTEEISM");
					this.OnBIMEHPRIVATE_MEABSENTEEISMChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_MREWARD", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_MREWARD
		{
			get
			{
				return this._BIMEHPRIVATE_MREWARD;
			}
			set
			{
				if ((this._BIMEHPRIVATE_MREWARD != value))
				{
					this.OnBIMEHPRIVATE_MREWARDChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_MREWARD = value;
					this.SendPropertyChanged("BIMEHPRIVATE_MREWARD");
					this.OnBIMEHPRIVATE_MREWARDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_MFEE", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_MFEE
		{
			get
			{
				return this._BIMEHPRIVATE_MFEE;
			}
			set
			{
				if ((this._BIMEHPRIVATE_MFEE != value))
				{
					this.OnBIMEHPRIVATE_MFEEChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_MFEE = value;
					this.SendPropertyChanged("BIMEHPRIVATE_MFEE");
					this.OnBIMEHPRIVATE_MFEEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_NSWHOURS", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_NSWHOURS
		{
			get
			{
				return this._BIMEHPRIVATE_NSWHOURS;
			}
			set
			{
				if ((this._BIMEHPRIVATE_NSWHOURS != value))
				{
					this.OnBIMEHPRIVATE_NSWHOURSChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_NSWHOURS = value;
					this.SendPropertyChanged("BIMEHPRIVATE_NSWHOURS");
					this.OnBIMEHPRIVATE_NSWHOURSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_NEWHOURS", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_NEWHOURS
		{
			get
			{
				return this._BIMEHPRIVATE_NEWHOURS;
			}
			set
			{
				if ((this._BIMEHPRIVATE_NEWHOURS != value))
				{
					this.OnBIMEHPRIVATE_NEWHOURSChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_NEWHOURS = value;
					this.SendPropertyChanged("BIMEHPRIVATE_NEWHOURS");
					this.OnBIMEHPRIVATE_NEWHOURSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_AHOUSING", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_AHOUSING
		{
			get
			{
				return this._BIMEHPRIVATE_AHOUSING;
			}
			set
			{
				if ((this._BIMEHPRIVATE_AHOUSING != value))
				{
					this.OnBIMEHPRIVATE_AHOUSINGChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_AHOUSING = value;
					this.SendPropertyChanged("BIMEHPRIVATE_AHOUSING");
					this.OnBIMEHPRIVATE_AHOUSINGChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_AFOOD", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_AFOOD
		{
			get
			{
				return this._BIMEHPRIVATE_AFOOD;
			}
			set
			{
				if ((this._BIMEHPRIVATE_AFOOD != value))
				{
					this.OnBIMEHPRIVATE_AFOODChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_AFOOD = value;
					this.SendPropertyChanged("BIMEHPRIVATE_AFOOD");
					this.OnBIMEHPRIVATE_AFOODChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_TBTHURSDAY", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_TBTHURSDAY
		{
			get
			{
				return this._BIMEHPRIVATE_TBTHURSDAY;
			}
			set
			{
				if ((this._BIMEHPRIVATE_TBTHURSDAY != value))
				{
					this.OnBIMEHPRIVATE_TBTHURSDAYChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_TBTHURSDAY = value;
					this.SendPropertyChanged("BIMEHPRIVATE_TBTHURSDAY");
					this.OnBIMEHPRIVATE_TBTHURSDAYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_TETHURSDAY", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_TETHURSDAY
		{
			get
			{
				return this._BIMEHPRIVATE_TETHURSDAY;
			}
			set
			{
				if ((this._BIMEHPRIVATE_TETHURSDAY != value))
				{
					this.OnBIMEHPRIVATE_TETHURSDAYChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_TETHURSDAY = value;
					this.SendPropertyChanged("BIMEHPRIVATE_TETHURSDAY");
					this.OnBIMEHPRIVATE_TETHURSDAYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_ALUNCH", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_ALUNCH
		{
			get
			{
				return this._BIMEHPRIVATE_ALUNCH;
			}
			set
			{
				if ((this._BIMEHPRIVATE_ALUNCH != value))
				{
					this.OnBIMEHPRIVATE_ALUNCHChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_ALUNCH = value;
					this.SendPropertyChanged("BIMEHPRIVATE_ALUNCH");
					this.OnBIMEHPRIVATE_ALUNCHChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_CRAMOUNT", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_CRAMOUNT
		{
			get
			{
				return this._BIMEHPRIVATE_CRAMOUNT;
			}
			set
			{
				if ((this._BIMEHPRIVATE_CRAMOUNT != value))
				{
					this.OnBIMEHPRIVATE_CRAMOUNTChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_CRAMOUNT = value;
					this.SendPropertyChanged("BIMEHPRIVATE_CRAMOUNT");
					this.OnBIMEHPRIVATE_CRAMOUNTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_ADRINSURANCE", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_ADRINSURANCE
		{
			get
			{
				return this._BIMEHPRIVATE_ADRINSURANCE;
			}
			set
			{
				if ((this._BIMEHPRIVATE_ADRINSURANCE != value))
				{
					this.OnBIMEHPRIVATE_ADRINSURANCEChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_ADRINSURANCE = value;
					this.SendPropertyChanged("BIMEHPRIVATE_ADRINSURANCE");
					this.OnBIMEHPRIVATE_ADRINSURANCEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_MLOAN", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_MLOAN
		{
			get
			{
				return this._BIMEHPRIVATE_MLOAN;
			}
			set
			{
				if ((this._BIMEHPRIVATE_MLOAN != value))
				{
					this.OnBIMEHPRIVATE_MLOANChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_MLOAN = value;
					this.SendPropertyChanged("BIMEHPRIVATE_MLOAN");
					this.OnBIMEHPRIVATE_MLOANChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_AHPMOUNTH", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_AHPMOUNTH
		{
			get
			{
				return this._BIMEHPRIVATE_AHPMOUNTH;
			}
			set
			{
				if ((this._BIMEHPRIVATE_AHPMOUNTH != value))
				{
					this.OnBIMEHPRIVATE_AHPMOUNTHChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_AHPMOUNTH = value;
					this.SendPropertyChanged("BIMEHPRIVATE_AHPMOUNTH");
					this.OnBIMEHPRIVATE_AHPMOUNTHChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_YEARS", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_YEARS
		{
			get
			{
				return this._BIMEHPRIVATE_YEARS;
			}
			set
			{
				if ((this._BIMEHPRIVATE_YEARS != value))
				{
					this.OnBIMEHPRIVATE_YEARSChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_YEARS = value;
					this.SendPropertyChanged("BIMEHPRIVATE_YEARS");
					this.OnBIMEHPRIVATE_YEARSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_YEARS_DAY", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_YEARS_DAY
		{
			get
			{
				return this._BIMEHPRIVATE_YEARS_DAY;
			}
			set
			{
				if ((this._BIMEHPRIVATE_YEARS_DAY != value))
				{
					this.OnBIMEHPRIVATE_YEARS_DAYChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_YEARS_DAY = value;
					this.SendPropertyChanged("BIMEHPRIVATE_YEARS_DAY");
					this.OnBIMEHPRIVATE_YEARS_DAYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_FESTIVE_DAY", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_FESTIVE_DAY
		{
			get
			{
				return this._BIMEHPRIVATE_FESTIVE_DAY;
			}
			set
			{
				if ((this._BIMEHPRIVATE_FESTIVE_DAY != value))
				{
					this.OnBIMEHPRIVATE_FESTIVE_DAYChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_FESTIVE_DAY = value;
					this.SendPropertyChanged("BIMEHPRIVATE_FESTIVE_DAY");
					this.OnBIMEHPRIVATE_FESTIVE_DAYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_AGIFT", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_AGIFT
		{
			get
			{
				return this._BIMEHPRIVATE_AGIFT;
			}
			set
			{
				if ((this._BIMEHPRIVATE_AGIFT != value))
				{
					this.OnBIMEHPRIVATE_AGIFTChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_AGIFT = value;
					this.SendPropertyChanged("BIMEHPRIVATE_AGIFT");
					this.OnBIMEHPRIVATE_AGIFTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_STNSHIFT", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_STNSHIFT
		{
			get
			{
				return this._BIMEHPRIVATE_STNSHIFT;
			}
			set
			{
				if ((this._BIMEHPRIVATE_STNSHIFT != value))
				{
					this.OnBIMEHPRIVATE_STNSHIFTChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_STNSHIFT = value;
					this.SendPropertyChanged("BIMEHPRIVATE_STNSHIFT");
					this.OnBIMEHPRIVATE_STNSHIFTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_ETNSHIFT", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_ETNSHIFT
		{
			get
			{
				return this._BIMEHPRIVATE_ETNSHIFT;
			}
			set
			{
				if ((this._BIMEHPRIVATE_ETNSHIFT != value))
				{
					this.OnBIMEHPRIVATE_ETNSHIFTChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_ETNSHIFT = value;
					this.SendPropertyChanged("BIMEHPRIVATE_ETNSHIFT");
					this.OnBIMEHPRIVATE_ETNSHIFTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_ASHIFT", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_ASHIFT
		{
			get
			{
				return this._BIMEHPRIVATE_ASHIFT;
			}
			set
			{
				if ((this._BIMEHPRIVATE_ASHIFT != value))
				{
					this.OnBIMEHPRIVATE_ASHIFTChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_ASHIFT = value;
					this.SendPropertyChanged("BIMEHPRIVATE_ASHIFT");
					this.OnBIMEHPRIVATE_ASHIFTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_EFFICIENCY", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_EFFICIENCY
		{
			get
			{
				return this._BIMEHPRIVATE_EFFICIENCY;
			}
			set
			{
				if ((this._BIMEHPRIVATE_EFFICIENCY != value))
				{
					this.OnBIMEHPRIVATE_EFFICIENCYChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_EFFICIENCY = value;
					this.SendPropertyChanged("BIMEHPRIVATE_EFFICIENCY");
					this.OnBIMEHPRIVATE_EFFICIENCYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_PERSUASIVE", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_PERSUASIVE
		{
			get
			{
				return this._BIMEHPRIVATE_PERSUASIVE;
			}
			set
			{
				if ((this._BIMEHPRIVATE_PERSUASIVE != value))
				{
					this.OnBIMEHPRIVATE_PERSUASIVEChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_PERSUASIVE = value;
					this.SendPropertyChanged("BIMEHPRIVATE_PERSUASIVE");
					this.OnBIMEHPRIVATE_PERSUASIVEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_MADVANCE", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_MADVANCE
		{
			get
			{
				return this._BIMEHPRIVATE_MADVANCE;
			}
			set
			{
				if ((this._BIMEHPRIVATE_MADVANCE != value))
				{
					this.OnBIMEHPRIVATE_MADVANCEChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_MADVANCE = value;
					this.SendPropertyChanged("BIMEHPRIVATE_MADVANCE");
					this.OnBIMEHPRIVATE_MADVANCEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_BON", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_BON
		{
			get
			{
				return this._BIMEHPRIVATE_BON;
			}
			set
			{
				if ((this._BIMEHPRIVATE_BON != value))
				{
					this.OnBIMEHPRIVATE_BONChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_BON = value;
					this.SendPropertyChanged("BIMEHPRIVATE_BON");
					this.OnBIMEHPRIVATE_BONChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_TRANSPORTATION", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_TRANSPORTATION
		{
			get
			{
				return this._BIMEHPRIVATE_TRANSPORTATION;
			}
			set
			{
				if ((this._BIMEHPRIVATE_TRANSPORTATION != value))
				{
					this.OnBIMEHPRIVATE_TRANSPORTATIONChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_TRANSPORTATION = value;
					this.SendPropertyChanged("BIMEHPRIVATE_TRANSPORTATION");
					this.OnBIMEHPRIVATE_TRANSPORTATIONChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_ABSENTPERCENT", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_ABSENTPERCENT
		{
			get
			{
				return this._BIMEHPRIVATE_ABSENTPERCENT;
			}
			set
			{
				if ((this._BIMEHPRIVATE_ABSENTPERCENT != value))
				{
					this.OnBIMEHPRIVATE_ABSENTPERCENTChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_ABSENTPERCENT = value;
					this.SendPropertyChanged("BIMEHPRIVATE_ABSENTPERCENT");
					this.OnBIMEHPRIVATE_ABSENTPERCENTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_OTHERS", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_OTHERS
		{
			get
			{
				return this._BIMEHPRIVATE_OTHERS;
			}
			set
			{
				if ((this._BIMEHPRIVATE_OTHERS != value))
				{
					this.OnBIMEHPRIVATE_OTHERSChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_OTHERS = value;
					this.SendPropertyChanged("BIMEHPRIVATE_OTHERS");
					this.OnBIMEHPRIVATE_OTHERSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_DLAW", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_DLAW
		{
			get
			{
				return this._BIMEHPRIVATE_DLAW;
			}
			set
			{
				if ((this._BIMEHPRIVATE_DLAW != value))
				{
					this.OnBIMEHPRIVATE_DLAWChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_DLAW = value;
					this.SendPropertyChanged("BIMEHPRIVATE_DLAW");
					this.OnBIMEHPRIVATE_DLAWChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_AAD", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_AAD
		{
			get
			{
				return this._BIMEHPRIVATE_AAD;
			}
			set
			{
				if ((this._BIMEHPRIVATE_AAD != value))
				{
					this.OnBIMEHPRIVATE_AADChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_AAD = value;
					this.SendPropertyChanged("BIMEHPRIVATE_AAD");
					this.OnBIMEHPRIVATE_AADChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_RefahAndAngize", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_RefahAndAngize
		{
			get
			{
				return this._BIMEHPRIVATE_RefahAndAngize;
			}
			set
			{
				if ((this._BIMEHPRIVATE_RefahAndAngize != value))
				{
					this.OnBIMEHPRIVATE_RefahAndAngizeChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_RefahAndAngize = value;
					this.SendPropertyChanged("BIMEHPRIVATE_RefahAndAngize");
					this.OnBIMEHPRIVATE_RefahAndAngizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_DATESET", DbType="DateTime")]
		public System.Nullable<System.DateTime> BIMEHPRIVATE_DATESET
		{
			get
			{
				return this._BIMEHPRIVATE_DATESET;
			}
			set
			{
				if ((this._BIMEHPRIVATE_DATESET != value))
				{
					this.OnBIMEHPRIVATE_DATESETChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_DATESET = value;
					this.SendPropertyChanged("BIMEHPRIVATE_DATESET");
					this.OnBIMEHPRIVATE_DATESETChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_BRWORKRStax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_BRWORKRStax
		{
			get
			{
				return this._BIMEHPRIVATE_BRWORKRStax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_BRWORKRStax != value))
				{
					this.OnBIMEHPRIVATE_BRWORKRStaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_BRWORKRStax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_BRWORKRStax");
					this.OnBIMEHPRIVATE_BRWORKRStaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_FAMILYFAVORATEStax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_FAMILYFAVORATEStax
		{
			get
			{
				return this._BIMEHPRIVATE_FAMILYFAVORATEStax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_FAMILYFAVORATEStax != value))
				{
					this.OnBIMEHPRIVATE_FAMILYFAVORATEStaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_FAMILYFAVORATEStax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_FAMILYFAVORATEStax");
					this.OnBIMEHPRIVATE_FAMILYFAVORATEStaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_NAOVERTIMEtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_NAOVERTIMEtax
		{
			get
			{
				return this._BIMEHPRIVATE_NAOVERTIMEtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_NAOVERTIMEtax != value))
				{
					this.OnBIMEHPRIVATE_NAOVERTIMEtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_NAOVERTIMEtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_NAOVERTIMEtax");
					this.OnBIMEHPRIVATE_NAOVERTIMEtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_FAOVERTIMEtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_FAOVERTIMEtax
		{
			get
			{
				return this._BIMEHPRIVATE_FAOVERTIMEtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_FAOVERTIMEtax != value))
				{
					this.OnBIMEHPRIVATE_FAOVERTIMEtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_FAOVERTIMEtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_FAOVERTIMEtax");
					this.OnBIMEHPRIVATE_FAOVERTIMEtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_ANWORKtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_ANWORKtax
		{
			get
			{
				return this._BIMEHPRIVATE_ANWORKtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_ANWORKtax != value))
				{
					this.OnBIMEHPRIVATE_ANWORKtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_ANWORKtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_ANWORKtax");
					this.OnBIMEHPRIVATE_ANWORKtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_AMISSIONtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_AMISSIONtax
		{
			get
			{
				return this._BIMEHPRIVATE_AMISSIONtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_AMISSIONtax != value))
				{
					this.OnBIMEHPRIVATE_AMISSIONtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_AMISSIONtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_AMISSIONtax");
					this.OnBIMEHPRIVATE_AMISSIONtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_ATDEDUCTEDtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_ATDEDUCTEDtax
		{
			get
			{
				return this._BIMEHPRIVATE_ATDEDUCTEDtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_ATDEDUCTEDtax != value))
				{
					this.OnBIMEHPRIVATE_ATDEDUCTEDtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_ATDEDUCTEDtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_ATDEDUCTEDtax");
					this.OnBIMEHPRIVATE_ATDEDUCTEDtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_APLEAVEtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_APLEAVEtax
		{
			get
			{
				return this._BIMEHPRIVATE_APLEAVEtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_APLEAVEtax != value))
				{
					this.OnBIMEHPRIVATE_APLEAVEtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_APLEAVEtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_APLEAVEtax");
					this.OnBIMEHPRIVATE_APLEAVEtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_MEXTRAtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_MEXTRAtax
		{
			get
			{
				return this._BIMEHPRIVATE_MEXTRAtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_MEXTRAtax != value))
				{
					this.OnBIMEHPRIVATE_MEXTRAtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_MEXTRAtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_MEXTRAtax");
					this.OnBIMEHPRIVATE_MEXTRAtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_MEABSENTEEISMtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_MEABSENTEEISMtax
		{
			get
			{
				return this._BIMEHPRIVATE_MEABSENTEEISMtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_MEABSENTEEISMtax != value))
				{
					this.OnBIMEHPRIVATE_MEABSENTEEISMtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_MEABSENTEEISMtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_MEABSENTEEISMtax");
					this.OnBIMEHPRIVATE_MEABSENTEEISMtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_MREWARDtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_MREWARDtax
		{
			get
			{
				return this._BIMEHPRIVATE_MREWARDtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_MREWARDtax != value))
				{
					this.OnBIMEHPRIVATE_MREWARDtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_MREWARDtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_MREWARDtax");
					this.OnBIMEHPRIVATE_MREWARDtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_MFEEtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_MFEEtax
		{
			get
			{
				return this._BIMEHPRIVATE_MFEEtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_MFEEtax != value))
				{
					this.OnBIMEHPRIVATE_MFEEtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_MFEEtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_MFEEtax");
					this.OnBIMEHPRIVATE_MFEEtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_NSWHOURStax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_NSWHOURStax
		{
			get
			{
				return this._BIMEHPRIVATE_NSWHOURStax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_NSWHOURStax != value))
				{
					this.OnBIMEHPRIVATE_NSWHOURStaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_NSWHOURStax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_NSWHOURStax");
					this.OnBIMEHPRIVATE_NSWHOURStaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_NEWHOURStax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_NEWHOURStax
		{
			get
			{
				return this._BIMEHPRIVATE_NEWHOURStax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_NEWHOURStax != value))
				{
					this.OnBIMEHPRIVATE_NEWHOURStaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_NEWHOURStax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_NEWHOURStax");
					this.OnBIMEHPRIVATE_NEWHOURStaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_AHOUSINGtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_AHOUSINGtax
		{
			get
			{
				return this._BIMEHPRIVATE_AHOUSINGtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_AHOUSINGtax != value))
				{
					this.OnBIMEHPRIVATE_AHOUSINGtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_AHOUSINGtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_AHOUSINGtax");
					this.OnBIMEHPRIVATE_AHOUSINGtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_AFOODtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_AFOODtax
		{
			get
			{
				return this._BIMEHPRIVATE_AFOODtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_AFOODtax != value))
				{
					this.OnBIMEHPRIVATE_AFOODtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_AFOODtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_AFOODtax");
					this.OnBIMEHPRIVATE_AFOODtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_TBTHURSDAYtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_TBTHURSDAYtax
		{
			get
			{
				return this._BIMEHPRIVATE_TBTHURSDAYtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_TBTHURSDAYtax != value))
				{
					this.OnBIMEHPRIVATE_TBTHURSDAYtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_TBTHURSDAYtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_TBTHURSDAYtax");
					this.OnBIMEHPRIVATE_TBTHURSDAYtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_TETHURSDAYtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_TETHURSDAYtax
		{
			get
			{
				return this._BIMEHPRIVATE_TETHURSDAYtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_TETHURSDAYtax != value))
				{
					this.OnBIMEHPRIVATE_TETHURSDAYtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_TETHURSDAYtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_TETHURSDAYtax");
					this.OnBIMEHPRIVATE_TETHURSDAYtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_ALUNCHtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_ALUNCHtax
		{
			get
			{
				return this._BIMEHPRIVATE_ALUNCHtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_ALUNCHtax != value))
				{
					this.OnBIMEHPRIVATE_ALUNCHtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_ALUNCHtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_ALUNCHtax");
					this.OnBIMEHPRIVATE_ALUNCHtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_CRAMOUNTtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_CRAMOUNTtax
		{
			get
			{
				return this._BIMEHPRIVATE_CRAMOUNTtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_CRAMOUNTtax != value))
				{
					this.OnBIMEHPRIVATE_CRAMOUNTtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_CRAMOUNTtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_CRAMOUNTtax");
					this.OnBIMEHPRIVATE_CRAMOUNTtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_ADRINSURANCEtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_ADRINSURANCEtax
		{
			get
			{
				return this._BIMEHPRIVATE_ADRINSURANCEtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_ADRINSURANCEtax != value))
				{
					this.OnBIMEHPRIVATE_ADRINSURANCEtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_ADRINSURANCEtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_ADRINSURANCEtax");
					this.OnBIMEHPRIVATE_ADRINSURANCEtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_MLOANtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_MLOANtax
		{
			get
			{
				return this._BIMEHPRIVATE_MLOANtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_MLOANtax != value))
				{
					this.OnBIMEHPRIVATE_MLOANtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_MLOANtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_MLOANtax");
					this.OnBIMEHPRIVATE_MLOANtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_AHPMOUNTHtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_AHPMOUNTHtax
		{
			get
			{
				return this._BIMEHPRIVATE_AHPMOUNTHtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_AHPMOUNTHtax != value))
				{
					this.OnBIMEHPRIVATE_AHPMOUNTHtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_AHPMOUNTHtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_AHPMOUNTHtax");
					this.OnBIMEHPRIVATE_AHPMOUNTHtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_YEARStax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_YEARStax
		{
			get
			{
				return this._BIMEHPRIVATE_YEARStax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_YEARStax != value))
				{
					this.OnBIMEHPRIVATE_YEARStaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_YEARStax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_YEARStax");
					this.OnBIMEHPRIVATE_YEARStaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_YEARS_DAYtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_YEARS_DAYtax
		{
			get
			{
				return this._BIMEHPRIVATE_YEARS_DAYtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_YEARS_DAYtax != value))
				{
					this.OnBIMEHPRIVATE_YEARS_DAYtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_YEARS_DAYtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_YEARS_DAYtax");
					this.OnBIMEHPRIVATE_YEARS_DAYtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_FESTIVE_DAYtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_FESTIVE_DAYtax
		{
			get
			{
				return this._BIMEHPRIVATE_FESTIVE_DAYtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_FESTIVE_DAYtax != value))
				{
					this.OnBIMEHPRIVATE_FESTIVE_DAYtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_FESTIVE_DAYtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_FESTIVE_DAYtax");
					this.OnBIMEHPRIVATE_FESTIVE_DAYtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_AGIFTtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_AGIFTtax
		{
			get
			{
				return this._BIMEHPRIVATE_AGIFTtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_AGIFTtax != value))
				{
					this.OnBIMEHPRIVATE_AGIFTtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_AGIFTtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_AGIFTtax");
					this.OnBIMEHPRIVATE_AGIFTtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_STNSHIFTtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_STNSHIFTtax
		{
			get
			{
				return this._BIMEHPRIVATE_STNSHIFTtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_STNSHIFTtax != value))
				{
					this.OnBIMEHPRIVATE_STNSHIFTtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_STNSHIFTtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_STNSHIFTtax");
					this.OnBIMEHPRIVATE_STNSHIFTtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_ETNSHIFTtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_ETNSHIFTtax
		{
			get
			{
				return this._BIMEHPRIVATE_ETNSHIFTtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_ETNSHIFTtax != value))
				{
					this.OnBIMEHPRIVATE_ETNSHIFTtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_ETNSHIFTtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_ETNSHIFTtax");
					this.OnBIMEHPRIVATE_ETNSHIFTtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_ASHIFTtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_ASHIFTtax
		{
			get
			{
				return this._BIMEHPRIVATE_ASHIFTtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_ASHIFTtax != value))
				{
					this.OnBIMEHPRIVATE_ASHIFTtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_ASHIFTtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_ASHIFTtax");
					this.OnBIMEHPRIVATE_ASHIFTtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_EFFICIENCYtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_EFFICIENCYtax
		{
			get
			{
				return this._BIMEHPRIVATE_EFFICIENCYtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_EFFICIENCYtax != value))
				{
					this.OnBIMEHPRIVATE_EFFICIENCYtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_EFFICIENCYtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_EFFICIENCYtax");
					this.OnBIMEHPRIVATE_EFFICIENCYtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_PERSUASIVEtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_PERSUASIVEtax
		{
			get
			{
				return this._BIMEHPRIVATE_PERSUASIVEtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_PERSUASIVEtax != value))
				{
					this.OnBIMEHPRIVATE_PERSUASIVEtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_PERSUASIVEtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_PERSUASIVEtax");
					this.OnBIMEHPRIVATE_PERSUASIVEtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_MADVANCEtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_MADVANCEtax
		{
			get
			{
				return this._BIMEHPRIVATE_MADVANCEtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_MADVANCEtax != value))
				{
					this.OnBIMEHPRIVATE_MADVANCEtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_MADVANCEtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_MADVANCEtax");
					this.OnBIMEHPRIVATE_MADVANCEtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_BONtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_BONtax
		{
			get
			{
				return this._BIMEHPRIVATE_BONtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_BONtax != value))
				{
					this.OnBIMEHPRIVATE_BONtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_BONtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_BONtax");
					this.OnBIMEHPRIVATE_BONtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_TRANSPORTATIONtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_TRANSPORTATIONtax
		{
			get
			{
				return this._BIMEHPRIVATE_TRANSPORTATIONtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_TRANSPORTATIONtax != value))
				{
					this.OnBIMEHPRIVATE_TRANSPORTATIONtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_TRANSPORTATIONtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_TRANSPORTATIONtax");
					this.OnBIMEHPRIVATE_TRANSPORTATIONtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_ABSENTPERCENTtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_ABSENTPERCENTtax
		{
			get
			{
				return this._BIMEHPRIVATE_ABSENTPERCENTtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_ABSENTPERCENTtax != value))
				{
					this.OnBIMEHPRIVATE_ABSENTPERCENTtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_ABSENTPERCENTtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_ABSENTPERCENTtax");
					this.OnBIMEHPRIVATE_ABSENTPERCENTtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_OTHERStax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_OTHERStax
		{
			get
			{
				return this._BIMEHPRIVATE_OTHERStax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_OTHERStax != value))
				{
					this.OnBIMEHPRIVATE_OTHERStaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_OTHERStax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_OTHERStax");
					this.OnBIMEHPRIVATE_OTHERStaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_DLAWtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_DLAWtax
		{
			get
			{
				return this._BIMEHPRIVATE_DLAWtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_DLAWtax != value))
				{
					this.OnBIMEHPRIVATE_DLAWtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_DLAWtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_DLAWtax");
					this.OnBIMEHPRIVATE_DLAWtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_AADtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_AADtax
		{
			get
			{
				return this._BIMEHPRIVATE_AADtax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_AADtax != value))
				{
					this.OnBIMEHPRIVATE_AADtaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_AADtax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_AADtax");
					this.OnBIMEHPRIVATE_AADtaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPRIVATE_RefahAndAngizetax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPRIVATE_RefahAndAngizetax
		{
			get
			{
				return this._BIMEHPRIVATE_RefahAndAngizetax;
			}
			set
			{
				if ((this._BIMEHPRIVATE_RefahAndAngizetax != value))
				{
					this.OnBIMEHPRIVATE_RefahAndAngizetaxChanging(value);
					this.SendPropertyChanging();
					this._BIMEHPRIVATE_RefahAndAngizetax = value;
					this.SendPropertyChanged("BIMEHPRIVATE_RefahAndAngizetax");
					this.OnBIMEHPRIVATE_RefahAndAngizetaxChanged();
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
