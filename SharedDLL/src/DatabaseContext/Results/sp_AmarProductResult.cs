/*
 * Declares no mapped columns, only the empty constructor through which LINQ to SQL creates each
 * row object.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_AmarProductResult
	{
		
		public sp_AmarProductResult()
		{
		}
	}
}
#pragma warning restore 1591
