/*
 * A partial result type with an empty constructor and no mapped fields or properties, so instances
 * carry no values.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_GetDistributionStockResult
	{
		
		public usp_GetDistributionStockResult()
		{
		}
	}
}
#pragma warning restore 1591
