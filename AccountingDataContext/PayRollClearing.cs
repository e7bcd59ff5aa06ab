/*
 * Maps each row of the dbo.PayRollClearing table to a PayRollClearing object for LINQ to SQL, with
 * one public property per column and a private backing field that each mapping attribute names as
 * its Storage. Every property setter runs the same sequence: return if the value is unchanged,
 * call the partial Changing hook, raise PropertyChanging, write the field, raise PropertyChanged,
 * then call the partial Changed hook. A DataContext that tracks an instance listens for
 * PropertyChanging to learn that the object is about to be modified, so that event must fire
 * before the field is written. Because the class is partial, OnCreated and the per-property hooks
 * can be given bodies in another declaration of the same class.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollClearing")]
	public partial class PayRollClearing : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared, read-only-in-practice argument object with an empty property name is reused
		/// for every PropertyChanging notification, so no allocation happens per set; listeners
		/// therefore cannot tell from the event which property is changing, only that this object
		/// is.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// When LINQ to SQL loads a row it writes the column values straight into the Storage
		/// fields named in the attributes, bypassing the setters, so neither the hooks nor the
		/// events fire for values read from the database.
		/// </summary>
		private int _ID_Clearing;
		
		/// <summary>
		/// Every field except _ID_Clearing is nullable because its column is declared without NOT
		/// NULL; a database NULL arrives here as a Nullable with no value.
		/// </summary>
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<double> _CLEARING_LOAN;
		
		private System.Nullable<bool> _CLEARING_ISLOANCLEAR;
		
		private System.Nullable<double> _CLEARING_YEARS;
		
		private System.Nullable<System.DateTime> _CLEARING_SDATE;
		
		private System.Nullable<System.DateTime> _CLEARING_EDATE;
		
		private System.Nullable<double> _CLEARING_SUMYARSDAY;
		
		private System.Nullable<bool> _CLEARING_ISYEARSCLEAR;
		
		private System.Nullable<System.DateTime> _CLEARING_SFESTIVEDATE;
		
		private System.Nullable<System.DateTime> _CLEARING_EFASTIVEDATE;
		
		private System.Nullable<double> _CLEARING_SUMFESTIVEDAY;
		
		private System.Nullable<double> _CLEARING_FASTIVE;
		
		private System.Nullable<bool> _CLEARING_ISFESTIVECLEAR;
		
		private System.Nullable<double> _CLEARING_LEAVE;
		
		private System.Nullable<System.DateTime> _CLEARING_SLEAVDATE;
		
		private System.Nullable<System.DateTime> _CLEARING_ELEAVEDATE;
		
		private System.Nullable<double> _CLEARING_SUMLEAVEDAY;
		
		private System.Nullable<bool> _CLEARING_ISLEAVCLEAR;
		
		private System.Nullable<bool> _CLEARING_ISRECYCLED;
		
		private System.Nullable<int> _CLEARING_RECYCLEPARANTID;
		
		private System.Nullable<double> _CLEARING_BASEFEEYEARS;
		
		private System.Nullable<double> _CLEARING_DAYINYEAR;
		
		private System.Nullable<double> _CLEARING_BASELEAVE;
		
		private System.Nullable<double> _CLEARING_BASEFESTIVE;
		
		private System.Nullable<double> _CLEARING_PERCENTFECTIV;
		
		/// <summary>
		/// Plain string field; null stands for a database NULL, and the NVarChar(20) length is
		/// declared only in the attribute, not checked by the setter.
		/// </summary>
		private string _USID;
		
		private System.Nullable<System.DateTime> _SETDATE;

		#region Extensibility Method Definitions
		/// <summary>
		/// Partial methods without a body elsewhere are removed by the C# compiler together with
		/// their call sites and argument evaluation, so each hook costs nothing unless implemented;
		/// they must return void and cannot change the value being set.
		/// </summary>
		partial void OnCreated();
		/// <summary>
		/// Each Changing hook receives the proposed value while the field still holds the old one;
		/// the matching Changed hook runs after the field and the PropertyChanged event are
		/// updated.
		/// </summary>
		partial void ID_ClearingChanging(int value);
		partial void ID_ClearingChanged();
		partial void PERSONALIDChanging(System.Nullable<int> value);
		partial void PERSONALIDChanged();
		partial void CLEARING_LOANChanging(System.Nullable<double> value);
		partial void CLEARING_LOANChanged();
		partial void CLEARING_ISLOANCLEARChanging(System.Nullable<bool> value);
		partial void CLEARING_ISLOANCLEARChanged();
		partial void CLEARING_YEARSChanging(System.Nullable<double> value);
		partial void CLEARING_YEARSChanged();
		partial void CLEARING_SDATEChanging(System.Nullable<System.DateTime> value);
		partial void CLEARING_SDATEChanged();
		partial void CLEARING_EDATEChanging(System.Nullable<System.DateTime> value);
		partial void CLEARING_EDATEChanged();
		partial void CLEARING_SUMYARSDAYChanging(System.Nullable<double> value);
		partial void CLEARING_SUMYARSDAYChanged();
		partial void CLEARING_ISYEARSCLEARChanging(System.Nullable<bool> value);
		partial void CLEARING_ISYEARSCLEARChanged();
		partial void CLEARING_SFESTIVEDATEChanging(System.Nullable<System.DateTime> value);
		partial void CLEARING_SFESTIVEDATEChanged();
		partial void CLEARING_EFASTIVEDATEChanging(System.Nullable<System.DateTime> value);
		partial void CLEARING_EFASTIVEDATEChanged();
		partial void CLEARING_SUMFESTIVEDAYChanging(System.Nullable<double> value);
		partial void CLEARING_SUMFESTIVEDAYChanged();
		partial void CLEARING_FASTIVEChanging(System.Nullable<double> value);
		partial void CLEARING_FASTIVEChanged();
		partial void CLEARING_ISFESTIVECLEARChanging(System.Nullable<bool> value);
		partial void CLEARING_ISFESTIVECLEARChanged();
		partial void CLEARING_LEAVEChanging(System.Nullable<double> value);
		partial void CLEARING_LEAVEChanged();
		partial void CLEARING_SLEAVDATEChanging(System.Nullable<System.DateTime> value);
		partial void CLEARING_SLEAVDATEChanged();
		partial void CLEARING_ELEAVEDATEChanging(System.Nullable<System.DateTime> value);
		partial void CLEARING_ELEAVEDATEChanged();
		partial void CLEARING_SUMLEAVEDAYChanging(System.Nullable<double> value);
		partial void CLEARING_SUMLEAVEDAYChanged();
		partial void CLEARING_ISLEAVCLEARChanging(System.Nullable<bool> value);
		partial void CLEARING_ISLEAVCLEARChanged();
		partial void CLEARING_ISRECYCLEDChanging(System.Nullable<bool> value);
		partial void CLEARING_ISRECYCLEDChanged();
		partial void CLEARING_RECYCLEPARANTIDChanging(System.Nullable<int> value);
		partial void CLEARING_RECYCLEPARANTIDChanged();
		partial void CLEARING_BASEFEEYEARSChanging(System.Nullable<double> value);
		partial void CLEARING_BASEFEEYEARSChanged();
		partial void CLEARING_DAYINYEARChanging(System.Nullable<double> value);
		partial void CLEARING_DAYINYEARChanged();
		partial void CLEARING_BASELEAVEChanging(System.Nullable<double> value);
		partial void CLEARING_BASELEAVEChanged();
		partial void CLEARING_BASEFESTIVEChanging(System.Nullable<double> value);
		partial void CLEARING_BASEFESTIVEChanged();
		partial void CLEARING_PERCENTFECTIVChanging(System.Nullable<double> value);
		partial void CLEARING_PERCENTFECTIVChanged();
		partial void USIDChanging(string value);
		partial void USIDChanged();
		partial void SETDATEChanging(System.Nullable<System.DateTime> value);
		partial void SETDATEChanged();
		#endregion

		/// <summary>
		/// Runs OnCreated for every instance built through this parameterless constructor, which is
		/// the only constructor the class declares.
		/// </summary>
		public PayRollClearing()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The key is produced by the database identity column: IsDbGenerated keeps it out of the
		/// INSERT statement, and AutoSync.OnInsert makes LINQ to SQL read the new value back into
		/// _ID_Clearing after the insert, so code should not rely on setting it before
		/// SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_Clearing", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID_Clearing
		{
			get
			{
				return this._ID_Clearing;
			}
			set
			{
				// Plain int comparison; setting the same number again, for example 7 over 7,
				// returns without calling any hook or raising any event.
				if ((this._ID_Clearing != value))
				{
					this.ID_ClearingChanging(value);
					// Raised before the assignment so that a tracking DataContext can record the
					// entity as modified while the old value is still in place; moving this after
					// the write would hide the original state from change tracking.
					this.SendPropertyChanging();
					this._ID_Clearing = value;
					// The property name passed here must match the property exactly, since
					// data-binding listeners use it to decide which value to refresh.
					this.SendPropertyChanged("ID_Clearing");
					this.ID_ClearingChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable comparison uses lifted operators: null against null counts as equal and returns
		/// early, while null against 5, or 5 against 6, counts as a change and runs the full
		/// notification sequence.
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
				// This check is the only thing that stops redundant notifications; removing it
				// would mark a tracked entity as changed on every assignment, even of the same
				// value.
				if ((this._PERSONALID != value))
				{
					this.PERSONALIDChanging(value);
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
					this.PERSONALIDChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL Float columns map to double here, so amounts are binary floating-point values and
		/// can carry rounding such as 0.1 + 0.2 giving 0.30000000000000004.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_LOAN", DbType="Float")]
		public System.Nullable<double> CLEARING_LOAN
		{
			get
			{
				return this._CLEARING_LOAN;
			}
			set
			{
				// For double the != test is true when both sides are NaN, so assigning NaN over a
				// stored NaN still raises both events and calls both hooks.
				if ((this._CLEARING_LOAN != value))
				{
					this.CLEARING_LOANChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_LOAN = value;
					this.SendPropertyChanged("CLEARING_LOAN");
					this.CLEARING_LOANChanged();
				}
			}
		}
		
		/// <summary>
		/// A Bit column mapped to a nullable bool has three states: true, false and null, and code
		/// reading it must treat null separately from false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_ISLOANCLEAR", DbType="Bit")]
		public System.Nullable<bool> CLEARING_ISLOANCLEAR
		{
			get
			{
				return this._CLEARING_ISLOANCLEAR;
			}
			set
			{
				if ((this._CLEARING_ISLOANCLEAR != value))
				{
					this.CLEARING_ISLOANCLEARChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_ISLOANCLEAR = value;
					this.SendPropertyChanged("CLEARING_ISLOANCLEAR");
					this.CLEARING_ISLOANCLEARChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_YEARS", DbType="Float")]
		public System.Nullable<double> CLEARING_YEARS
		{
			get
			{
				return this._CLEARING_YEARS;
			}
			set
			{
				if ((this._CLEARING_YEARS != value))
				{
					this.CLEARING_YEARSChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_YEARS = value;
					this.SendPropertyChanged("CLEARING_YEARS");
					this.CLEARING_YEARSChanged();
				}
			}
		}
		
		/// <summary>
		/// The DateTime column keeps date and time; values come back from the database with
		/// DateTimeKind.Unspecified.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_SDATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> CLEARING_SDATE
		{
			get
			{
				return this._CLEARING_SDATE;
			}
			set
			{
				// DateTime equality compares only the tick count and ignores Kind, so assigning
				// the same instant with a different Kind is treated as no change and the stored
				// Kind stays as it was.
				if ((this._CLEARING_SDATE != value))
				{
					this.CLEARING_SDATEChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_SDATE = value;
					this.SendPropertyChanged("CLEARING_SDATE");
					this.CLEARING_SDATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_EDATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> CLEARING_EDATE
		{
			get
			{
				return this._CLEARING_EDATE;
			}
			set
			{
				if ((this._CLEARING_EDATE != value))
				{
					this.CLEARING_EDATEChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_EDATE = value;
					this.SendPropertyChanged("CLEARING_EDATE");
					this.CLEARING_EDATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_SUMYARSDAY", DbType="Float")]
		public System.Nullable<double> CLEARING_SUMYARSDAY
		{
			get
			{
				return this._CLEARING_SUMYARSDAY;
			}
			set
			{
				if ((this._CLEARING_SUMYARSDAY != value))
				{
					this.CLEARING_SUMYARSDAYChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_SUMYARSDAY = value;
					this.SendPropertyChanged("CLEARING_SUMYARSDAY");
					this.CLEARING_SUMYARSDAYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_ISYEARSCLEAR", DbType="Bit")]
		public System.Nullable<bool> CLEARING_ISYEARSCLEAR
		{
			get
			{
				return this._CLEARING_ISYEARSCLEAR;
			}
			set
			{
				if ((this._CLEARING_ISYEARSCLEAR != value))
				{
					this.CLEARING_ISYEARSCLEARChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_ISYEARSCLEAR = value;
					this.SendPropertyChanged("CLEARING_ISYEARSCLEAR");
					this.CLEARING_ISYEARSCLEARChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_SFESTIVEDATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> CLEARING_SFESTIVEDATE
		{
			get
			{
				return this._CLEARING_SFESTIVEDATE;
			}
			set
			{
				if ((this._CLEARING_SFESTIVEDATE != value))
				{
					this.CLEARING_SFESTIVEDATEChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_SFESTIVEDATE = value;
					this.SendPropertyChanged("CLEARING_SFESTIVEDATE");
					this.CLEARING_SFESTIVEDATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_EFASTIVEDATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> CLEARING_EFASTIVEDATE
		{
			get
			{
				return this._CLEARING_EFASTIVEDATE;
			}
			set
			{
				if ((this._CLEARING_EFASTIVEDATE != value))
				{
					this.CLEARING_EFASTIVEDATEChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_EFASTIVEDATE = value;
					this.SendPropertyChanged("CLEARING_EFASTIVEDATE");
					this.CLEARING_EFASTIVEDATEChanged();
				}
			}
		}
		
		/// <summary>
		/// Like the other Float columns, this value is stored as given; the setter performs no
		/// range or sign check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_SUMFESTIVEDAY", DbType="Float")]
		public System.Nullable<double> CLEARING_SUMFESTIVEDAY
		{
			get
			{
				return this._CLEARING_SUMFESTIVEDAY;
			}
			set
			{
				if ((this._CLEARING_SUMFESTIVEDAY != value))
				{
					this.CLEARING_SUMFESTIVEDAYChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_SUMFESTIVEDAY = value;
					this.SendPropertyChanged("CLEARING_SUMFESTIVEDAY");
					this.CLEARING_SUMFESTIVEDAYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_FASTIVE", DbType="Float")]
		public System.Nullable<double> CLEARING_FASTIVE
		{
			get
			{
				return this._CLEARING_FASTIVE;
			}
			set
			{
				if ((this._CLEARING_FASTIVE != value))
				{
					this.CLEARING_FASTIVEChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_FASTIVE = value;
					this.SendPropertyChanged("CLEARING_FASTIVE");
					this.CLEARING_FASTIVEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_ISFESTIVECLEAR", DbType="Bit")]
		public System.Nullable<bool> CLEARING_ISFESTIVECLEAR
		{
			get
			{
				return this._CLEARING_ISFESTIVECLEAR;
			}
			set
			{
				if ((this._CLEARING_ISFESTIVECLEAR != value))
				{
					this.CLEARING_ISFESTIVECLEARChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_ISFESTIVECLEAR = value;
					this.SendPropertyChanged("CLEARING_ISFESTIVECLEAR");
					this.CLEARING_ISFESTIVECLEARChanged();
				}
			}
		}
		
		/// <summary>
		/// No relation to the date fields below is enforced here; each property is set and tracked
		/// on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_LEAVE", DbType="Float")]
		public System.Nullable<double> CLEARING_LEAVE
		{
			get
			{
				return this._CLEARING_LEAVE;
			}
			set
			{
				if ((this._CLEARING_LEAVE != value))
				{
					this.CLEARING_LEAVEChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_LEAVE = value;
					this.SendPropertyChanged("CLEARING_LEAVE");
					this.CLEARING_LEAVEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_SLEAVDATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> CLEARING_SLEAVDATE
		{
			get
			{
				return this._CLEARING_SLEAVDATE;
			}
			set
			{
				if ((this._CLEARING_SLEAVDATE != value))
				{
					this.CLEARING_SLEAVDATEChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_SLEAVDATE = value;
					this.SendPropertyChanged("CLEARING_SLEAVDATE");
					this.CLEARING_SLEAVDATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_ELEAVEDATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> CLEARING_ELEAVEDATE
		{
			get
			{
				return this._CLEARING_ELEAVEDATE;
			}
			set
			{
				if ((this._CLEARING_ELEAVEDATE != value))
				{
					this.CLEARING_ELEAVEDATEChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_ELEAVEDATE = value;
					this.SendPropertyChanged("CLEARING_ELEAVEDATE");
					this.CLEARING_ELEAVEDATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_SUMLEAVEDAY", DbType="Float")]
		public System.Nullable<double> CLEARING_SUMLEAVEDAY
		{
			get
			{
				return this._CLEARING_SUMLEAVEDAY;
			}
			set
			{
				if ((this._CLEARING_SUMLEAVEDAY != value))
				{
					this.CLEARING_SUMLEAVEDAYChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_SUMLEAVEDAY = value;
					this.SendPropertyChanged("CLEARING_SUMLEAVEDAY");
					this.CLEARING_SUMLEAVEDAYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_ISLEAVCLEAR", DbType="Bit")]
		public System.Nullable<bool> CLEARING_ISLEAVCLEAR
		{
			get
			{
				return this._CLEARING_ISLEAVCLEAR;
			}
			set
			{
				if ((this._CLEARING_ISLEAVCLEAR != value))
				{
					this.CLEARING_ISLEAVCLEARChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_ISLEAVCLEAR = value;
					this.SendPropertyChanged("CLEARING_ISLEAVCLEAR");
					this.CLEARING_ISLEAVCLEARChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bool, so a row where this column is NULL is neither true nor false to code that
		/// reads it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_ISRECYCLED", DbType="Bit")]
		public System.Nullable<bool> CLEARING_ISRECYCLED
		{
			get
			{
				return this._CLEARING_ISRECYCLED;
			}
			set
			{
				if ((this._CLEARING_ISRECYCLED != value))
				{
					this.CLEARING_ISRECYCLEDChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_ISRECYCLED = value;
					this.SendPropertyChanged("CLEARING_ISRECYCLED");
					this.CLEARING_ISRECYCLEDChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped as a plain Int column; no association attribute in this class links it to another
		/// row, so any lookup by this value has to be written as a query.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_RECYCLEPARANTID", DbType="Int")]
		public System.Nullable<int> CLEARING_RECYCLEPARANTID
		{
			get
			{
				return this._CLEARING_RECYCLEPARANTID;
			}
			set
			{
				if ((this._CLEARING_RECYCLEPARANTID != value))
				{
					this.CLEARING_RECYCLEPARANTIDChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_RECYCLEPARANTID = value;
					this.SendPropertyChanged("CLEARING_RECYCLEPARANTID");
					this.CLEARING_RECYCLEPARANTIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Each Float property here is independent; nothing in this class derives one value from
		/// another or recalculates any of them when another changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_BASEFEEYEARS", DbType="Float")]
		public System.Nullable<double> CLEARING_BASEFEEYEARS
		{
			get
			{
				return this._CLEARING_BASEFEEYEARS;
			}
			set
			{
				if ((this._CLEARING_BASEFEEYEARS != value))
				{
					this.CLEARING_BASEFEEYEARSChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_BASEFEEYEARS = value;
					this.SendPropertyChanged("CLEARING_BASEFEEYEARS");
					this.CLEARING_BASEFEEYEARSChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter accepts zero and negative values; any code dividing by this value must check
		/// it first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_DAYINYEAR", DbType="Float")]
		public System.Nullable<double> CLEARING_DAYINYEAR
		{
			get
			{
				return this._CLEARING_DAYINYEAR;
			}
			set
			{
				if ((this._CLEARING_DAYINYEAR != value))
				{
					this.CLEARING_DAYINYEARChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_DAYINYEAR = value;
					this.SendPropertyChanged("CLEARING_DAYINYEAR");
					this.CLEARING_DAYINYEARChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_BASELEAVE", DbType="Float")]
		public System.Nullable<double> CLEARING_BASELEAVE
		{
			get
			{
				return this._CLEARING_BASELEAVE;
			}
			set
			{
				if ((this._CLEARING_BASELEAVE != value))
				{
					this.CLEARING_BASELEAVEChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_BASELEAVE = value;
					this.SendPropertyChanged("CLEARING_BASELEAVE");
					this.CLEARING_BASELEAVEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_BASEFESTIVE", DbType="Float")]
		public System.Nullable<double> CLEARING_BASEFESTIVE
		{
			get
			{
				return this._CLEARING_BASEFESTIVE;
			}
			set
			{
				if ((this._CLEARING_BASEFESTIVE != value))
				{
					this.CLEARING_BASEFESTIVEChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_BASEFESTIVE = value;
					this.SendPropertyChanged("CLEARING_BASEFESTIVE");
					this.CLEARING_BASEFESTIVEChanged();
				}
			}
		}
		
		/// <summary>
		/// Same notification sequence as every other column; by default LINQ to SQL also includes
		/// this column in the optimistic concurrency check of UPDATE and DELETE statements.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARING_PERCENTFECTIV", DbType="Float")]
		public System.Nullable<double> CLEARING_PERCENTFECTIV
		{
			get
			{
				return this._CLEARING_PERCENTFECTIV;
			}
			set
			{
				if ((this._CLEARING_PERCENTFECTIV != value))
				{
					this.CLEARING_PERCENTFECTIVChanging(value);
					this.SendPropertyChanging();
					this._CLEARING_PERCENTFECTIV = value;
					this.SendPropertyChanged("CLEARING_PERCENTFECTIV");
					this.CLEARING_PERCENTFECTIVChanged();
				}
			}
		}
		
		/// <summary>
		/// The attribute does not set CanBeNull, so LINQ to SQL treats this string column as
		/// nullable and a null value is written as NULL.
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
				// String != compares contents ordinally, so assigning a different string object
				// with the same characters is not a change, while "ab" against "AB" is.
				if ((this._USID != value))
				{
					this.USIDChanging(value);
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
					this.USIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime like the other date columns; the setter records whatever value is
		/// passed and does not fill in the current time itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETDATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> SETDATE
		{
			get
			{
				return this._SETDATE;
			}
			set
			{
				if ((this._SETDATE != value))
				{
					this.SETDATEChanging(value);
					this.SendPropertyChanging();
					this._SETDATE = value;
					this.SendPropertyChanged("SETDATE");
					this.SETDATEChanged();
				}
			}
		}
		
		/// <summary>
		/// Subscribed to by a DataContext when it starts tracking this object; with no subscriber
		/// SendPropertyChanging does nothing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised once per effective property change, after the new value is already stored.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a derived class can add behaviour around the notification; every setter in
		/// this class calls it just before writing its field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passes the shared empty-name arguments, so handlers must not depend on
				// PropertyName being set for this event.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by each setter with its own property name after the field is updated.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new arguments object is created per call because each carries a different
				// property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
