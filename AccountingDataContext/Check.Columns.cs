/*
 * Maps two more nullable columns onto Check, each read and written through a private field that
 * its Column attribute names as Storage, so LINQ to SQL fills the field directly on load and only
 * setter calls raise notifications.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of Check that the callers use beyond the original mapping.
	/// </summary>
	public partial class Check
	{
		private long? _Check_Coding;

		[Column(Storage="_Check_Coding")]
		public long? Check_Coding
		{
			get
			{
				return this._Check_Coding;
			}
			set
			{
				// Lifted comparison: null equals null, so setting null over null raises nothing,
				// while null to 7 counts as a change.
				if (this._Check_Coding != value)
				{
					this.SendPropertyChanging();
					this._Check_Coding = value;
					this.SendPropertyChanged("Check_Coding");
				}
			}
		}

		private int? _Check_LastCheckPerformanceID;

		[Column(Storage="_Check_LastCheckPerformanceID")]
		public int? Check_LastCheckPerformanceID
		{
			get
			{
				return this._Check_LastCheckPerformanceID;
			}
			set
			{
				if (this._Check_LastCheckPerformanceID != value)
				{
					this.SendPropertyChanging();
					this._Check_LastCheckPerformanceID = value;
					this.SendPropertyChanged("Check_LastCheckPerformanceID");
				}
			}
		}
	}
}
