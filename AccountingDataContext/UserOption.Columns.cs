using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of UserOption that the callers use beyond the original mapping.
	/// </summary>
	public partial class UserOption
	{
		private bool? _UserOption_StateItem;

		[Column(Storage="_UserOption_StateItem")]
		public bool? UserOption_StateItem
		{
			get
			{
				return this._UserOption_StateItem;
			}
			set
			{
				if (this._UserOption_StateItem != value)
				{
					this.SendPropertyChanging();
					this._UserOption_StateItem = value;
					this.SendPropertyChanged("UserOption_StateItem");
				}
			}
		}
	}
}
