using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of PishFactorDetailAttribute that the callers use beyond the original mapping.
	/// </summary>
	public partial class PishFactorDetailAttribute
	{
		private int? _PishFactoDetail_ID;

		[Column(Storage="_PishFactoDetail_ID")]
		public int? PishFactoDetail_ID
		{
			get
			{
				return this._PishFactoDetail_ID;
			}
			set
			{
				if (this._PishFactoDetail_ID != value)
				{
					this.SendPropertyChanging();
					this._PishFactoDetail_ID = value;
					this.SendPropertyChanged("PishFactoDetail_ID");
				}
			}
		}
	}
}
