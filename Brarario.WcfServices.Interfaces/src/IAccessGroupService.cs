/*
 * WCF contract for creating, updating, deleting and querying access groups in full and concise
 * forms, and for summary data driven by a QueryParam. WebServiceSingleway exposes it over https on
 * the main port under /EvraVik/AccessGroup. The known types are the concrete access level and
 * point classes that may travel inside an AccessGroup.
 */
using System.ServiceModel;
using Brarario.Entities.Custom;
using Brarario.WcfServices.Interfaces.Attributes;
using Brarario.Common;
using WsEvraVik;

namespace Brarario.WcfServices.Interfaces {
    [ServiceContract]
    [ServiceKnownType(typeof(ConciseAccessLevel))]
    [ServiceKnownType(typeof(AccessLevel))]
    [ServiceKnownType(typeof(AccessPoint))]
    [ServiceKnownType(typeof(FloorPoint))]
    [ServiceKnownType(typeof(AccessPointGroup))]
    [ServiceKnownType(typeof(FloorPointGroup))]
    [ServiceKnownType(typeof(IntrusionArea))]
    [ServiceKnownType(typeof(IntrusionAreaGroup))]
    [ServiceKnownType(typeof(LogicalPoint))]
    [ServiceKnownType(typeof(LogicalPointGroup))]

    [WebServiceSingleway(RelativePath = "/EvraVik/AccessGroup")]
    public interface IAccessGroupService {
        /// <summary>
        /// Create and Update return the resulting AccessGroup instead of void.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AccessGroup Create(AccessGroup pAccessGroup);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AccessGroup Update(AccessGroup pAccessGroup);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Delete(AccessGroup pAccessGroup);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AccessGroup GetAccessGroup(int pAccessGroupId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ConciseAccessGroup GetConciseAccessGroup(int pAccessGroupId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AccessGroup[] GetAccessGroups();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ConciseAccessGroup[] GetConciseAccessGroups();

        /// <summary>
        /// Both summary operations take the same QueryParam and a flag to leave external systems
        /// out, and the Count variant returns the same AccessGroupSummary type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AccessGroupSummary GetAccessGroupsSummaryData(QueryParam pQueryParams, bool bExcludeExternalSystem);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AccessGroupSummary GetAccessGroupsSummaryDataCount(QueryParam pQueryParams, bool bExcludeExternalSystem);
    }
}
