/*
 * Maps extra columns of an AccountingDocDetail row, with one private backing field and one public
 * property per column, most of them nullable so that a NULL in the database stays null here. LINQ
 * to SQL fills the field named in Storage when it loads a row, so loading does not go through the
 * setters. Code that assigns a property does go through its setter. The setter compares the old
 * and new values and, only when they differ, calls SendPropertyChanging, stores the value and then
 * calls SendPropertyChanged with the property's name. Every property repeats this pattern.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of AccountingDocDetail that the callers use beyond the original mapping.
	/// </summary>
	public partial class AccountingDocDetail
	{
		private int? _Account;

		/// <summary>
		/// A Column without a Name maps to the database column named like the property, here
		/// Account, so renaming the property changes which column is read and written.
		/// </summary>
		[Column(Storage="_Account")]
		public int? Account
		{
			get
			{
				return this._Account;
			}
			set
			{
				// The lifted comparison on int? treats two nulls as equal and a null against a
				// number as different: null to null does nothing, while null to 5 or 5 to null
				// runs the three steps below.
				if (this._Account != value)
				{
					// SendPropertyChanging runs before the field is overwritten and
					// SendPropertyChanged runs after it, so anything hooked to them sees the old
					// value first and the new one second.
					this.SendPropertyChanging();
					this._Account = value;
					// The string has to match the property name exactly, because it is the only
					// thing that tells listeners which property changed.
					this.SendPropertyChanged("Account");
				}
			}
		}

		private DateTime? _AccountingDocDetail_Date;

		[Column(Storage="_AccountingDocDetail_Date")]
		public DateTime? AccountingDocDetail_Date
		{
			get
			{
				return this._AccountingDocDetail_Date;
			}
			set
			{
				// DateTime? equality compares ticks only, so assigning the same instant again,
				// even with a different Kind, raises nothing.
				if (this._AccountingDocDetail_Date != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Date = value;
					this.SendPropertyChanged("AccountingDocDetail_Date");
				}
			}
		}

		/// <summary>
		/// The property name is also the column name, so its spelling has to stay exactly as the
		/// database column spells it.
		/// </summary>
		private int? _AccountingDocDetail_ProdctID;

		[Column(Storage="_AccountingDocDetail_ProdctID")]
		public int? AccountingDocDetail_ProdctID
		{
			get
			{
				return this._AccountingDocDetail_ProdctID;
			}
			set
			{
				if (this._AccountingDocDetail_ProdctID != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_ProdctID = value;
					this.SendPropertyChanged("AccountingDocDetail_ProdctID");
				}
			}
		}

		private string _AccountingDocDetail_Remark;

		[Column(Storage="_AccountingDocDetail_Remark")]
		public string AccountingDocDetail_Remark
		{
			get
			{
				return this._AccountingDocDetail_Remark;
			}
			set
			{
				// For strings, != compares contents rather than references, but null and an empty
				// string still differ, so replacing null with "" raises both notifications.
				if (this._AccountingDocDetail_Remark != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Remark = value;
					this.SendPropertyChanged("AccountingDocDetail_Remark");
				}
			}
		}

		/// <summary>
		/// This is the ThisKey of the AccountingDoc association, which finds the document whose
		/// AccountingDoc_ID equals this value; null matches no document.
		/// </summary>
		private int? _AccountingDoc_ID;

		[Column(Storage="_AccountingDoc_ID")]
		public int? AccountingDoc_ID
		{
			get
			{
				return this._AccountingDoc_ID;
			}
			set
			{
				if (this._AccountingDoc_ID != value)
				{
					this.SendPropertyChanging();
					this._AccountingDoc_ID = value;
					this.SendPropertyChanged("AccountingDoc_ID");
				}
			}
		}

		/// <summary>
		/// The customer is held both as this text and as AccountingDocDetail_AccountinSCustomerID,
		/// and these setters set each one on its own without deriving one from the other.
		/// </summary>
		private string _AccountingDocDetail_Customer;

		[Column(Storage="_AccountingDocDetail_Customer")]
		public string AccountingDocDetail_Customer
		{
			get
			{
				return this._AccountingDocDetail_Customer;
			}
			set
			{
				if (this._AccountingDocDetail_Customer != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Customer = value;
					this.SendPropertyChanged("AccountingDocDetail_Customer");
				}
			}
		}

		private string _AccountingDocDetail_EstimateDepartment;

		[Column(Storage="_AccountingDocDetail_EstimateDepartment")]
		public string AccountingDocDetail_EstimateDepartment
		{
			get
			{
				return this._AccountingDocDetail_EstimateDepartment;
			}
			set
			{
				if (this._AccountingDocDetail_EstimateDepartment != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_EstimateDepartment = value;
					this.SendPropertyChanged("AccountingDocDetail_EstimateDepartment");
				}
			}
		}

		private string _AccountingDocDetail_EstimateOwe;

		[Column(Storage="_AccountingDocDetail_EstimateOwe")]
		public string AccountingDocDetail_EstimateOwe
		{
			get
			{
				return this._AccountingDocDetail_EstimateOwe;
			}
			set
			{
				if (this._AccountingDocDetail_EstimateOwe != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_EstimateOwe = value;
					this.SendPropertyChanged("AccountingDocDetail_EstimateOwe");
				}
			}
		}

		/// <summary>
		/// Unlike the other columns here, this one is a plain int, so a new object starts at 0 and
		/// assigning 0 to it raises no notification.
		/// </summary>
		private int _AccountingDocDetail_Radif;

		[Column(Storage="_AccountingDocDetail_Radif")]
		public int AccountingDocDetail_Radif
		{
			get
			{
				return this._AccountingDocDetail_Radif;
			}
			set
			{
				if (this._AccountingDocDetail_Radif != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Radif = value;
					this.SendPropertyChanged("AccountingDocDetail_Radif");
				}
			}
		}

		private int? _AccountingDocDetail_AccountinSCustomerID;

		[Column(Storage="_AccountingDocDetail_AccountinSCustomerID")]
		public int? AccountingDocDetail_AccountinSCustomerID
		{
			get
			{
				return this._AccountingDocDetail_AccountinSCustomerID;
			}
			set
			{
				if (this._AccountingDocDetail_AccountinSCustomerID != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_AccountinSCustomerID = value;
					this.SendPropertyChanged("AccountingDocDetail_AccountinSCustomerID");
				}
			}
		}

		private int? _AccountingDocDetail_AccountinSProductStatisticsID;

		[Column(Storage="_AccountingDocDetail_AccountinSProductStatisticsID")]
		public int? AccountingDocDetail_AccountinSProductStatisticsID
		{
			get
			{
				return this._AccountingDocDetail_AccountinSProductStatisticsID;
			}
			set
			{
				if (this._AccountingDocDetail_AccountinSProductStatisticsID != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_AccountinSProductStatisticsID = value;
					this.SendPropertyChanged("AccountingDocDetail_AccountinSProductStatisticsID");
				}
			}
		}

		/// <summary>
		/// bool? has three states, so null to false or false to null counts as a change, just like
		/// false to true.
		/// </summary>
		private bool? _AccountingDocDetail_Customer_IsPerson;

		[Column(Storage="_AccountingDocDetail_Customer_IsPerson")]
		public bool? AccountingDocDetail_Customer_IsPerson
		{
			get
			{
				return this._AccountingDocDetail_Customer_IsPerson;
			}
			set
			{
				if (this._AccountingDocDetail_Customer_IsPerson != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Customer_IsPerson = value;
					this.SendPropertyChanged("AccountingDocDetail_Customer_IsPerson");
				}
			}
		}

		private int? _AccountingDocDetail_Customer_StateSave_ID;

		[Column(Storage="_AccountingDocDetail_Customer_StateSave_ID")]
		public int? AccountingDocDetail_Customer_StateSave_ID
		{
			get
			{
				return this._AccountingDocDetail_Customer_StateSave_ID;
			}
			set
			{
				if (this._AccountingDocDetail_Customer_StateSave_ID != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Customer_StateSave_ID = value;
					this.SendPropertyChanged("AccountingDocDetail_Customer_StateSave_ID");
				}
			}
		}

		private int? _AccountingDocDetail_DocumnetSanadID;

		[Column(Storage="_AccountingDocDetail_DocumnetSanadID")]
		public int? AccountingDocDetail_DocumnetSanadID
		{
			get
			{
				return this._AccountingDocDetail_DocumnetSanadID;
			}
			set
			{
				if (this._AccountingDocDetail_DocumnetSanadID != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_DocumnetSanadID = value;
					this.SendPropertyChanged("AccountingDocDetail_DocumnetSanadID");
				}
			}
		}

		/// <summary>
		/// Decimal equality ignores trailing zeros: with 1.0 stored, assigning 1.00 compares equal,
		/// so the setter skips the update and the field keeps the scale of 1.0.
		/// </summary>
		private decimal? _AccountingDocDetail_Handelinge;

		[Column(Storage="_AccountingDocDetail_Handelinge")]
		public decimal? AccountingDocDetail_Handelinge
		{
			get
			{
				return this._AccountingDocDetail_Handelinge;
			}
			set
			{
				if (this._AccountingDocDetail_Handelinge != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Handelinge = value;
					this.SendPropertyChanged("AccountingDocDetail_Handelinge");
				}
			}
		}

		private string _AccountingDocDetail_Visitor;

		[Column(Storage="_AccountingDocDetail_Visitor")]
		public string AccountingDocDetail_Visitor
		{
			get
			{
				return this._AccountingDocDetail_Visitor;
			}
			set
			{
				if (this._AccountingDocDetail_Visitor != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Visitor = value;
					this.SendPropertyChanged("AccountingDocDetail_Visitor");
				}
			}
		}

		/// <summary>
		/// As with the customer columns, this id and the AccountingDocDetail_Visitor text are set
		/// independently, and nothing here derives one from the other.
		/// </summary>
		private int? _AccountingDocDetail_Visitor_ID;

		[Column(Storage="_AccountingDocDetail_Visitor_ID")]
		public int? AccountingDocDetail_Visitor_ID
		{
			get
			{
				return this._AccountingDocDetail_Visitor_ID;
			}
			set
			{
				if (this._AccountingDocDetail_Visitor_ID != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Visitor_ID = value;
					this.SendPropertyChanged("AccountingDocDetail_Visitor_ID");
				}
			}
		}

		private bool? _AccountingDocDetail_Visitor_IsPerson;

		[Column(Storage="_AccountingDocDetail_Visitor_IsPerson")]
		public bool? AccountingDocDetail_Visitor_IsPerson
		{
			get
			{
				return this._AccountingDocDetail_Visitor_IsPerson;
			}
			set
			{
				if (this._AccountingDocDetail_Visitor_IsPerson != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Visitor_IsPerson = value;
					this.SendPropertyChanged("AccountingDocDetail_Visitor_IsPerson");
				}
			}
		}

		private int? _AccountingDocDetail_Visitor_StateSave_ID;

		[Column(Storage="_AccountingDocDetail_Visitor_StateSave_ID")]
		public int? AccountingDocDetail_Visitor_StateSave_ID
		{
			get
			{
				return this._AccountingDocDetail_Visitor_StateSave_ID;
			}
			set
			{
				if (this._AccountingDocDetail_Visitor_StateSave_ID != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Visitor_StateSave_ID = value;
					this.SendPropertyChanged("AccountingDocDetail_Visitor_StateSave_ID");
				}
			}
		}

		private int? _CustomerStatistic_ID;

		[Column(Storage="_CustomerStatistic_ID")]
		public int? CustomerStatistic_ID
		{
			get
			{
				return this._CustomerStatistic_ID;
			}
			set
			{
				if (this._CustomerStatistic_ID != value)
				{
					this.SendPropertyChanging();
					this._CustomerStatistic_ID = value;
					this.SendPropertyChanged("CustomerStatistic_ID");
				}
			}
		}

		/// <summary>
		/// The same decimal rule as for AccountingDocDetail_Handelinge applies: values that differ
		/// only in trailing zeros are not written.
		/// </summary>
		private decimal? _Doctor_Value;

		[Column(Storage="_Doctor_Value")]
		public decimal? Doctor_Value
		{
			get
			{
				return this._Doctor_Value;
			}
			set
			{
				if (this._Doctor_Value != value)
				{
					this.SendPropertyChanging();
					this._Doctor_Value = value;
					this.SendPropertyChanged("Doctor_Value");
				}
			}
		}

		private int? _Doctor_ID;

		[Column(Storage="_Doctor_ID")]
		public int? Doctor_ID
		{
			get
			{
				return this._Doctor_ID;
			}
			set
			{
				if (this._Doctor_ID != value)
				{
					this.SendPropertyChanging();
					this._Doctor_ID = value;
					this.SendPropertyChanged("Doctor_ID");
				}
			}
		}

		private int? _VisitorStatistic_ID;

		[Column(Storage="_VisitorStatistic_ID")]
		public int? VisitorStatistic_ID
		{
			get
			{
				return this._VisitorStatistic_ID;
			}
			set
			{
				if (this._VisitorStatistic_ID != value)
				{
					this.SendPropertyChanging();
					this._VisitorStatistic_ID = value;
					// As in every setter here, the name is passed as a literal, so renaming the
					// property means editing this string too.
					this.SendPropertyChanged("VisitorStatistic_ID");
				}
			}
		}
	}
}
