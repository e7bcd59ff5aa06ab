/*
 * Declares a parameterless constructor and no column-mapped members, so loading a row stores no
 * values in it.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_SeeFacrorsDailyTajmieeResult
	{
		
		public sp_SeeFacrorsDailyTajmieeResult()
		{
		}
	}
}
#pragma warning restore 1591
