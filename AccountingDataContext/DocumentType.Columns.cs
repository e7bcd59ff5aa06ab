using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of DocumentType that the callers use beyond the original mapping.
	/// </summary>
	public partial class DocumentType
	{
		private int? _CodingRegistrationAccountingOrder;

		[Column(Storage="_CodingRegistrationAccountingOrder")]
		public int? CodingRegistrationAccountingOrder
		{
			get
			{
				return this._CodingRegistrationAccountingOrder;
			}
			set
			{
				if (this._CodingRegistrationAccountingOrder != value)
				{
					this.SendPropertyChanging();
					this._CodingRegistrationAccountingOrder = value;
					this.SendPropertyChanged("CodingRegistrationAccountingOrder");
				}
			}
		}

		private int? _ViewAccountingOrder;

		[Column(Storage="_ViewAccountingOrder")]
		public int? ViewAccountingOrder
		{
			get
			{
				return this._ViewAccountingOrder;
			}
			set
			{
				if (this._ViewAccountingOrder != value)
				{
					this.SendPropertyChanging();
					this._ViewAccountingOrder = value;
					this.SendPropertyChanged("ViewAccountingOrder");
				}
			}
		}
	}
}
