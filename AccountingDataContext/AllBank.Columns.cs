using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of AllBank that the callers use beyond the original mapping.
	/// </summary>
	public partial class AllBank
	{
		private int? _AllBank_OldNewNum;

		[Column(Storage="_AllBank_OldNewNum")]
		public int? AllBank_OldNewNum
		{
			get
			{
				return this._AllBank_OldNewNum;
			}
			set
			{
				if (this._AllBank_OldNewNum != value)
				{
					this.SendPropertyChanging();
					this._AllBank_OldNewNum = value;
					this.SendPropertyChanged("AllBank_OldNewNum");
				}
			}
		}
	}
}
