using Common.Exceptions;
using EntityModelFoundation;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using Si.Entities;
using Si.Entities.Custom;
using Si.Entities.Legacy;
using Si.Entities.Summary;
using Si.Common.Interfaces;
using WsSiPass;
using Brarario.WcfServices.Interfaces.Attributes;
using Si.Common;
using AccessPoint = Si.Entities.AccessPoint;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// IOfflineAccessGroupService
    /// </summary>
    [WebServiceSingleway(RelativePath = "/SiPass/OfflineAccessGroup"),
     ServiceKnownType(typeof(EntitySummary<OfflineAccessGroup>)),
     ServiceKnownType(typeof(EntityReference<OfflineAccessGroup>)),
     ServiceKnownType(typeof(EntityReference<EvidenceHolder>)),
     ServiceKnownType(typeof(EntityReference<LogicalDevice>)),
     ServiceKnownType(typeof(EntitySummary<LogicalDevice>)),
     ServiceKnownType(typeof(OfflineAccessGroup)),
     ServiceKnownType(typeof(LogicalDevice)),
     ServiceKnownType(typeof(QueryInfo)),
     ServiceKnownType(typeof(QueryParam)),
     ServiceKnownType(typeof(EvidenceHolderSummary)),
     ServiceKnownType(typeof(CredentialSummary)),
     ServiceKnownType(typeof(EntitySummary)),
     ServiceKnownType(typeof(SiLegacyOfflineAccessGroupPersistentId)),
     ServiceKnownType(typeof(SiLegacyRevision)),
     ServiceKnownType(typeof(SiLegacyPointPersistentId)),
     ServiceKnownType(typeof(SiLegacyCardholderPersistentId)),
     ServiceKnownType(typeof(AccessPoint)),
     ServiceKnownType(typeof(RimReaderPoint)),
     ServiceKnownType(typeof(DynamicEntity)),
     ServiceKnownType(typeof(UniversalPersistentId)),
     ServiceKnownType(typeof(UniversalRevision)),
     ServiceKnownType(typeof(OfflineCredentialSummary)),
     ServiceKnownType(typeof(DataTable)),
     ServiceKnownType(typeof(OfflineAccessGroupCollection))]
    [ServiceContract]
    public interface IOfflineAccessGroupService
    {
        /// <summary>
        /// CreateOfflineAccessGroup - given a unique name, creates a default Offline Access Group with the necessary negative access_id(s).
        /// </summary>
        /// <param name="pName">The unique name to be given to the Offline Access Group</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof (ErrorInfo))]
        OfflineAccessGroup CreateOfflineAccessGroup(string pName);


        /// <summary>
        /// UpdateOfflineAccessGroup
        /// </summary>
        /// <param name="pGroup"></param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void UpdateOfflineAccessGroup(OfflineAccessGroup pGroup);


        /// <summary>
        /// Deletes an Offline Access Group provided that it has no 
        /// credentials or points assigned to it
        /// </summary>
        /// <param name="pId"></param>
        [OperationContract]
        [FaultContract(typeof (ErrorInfo))]
        void DeleteOfflineAccessGroup(EntityPersistentId pId);

        /// <summary>
        /// FetchOfflineAccessGroups
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<EntitySummary<OfflineAccessGroup>> FetchOfflineAccessGroups();

        /// <summary>
        /// FetchOfflineAccessGroupsForDoor
        /// </summary>
        /// <param name="pDeviceDbId"></param>
        /// <param name="pDoorNumber"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<EntitySummary<OfflineAccessGroup>> FetchOfflineAccessGroupsForDoor(int pDeviceDbId, int pDoorNumber);

        /// <summary>
        /// FetchOfflineAccessGroupsForDevice
        /// </summary>
        /// <param name="pDeviceDbId"></param> 
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IOfflineAccessGroupCollection FetchOfflineAccessGroupsForDevice(int pDeviceDbId);

        /// <summary>
        /// FetchOfflineAccessGroupsForPoint
        /// </summary>
        /// <param name="pPointId"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IOfflineAccessGroupCollection FetchOfflineAccessGroupsForPoint(int pPointId);

        /// <summary>
        /// FetchOfflineAccessGroup
        /// </summary>
        /// <param name="pOAGRef"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        EntitySummary<OfflineAccessGroup> FetchOfflineAccessGroup(IEntityReference<OfflineAccessGroup> pOAGRef);


        /// <summary>
        /// FetchDefaultOfflineAccessGroup
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        OfflineAccessGroup FetchDefaultOfflineAccessGroup();
    
        /// <summary>
        /// FetchEvidenceHoldersInOfflineAccessGroup
        /// </summary>
        /// <param name="pOAGRef"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<EvidenceHolderSummary> FetchEvidenceHoldersInOfflineAccessGroup(IEntityReference<OfflineAccessGroup> pOAGRef);

        
        /// <summary>
        /// FetchCredentialsInOfflineAccessGroup
        /// </summary>
        /// <param name="pOAGRef"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<CredentialSummary> FetchCredentialsInOfflineAccessGroup(IEntityReference<OfflineAccessGroup> pOAGRef);


        /// <summary>
        /// FetchCredentialsForDevice
        /// </summary>
        /// <param name="pDeviceRef"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<CredentialSummary> FetchCredentialsForDevice(IEntityReference<LogicalDevice> pDeviceRef);


        /// <summary>
        /// GetOfflineAccessGroupsSummaryData
        /// </summary>
        /// <param name="pQueryParams"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        OfflineAccessGroupSummary GetOfflineAccessGroupsSummaryData(QueryParam pQueryParams);



        /// <summary>
        /// FetchMaximumCredentialCountInOfflineAccessGroup
        /// </summary>
        /// <param name="pOAGRef"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        EntitySummaryResponse<LogicalDevice> FetchMaximumCredentialCountInOfflineAccessGroup(IEntityReference<OfflineAccessGroup> pOAGRef);
        
        /// <summary>
        /// HasUnavailableAccessPoints
        /// </summary>
        /// <param name="pOAGRef"></param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool HasUnavailableAccessPoints(IEntityReference<OfflineAccessGroup> pOAGRef);
   }
}
