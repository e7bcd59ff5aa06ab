using System.Data.Linq;

namespace AccountingDataContext
{
	/// <summary>
	/// Tables the callers query beyond the first list.
	/// </summary>
	public partial class AccountingDataContextDataContext
	{
		public Table<PishFactorHistory1> PishFactorHistory1s
		{
			get
			{
				return this.GetTable<PishFactorHistory1>();
			}
		}

		public Table<Referral1> Referrals1
		{
			get
			{
				return this.GetTable<Referral1>();
			}
		}

		public Table<Factor1> Factors1
		{
			get
			{
				return this.GetTable<Factor1>();
			}
		}

		public Table<PishFactorDateils_Valueofecco_Tbl> PishFactorDateils_Valueofecco_Tbls
		{
			get
			{
				return this.GetTable<PishFactorDateils_Valueofecco_Tbl>();
			}
		}

		public Table<SubProductAndCustomer> SubProductAndCustomers
		{
			get
			{
				return this.GetTable<SubProductAndCustomer>();
			}
		}
	}
}
