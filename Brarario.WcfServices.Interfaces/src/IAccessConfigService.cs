/*
 * WCF contract for reading and editing access configuration: restricted resources and their
 * groups, access levels, access groups and time schedules, plus insert, update and delete of
 * entities. Parameters and results are mostly declared as interfaces, so the long ServiceKnownType
 * list names the concrete classes the serializer may meet behind them. WebServiceSingleway exposes
 * it over https on the main port under /EvraVik/AccessConfig.
 */
using System.ServiceModel;
using Brarario.ClientServices.Interfaces;
using Brarario.Entities.Interfaces;
using EntityModelFoundation;
using Brarario.Entities;
using Brarario.Entities.Legacy;
using Brarario.Entities.Summary;
using Brarario.WcfServices.Interfaces.Attributes;
using EvraVik.Entities;
using WsEvraVik;

namespace Brarario.WcfServices.Interfaces {
    // The data contract serializer can rebuild a value behind an interface-typed parameter or
    // result only if its concrete type is listed here, so a new entity class sent through this
    // contract must be added to this list.
    [ServiceContract]
    [ServiceKnownType(typeof(EntityLegacySummary<Brarario.Entities.RestrictedResourceGroup>))]
    [ServiceKnownType(typeof(EntityReference<Brarario.Entities.RestrictedResourceGroup>))]
    [ServiceKnownType(typeof(EntityLegacySummaryCollection))]
    [ServiceKnownType(typeof(SiLegacyRestrictedResourceGroupPersistentId))]
    [ServiceKnownType(typeof(Brarario.Entities.RestrictedResourceGroup))]
    [ServiceKnownType(typeof(EntitySummaryCollection<IRestrictedResource>))]
    [ServiceKnownType(typeof(EntitySummaryCollection<Brarario.Entities.RestrictedResourceGroup>))]
    [ServiceKnownType(typeof(EntityLegacySummaryCollection))]
    [ServiceKnownType(typeof(EntityReference<Brarario.Entities.RestrictedResourceGroup>))]
    [ServiceKnownType(typeof(EntityReference<IRestrictedResource>))]

    [ServiceKnownType(typeof(UniversalPersistentId))]
    [ServiceKnownType(typeof(EntitySummary))]
    [ServiceKnownType(typeof(EntitySummary<EvraVik.Entities.RestrictedResourceGroup>))]
    [ServiceKnownType(typeof(EntityTransientId))]

    [ServiceKnownType(typeof(EntityRelationshipBehaviour))]
    [ServiceKnownType(typeof(SiLegacyRevision))]

    [ServiceKnownType(typeof(EntitySummary))]
    [ServiceKnownType(typeof(EntitySummary<IRestrictedResource>))]
    [ServiceKnownType(typeof(ExternalSystem))]
    [ServiceKnownType(typeof(Activity))]
    [ServiceKnownType(typeof(Door))]
    [ServiceKnownType(typeof(Floor))]
    [ServiceKnownType(typeof(FloorGroup))]
    [ServiceKnownType(typeof(Reader))]
    [ServiceKnownType(typeof(ReaderGroup))]
    [ServiceKnownType(typeof(VirtualPoint))]
    [ServiceKnownType(typeof(Zone))]
    [ServiceKnownType(typeof(ZoneGroup))]
    [ServiceKnownType(typeof(UniversalRevision))]

    [ServiceKnownType(typeof(EntityLegacySummary<EvraVik.Entities.RestrictedResourceGroup>))]
    [ServiceKnownType(typeof(EntityLegacySummary<IRestrictedResource>))]
    [ServiceKnownType(typeof(EntityRelationshipBehaviour))]
    [ServiceKnownType(typeof(Entity))]
    [ServiceKnownType(typeof(SiLegacyType))]
    [ServiceKnownType(typeof(SiLegacyAccessLevelPersistentId))]
    [ServiceKnownType(typeof(Brarario.Entities.AccessLevel))]
    [ServiceKnownType(typeof(Brarario.Entities.AccessGroup))]
    [ServiceKnownType(typeof(SiLegacyAccessGroupPersistentId))]
    [ServiceKnownType(typeof(Brarario.Entities.TimeSchedule))]
    [ServiceKnownType(typeof(SiLegacyTimeSchedulePersistentId))]

    [WebServiceSingleway(RelativePath = "/EvraVik/AccessConfig")]
    public interface IAccessConfigService {
        // Takes no filter argument and returns a summary collection of restricted resources.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEntitySummaryCollection FetchRestrictedResources();

        // The explicit Name fixes this operation's wire name; the string argument names the entity
        // type, and legacy summaries come back.
        [OperationContract(Name = "FetchRestrictedResources_2")]
        [FaultContract(typeof(ErrorInfo))]
        IEntityLegacySummaryCollection FetchRestrictedResources_2(string pEntityTypeName);

        // Returns full entities rather than summaries.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEntityCollection FetchRestrictedResourceEntities();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEntityLegacySummaryCollection FetchRestrictedResourceGroups();

        // Takes an access level id; the explicit Name keeps its wire name distinct from the
        // parameterless operation.
        [OperationContract(Name = "FetchRestrictedResourceGroups_2")]
        [FaultContract(typeof(ErrorInfo))]
        IEntityLegacySummaryCollection FetchRestrictedResourceGroups_2(IEntityPersistentId pAccessLevelId);

        // Takes an access level id and returns a legacy summary collection.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEntityLegacySummaryCollection FetchRestrictedResourcesExcludingExternalSystem(IEntityPersistentId pAccessLevelId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IRestrictedResourceGroup CreateNewRestrictedResourceGroup(IEntityPersistentId pRestrictedResourceGroupId);

        // Insert, Update and Delete take any IEntity, so the concrete entity must be one of the
        // known types registered above.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Insert(IEntity pEntity);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Update(IEntity pEntity);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Delete(IEntity pEntity);

        // Takes a whole group object rather than an id.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEntitySummaryCollection FetchEntitySummaries(IRestrictedResourceGroup pGroup);

        // Each of these three fetches one entity by persistent id; AccessLevel, AccessGroup and
        // TimeSchedule are registered as known types above.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IAccessLevel FetchAccessLevel(IEntityPersistentId pAccessLevelId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IAccessGroup FetchAccessGroup(IEntityPersistentId pAccessGroupId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ITimeSchedule FetchTimeSchedule(IEntityPersistentId pTimeScheduleId);
    }
}
