using System;
using Si.Common;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    using System.ServiceModel;

    /// <summary>
    /// Request-reply contract for system preferences. The common, Operator Client and Configuration
    /// Client preferences all share the OperatorPreferences type, so callers must use the getter
    /// and saver that belong to the same scope. The Save and Set methods return a bool for success
    /// instead of raising faults, and this contract declares no FaultContract, so a server failure
    /// reaches the caller as an undeclared fault. Callers should check both the bool result and any
    /// exception.
    /// </summary>
    [ServiceContract]
    [WebServiceSingleway(RelativePath = @"/SiPass/SystemPreference")]
    public interface ISystemPreferenceService
    {
        /// <summary>
        /// Returns the common System Preferences
        /// </summary>
        [OperationContract]
        OperatorPreferences GetSystemPreference();

        /// <summary>
        /// Returns Operator Client specific System Preferences
        /// </summary>
        [OperationContract]
        OperatorPreferences GetOperationClientSystemPreference();

        /// <summary>
        /// Saves the Operator Client specific System Preferences
        /// </summary>
        [OperationContract]
        bool SaveOperationClientSystemPreference(OperatorPreferences sysconfig);

        /// <summary>
        /// Returns Configuration Client specific System Preferences
        /// </summary>
        [OperationContract]
        OperatorPreferences GetConfigurationClientSystemPreference();

        /// <summary>
        /// Saves the Configuration Client specific System Preferences
        /// </summary>
        [OperationContract]
        bool SaveConfigurationClientSystemPreference(OperatorPreferences sysconfig);

        /// <summary>
        /// Returns the Archive Folder
        /// </summary>
        [OperationContract]
        string GetArchiveFolder();

        /// <summary>
        ///  Sets The Archive Folder
        /// </summary>
        [OperationContract]
        bool SetArchiveFolder(string archiveFolder);

        /// <summary>
        /// Returns WriteToTabfile Attribute. Will be true if the active export filed is set to .tab format.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        bool GetWriteToTabFiles();

        /// <summary>
        /// Sets WriteTo TabFile flag value
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        bool SetWriteToTabFiles(Boolean bWriteToTabFiles);
    }
}
