// Stand-in for Microsoft's Configuration Management Application Block, which no package registry
// serves. It holds only what the program calls, ConfigurationManager.Items read and written by key,
// and keeps the items in the appSettings of the program's own .config file.
using System.Configuration;

namespace Microsoft.ApplicationBlocks.ConfigurationManagement
{
	public class ConfigurationManager
	{
		private ConfigurationManager()
		{
		}

		/// <summary>
		/// The configuration items, by key; a key that is not there reads as null.
		/// </summary>
		public static ConfigurationItems Items = new ConfigurationItems();
	}

	public class ConfigurationItems
	{
		internal ConfigurationItems()
		{
		}

		public object this[string key]
		{
			get
			{
				KeyValueConfigurationElement element = Open().AppSettings.Settings[key];
				return element == null ? null : element.Value;
			}
			set
			{
				Configuration configuration = Open();
				configuration.AppSettings.Settings.Remove(key);
				configuration.AppSettings.Settings.Add(key, value.ToString());
				configuration.Save(ConfigurationSaveMode.Modified);
			}
		}

		// The file is read anew on each call, so a value saved is the value the next read gets.
		private static Configuration Open()
		{
			return System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
		}
	}
}
