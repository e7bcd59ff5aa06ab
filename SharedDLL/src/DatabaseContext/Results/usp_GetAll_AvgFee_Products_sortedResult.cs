/*
 * Declares a partial LINQ to SQL result type that has only a public parameterless constructor, so
 * an instance built from it holds no column data.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_GetAll_AvgFee_Products_sortedResult
	{
		
		public usp_GetAll_AvgFee_Products_sortedResult()
		{
		}
	}
}
#pragma warning restore 1591
