/*
 * Result-row class with no mapped columns, holding nothing beyond a parameterless constructor.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_SelectProductResult
	{
		
		public usp_SelectProductResult()
		{
		}
	}
}
#pragma warning restore 1591
