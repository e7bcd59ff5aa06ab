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
		private int? _CheckPerformance_CheckId;

		[Column(Storage="_CheckPerformance_CheckId")]
		public int? CheckPerformance_CheckId
		{
			get
			{
				return this._CheckPerformance_CheckId;
			}
			set
			{
				if (this._CheckPerformance_CheckId != value)
				{
					this.SendPropertyChanging();
					this._CheckPerformance_CheckId = value;
					this.SendPropertyChanged("CheckPerformance_CheckId");
				}
			}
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

		private int? _CheckPerformance_ReferId;

		[Column(Storage="_CheckPerformance_ReferId")]
		public int? CheckPerformance_ReferId
		{
			get
			{
				return this._CheckPerformance_ReferId;
			}
			set
			{
				if (this._CheckPerformance_ReferId != value)
				{
					this.SendPropertyChanging();
					this._CheckPerformance_ReferId = value;
					this.SendPropertyChanged("CheckPerformance_ReferId");
				}
			}
		}
	}
}
