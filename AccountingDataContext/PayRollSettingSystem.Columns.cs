using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of PayRollSettingSystem that the callers use beyond the original mapping.
	/// </summary>
	public partial class PayRollSettingSystem
	{
		private string _SETTINGSYSTEM_COLOR;

		[Column(Storage="_SETTINGSYSTEM_COLOR")]
		public string SETTINGSYSTEM_COLOR
		{
			get
			{
				return this._SETTINGSYSTEM_COLOR;
			}
			set
			{
				if (this._SETTINGSYSTEM_COLOR != value)
				{
					this.SendPropertyChanging();
					this._SETTINGSYSTEM_COLOR = value;
					this.SendPropertyChanged("SETTINGSYSTEM_COLOR");
				}
			}
		}
	}
}
