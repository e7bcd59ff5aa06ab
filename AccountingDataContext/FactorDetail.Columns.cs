/*
 * Adds three nullable columns to FactorDetail. Each is stored in a private field that LINQ to SQL
 * fills directly through Storage, so loading a row raises no change events.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of FactorDetail that the callers use beyond the original mapping.
	/// </summary>
	public partial class FactorDetail
	{
		private int? _Factor_ID;

		[Column(Storage="_Factor_ID")]
		public int? Factor_ID
		{
			get
			{
				return this._Factor_ID;
			}
			set
			{
				// The comparison is lifted over null. Null replacing null is no change and raises
				// nothing, while 0 replacing null counts as a change. Assigning the same value
				// again never marks the row modified.
				if (this._Factor_ID != value)
				{
					// Change tracking is told before the field is overwritten, so it can record
					// the row as modified while the old value is still in place.
					this.SendPropertyChanging();
					this._Factor_ID = value;
					this.SendPropertyChanged("Factor_ID");
				}
			}
		}

		private string _HavaleDetail;

		[Column(Storage="_HavaleDetail")]
		public string HavaleDetail
		{
			get
			{
				return this._HavaleDetail;
			}
			set
			{
				if (this._HavaleDetail != value)
				{
					this.SendPropertyChanging();
					this._HavaleDetail = value;
					this.SendPropertyChanged("HavaleDetail");
				}
			}
		}

		private int? _ReferceToHavaleDetailID;

		[Column(Storage="_ReferceToHavaleDetailID")]
		public int? ReferceToHavaleDetailID
		{
			get
			{
				return this._ReferceToHavaleDetailID;
			}
			set
			{
				if (this._ReferceToHavaleDetailID != value)
				{
					this.SendPropertyChanging();
					this._ReferceToHavaleDetailID = value;
					this.SendPropertyChanged("ReferceToHavaleDetailID");
				}
			}
		}
	}
}
