using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of ProductSerial that the callers use beyond the original mapping.
	/// </summary>
	public partial class ProductSerial
	{
		private int? _ProductSerial_SerialNumber;

		[Column(Storage="_ProductSerial_SerialNumber")]
		public int? ProductSerial_SerialNumber
		{
			get
			{
				return this._ProductSerial_SerialNumber;
			}
			set
			{
				if (this._ProductSerial_SerialNumber != value)
				{
					this.SendPropertyChanging();
					this._ProductSerial_SerialNumber = value;
					this.SendPropertyChanged("ProductSerial_SerialNumber");
				}
			}
		}
	}
}
