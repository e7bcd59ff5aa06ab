/*
 * Maps one row of the dbo.PayRollBIMEHPUBLIC table for LINQ to SQL. The row has an identity key, a
 * USID string, a block of nullable bit flags, a nullable DATESET date, and a second block of bit
 * flags that repeats the first block's names in the same order with a tax suffix. Each mapped
 * property keeps its value in the private field named by its Storage setting, and LINQ to SQL
 * writes that field directly when it loads rows, so loading raises no events. Each setter compares
 * the new value with the current one and does nothing if they are equal; otherwise it raises
 * PropertyChanging, assigns the field, then raises PropertyChanged with the property's name. A
 * DataContext that tracks the object listens to both events, so this order is what lets it record
 * original values before they are overwritten.
 */
namespace AccountingDataContext
{
	using Microsoft.SqlServer.Server;
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.ComponentModel;
	
	/// <summary>
	/// The Name here is the table that LINQ to SQL reads and writes for this class. Each
	/// ColumnAttribute below binds one property to a column of that table through its Storage
	/// field. Implementing both notification interfaces lets a tracking DataContext learn of
	/// changes from events instead of keeping a full copy of every loaded row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollBIMEHPUBLIC")]
	public class PayRollBIMEHPUBLIC : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared, static instance with an empty property name is passed on every
		/// PropertyChanging event, so no allocation happens per change. The cost is that a
		/// PropertyChanging listener cannot tell from the arguments which property is about to
		/// change; only PropertyChanged carries a name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds 0 on a new object until the database assigns the identity value. Because the
		/// column is marked IsDbGenerated, whatever value sits here before an insert is not sent in
		/// the INSERT statement.
		/// </summary>
		private int _ID_BIMEH;
		
		/// <summary>
		/// Starts as null, and the column has no NOT NULL, so a row can be saved without a USID.
		/// The NVarChar(20) size in the mapping is not checked anywhere in this class; a longer
		/// string is accepted here and only the database sees the length.
		/// </summary>
		private string _USID;
		
		/// <summary>
		/// Each flag field is a bool? and has three states: null, meaning the column is NULL; true;
		/// and false. A new object starts with every flag null, not false, and code reading these
		/// must handle null separately, for example with GetValueOrDefault() or an == true test.
		/// </summary>
		private System.Nullable<bool> _BIMEHPUBLIC_BRWORKRS;
		
		private System.Nullable<bool> _BIMEHPUBLIC_FAMILYFAVORATES;
		
		private System.Nullable<bool> _BIMEHPUBLIC_NAOVERTIME;
		
		private System.Nullable<bool> _BIMEHPUBLIC_FAOVERTIME;
		
		private System.Nullable<bool> _BIMEHPUBLIC_ANWORK;
		
		private System.Nullable<bool> _BIMEHPUBLIC_AMISSION;
		
		private System.Nullable<bool> _BIMEHPUBLIC_ATDEDUCTED;
		
		private System.Nullable<bool> _BIMEHPUBLIC_APLEAVE;
		
		private System.Nullable<bool> _BIMEHPUBLIC_MEXTRA;
		
		private System.Nullable<bool> _BIMEHPUBLIC_MEABSENTEEISM;
		
		private System.Nullable<bool> _BIMEHPUBLIC_MREWARD;
		
		private System.Nullable<bool> _BIMEHPUBLIC_MFEE;
		
		private System.Nullable<bool> _BIMEHPUBLIC_NSWHOURS;
		
		private System.Nullable<bool> _BIMEHPUBLIC_NEWHOURS;
		
		private System.Nullable<bool> _BIMEHPUBLIC_AHOUSING;
		
		private System.Nullable<bool> _BIMEHPUBLIC_AFOOD;
		
		private System.Nullable<bool> _BIMEHPUBLIC_TBTHURSDAY;
		
		private System.Nullable<bool> _BIMEHPUBLIC_TETHURSDAY;
		
		private System.Nullable<bool> _BIMEHPUBLIC_ALUNCH;
		
		private System.Nullable<bool> _BIMEHPUBLIC_CRAMOUNT;
		
		private System.Nullable<bool> _BIMEHPUBLIC_ADRINSURANCE;
		
		private System.Nullable<bool> _BIMEHPUBLIC_MLOAN;
		
		private System.Nullable<bool> _BIMEHPUBLIC_AHPMOUNTH;
		
		private System.Nullable<bool> _BIMEHPUBLIC_YEARS;
		
		private System.Nullable<bool> _BIMEHPUBLIC_YEARS_DAY;
		
		private System.Nullable<bool> _BIMEHPUBLIC_FESTIVE_DAY;
		
		private System.Nullable<bool> _BIMEHPUBLIC_AGIFT;
		
