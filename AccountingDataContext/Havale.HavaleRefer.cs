namespace AccountingDataContext
{
	public partial class Havale
	{
		/// <summary>
		/// The kinds of voucher stored in Havale_ReferID: 34 is goods entering a storage ("ورود کالا"),
		/// 35 goods leaving it ("خروج کالا"), as the reports read the column.
		/// </summary>
		public enum HavaleRefer
		{
			HavaleEnter = 34,
			HavaleExit = 35
		}
	}
}
