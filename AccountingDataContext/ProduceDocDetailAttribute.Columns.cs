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
		private int? _ProduceDocDetailAttribute_AttributeValueId;

		[Column(Storage="_ProduceDocDetailAttribute_AttributeValueId")]
		public int? ProduceDocDetailAttribute_AttributeValueId
		{
			get
			{
				return this._ProduceDocDetailAttribute_AttributeValueId;
			}
			set
			{
				if (this._ProduceDocDetailAttribute_AttributeValueId != value)
				{
					this.SendPropertyChanging();
					this._ProduceDocDetailAttribute_AttributeValueId = value;
					this.SendPropertyChanged("ProduceDocDetailAttribute_AttributeValueId");
				}
			}
		}
	}
}
