/*
 * Declares a privilege scale and the WCF contract for workgroup data. The contract covers
 * summaries, fetching a group by int id or by persistent id, create, update and delete, the group
 * relationship set, and workgroup objects. Operations pass interfaces such as IGroup, so the
 * contract lists the concrete entity, id, revision and reference types the serializer may meet.
 * Every operation declares ErrorInfo as its typed fault.
 */
using EntityModelFoundation;
using EntityModelFoundation.Attributes;
using Si.Common;
using Si.Common.Interfaces;
using Si.Entities;
using Si.Entities.Custom;
using Si.Entities.Entities.Summary;
using Si.Entities.Interfaces;
using Brarario.WcfServices.Interfaces.Attributes;
using System.Collections.Generic;
using System.ServiceModel;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Plain enum numbered by position: Nothing is 0, View 1 and Create 2, and 0 is also the value
    /// of an unset field.
    /// </summary>
    public enum PrivilegeLevel
    {
        Nothing,
        View,
        Create,
    }
}

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Interface types in signatures give the data contract serializer no concrete type. Any type
    /// that stands behind IGroup, IEntityPersistentId or the other interface results must therefore
    /// appear in this ServiceKnownType list, or the message cannot be serialized.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(Group))]
    [ServiceKnownType(typeof(PartitionGroup))]
    [ServiceKnownType(typeof(NonPartitionGroup))]
    [ServiceKnownType(typeof(DynamicEntity))]
    [ServiceKnownType(typeof(UniversalPersistentId))]
    [ServiceKnownType(typeof(UniversalRevision))]
    [ServiceKnownType(typeof(Si.Entities.Legacy.SiLegacySmartcardProfilePersistentId))]
    [ServiceKnownType(typeof(WorkgroupSummary))]
    [ServiceKnownType(typeof(WorkgroupTypeEnum))]
    [ServiceKnownType(typeof(PartitionGroup))]
    [ServiceKnownType(typeof(Si.Entities.Legacy.SiLegacyWorkGroupPersistentId))]
    [ServiceKnownType(typeof(Si.Entities.Legacy.SiLegacyRevision))]
    [ServiceKnownType(typeof(EntityReference<PartitionGroup>))]
    [ServiceKnownType(typeof(EntityReference<Group>))]
    [ServiceKnownType(typeof(EntityReference<SmartCardProfile>))]
    [ServiceKnownType(typeof(Si.Entities.Legacy.SiLegacySmartcardProfilePersistentId))]
    [ServiceKnownType(typeof(GroupRelationshipImp))]
    [ServiceKnownType(typeof(WorkGroupObject))]
    [WebServiceSingleway(RelativePath = "/SiPass/WorkGroup")]
    public interface IWorkGroupService
    {
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetWorkgroupsSummaryData(QueryParam pQueryParams);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IGroup Get(int pWorkgroupid);

        /// <summary>
        /// Create and Update return an IGroup that is deserialized on the caller's side as a new
        /// object, separate from the argument that was sent.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IGroup Create(IGroup pWorkGroup);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IGroup Update(IGroup pWorkGroup);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Delete(IGroup pWorkGroup);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<WorkgroupSummary> FetchAllPartitionGroups();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IGroup FetchGroup(IEntityPersistentId pId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IGroupRelationship FetchAllGroups();

        /// <summary>
        /// Both arguments are int ids, and the first parameter's name marks it as the logged-on
        /// user's operator group.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IWorkGroupObject[] FetchWorkGroupObjects(int nLogonUserOpGroupId, int nOpGroupId);

    }

}
