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

		[Column(Storage="_Account")]
		public int? Account
		{
			get
			{
				return this._Account;
			}
			set
			{
				if (this._Account != value)
				{
					this.SendPropertyChanging();
					this._Account = value;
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
				if (this._AccountingDocDetail_Date != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Date = value;
					this.SendPropertyChanged("AccountingDocDetail_Date");
				}
			}
		}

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
				if (this._AccountingDocDetail_Remark != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Remark = value;
					this.SendPropertyChanged("AccountingDocDetail_Remark");
				}
			}
		}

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
	}
}
