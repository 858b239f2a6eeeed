using System;

namespace Siemens.EvraVik.HR.API.Client.Common.Interfaces
{
    /// <summary>
    /// Configuration and server address helpers shared by the login and request services.
    /// </summary>
    public interface IUtility
    {
        /// <summary>
        /// To Get Unique Client ID
        /// </summary>
        string UniqueClientId { get; }
       
        /// <summary>
        /// To Update Server Name
        /// </summary>
        /// <param name="serverName">Server Name</param>
        void UpdateServerName(string serverName);

        /// <summary>
        /// To fetch value of Specified key
        /// </summary>
        /// <param name="keyName">key Name</param>
        /// <returns>Value Of Key</returns>
        string GetConfigVal(string keyName);

        /// <summary>
        /// To terminate his client application
        /// </summary>
        void ExitApplication();

        /// <summary>
        /// To Validate Server Name And Port
        /// </summary>
        /// <param name="serverNamePort">server Name Port</param>
        /// <returns>bool</returns>
        bool IsValidSernameAndPort(string serverNamePort);

        /// <summary>
        /// TO Validate Api Time Out
        /// </summary>
        /// <param name="apiTimeOut">Api Time Out</param>
        /// <returns>int value</returns>
        int ValidateApiTimeout(string apiTimeOut);

        /// <summary>
        /// To Validate Media Type
        /// </summary>
        /// <param name="mediaType">Media Type</param>
        /// <returns>String</returns>
        string ValidateMediaType(string mediaType);

        /// <summary>
        /// To Get Server Adress
        /// </summary>
        /// <returns>Server Adress</returns>
        string GetServerAddress();

        /// <summary>
        /// To Get Api Url
        /// </summary>
        /// <param name="serverAddress">Server Address</param>
        /// <returns>Api Url</returns>
        String GetApiUrl(String serverAddress);
    }
}
