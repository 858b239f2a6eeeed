namespace Siemens.EvraVik.HR.API.Client.Common.Interfaces
{
    /// <summary>
    /// Interface For ConfigurationReader
    /// </summary>
    public interface IConfigurationReader
    {
        /// <summary>
        /// To Update Setting
        /// </summary>
        /// <param name="keyName">key Name</param>
        /// <param name="valueString"> value String</param>
        void UpdateSetting(string keyName, string valueString);

        /// <summary>
        /// Looks up a key inside a named config section; returns an empty string when the section
        /// or key is missing.
        /// </summary>
        string GetConfigValue(string keyName, string sectionPath);

        /// <summary>
        /// To Get Config Value
        /// </summary>
        /// <param name="keyName">key Name</param>
        /// <returns>String</returns>
        string GetConfigValue(string keyName);
    }
}
