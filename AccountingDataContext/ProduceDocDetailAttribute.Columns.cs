using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of ProduceDocDetailAttribute that the callers use beyond the original mapping.
	/// </summary>
	public partial class ProduceDocDetailAttribute
	{
		/// <summary>
		/// The same column as ProduceDocDetailAttribute_AttributeValueID under the spelling some callers use (the database
		/// column names are not case sensitive, so it is not mapped a second time).
		/// </summary>
		public int? ProduceDocDetailAttribute_AttributeValueId
		{
			get { return this.ProduceDocDetailAttribute_AttributeValueID; }
			set { this.ProduceDocDetailAttribute_AttributeValueID = value; }
		}
	}
}
