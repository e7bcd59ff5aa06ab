#pragma warning disable 1591

namespace PayRollDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="Asan7Asli")]
	public partial class PayRollDataContextDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion

		public PayRollDataContextDataContext() : 
				base(global::SharedDLL.Properties.Settings.Default.Asan7AsliConnectionString6, mappingSource)
		{
			OnCreated();
		}
		
		public PayRollDataContextDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public PayRollDataContextDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public PayRollDataContextDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public PayRollDataContextDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<PayRollAdvanced> PayRollAdvanceds
		{
			get
			{
				return this.GetTable<PayRollAdvanced>();
			}
		}
		
		public System.Data.Linq.Table<PayRollVacationsPublic> PayRollVacationsPublics
		{
			get
			{
				return this.GetTable<PayRollVacationsPublic>();
			}
		}
		
		public System.Data.Linq.Table<PayRollAllUser> PayRollAllUsers
		{
			get
			{
				return this.GetTable<PayRollAllUser>();
			}
		}
		
		public System.Data.Linq.Table<PayRollAllUser1> PayRollAllUser1s
		{
			get
			{
				return this.GetTable<PayRollAllUser1>();
			}
		}
		
		public System.Data.Linq.Table<PayRollAllUser2> PayRollAllUser2s
		{
			get
			{
				return this.GetTable<PayRollAllUser2>();
			}
		}
		
		public System.Data.Linq.Table<PayRollAllUser3> PayRollAllUser3s
		{
			get
			{
				return this.GetTable<PayRollAllUser3>();
			}
		}
		
		public System.Data.Linq.Table<PayRollBill> PayRollBills
		{
			get
			{
				return this.GetTable<PayRollBill>();
			}
		}
		
		public System.Data.Linq.Table<PayRollBimehList> PayRollBimehLists
		{
			get
			{
				return this.GetTable<PayRollBimehList>();
			}
		}
		
		public System.Data.Linq.Table<PayRollBIMEHPRIVATE> PayRollBIMEHPRIVATEs
		{
			get
			{
				return this.GetTable<PayRollBIMEHPRIVATE>();
			}
		}
		
		public System.Data.Linq.Table<PayRollBIMEHPUBLIC> PayRollBIMEHPUBLICs
		{
			get
			{
				return this.GetTable<PayRollBIMEHPUBLIC>();
			}
		}
		
		public System.Data.Linq.Table<PayRollClearCycle> PayRollClearCycles
		{
			get
			{
				return this.GetTable<PayRollClearCycle>();
			}
		}
		
		public System.Data.Linq.Table<PayRollClearing> PayRollClearings
		{
			get
			{
				return this.GetTable<PayRollClearing>();
			}
		}
		
		public System.Data.Linq.Table<PayRollCompany> PayRollCompanies
		{
			get
			{
				return this.GetTable<PayRollCompany>();
			}
		}
		
		public System.Data.Linq.Table<PayRollDependence> PayRollDependences
		{
			get
			{
				return this.GetTable<PayRollDependence>();
			}
		}
		
		public System.Data.Linq.Table<PayRollDeviceEOC> PayRollDeviceEOCs
		{
			get
			{
				return this.GetTable<PayRollDeviceEOC>();
			}
		}
		
		public System.Data.Linq.Table<PayRollEmployerGroup> PayRollEmployerGroups
		{
			get
			{
				return this.GetTable<PayRollEmployerGroup>();
			}
		}
		
		public System.Data.Linq.Table<PayRollEmployment> PayRollEmployments
		{
			get
			{
				return this.GetTable<PayRollEmployment>();
			}
		}
		
		public System.Data.Linq.Table<PayRollEncourageAndRebuke> PayRollEncourageAndRebukes
		{
			get
			{
				return this.GetTable<PayRollEncourageAndRebuke>();
			}
		}
		
		public System.Data.Linq.Table<PayRollFax> PayRollFaxes
		{
			get
			{
				return this.GetTable<PayRollFax>();
			}
		}
		
		public System.Data.Linq.Table<PayRollFee> PayRollFees
		{
			get
			{
				return this.GetTable<PayRollFee>();
			}
		}
		
		public System.Data.Linq.Table<PayRollFirstDocument> PayRollFirstDocuments
		{
			get
			{
				return this.GetTable<PayRollFirstDocument>();
			}
		}
		
		public System.Data.Linq.Table<PayRollHelp> PayRollHelps
		{
			get
			{
				return this.GetTable<PayRollHelp>();
			}
		}
		
		public System.Data.Linq.Table<PayRollInOutCycle> PayRollInOutCycles
		{
			get
			{
				return this.GetTable<PayRollInOutCycle>();
			}
		}
		
		public System.Data.Linq.Table<PayRollIpAddress> PayRollIpAddresses
		{
			get
			{
				return this.GetTable<PayRollIpAddress>();
			}
		}
		
		public System.Data.Linq.Table<PayRollJobList> PayRollJobLists
		{
			get
			{
				return this.GetTable<PayRollJobList>();
			}
		}
		
		public System.Data.Linq.Table<PayRollKeyAccess> PayRollKeyAccesses
		{
			get
			{
				return this.GetTable<PayRollKeyAccess>();
			}
		}
		
		public System.Data.Linq.Table<PayRollLeave> PayRollLeaves
		{
			get
			{
				return this.GetTable<PayRollLeave>();
			}
		}
		
		public System.Data.Linq.Table<PayRollLoan> PayRollLoans
		{
			get
			{
				return this.GetTable<PayRollLoan>();
			}
		}
		
		public System.Data.Linq.Table<PayRollLoanName> PayRollLoanNames
		{
			get
			{
				return this.GetTable<PayRollLoanName>();
			}
		}
		
		public System.Data.Linq.Table<PayRollMission> PayRollMissions
		{
			get
			{
				return this.GetTable<PayRollMission>();
			}
		}
		
		public System.Data.Linq.Table<PayRollMobile> PayRollMobiles
		{
			get
			{
				return this.GetTable<PayRollMobile>();
			}
		}
		
		public System.Data.Linq.Table<PayRollNightShiftTime> PayRollNightShiftTimes
		{
			get
			{
				return this.GetTable<PayRollNightShiftTime>();
			}
		}
		
		public System.Data.Linq.Table<PayRollNobatKari> PayRollNobatKaris
		{
			get
			{
				return this.GetTable<PayRollNobatKari>();
			}
		}
		
		public System.Data.Linq.Table<PayRollovertimedescript> PayRollovertimedescripts
		{
			get
			{
				return this.GetTable<PayRollovertimedescript>();
			}
		}
		
		public System.Data.Linq.Table<PayRollovertimeManual> PayRollovertimeManuals
		{
			get
			{
				return this.GetTable<PayRollovertimeManual>();
			}
		}
		
		public System.Data.Linq.Table<PayRollOverTimepermission> PayRollOverTimepermissions
		{
			get
			{
				return this.GetTable<PayRollOverTimepermission>();
			}
		}
		
		public System.Data.Linq.Table<PayRollPayLoan> PayRollPayLoans
		{
			get
			{
				return this.GetTable<PayRollPayLoan>();
			}
		}
		
		public System.Data.Linq.Table<PayRollPerson> PayRollPersons
		{
			get
			{
				return this.GetTable<PayRollPerson>();
			}
		}
		
		public System.Data.Linq.Table<PayRollPicture> PayRollPictures
		{
			get
			{
				return this.GetTable<PayRollPicture>();
			}
		}
		
		public System.Data.Linq.Table<PayRollPraesidium> PayRollPraesidiums
		{
			get
			{
				return this.GetTable<PayRollPraesidium>();
			}
		}
		
		public System.Data.Linq.Table<PayRollReagentAndTheSponsor> PayRollReagentAndTheSponsors
		{
			get
			{
				return this.GetTable<PayRollReagentAndTheSponsor>();
			}
		}
		
		public System.Data.Linq.Table<PayRollSetShiftCyclic> PayRollSetShiftCyclics
		{
			get
			{
				return this.GetTable<PayRollSetShiftCyclic>();
			}
		}
		
		public System.Data.Linq.Table<PayRollSetShiftPrivate> PayRollSetShiftPrivates
		{
			get
			{
				return this.GetTable<PayRollSetShiftPrivate>();
			}
		}
		
		public System.Data.Linq.Table<PayRollSetShiftPublic> PayRollSetShiftPublics
		{
			get
			{
				return this.GetTable<PayRollSetShiftPublic>();
			}
		}
		
		public System.Data.Linq.Table<PayRollSettingManager> PayRollSettingManagers
		{
			get
			{
				return this.GetTable<PayRollSettingManager>();
			}
		}
		
		public System.Data.Linq.Table<PayRollSettingSystem> PayRollSettingSystems
		{
			get
			{
				return this.GetTable<PayRollSettingSystem>();
			}
		}
		
		public System.Data.Linq.Table<PayRollState> PayRollStates
		{
			get
			{
				return this.GetTable<PayRollState>();
			}
		}
		
		public System.Data.Linq.Table<PayRollTax> PayRollTaxes
		{
			get
			{
				return this.GetTable<PayRollTax>();
			}
		}
		
		public System.Data.Linq.Table<PayRollTAXCOMPANY> PayRollTAXCOMPANies
		{
			get
			{
				return this.GetTable<PayRollTAXCOMPANY>();
			}
		}
		
		public System.Data.Linq.Table<PayRollTaxPrivate> PayRollTaxPrivates
		{
			get
			{
				return this.GetTable<PayRollTaxPrivate>();
			}
		}
		
		public System.Data.Linq.Table<PayRollTell> PayRollTells
		{
			get
			{
				return this.GetTable<PayRollTell>();
			}
		}
		
		public System.Data.Linq.Table<PayRollTellCompany> PayRollTellCompanies
		{
			get
			{
				return this.GetTable<PayRollTellCompany>();
			}
		}
		
		public System.Data.Linq.Table<PayRollTimeEntryAndExit> PayRollTimeEntryAndExits
		{
			get
			{
				return this.GetTable<PayRollTimeEntryAndExit>();
			}
		}
		
		public System.Data.Linq.Table<PayRollTimingPrivate> PayRollTimingPrivates
		{
			get
			{
				return this.GetTable<PayRollTimingPrivate>();
			}
		}
		
		public System.Data.Linq.Table<PayRollTimingPublic> PayRollTimingPublics
		{
			get
			{
				return this.GetTable<PayRollTimingPublic>();
			}
		}
		
		public System.Data.Linq.Table<PayRollTool> PayRollTools
		{
			get
			{
				return this.GetTable<PayRollTool>();
			}
		}
		
		public System.Data.Linq.Table<PayRollTool1> PayRollTool1s
		{
			get
			{
				return this.GetTable<PayRollTool1>();
			}
		}
		
		public System.Data.Linq.Table<PayRollTool2> PayRollTool2s
		{
			get
			{
				return this.GetTable<PayRollTool2>();
			}
		}
		
		public System.Data.Linq.Table<PayRollTool3> PayRollTool3s
		{
			get
			{
				return this.GetTable<PayRollTool3>();
			}
		}
		
		public System.Data.Linq.Table<PayRollVacationsPrivate> PayRollVacationsPrivates
		{
			get
			{
				return this.GetTable<PayRollVacationsPrivate>();
			}
		}

		public System.Data.Linq.Table<Coding> Codings
		{
			get
			{
				return this.GetTable<Coding>();
			}
		}

		public System.Data.Linq.Table<Customer> Customers
		{
			get
			{
				return this.GetTable<Customer>();
			}
		}

		public System.Data.Linq.Table<PayRoll_TalabMorkhasi_In_Min> PayRoll_TalabMorkhasi_In_Mins
		{
			get
			{
				return this.GetTable<PayRoll_TalabMorkhasi_In_Min>();
			}
		}

		public System.Data.Linq.Table<PayRollLegalStatusPublic> PayRollLegalStatusPublics
		{
			get
			{
				return this.GetTable<PayRollLegalStatusPublic>();
			}
		}

		public System.Data.Linq.Table<PayRollLegalStatusPrivate> PayRollLegalStatusPrivates
		{
			get
			{
				return this.GetTable<PayRollLegalStatusPrivate>();
			}
		}

		public System.Data.Linq.Table<PayRollPersonal> PayRollPersonals
		{
			get
			{
				return this.GetTable<PayRollPersonal>();
			}
		}
	}
}
#pragma warning restore 1591
