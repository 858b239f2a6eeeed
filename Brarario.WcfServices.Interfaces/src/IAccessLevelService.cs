/*
 * WCF contract for creating, updating, deleting and querying access levels in full and concise
 * forms, including by access group id, and for summary data driven by a QueryParam.
 * WebServiceSingleway exposes it over https on the main port under /EvraVik/AccessLevelService.
 * The known types are the concrete point and area classes an AccessLevel may carry.
 */
using System.ServiceModel;
using Brarario.Entities.Custom;
using Brarario.WcfServices.Interfaces.Attributes;
using Brarario.Common;
using WsEvraVik;

namespace Brarario.WcfServices.Interfaces {
    [ServiceContract]
    [ServiceKnownType(typeof(AccessPoint))]
    [ServiceKnownType(typeof(FloorPoint))]
    [ServiceKnownType(typeof(AccessPointGroup))]
    [ServiceKnownType(typeof(FloorPointGroup))]
    [ServiceKnownType(typeof(IntrusionArea))]
    [ServiceKnownType(typeof(IntrusionAreaGroup))]
    [ServiceKnownType(typeof(LogicalPoint))]
    [ServiceKnownType(typeof(LogicalPointGroup))]

    [WebServiceSingleway(RelativePath = "/EvraVik/AccessLevelService")]
    public interface IAccessLevelService {
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AccessLevel Create(AccessLevel pAccessLevel);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AccessLevel Update(AccessLevel pAccessLevel);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Delete(AccessLevel pAccessLevel);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AccessLevel GetAccessLevel(int pAccessLevelId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ConciseAccessLevel GetConciseAccessLevel(int pAccessLevelId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AccessLevel[] GetAccessLevels();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ConciseAccessLevel[] GetConciseAccessLevels();

        /// <summary>
        /// WCF needs a unique name per operation, so this overload of GetAccessLevels is published
        /// as GetAccessLevelsByAccessGroupId, and clients call it by that name.
        /// </summary>
        [OperationContract(Name = "GetAccessLevelsByAccessGroupId")]
        [FaultContract(typeof(ErrorInfo))]
        AccessLevel[] GetAccessLevels(int pAccessGroupId);

        /// <summary>
        /// The concise overload is renamed the same way.
        /// </summary>
        [OperationContract(Name = "GetConciseAccessLevelsByAccessGroupId")]
        [FaultContract(typeof(ErrorInfo))]
        ConciseAccessLevel[] GetConciseAccessLevels(int pAccessGroupId);

        /// <summary>
        /// The flag leaves external systems out, and the Count variant returns the same
        /// AccessLevelSummary type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AccessLevelSummary GetAccessLevelsSummaryData(QueryParam pQueryParams, bool pExcludeExternalSystems);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AccessLevelSummary GetAccessLevelsSummaryDataCount(QueryParam pQueryParams, bool pExcludeExternalSystems);
    }
}
