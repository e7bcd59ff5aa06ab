using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Row of dbo.BounsPay: a bonus payment of a year, paid from a cash box (Cash_Coding) or a
	/// bank (Bank_Coding). The closing screen keeps the codings a bonus payment of the year uses.
	/// </summary>
	[Table(Name="dbo.BounsPay")]
	public class BounsPay
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int BounsPay_ID { get; set; }

		[Column]
		public int? BounsPay_Year { get; set; }

		[Column]
		public long? Cash_Coding { get; set; }

		[Column]
		public long? Bank_Coding { get; set; }
	}

	public partial class AccountingDataContextDataContext
	{
		public System.Data.Linq.Table<BounsPay> BounsPays
		{
			get
			{
				return this.GetTable<BounsPay>();
			}
		}
	}
}
