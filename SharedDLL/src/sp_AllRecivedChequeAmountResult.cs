/*
 * Carries one nullable money total read from a stored procedure result through LINQ to SQL.
 */
using System.Data.Linq.Mapping;

namespace SharedDLL
{
	public class sp_AllRecivedChequeAmountResult
	{
		private decimal? _SumReciveChequeAmount;
		
		public sp_AllRecivedChequeAmountResult()
		{
		}
		
		/// <summary>
		/// Storage makes LINQ to SQL write the backing field directly, bypassing this setter.
		/// </summary>
		[Column(Storage="_SumReciveChequeAmount", DbType="Money")]
		public decimal? SumReciveChequeAmount
		{
			get
			{
				return this._SumReciveChequeAmount;
			}
			set
			{
				if ((this._SumReciveChequeAmount != value))
				{
					this._SumReciveChequeAmount = value;
				}
			}
		}
	}
}
