using System.Collections.Generic;
using System.ServiceModel;
using Si.Entities;
using Si.Entities.Interfaces;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// This interface provides functions to manages the cctv command set link data.
    /// </summary>
    #region Service Contract
    [WebServiceSingleway(RelativePath = "/SiPass/CCTVCommandSetLink")]
    [ServiceContract]
    #endregion


    #region ServiceKnownType
    [ServiceKnownType(typeof(Si.Entities.CCTVCommandSetLink))]
    [ServiceKnownType(typeof(EntityModelFoundation.UniversalPersistentId))]
    [ServiceKnownType(typeof(EntityModelFoundation.UniversalRevision))]
    #endregion


    public interface ICCTVCommandSetLinkService
    {
        #region Service Operations
        /// <summary>
        /// Create the command set link
        /// </summary>
        /// <param name="pCmdSet">Linked commands</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Insert(CCTVCommandSetLink pCmdSet);

        /// <summary>
        /// Update command set link
        /// </summary>
        /// <param name="pCmdSet">Linked command set using updated reference</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Update(CCTVCommandSetLink pCmdSet);

        /// <summary>
        /// Delete specific command set link using attached reference
        /// </summary>
        /// <param name="pCmdSetRef">Command set link to be deleted</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Delete(CCTVCommandSetLink pCmdSetRef);

       /// <summary>
       /// Gets all the command set links
       /// </summary>
       /// <returns>Command Set Link List</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<ICCTVCommandSetLink> FetchAllCCTVCommandSetLink();

        #endregion
    }
}
