/*
 * Maps two nullable integer columns of DeliverDetail for LINQ to SQL. Loading a row fills the
 * private fields through Storage without running the setters. Assignments from code run the
 * setters, which wrap the store in the two change calls.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of DeliverDetail that the callers use beyond the original mapping.
	/// </summary>
	public partial class DeliverDetail
	{
		private int? _DeliverDetail_Fee;

		[Column(Storage="_DeliverDetail_Fee")]
		public int? DeliverDetail_Fee
		{
			get
			{
				return this._DeliverDetail_Fee;
			}
			set
			{
				// This is a lifted int? comparison: null over null counts as no change, but 0 over
				// null counts as a change.
				if (this._DeliverDetail_Fee != value)
				{
					this.SendPropertyChanging();
					this._DeliverDetail_Fee = value;
					this.SendPropertyChanged("DeliverDetail_Fee");
				}
			}
		}

		private int? _DeliverDetail_price;

		[Column(Storage="_DeliverDetail_price")]
		public int? DeliverDetail_price
		{
			get
			{
				return this._DeliverDetail_price;
			}
			set
			{
				if (this._DeliverDetail_price != value)
				{
					this.SendPropertyChanging();
					this._DeliverDetail_price = value;
					this.SendPropertyChanged("DeliverDetail_price");
				}
			}
		}
	}
}
