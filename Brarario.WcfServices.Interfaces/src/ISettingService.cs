/*
 * Declares the WCF contract for reading and updating per-user settings. It also offers a max-key
 * lookup by table name and a search-key fetch by user and application id.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Si.Entities.SiShell;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/SiPass/SettingService")]
    public interface ISettingService
    {
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<Setting> RetrieveSettings(string id, string userName);

        /// <summary>
        /// Sends a collection of Setting objects along with the user name; IEnumerable parameters
        /// and results are serialized as collections.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<Setting> RetrieveSubSettings(string userName, IEnumerable<Setting> settingData);

        /// <summary>
        /// Update operations report their result as a bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool UpdateSubSettings(Setting setting, string userName);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool UpdateGeneralSettings(Setting setting, string userName);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int GetMaxKey(string table);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string FetchSearchKey(string userName, string appId);
    }
    
}
