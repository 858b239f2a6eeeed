/*
 * Declares the duplex WCF contract that subscribes a client to notifications about controller
 * configuration, areas, access points, entity status and access events. It also asks for activity
 * status and unit memory usage. Every call is one-way, and answers flow back through
 * IControllerRequestCallback.
 */
using System.ServiceModel;
using EntityModelFoundation;
using SiPass.Entities;
using Si.Entities.Legacy;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Known types cover the point, area, floor and interlocking entities and the legacy and
    /// universal id and revision types. These can arrive as the polymorphic IEntity, Reader or
    /// EntityPersistentId arguments below.
    /// </summary>
    [ServiceKnownType(typeof(UniversalPersistentId))]
    [ServiceKnownType(typeof(UniversalRevision))]
    [ServiceKnownType(typeof(VirtualFlag))]
    [ServiceKnownType(typeof(VirtualCounter))]
    [ServiceKnownType(typeof(VirtualTimer))]
    [ServiceKnownType(typeof(Input))]
    [ServiceKnownType(typeof(Output))]
    [ServiceKnownType(typeof(Reader))]
    [ServiceKnownType(typeof(ApbArea))]
    [ServiceKnownType(typeof(Floor))]
    [ServiceKnownType(typeof(DoorInterlockingSet))]
    [ServiceKnownType(typeof(Si.Entities.SintonyInput))]
    [ServiceKnownType(typeof(Si.Entities.SpcInput))]
    [ServiceKnownType(typeof(SiLegacyPersistentId))]
    [ServiceKnownType(typeof(SiPassLegacyPointPersistentId))]
    [ServiceKnownType(typeof(SiLegacyRevision))]
    [ServiceKnownType(typeof(SiLegacyAlarmStatesPersistentId))]
    [ServiceContract(CallbackContract = typeof(IControllerRequestCallback))]
    [WebServiceDuplex(RelativePath = "/SiPass/Duplex/ControllerRequest")]
    public interface IDuplexControllerRequestService
    {
        /// <summary>
        /// In WCF, one-way operations must return void. Subscription results and later
        /// notifications reach the client only through IControllerRequestCallback.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SubscribeToConfigNotifications(int pUnitId, int pInterlockId);

        [OperationContract(IsOneWay = true)]
        void SubscribeToAreaDataNotifications(int pUnitId, int pAreaId);

        [OperationContract(IsOneWay = true)]
        void SubscribeToAreaOccupancyDataNotifications(int pUnitId, int pAreaId);

        [OperationContract(IsOneWay = true)]
        void SubscribeToAreaUserDataNotifications(int pUnitId, int pAreaId);

        /// <summary>
        /// An access point is addressed by unit id, FLN number, device number and point number. The
        /// FLN and device numbers are bytes, so they must fit in 0 to 255.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SubscribeToAccessPointDataNotifications(int pUnitId, byte pFlnNumber, byte pDeviceNumber, int pPointNumber);

        /// <summary>
        /// Asks for the status of one activity, identified by unit id and persistent id, instead of
        /// subscribing to it.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void GetActivityStatus(int unitId, EntityPersistentId activityPersistentId);

        /// <summary>
        /// Takes any IEntity, so the runtime type of the entity must be among the known types above
        /// to serialize.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SubscribeToEntityStatusNotifications(EntityModelFoundation.IEntity pEntity);

        [OperationContract(IsOneWay = true)]
        void SubscribeToAccessEventStatusNotifications(Reader pEntity);

        [OperationContract(IsOneWay = true)]
        void GetUnitMemoryUsage(int pUnitId);
    }
}
