using Siemens.EvraVik.HR.API.Client.Common.Interfaces;
using System.Collections;
using System.Configuration;

namespace Siemens.EvraVik.HR.API.Client.Common
{
    /// <summary>
    /// Reads settings from the application config file; a missing key yields null from AppSettings.
    /// </summary>
    public class ConfigurationReader : IConfigurationReader
    {
        /// <summary>
        /// To Get Config Value
        /// </summary>
        /// <param name="keyName">key Name</param>
        /// <returns>String</returns>
        public string GetConfigValue(string keyName)
        {
            return ConfigurationManager.AppSettings[keyName];
        }

        /// <summary>
        /// To Get Config Value
        /// </summary>
        /// <param name="keyName">key Name</param>
        /// <param name="sectionPath">section Path</param>
        /// <returns>String</returns>
        public string GetConfigValue(string keyName, string sectionPath)
        {
            var hashTable = GetConfigSection(sectionPath);
            // A missing section or missing key gives an empty string, not null.
            return !hashTable.ContainsKey(keyName) ? string.Empty : hashTable[keyName].ToString();
        }

        /// <summary>
        /// To Get Config Section
        /// </summary>
        /// <param name="keyPath">key Path</param>
        /// <returns>Hash Table</returns>
        private static Hashtable GetConfigSection(string keyPath)
        {
            Hashtable configTable;
            return GetConfigSection(keyPath, out configTable) ? configTable : new Hashtable();
                                                                              
        }

        /// <summary>
        /// To Get Config Section
        /// </summary>
        /// <param name="sectionPath">section Path</param>
        /// <param name="configTable">config Table</param>
        /// <returns>whether success</returns>
        private static bool GetConfigSection(string sectionPath, out Hashtable configTable)
        {
            configTable = ConfigurationManager.GetSection(sectionPath) as Hashtable;
            // An empty section counts as missing, so callers get a new empty table.
            return configTable != null && configTable.Count != 0;
        }

        /// <summary>
        /// To Update Specific Setting
        /// </summary>
        /// <param name="keyName">key Name</param>
        /// <param name="valueString">value String</param>
        public void UpdateSetting(string keyName, string valueString)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Throws if the key does not exist in appSettings, since the indexer returns null.
            config.AppSettings.Settings[keyName].Value = valueString;
            config.Save(ConfigurationSaveMode.Modified);
            // Refreshing the section makes later AppSettings reads see the saved value in this
            // process.
            ConfigurationManager.RefreshSection(config.AppSettings.SectionInformation.Name);
        }
    }
}
