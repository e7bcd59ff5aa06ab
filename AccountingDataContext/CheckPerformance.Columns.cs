using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of CheckPerformance that the callers use beyond the original mapping.
	/// </summary>
	public partial class CheckPerformance
	{
		/// <summary>
		/// The same column as CheckPerformance_CheckID under the spelling some callers use (the database
		/// column names are not case sensitive, so it is not mapped a second time).
		/// </summary>
		public int? CheckPerformance_CheckId
		{
			get { return this.CheckPerformance_CheckID; }
			set { this.CheckPerformance_CheckID = value; }
		}

		private int? _CheckPerformance_ConfirmStatusID;

		[Column(Storage="_CheckPerformance_ConfirmStatusID")]
		public int? CheckPerformance_ConfirmStatusID
		{
			get
			{
				return this._CheckPerformance_ConfirmStatusID;
			}
			set
			{
				if (this._CheckPerformance_ConfirmStatusID != value)
				{
					this.SendPropertyChanging();
					this._CheckPerformance_ConfirmStatusID = value;
					this.SendPropertyChanged("CheckPerformance_ConfirmStatusID");
				}
			}
		}

		/// <summary>
		/// The same column as CheckPerformance_ReferID under the spelling some callers use (the database
		/// column names are not case sensitive, so it is not mapped a second time).
		/// </summary>
		public int? CheckPerformance_ReferId
		{
			get { return this.CheckPerformance_ReferID; }
			set { this.CheckPerformance_ReferID = value; }
		}
	}
}