		private System.Nullable<bool> _BIMEHPUBLIC_STNSHIFT;
		
		private System.Nullable<bool> _BIMEHPUBLIC_ETNSHIFT;
		
		private System.Nullable<bool> _BIMEHPUBLIC_ASHIFT;
		
		private System.Nullable<bool> _BIMEHPUBLIC_EFFICIENCY;
		
		private System.Nullable<bool> _BIMEHPUBLIC_PERSUASIVE;
		
		private System.Nullable<bool> _BIMEHPUBLIC_MADVANCE;
		
		private System.Nullable<bool> _BIMEHPUBLIC_BON;
		
		private System.Nullable<bool> _BIMEHPUBLIC_TRANSPORTATION;
		
		private System.Nullable<bool> _BIMEHPUBLIC_ABSENTPERCENT;
		
		private System.Nullable<bool> _BIMEHPUBLIC_OTHERS;
		
		private System.Nullable<bool> _BIMEHPUBLIC_DLAW;
		
		private System.Nullable<bool> _BIMEHPUBLIC_AAD;
		
		/// <summary>
		/// Last field of the first flag block; its tax-suffixed partner closes the second block
		/// further down.
		/// </summary>
		private System.Nullable<bool> _BIMEHPUBLIC_RefahAndAngize;
		
		/// <summary>
		/// The only date value in the row, also nullable, stored between the two flag blocks. It
		/// starts as null on a new object.
		/// </summary>
		private System.Nullable<System.DateTime> _BIMEHPUBLIC_DATESET;
		
		/// <summary>
		/// The tax-suffixed flags start here and follow the first block's order name for name,
		/// ending with RefahAndAngizetax. Each is a separate field, and no code in this class
		/// copies or links a flag to its partner.
		/// </summary>
		private System.Nullable<bool> _BIMEHPUBLIC_BRWORKRStax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_FAMILYFAVORATEStax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_NAOVERTIMEtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_FAOVERTIMEtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_ANWORKtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_AMISSIONtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_ATDEDUCTEDtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_APLEAVEtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_MEXTRAtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_MEABSENTEEISMtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_MREWARDtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_MFEEtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_NSWHOURStax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_NEWHOURStax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_AHOUSINGtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_AFOODtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_TBTHURSDAYtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_TETHURSDAYtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_ALUNCHtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_CRAMOUNTtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_ADRINSURANCEtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_MLOANtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_AHPMOUNTHtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_YEARStax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_YEARS_DAYtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_FESTIVE_DAYtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_AGIFTtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_STNSHIFTtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_ETNSHIFTtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_ASHIFTtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_EFFICIENCYtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_PERSUASIVEtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_MADVANCEtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_BONtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_TRANSPORTATIONtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_ABSENTPERCENTtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_OTHERStax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_DLAWtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_AADtax;
		
		private System.Nullable<bool> _BIMEHPUBLIC_RefahAndAngizetax;
		
		/// <summary>
		/// Sets nothing, so a newly constructed object has ID_BIMEH 0 and null in every other
		/// field. If the object is inserted without further assignments, every nullable column is
		/// written as NULL.
		/// </summary>
		public PayRollBIMEHPUBLIC()
		{
		}
		
		/// <summary>
		/// IsDbGenerated keeps this column out of the INSERT statement, and AutoSync.OnInsert makes
		/// LINQ to SQL read the generated identity back into _ID_BIMEH after SubmitChanges inserts
		/// the row. IsPrimaryKey makes this value the row's identity for the DataContext's identity
		/// cache and the WHERE clause of UPDATE and DELETE statements.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_BIMEH", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID_BIMEH
		{
			// Returns the backing field; before the first SubmitChanges of a new object this is
			// still 0.
			get
			{
				return this._ID_BIMEH;
			}
			set
			{
				// Assigning the value the property already holds is a no-op and raises no events.
				// Changing it raises both events, so the tracker records the change to the primary
				// key like any other column.
				if ((this._ID_BIMEH != value))
				{
					// Must come before the assignment. The tracker responds to PropertyChanging by
					// saving the object's current values, and if the field were written first the
					// original key would already be lost.
					this.SendPropertyChanging();
					this._ID_BIMEH = value;
					// The string must match the property name exactly. Data binding and other
					// PropertyChanged listeners look the property up by this text, so a mismatch
					// would make them refresh the wrong member or none.
					this.SendPropertyChanged("ID_BIMEH");
				}
			}
		}
		
