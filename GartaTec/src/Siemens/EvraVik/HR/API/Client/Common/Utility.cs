using Siemens.EvraVik.HR.API.Client.Common.Interfaces;
using Siemens.EvraVik.Infrastructure.Log;
using System;
using System.Globalization;

namespace Siemens.EvraVik.HR.API.Client.Common
{
    /// <summary>
    /// Config helpers that read and rewrite the HrApiHostUrl setting.
    /// </summary>
    public class Utility : IUtility
    {
        /// <summary>
        /// Configuration Reader Object
        /// </summary>
        private readonly IConfigurationReader _confiReader;

        /// <summary>
        /// Logging Helper to handle all logging and rethrowing
        /// </summary>
        private ILogger _logger;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objConfigReader">Configuration Reader Object</param>
        internal Utility(IConfigurationReader objConfigReader)
        {
            _confiReader = objConfigReader;

            _logger = LogManager.GetLogger(typeof(Utility));

            // A new id per instance, 32 hex digits with no dashes.
            UniqueClientId = Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// To Fetch value of Specified key
        /// </summary>
        /// <param name="keyName">key Name</param>
        /// <returns>Value Of Key</returns>
        public string GetConfigVal(string keyName)
        {
            return _confiReader.GetConfigValue(keyName);
        }

        /// <summary>
        /// UniqueClientId
        /// </summary>
        public string UniqueClientId { get; private set; }

        /// <summary>
        /// To Update Server Name
        /// </summary>
        /// <param name="newServerName">new Server Name</param>
        public void UpdateServerName(string newServerName)
        {
            // The stored address is compared without its scheme, ignoring case; only the stored
            // value is trimmed, so a new name with spaces counts as a change.
            if (RemoveHttpsFromServerAddress(GetServerAddress()).Trim().Equals(newServerName, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            var newApiUrl = GetApiUrl(newServerName);
            _confiReader.UpdateSetting("HrApiHostUrl", newApiUrl);
            _logger.Debug(GartaTec.Properties.Resources.Utility_UpdateServerName_Server_Address_Updated___);
        }

        /// <summary>
        /// Get Specific URL
        /// </summary>
        /// <returns>Specific URL</returns>
        public string GetServerAddress()
        {
            // Returns the full configured URL including its scheme; the stripped result below is
            // discarded.
            var serverAddress = GetConfigVal("HrApiHostUrl");
            RemoveHttpsFromServerAddress(serverAddress);
            return serverAddress;
        }

        /// <summary>
        /// To Get API URL
        /// </summary>
        /// <param name="serverAddress">serverAddress</param>
        /// <returns>URL</returns>
        public string GetApiUrl(string serverAddress)
        {
            return GetHttpString() + serverAddress;
        }

        /// <summary>
        /// To Remove Https From Server Address
        /// </summary>
        /// <param name="serverAddress">server Address</param>
        /// <returns>String</returns>
        private static string RemoveHttpsFromServerAddress(string serverAddress)
        {
            var lastIndexOf = serverAddress.LastIndexOf("//", StringComparison.Ordinal);
            if (lastIndexOf < 0)
            {
               return string.Empty;
            }
            lastIndexOf = lastIndexOf + 2;
            return serverAddress.Substring(lastIndexOf, serverAddress.Length - lastIndexOf);
        }

        /// <summary>
        /// To Get Http String
        /// </summary>
        /// <returns>Http String</returns>
        private string GetHttpString()
        {
            var serverAddress = GetConfigVal("HrApiHostUrl");
            // With no "//" in the value there is no scheme to keep.
            var lastIndexOf = serverAddress.LastIndexOf("//", StringComparison.Ordinal);
            if (lastIndexOf < 0)
            {
                return string.Empty;
            }
            lastIndexOf = lastIndexOf + 2;
            return serverAddress.Substring(0, lastIndexOf);
        }

        /// <summary>
        /// To Exit Application
        /// </summary>
        public void ExitApplication()
        {
            //Not Implemented
        }

        /// <summary>
        /// To Check Sername And Port
        /// </summary>
        /// <param name="serverNamePort">serverNamePort</param>
        /// <returns>bool</returns>
        public bool IsValidSernameAndPort(string serverNamePort)
        {
            if (string.IsNullOrEmpty(serverNamePort))
            {
                return false;
            }
            // Accepts exactly one colon; an address such as "a:b:c" is rejected.
            var serverNameAndPort = serverNamePort.Split(':');
            if (serverNameAndPort.Length != 2 )
            {
                return false;
            }

            if (ValidateForNullOrEmpty(serverNameAndPort[0]))
            {
                return false;
            }

            return ValidatePort(serverNameAndPort[1]);
        }

        /// <summary>
        /// To Validate For Null Or Empty
        /// </summary>
        /// <param name="inputString">input String</param>
        /// <returns> bool</returns>
        private static bool ValidateForNullOrEmpty(string inputString)
        {
            return string.IsNullOrEmpty(inputString);
        }

        /// <summary>
        /// To Validate Port
        /// </summary>
        /// <param name="portNo">port No</param>
        /// <returns>bool</returns>
        private static bool ValidatePort(string portNo)
        {
            int outportNo;
            // The port is digits only, from 1 to 65535, so "80", "8080" and "44300" pass.
            return Int32.TryParse(portNo, NumberStyles.None, CultureInfo.InvariantCulture, out outportNo) && outportNo > 0 && outportNo <= 65535;
        }

        /// <summary>
        /// To Validate Api Timeout
        /// </summary>
        /// <param name="apiTimeOut">api Time Out</param>
        /// <returns>int value</returns>
        public int ValidateApiTimeout(string apiTimeOut)
        {
            // The configured value is ignored; the timeout is always 180.
            const int defaultTimeout = 180;
            return defaultTimeout;
        }

        /// <summary>
        /// To Validate Media Type
        /// </summary>
        /// <param name="mediaType">media Type</param>
        /// <returns>String</returns>
        public string ValidateMediaType(string mediaType)
        {
             // Returns the input unchanged, including null.
             return mediaType;
        }
    }
}
