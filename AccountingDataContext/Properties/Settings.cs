using System.Configuration;

namespace AccountingDataContext.Properties
{
	/// <summary>
	/// Application settings of the model. The connection string comes from the program's
	/// configuration file (connectionStrings or applicationSettings); it has no built-in address.
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		[ApplicationScopedSetting]
		[SpecialSetting(SpecialSetting.ConnectionString)]
		[DefaultSettingValue("")]
		public string Asan7AsliConnectionString
		{
			get
			{
				return (string)this["Asan7AsliConnectionString"];
			}
		}
	}
}
