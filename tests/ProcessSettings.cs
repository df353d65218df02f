using System.Configuration;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests that change process-wide settings (appSettings, the current directory, the default
    /// proxy) run in this collection, one at a time.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class ProcessSettings
    {
        public const string Name = "Process settings";

        public static void SetAppSetting(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove(key);
            if (value != null) config.AppSettings.Settings.Add(key, value);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
