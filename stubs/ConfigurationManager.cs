// Stand-in for ConfigurationManager under Mono, whose RefreshSection does nothing: the program
// would keep the appSettings it first read after general.cs saves new ones. Compiled in only off
// Windows, where it takes the place of System.Configuration.ConfigurationManager for the program's
// own code; it reads appSettings from the file that OpenExeConfiguration opens, again on each
// RefreshSection.
using System.Collections.Specialized;
using System.Configuration;

namespace dalriDex
{
	public static class ConfigurationManager
	{
		private static NameValueCollection appSettings;

		public static NameValueCollection AppSettings
		{
			get
			{
				if (appSettings == null) RefreshSection("appSettings");
				return appSettings;
			}
		}

		public static Configuration OpenExeConfiguration(ConfigurationUserLevel userLevel)
		{
			return System.Configuration.ConfigurationManager.OpenExeConfiguration(userLevel);
		}

		public static void RefreshSection(string sectionName)
		{
			appSettings = new NameValueCollection();
			foreach (KeyValueConfigurationElement setting in OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings)
			{
				appSettings[setting.Key] = setting.Value;
			}
		}
	}
}