		/// <summary>
		/// No DbType NOT NULL and no IsDbGenerated, so null is a valid stored value and the column
		/// is sent in inserts and updates as set.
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
				// String != compares by value and is case-sensitive and ordinal. For example,
				// changing "ab" to "AB" raises both events, "ab" to a new "ab" instance raises
				// none, and null to "" counts as a change.
				if ((this._USID != value))
				{
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
				}
			}
		}
		
		/// <summary>
		/// Bit maps to a nullable SQL bit column. false and true are stored as 0 and 1, and null is
		/// stored as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_BRWORKRS", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_BRWORKRS
		{
			get
			{
				return this._BIMEHPUBLIC_BRWORKRS;
			}
			set
			{
				// The != on two bool? values is the lifted operator. Null compared with false
				// counts as different, so setting false on a null flag raises both events and
				// stores false. Setting false again raises nothing. Setting null on a true flag
				// raises both events.
				if ((this._BIMEHPUBLIC_BRWORKRS != value))
				{
					// Each flag setter raises PropertyChanging with the shared empty-name
					// arguments before the field changes. A tracked object is marked modified
					// here, even if a later assignment sets the old value back.
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_BRWORKRS = value;
					// The name passed here is the only place the event says which flag changed;
					// listeners depend on it matching the property name.
					this.SendPropertyChanged("BIMEHPUBLIC_BRWORKRS");
				}
			}
		}
		
		/// <summary>
		/// Same three-state rules as the flag above. Transitions among null, true and false each
		/// count as a change, so there are six transitions that raise events and three assignments
		/// of an unchanged value that raise none.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_FAMILYFAVORATES", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_FAMILYFAVORATES
		{
			get
			{
				return this._BIMEHPUBLIC_FAMILYFAVORATES;
			}
			set
			{
				if ((this._BIMEHPUBLIC_FAMILYFAVORATES != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_FAMILYFAVORATES = value;
					this.SendPropertyChanged("BIMEHPUBLIC_FAMILYFAVORATES");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_NAOVERTIME", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_NAOVERTIME
		{
			get
			{
				return this._BIMEHPUBLIC_NAOVERTIME;
			}
			set
			{
				// For example, a flag loaded as true and set to false raises PropertyChanging once
				// and PropertyChanged once, with the text "BIMEHPUBLIC_NAOVERTIME".
				if ((this._BIMEHPUBLIC_NAOVERTIME != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_NAOVERTIME = value;
					this.SendPropertyChanged("BIMEHPUBLIC_NAOVERTIME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_FAOVERTIME", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_FAOVERTIME
		{
			get
			{
				return this._BIMEHPUBLIC_FAOVERTIME;
			}
			set
			{
				if ((this._BIMEHPUBLIC_FAOVERTIME != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_FAOVERTIME = value;
					this.SendPropertyChanged("BIMEHPUBLIC_FAOVERTIME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_ANWORK", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_ANWORK
		{
			get
			{
				return this._BIMEHPUBLIC_ANWORK;
			}
			set
			{
				// Assigning the same value twice in a row raises events only on the first
				// assignment, because the second one finds the field already equal.
				if ((this._BIMEHPUBLIC_ANWORK != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_ANWORK = value;
					this.SendPropertyChanged("BIMEHPUBLIC_ANWORK");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_AMISSION", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_AMISSION
		{
			get
			{
				return this._BIMEHPUBLIC_AMISSION;
			}
			set
			{
				if ((this._BIMEHPUBLIC_AMISSION != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_AMISSION = value;
					this.SendPropertyChanged("BIMEHPUBLIC_AMISSION");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_ATDEDUCTED", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_ATDEDUCTED
		{
			get
			{
				return this._BIMEHPUBLIC_ATDEDUCTED;
			}
			set
			{
				if ((this._BIMEHPUBLIC_ATDEDUCTED != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_ATDEDUCTED = value;
					this.SendPropertyChanged("BIMEHPUBLIC_ATDEDUCTED");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_APLEAVE", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_APLEAVE
		{
			get
			{
				return this._BIMEHPUBLIC_APLEAVE;
			}
			set
			{
				if ((this._BIMEHPUBLIC_APLEAVE != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_APLEAVE = value;
					this.SendPropertyChanged("BIMEHPUBLIC_APLEAVE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_MEXTRA", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_MEXTRA
		{
			get
			{
				return this._BIMEHPUBLIC_MEXTRA;
			}
			set
			{
				// The check runs before any event, so code that resets every flag to its current
				// value, for example after loading, leaves the object unmodified in the tracker.
				if ((this._BIMEHPUBLIC_MEXTRA != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_MEXTRA = value;
					this.SendPropertyChanged("BIMEHPUBLIC_MEXTRA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_MEABSENTEEISM", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_MEABSENTEEISM
		{
			get
			{
				return this._BIMEHPUBLIC_MEABSENTEEISM;
			}
			set
			{
				if ((this._BIMEHPUBLIC_MEABSENTEEISM != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_MEABSENTEEISM = value;
					this.SendPropertyChanged("BIMEHPUBLIC_MEABSENTEEISM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_MREWARD", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_MREWARD
		{
			get
			{
				return this._BIMEHPUBLIC_MREWARD;
			}
			set
			{
				if ((this._BIMEHPUBLIC_MREWARD != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_MREWARD = value;
					this.SendPropertyChanged("BIMEHPUBLIC_MREWARD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_MFEE", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_MFEE
		{
			get
			{
				return this._BIMEHPUBLIC_MFEE;
			}
			set
			{
				if ((this._BIMEHPUBLIC_MFEE != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_MFEE = value;
					this.SendPropertyChanged("BIMEHPUBLIC_MFEE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_NSWHOURS", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_NSWHOURS
		{
			get
			{
				return this._BIMEHPUBLIC_NSWHOURS;
			}
			set
			{
				// A DataContext issues an UPDATE only for columns whose values differ from the
				// originals it recorded, so toggling this flag from false to true and back to
				// false before SubmitChanges sends no change for it.
				if ((this._BIMEHPUBLIC_NSWHOURS != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_NSWHOURS = value;
					this.SendPropertyChanged("BIMEHPUBLIC_NSWHOURS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_NEWHOURS", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_NEWHOURS
		{
			get
			{
				return this._BIMEHPUBLIC_NEWHOURS;
			}
			set
			{
				if ((this._BIMEHPUBLIC_NEWHOURS != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_NEWHOURS = value;
					this.SendPropertyChanged("BIMEHPUBLIC_NEWHOURS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_AHOUSING", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_AHOUSING
		{
			get
			{
				return this._BIMEHPUBLIC_AHOUSING;
			}
			set
			{
				if ((this._BIMEHPUBLIC_AHOUSING != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_AHOUSING = value;
					this.SendPropertyChanged("BIMEHPUBLIC_AHOUSING");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_AFOOD", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_AFOOD
		{
			get
			{
				return this._BIMEHPUBLIC_AFOOD;
			}
			set
			{
				if ((this._BIMEHPUBLIC_AFOOD != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_AFOOD = value;
					this.SendPropertyChanged("BIMEHPUBLIC_AFOOD");
				}
			}
		}
		
		/// <summary>
		/// Each flag property stands alone; setting this one does not read or change any other
		/// flag, including the neighbouring one below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_TBTHURSDAY", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_TBTHURSDAY
		{
			get
			{
				return this._BIMEHPUBLIC_TBTHURSDAY;
			}
			set
			{
				if ((this._BIMEHPUBLIC_TBTHURSDAY != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_TBTHURSDAY = value;
					this.SendPropertyChanged("BIMEHPUBLIC_TBTHURSDAY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_TETHURSDAY", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_TETHURSDAY
		{
			get
			{
				return this._BIMEHPUBLIC_TETHURSDAY;
			}
			set
			{
				if ((this._BIMEHPUBLIC_TETHURSDAY != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_TETHURSDAY = value;
					this.SendPropertyChanged("BIMEHPUBLIC_TETHURSDAY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_ALUNCH", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_ALUNCH
		{
			get
			{
				return this._BIMEHPUBLIC_ALUNCH;
			}
			set
			{
				if ((this._BIMEHPUBLIC_ALUNCH != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_ALUNCH = value;
					this.SendPropertyChanged("BIMEHPUBLIC_ALUNCH");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_CRAMOUNT", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_CRAMOUNT
		{
			get
			{
				return this._BIMEHPUBLIC_CRAMOUNT;
			}
			set
			{
				if ((this._BIMEHPUBLIC_CRAMOUNT != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_CRAMOUNT = value;
					this.SendPropertyChanged("BIMEHPUBLIC_CRAMOUNT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_ADRINSURANCE", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_ADRINSURANCE
		{
			get
			{
				return this._BIMEHPUBLIC_ADRINSURANCE;
			}
			set
			{
				if ((this._BIMEHPUBLIC_ADRINSURANCE != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_ADRINSURANCE = value;
					this.SendPropertyChanged("BIMEHPUBLIC_ADRINSURANCE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_MLOAN", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_MLOAN
		{
			get
			{
				return this._BIMEHPUBLIC_MLOAN;
			}
			set
			{
				if ((this._BIMEHPUBLIC_MLOAN != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_MLOAN = value;
					this.SendPropertyChanged("BIMEHPUBLIC_MLOAN");
				}
			}
		}
		
		/// <summary>
		/// The Storage value and the SendPropertyChanged text must both be kept in step with the
		/// field and property names. Renaming one without the others breaks either loading, which
		/// uses Storage, or notification, which uses the text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_AHPMOUNTH", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_AHPMOUNTH
		{
			get
			{
				return this._BIMEHPUBLIC_AHPMOUNTH;
			}
			set
			{
				if ((this._BIMEHPUBLIC_AHPMOUNTH != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_AHPMOUNTH = value;
					this.SendPropertyChanged("BIMEHPUBLIC_AHPMOUNTH");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_YEARS", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_YEARS
		{
			get
			{
				return this._BIMEHPUBLIC_YEARS;
			}
			set
			{
				if ((this._BIMEHPUBLIC_YEARS != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_YEARS = value;
					this.SendPropertyChanged("BIMEHPUBLIC_YEARS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_YEARS_DAY", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_YEARS_DAY
		{
			get
			{
				return this._BIMEHPUBLIC_YEARS_DAY;
			}
			set
			{
				if ((this._BIMEHPUBLIC_YEARS_DAY != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_YEARS_DAY = value;
					this.SendPropertyChanged("BIMEHPUBLIC_YEARS_DAY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_FESTIVE_DAY", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_FESTIVE_DAY
		{
			get
			{
				return this._BIMEHPUBLIC_FESTIVE_DAY;
			}
			set
			{
				if ((this._BIMEHPUBLIC_FESTIVE_DAY != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_FESTIVE_DAY = value;
					this.SendPropertyChanged("BIMEHPUBLIC_FESTIVE_DAY");
				}
			}
		}
		
		/// <summary>
		/// Like every flag here, a null value is a distinct stored state. Queries that filter on
		/// false in LINQ to SQL do not match rows where this column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_AGIFT", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_AGIFT
		{
			get
			{
				return this._BIMEHPUBLIC_AGIFT;
			}
			set
			{
				if ((this._BIMEHPUBLIC_AGIFT != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_AGIFT = value;
					this.SendPropertyChanged("BIMEHPUBLIC_AGIFT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_STNSHIFT", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_STNSHIFT
		{
			get
			{
				return this._BIMEHPUBLIC_STNSHIFT;
			}
			set
			{
				if ((this._BIMEHPUBLIC_STNSHIFT != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_STNSHIFT = value;
					this.SendPropertyChanged("BIMEHPUBLIC_STNSHIFT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_ETNSHIFT", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_ETNSHIFT
		{
			get
			{
				return this._BIMEHPUBLIC_ETNSHIFT;
			}
			set
			{
				if ((this._BIMEHPUBLIC_ETNSHIFT != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_ETNSHIFT = value;
					this.SendPropertyChanged("BIMEHPUBLIC_ETNSHIFT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_ASHIFT", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_ASHIFT
		{
			get
			{
				return this._BIMEHPUBLIC_ASHIFT;
			}
			set
			{
				if ((this._BIMEHPUBLIC_ASHIFT != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_ASHIFT = value;
					this.SendPropertyChanged("BIMEHPUBLIC_ASHIFT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_EFFICIENCY", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_EFFICIENCY
		{
			get
			{
				return this._BIMEHPUBLIC_EFFICIENCY;
			}
			set
			{
				if ((this._BIMEHPUBLIC_EFFICIENCY != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_EFFICIENCY = value;
					this.SendPropertyChanged("BIMEHPUBLIC_EFFICIENCY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_PERSUASIVE", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_PERSUASIVE
		{
			get
			{
				return this._BIMEHPUBLIC_PERSUASIVE;
			}
			set
			{
				if ((this._BIMEHPUBLIC_PERSUASIVE != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_PERSUASIVE = value;
					this.SendPropertyChanged("BIMEHPUBLIC_PERSUASIVE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_MADVANCE", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_MADVANCE
		{
			get
			{
				return this._BIMEHPUBLIC_MADVANCE;
			}
			set
			{
				if ((this._BIMEHPUBLIC_MADVANCE != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_MADVANCE = value;
					this.SendPropertyChanged("BIMEHPUBLIC_MADVANCE");
				}
			}
		}
		
		/// <summary>
		/// Reading this property on an object loaded from the database returns the value LINQ to
		/// SQL wrote into the field. The getter does no work of its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_BON", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_BON
		{
			get
			{
				return this._BIMEHPUBLIC_BON;
			}
			set
			{
				if ((this._BIMEHPUBLIC_BON != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_BON = value;
					this.SendPropertyChanged("BIMEHPUBLIC_BON");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_TRANSPORTATION", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_TRANSPORTATION
		{
			get
			{
				return this._BIMEHPUBLIC_TRANSPORTATION;
			}
			set
			{
				if ((this._BIMEHPUBLIC_TRANSPORTATION != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_TRANSPORTATION = value;
					this.SendPropertyChanged("BIMEHPUBLIC_TRANSPORTATION");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_ABSENTPERCENT", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_ABSENTPERCENT
		{
			get
			{
				return this._BIMEHPUBLIC_ABSENTPERCENT;
			}
			set
			{
				if ((this._BIMEHPUBLIC_ABSENTPERCENT != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_ABSENTPERCENT = value;
					this.SendPropertyChanged("BIMEHPUBLIC_ABSENTPERCENT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_OTHERS", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_OTHERS
		{
			get
			{
				return this._BIMEHPUBLIC_OTHERS;
			}
			set
			{
				if ((this._BIMEHPUBLIC_OTHERS != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_OTHERS = value;
					this.SendPropertyChanged("BIMEHPUBLIC_OTHERS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_DLAW", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_DLAW
		{
			get
			{
				return this._BIMEHPUBLIC_DLAW;
			}
			set
			{
				if ((this._BIMEHPUBLIC_DLAW != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_DLAW = value;
					this.SendPropertyChanged("BIMEHPUBLIC_DLAW");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_AAD", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_AAD
		{
			get
			{
				return this._BIMEHPUBLIC_AAD;
			}
			set
			{
				if ((this._BIMEHPUBLIC_AAD != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_AAD = value;
					this.SendPropertyChanged("BIMEHPUBLIC_AAD");
				}
			}
		}
		
		/// <summary>
		/// Last property of the first flag block; its partner with the tax suffix is the last
		/// mapped property in the class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_RefahAndAngize", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_RefahAndAngize
		{
			get
			{
				return this._BIMEHPUBLIC_RefahAndAngize;
			}
			set
			{
				if ((this._BIMEHPUBLIC_RefahAndAngize != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_RefahAndAngize = value;
					this.SendPropertyChanged("BIMEHPUBLIC_RefahAndAngize");
				}
			}
		}
		
		/// <summary>
		/// Maps to a SQL Server datetime column. That type cannot hold dates before the year 1753,
		/// so a value such as DateTime.MinValue can be set here without error but fails when the
		/// change is submitted. Datetime also rounds to about 3 ms, so a value read back after
		/// saving may differ slightly from the one assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_DATESET", DbType="DateTime")]
		public System.Nullable<System.DateTime> BIMEHPUBLIC_DATESET
		{
			get
			{
				return this._BIMEHPUBLIC_DATESET;
			}
			set
			{
				// Lifted != on DateTime? compares only the tick count, ignoring DateTimeKind. Two
				// values with the same ticks but different Kind count as equal and raise no
				// events, while null to any date, or any date to null, counts as a change.
				if ((this._BIMEHPUBLIC_DATESET != value))
				{
					// Called with the same shared empty-name arguments as every other property, so
					// a PropertyChanging listener sees no difference between a date change and a
					// flag change.
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_DATESET = value;
					this.SendPropertyChanged("BIMEHPUBLIC_DATESET");
				}
			}
		}
		
		/// <summary>
		/// First property of the tax-suffixed block and partner of BIMEHPUBLIC_BRWORKRS by name.
		/// The two map to separate columns, and this setter does not touch its partner.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_BRWORKRStax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_BRWORKRStax
		{
			get
			{
				return this._BIMEHPUBLIC_BRWORKRStax;
			}
			set
			{
				// Same lifted comparison as in the first block: null, true and false are three
				// distinct values, and only a move between two of them raises events.
				if ((this._BIMEHPUBLIC_BRWORKRStax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_BRWORKRStax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_BRWORKRStax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_FAMILYFAVORATEStax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_FAMILYFAVORATEStax
		{
			get
			{
				return this._BIMEHPUBLIC_FAMILYFAVORATEStax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_FAMILYFAVORATEStax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_FAMILYFAVORATEStax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_FAMILYFAVORATEStax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_NAOVERTIMEtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_NAOVERTIMEtax
		{
			get
			{
				return this._BIMEHPUBLIC_NAOVERTIMEtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_NAOVERTIMEtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_NAOVERTIMEtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_NAOVERTIMEtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_FAOVERTIMEtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_FAOVERTIMEtax
		{
			get
			{
				return this._BIMEHPUBLIC_FAOVERTIMEtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_FAOVERTIMEtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_FAOVERTIMEtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_FAOVERTIMEtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_ANWORKtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_ANWORKtax
		{
			get
			{
				return this._BIMEHPUBLIC_ANWORKtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_ANWORKtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_ANWORKtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_ANWORKtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_AMISSIONtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_AMISSIONtax
		{
			get
			{
				return this._BIMEHPUBLIC_AMISSIONtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_AMISSIONtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_AMISSIONtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_AMISSIONtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_ATDEDUCTEDtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_ATDEDUCTEDtax
		{
			get
			{
				return this._BIMEHPUBLIC_ATDEDUCTEDtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_ATDEDUCTEDtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_ATDEDUCTEDtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_ATDEDUCTEDtax");
				}
			}
		}
		
		/// <summary>
		/// The partner flag without the suffix is stored in its own field. A caller that wants both
		/// set must assign each one, and each assignment raises its own pair of events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_APLEAVEtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_APLEAVEtax
		{
			get
			{
				return this._BIMEHPUBLIC_APLEAVEtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_APLEAVEtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_APLEAVEtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_APLEAVEtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_MEXTRAtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_MEXTRAtax
		{
			get
			{
				return this._BIMEHPUBLIC_MEXTRAtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_MEXTRAtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_MEXTRAtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_MEXTRAtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_MEABSENTEEISMtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_MEABSENTEEISMtax
		{
			get
			{
				return this._BIMEHPUBLIC_MEABSENTEEISMtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_MEABSENTEEISMtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_MEABSENTEEISMtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_MEABSENTEEISMtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_MREWARDtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_MREWARDtax
		{
			get
			{
				return this._BIMEHPUBLIC_MREWARDtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_MREWARDtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_MREWARDtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_MREWARDtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_MFEEtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_MFEEtax
		{
			get
			{
				return this._BIMEHPUBLIC_MFEEtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_MFEEtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_MFEEtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_MFEEtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_NSWHOURStax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_NSWHOURStax
		{
			get
			{
				return this._BIMEHPUBLIC_NSWHOURStax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_NSWHOURStax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_NSWHOURStax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_NSWHOURStax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_NEWHOURStax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_NEWHOURStax
		{
			get
			{
				return this._BIMEHPUBLIC_NEWHOURStax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_NEWHOURStax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_NEWHOURStax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_NEWHOURStax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_AHOUSINGtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_AHOUSINGtax
		{
			get
			{
				return this._BIMEHPUBLIC_AHOUSINGtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_AHOUSINGtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_AHOUSINGtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_AHOUSINGtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_AFOODtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_AFOODtax
		{
			get
			{
				return this._BIMEHPUBLIC_AFOODtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_AFOODtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_AFOODtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_AFOODtax");
				}
			}
		}
		
		/// <summary>
		/// As with its partner in the first block, this flag is independent of the neighbouring
		/// TETHURSDAY flags.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_TBTHURSDAYtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_TBTHURSDAYtax
		{
			get
			{
				return this._BIMEHPUBLIC_TBTHURSDAYtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_TBTHURSDAYtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_TBTHURSDAYtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_TBTHURSDAYtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_TETHURSDAYtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_TETHURSDAYtax
		{
			get
			{
				return this._BIMEHPUBLIC_TETHURSDAYtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_TETHURSDAYtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_TETHURSDAYtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_TETHURSDAYtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_ALUNCHtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_ALUNCHtax
		{
			get
			{
				return this._BIMEHPUBLIC_ALUNCHtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_ALUNCHtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_ALUNCHtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_ALUNCHtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_CRAMOUNTtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_CRAMOUNTtax
		{
			get
			{
				return this._BIMEHPUBLIC_CRAMOUNTtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_CRAMOUNTtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_CRAMOUNTtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_CRAMOUNTtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_ADRINSURANCEtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_ADRINSURANCEtax
		{
			get
			{
				return this._BIMEHPUBLIC_ADRINSURANCEtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_ADRINSURANCEtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_ADRINSURANCEtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_ADRINSURANCEtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_MLOANtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_MLOANtax
		{
			get
			{
				return this._BIMEHPUBLIC_MLOANtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_MLOANtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_MLOANtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_MLOANtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_AHPMOUNTHtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_AHPMOUNTHtax
		{
			get
			{
				return this._BIMEHPUBLIC_AHPMOUNTHtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_AHPMOUNTHtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_AHPMOUNTHtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_AHPMOUNTHtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_YEARStax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_YEARStax
		{
			get
			{
				return this._BIMEHPUBLIC_YEARStax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_YEARStax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_YEARStax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_YEARStax");
				}
			}
		}
		
		/// <summary>
		/// Kept separate from BIMEHPUBLIC_YEARStax above. Each has its own column, field and
		/// notification name, and no code here derives one from the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_YEARS_DAYtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_YEARS_DAYtax
		{
			get
			{
				return this._BIMEHPUBLIC_YEARS_DAYtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_YEARS_DAYtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_YEARS_DAYtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_YEARS_DAYtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_FESTIVE_DAYtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_FESTIVE_DAYtax
		{
			get
			{
				return this._BIMEHPUBLIC_FESTIVE_DAYtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_FESTIVE_DAYtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_FESTIVE_DAYtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_FESTIVE_DAYtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_AGIFTtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_AGIFTtax
		{
			get
			{
				return this._BIMEHPUBLIC_AGIFTtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_AGIFTtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_AGIFTtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_AGIFTtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_STNSHIFTtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_STNSHIFTtax
		{
			get
			{
				return this._BIMEHPUBLIC_STNSHIFTtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_STNSHIFTtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_STNSHIFTtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_STNSHIFTtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_ETNSHIFTtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_ETNSHIFTtax
		{
			get
			{
				return this._BIMEHPUBLIC_ETNSHIFTtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_ETNSHIFTtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_ETNSHIFTtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_ETNSHIFTtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_ASHIFTtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_ASHIFTtax
		{
			get
			{
				return this._BIMEHPUBLIC_ASHIFTtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_ASHIFTtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_ASHIFTtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_ASHIFTtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_EFFICIENCYtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_EFFICIENCYtax
		{
			get
			{
				return this._BIMEHPUBLIC_EFFICIENCYtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_EFFICIENCYtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_EFFICIENCYtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_EFFICIENCYtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_PERSUASIVEtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_PERSUASIVEtax
		{
			get
			{
				return this._BIMEHPUBLIC_PERSUASIVEtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_PERSUASIVEtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_PERSUASIVEtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_PERSUASIVEtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_MADVANCEtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_MADVANCEtax
		{
			get
			{
				return this._BIMEHPUBLIC_MADVANCEtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_MADVANCEtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_MADVANCEtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_MADVANCEtax");
				}
			}
		}
		
		/// <summary>
		/// Changing this flag on a tracked object includes its column in the next UPDATE, with the
		/// primary key ID_BIMEH in the WHERE clause.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_BONtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_BONtax
		{
			get
			{
				return this._BIMEHPUBLIC_BONtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_BONtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_BONtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_BONtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_TRANSPORTATIONtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_TRANSPORTATIONtax
		{
			get
			{
				return this._BIMEHPUBLIC_TRANSPORTATIONtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_TRANSPORTATIONtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_TRANSPORTATIONtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_TRANSPORTATIONtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_ABSENTPERCENTtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_ABSENTPERCENTtax
		{
			get
			{
				return this._BIMEHPUBLIC_ABSENTPERCENTtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_ABSENTPERCENTtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_ABSENTPERCENTtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_ABSENTPERCENTtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_OTHERStax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_OTHERStax
		{
			get
			{
				return this._BIMEHPUBLIC_OTHERStax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_OTHERStax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_OTHERStax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_OTHERStax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_DLAWtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_DLAWtax
		{
			get
			{
				return this._BIMEHPUBLIC_DLAWtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_DLAWtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_DLAWtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_DLAWtax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_AADtax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_AADtax
		{
			get
			{
				return this._BIMEHPUBLIC_AADtax;
			}
			set
			{
				if ((this._BIMEHPUBLIC_AADtax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_AADtax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_AADtax");
				}
			}
		}
		
		/// <summary>
		/// Last mapped property in the class; the tax-suffixed block ends here in the same order as
		/// the first block.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHPUBLIC_RefahAndAngizetax", DbType="Bit")]
		public System.Nullable<bool> BIMEHPUBLIC_RefahAndAngizetax
		{
			get
			{
				return this._BIMEHPUBLIC_RefahAndAngizetax;
			}
			set
			{
				// Same pattern as all setters above: equal values return at once; otherwise events
				// surround the assignment.
				if ((this._BIMEHPUBLIC_RefahAndAngizetax != value))
				{
					this.SendPropertyChanging();
					this._BIMEHPUBLIC_RefahAndAngizetax = value;
					this.SendPropertyChanged("BIMEHPUBLIC_RefahAndAngizetax");
				}
			}
		}
		
		/// <summary>
		/// Raised just before any mapped field changes, always with empty-name arguments. A
		/// DataContext that tracks this object subscribes here to save original values.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised just after a mapped field changes, with the exact property name. It is not raised
		/// when LINQ to SQL loads rows, because loading writes the Storage fields directly.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected and virtual, so a subclass can replace or extend the notification; every
		/// setter in this class calls it before assigning.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event field is null, for example on an object created with
			// new and not yet attached to a DataContext. Skipping the call then prevents a
			// NullReferenceException.
			if ((this.PropertyChanging != null))
			{
				// Passes the shared static arguments rather than creating new ones, so this call
				// allocates nothing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Protected and virtual like the changing hook; every setter calls it after the field
		/// already holds the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Same null guard as above; an object with no listeners still updates its fields
			// normally and simply raises nothing.
			if ((this.PropertyChanged != null))
			{
				// A new PropertyChangedEventArgs is created on each call because the name differs
				// per property, unlike the shared arguments used for PropertyChanging.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
