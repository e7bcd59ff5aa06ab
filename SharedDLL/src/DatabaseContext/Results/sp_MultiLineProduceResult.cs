/*
 * No mapped columns exist, so instances read into this type hold no data.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_MultiLineProduceResult
	{
		
		public sp_MultiLineProduceResult()
		{
		}
	}
}
#pragma warning restore 1591
