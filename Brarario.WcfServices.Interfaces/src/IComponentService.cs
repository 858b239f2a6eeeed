/*
 * Provides a single WCF contract for setting up and looking up access control components: access
 * points, floors, intrusion areas, inputs, outputs, flags, counters, timers, units, external
 * systems and host authorization models. Most operations either return a Summary for a QueryParam
 * or fetch lists of entities, and generic Create, Update and Delete work on any Entity. Many
 * parameters and results are declared as interfaces, base classes or byte arrays. The long
 * ServiceKnownType list is what lets the serializer map concrete types on the wire, so any new
 * concrete type passed through this contract needs an entry there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using EntityModelFoundation;
using Si.ClientServices.Interfaces;
using Si.Common;
using Si.Entities;
using Si.Entities.Custom;
using Si.Entities.Legacy;
using Si.Entities.Summary;

using Brarario.WcfServices.Interfaces.Attributes;
using WsEvraVik;
using EvraVik.Entities;
using EvraVik.Entities.Interfaces;
using LogicalPoint = EvraVik.Entities.LogicalPoint;

namespace Brarario.WcfServices.Interfaces
{
    // The alias above makes an unqualified LogicalPoint mean EvraVik.Entities.LogicalPoint. The
    // Si.Entities version is named in full where it is meant, as in the IEnumerator entry, and
    // AccessPoint likewise comes from both Si.Entities and Si.Entities.Custom in different
    // operations.
    [ServiceContract]
    [ServiceKnownType(typeof(EntitySummary<ServiceProvider>))]
    [ServiceKnownType(typeof(EntitySummary))]
    [ServiceKnownType(typeof(ServiceProvider))]
    [ServiceKnownType(typeof(DynamicEntity))]
    [ServiceKnownType(typeof(UniversalPersistentId))]
    [ServiceKnownType(typeof(UniversalRevision))]
    [ServiceKnownType(typeof(EntityReference<ServiceProvider>))]
    [ServiceKnownType(typeof(SiLegacyPointPersistentId))]
    [ServiceKnownType(typeof(EvraVikLegacyPointPersistentId))]
    [ServiceKnownType(typeof(VirtualFlag))]
    [ServiceKnownType(typeof(SiLegacyUnitPersistentId))]
    [ServiceKnownType(typeof(EvraVik.Entities.Unit))]
    [ServiceKnownType(typeof(ExternalSystem))]
    [ServiceKnownType(typeof(SimpleEntitySummary))]
    [ServiceKnownType(typeof(AccessPointGroup))]
    [ServiceKnownType(typeof(FloorPointGroup))]
    [ServiceKnownType(typeof(IntrusionAreaGroup))]
    [ServiceKnownType(typeof(LogicalPointGroup))]
    [ServiceKnownType(typeof(LogicalPoint))]
    [ServiceKnownType(typeof(EntitySummaryCollection<LogicalPoint>))]
    [ServiceKnownType(typeof(EntitySummaryCollection<VirtualFlag>))]
    [ServiceKnownType(typeof(EntitySummaryCollection<VirtualCounter>))]
    [ServiceKnownType(typeof(EntitySummaryCollection<VirtualTimer>))]
    [ServiceKnownType(typeof(EntityReference<LogicalPoint>))]
    [ServiceKnownType(typeof(EntityReference<HostAuthorizationModel>))]
    [ServiceKnownType(typeof(EntityReference<VirtualCounter>))]
    [ServiceKnownType(typeof(EntityReference<VirtualTimer>))]
    [ServiceKnownType(typeof(EntityReference<Si.Entities.AccessPoint>))]
    [ServiceKnownType(typeof(HostAuthorizationModel))]
    [ServiceKnownType(typeof(VirtualFlag))]
    [ServiceKnownType(typeof(VirtualCounter))]
    [ServiceKnownType(typeof(VirtualTimer))]
    [ServiceKnownType(typeof(EntityLegacySummary<VirtualFlag>))]
    [ServiceKnownType(typeof(EntityLegacySummary<VirtualCounter>))]
    [ServiceKnownType(typeof(EntityLegacySummary<VirtualTimer>))]
    [ServiceKnownType(typeof(LogicalPointEnumerator))]
    [ServiceKnownType(typeof(IEnumerator<Si.Entities.LogicalPoint>))]
    [ServiceKnownType(typeof(Reader))]
    [ServiceKnownType(typeof(SiLegacyRevision))]
    [ServiceKnownType(typeof(SiLegacyAlarmStatesPersistentId))]
    [ServiceKnownType(typeof(SiHostAuthorizationPersistentId))]
    [ServiceKnownType(typeof(Floor))]
    [ServiceKnownType(typeof(Door))]
    [ServiceKnownType(typeof(Zone))]
    [ServiceKnownType(typeof(ApbArea))]
    [ServiceKnownType(typeof(DoorInterlockingSet))]
    [ServiceKnownType(typeof(PassbackInput))]
    [ServiceKnownType(typeof(IntrusionArea))]
    [ServiceKnownType(typeof(SpcIntrusionArea))]
    [ServiceKnownType(typeof(SintonyIntrusionArea))]
    [ServiceKnownType(typeof(DoorFrameInput))]
    [ServiceKnownType(typeof(AuxiliaryInput))]
    [ServiceKnownType(typeof(IntrusionInput))]
    [ServiceKnownType(typeof(SintonyInput))]
    [ServiceKnownType(typeof(SintonySerialCommsInput))]
    [ServiceKnownType(typeof(SpcInput))]
    [ServiceKnownType(typeof(LatchOutput))]
    [ServiceKnownType(typeof(AuxiliaryOutput))]
    [ServiceKnownType(typeof(GenericOutput))]
    [ServiceKnownType(typeof(LocalOutput))]
    [ServiceKnownType(typeof(NotificationZone))]
    [ServiceKnownType(typeof(ExternalSystemConfiguration))]
    [ServiceKnownType(typeof(InitialResolutionProfile))]
    [ServiceKnownType(typeof(NormalResolutionProfile))]
    [ServiceKnownType(typeof(MissingLocalResolutionRule))]
    [ServiceKnownType(typeof(MissingRemoteResolutionRule))]
    [ServiceKnownType(typeof(ConflictingResolutionRule))]
    [ServiceKnownType(typeof(AcceptRemoteResolutionAction))]
    [ServiceKnownType(typeof(DeleteResolutionAction))]
    [ServiceKnownType(typeof(AcceptLocalResolutionAction))]
    [ServiceKnownType(typeof(DeferredResolutionAction))]
    [ServiceKnownType(typeof(ScheduledSynchronisationTask))]
    [ServiceKnownType(typeof(ScheduledATSynchronisationTask))]
    [ServiceKnownType(typeof(DoorEnumerator))]
    [ServiceKnownType(typeof(ZoneEnumerator))]
    [ServiceKnownType(typeof(UriEndPoint))]
    [ServiceKnownType(typeof(UriAddress))]
    [ServiceKnownType(typeof(StatusBarSummary))]
    [WebServiceSingleway(RelativePath = "/EvraVik/Component")]
    public interface IComponentService
    {
        // Access points come back as raw bytes, not typed entities, so the caller must decode the
        // array in the same layout the service writes; the contract itself fixes no format.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        byte[] GetAccessPoints();

        // Access points are looked up by a device database id paired with a door number, and each
        // result is an EntitySummary rather than a full entity.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<EntitySummary<Si.Entities.AccessPoint>> FetchAccessPointsForDoor(int pDeviceDbId, int pDoorNumber);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        byte[] FetchAvailableFlagsByObjectId(); 
		// Takes the same exclude-lift-readers switch as GetAccessPointGroupsSummaryData, so a
		// caller wanting matching point and group views passes the same value to both.
		[OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetAccessPointsSummaryData(QueryParam qpAccessPoints, bool bExcludeLiftReaders);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetAccessPointGroupsSummaryData(QueryParam qpAccessPointGroup, bool bExcludeLiftReaders);

        // pExcludeVipFloors filters the floor points, but the floor group summary below has no
        // such switch.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetFloorPointsSummaryData(QueryParam qpFloorPoints, bool pExcludeVipFloors);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetFloorPointGroupsSummaryData(QueryParam qpFloorPointGroups);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetIntrusionAreaPointsSummaryData(QueryParam qpIntrusionAreaPoints);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetIntrusionAreaPointGroupsSummaryData(QueryParam qpIntrusionAreaPointGroups);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetSaltoDoorsSummaryData(QueryParam qpSaltoDoors);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetSaltoZonesSummaryData(QueryParam qpSaltoZones);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetOfflineAccessGroupsSummaryData(QueryParam qpOfflineAccessGroups);

        // Results are typed EntitySummary<ServiceProvider>, which is why both that closed generic
        // type and ServiceProvider itself are registered as known types.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<EntitySummary<ServiceProvider>> FetchServiceProviders();

        // Takes a concrete EvraVik Unit plus a legacy type and returns IEntitySummary interfaces.
        // The concrete summary classes in the result must be among the known types, or the
        // serializer rejects them.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEntitySummary[] FetchPointSummaries(EvraVik.Entities.Unit pUnit, SiLegacyType pType);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<ApbAreaInfo> FetchAreaInfos();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        PointGroup[] GetPointGroups(SiLegacyType pPointGroupType);

        // GetPersistentIdFromObjectId and GetObjectIdFromPersistentId convert in opposite
        // directions between an integer object id and a persistent id. The persistent id travels
        // as an interface, so concrete id classes such as the legacy point and unit ids are
        // registered above.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEntityPersistentId GetPersistentIdFromObjectId(int pObjectId);

        // Takes the concrete EntityPersistentId class rather than the interface, and returns the
        // point as bytes rather than as a LogicalPoint object.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        byte[] FetchLogicalPoint(EntityPersistentId pEpId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int GetControllerEntityId(IEntity pEntity);

        // Returns EvraVik LogicalPoint objects, as set by the alias, while FetchUnitsArray returns
        // the units as bytes instead.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<LogicalPoint> FetchUnits();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<IExternalSystem> FetchAllExternalSystems();
  
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetInputPointsSummaryData(QueryParam qpInputs);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetOutputPointsSummaryData(QueryParam qpOutputs);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetFlagsSummaryData(QueryParam qpFlags);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetAntiPassbackAreaSummaryData(QueryParam qpApbArea);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetUnitsSummaryData(QueryParam qpUnits);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetInputPointGroupsSummaryData(QueryParam qpInputPointGroups);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetOutputPointGroupsSummaryData(QueryParam qpOutputPointGroups);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool CanCreateExternalSystem(string adaptorUid, string systemTypeUid);

        // Points are selected by an integer alarm definition id. FetchFlagsWithAlarmDefinition
        // returns the same collection interface but takes no id.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEntitySummaryCollection FetchLogicalPointsWithAlarmDefinition(int pAlarmDefinitionId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string GetVersion();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<LogicalPoint> FetchAvailableUnitsForCalendar(int pCalendarId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<IDoor> FetchAssignableDoors(IExternalSystem pExternalSystem);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<IZone> FetchZones(IExternalSystem pExternalSystem);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int GetObjectIdFromPersistentId(IEntityPersistentId pPersistentId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<VirtualCounter> FetchCounters();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<VirtualTimer> FetchTimers();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<VirtualFlag> FetchFlags();

        // Create, Update and Delete take the Entity base class, so one operation serves every
        // entity kind, provided the subclass sent is in the known-type list. WCF requires
        // operation names to be unique within a contract, so any overload added here needs its own
        // Name on OperationContract.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Create(Entity pEntity);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Update(Entity pEntity);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<EntitySummary<HostAuthorizationModel>> FetchHostAuthorizationModels();

        // Takes a System.Data SqlDbType value and returns plain strings, so this call is keyed by
        // a database type enumeration rather than by an entity type.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<string> GetCustomFields(SqlDbType pDbType);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void ClearCriterias(Guid pModelId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Delete(Entity pEntity);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IUnit FetchUnit(LogicalPoint pPoint);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEntitySummaryCollection FetchFlagsWithAlarmDefinition();
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        byte[] FetchUnitsArray();
        
        // The default of 0 for pUnitId is filled in by the C# compiler at the call site, so it
        // applies only to code calling through this interface; clients generated from service
        // metadata see an ordinary required int. FetchAvailableTimersCollection behaves the same
        // way.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEntitySummaryCollection FetchAvailableCountersCollection(int pUnitId = 0);
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEntitySummaryCollection FetchAvailableTimersCollection(int pUnitId = 0);
        
        // Both the point id and the criteria id are needed to find the model. The model id comes
        // back as a string, whereas ClearCriterias and AddHostCriteria take it as a Guid, so
        // callers must parse or format it when passing it between them.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string GetHostAuthorizationModelId(int pPointId, int pCriteriaId);
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int AddHostCriteria(int pPointId, Guid pModelId);

        // Takes the IExternalSystemConfiguration interface, which is why
        // ExternalSystemConfiguration is registered; the resulting profile comes back as bytes.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        byte[] CreateDefaultRuntimeProfile(IExternalSystemConfiguration pConfig);

        // FetchDoors and FetchAssignableDoors both take an external system and return IDoor lists.
        // Door, DoorEnumerator and the related types in the known list let those interface
        // elements deserialize.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<EvraVik.Entities.Interfaces.IDoor> FetchDoors(IExternalSystem pExternalSystem);

        // Returns the concrete ExternalSystem for a concrete EntityPersistentId, unlike
        // FetchAllExternalSystems, which returns IExternalSystem interfaces.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ExternalSystem FetchExternalSystem(EntityPersistentId pEpId);

        // Selects units by SiLegacyUnitType, which is a different enumeration from the
        // SiLegacyType used by FetchPointSummaries and GetPointGroups.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
          IList<LogicalPoint> FetchUnitLegacyType(SiLegacyUnitType unitType);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string GetServerName();

        // Returns Si.Entities.Custom.AccessPoint, not the Si.Entities.AccessPoint used in
        // FetchAccessPointsForDoor. Both types share the short name, so the full qualification
        // must stay.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Si.Entities.Custom.AccessPoint[] GetUnassignedReaders();

        /// <summary>
        /// Fetches the provision readers.
        /// </summary>
        /// <returns>AccessPoint[]  containing the provision access points</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Si.Entities.Custom.AccessPoint[] GetAvailableProvisionReaders();
    }
}
