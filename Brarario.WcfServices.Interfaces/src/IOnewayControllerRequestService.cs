/*
 * Declares the WCF contract at /SiPass/ControllerRequest/Oneway through which a client cancels
 * entity status notification subscriptions. The known-type list lets the serializer accept, as the
 * IEntity argument, any of the listed concrete entities: virtual flags, counters and timers,
 * inputs, outputs, readers, APB areas, floors, door interlocking sets, Sintony and SPC inputs. It
 * also covers the legacy persistent id and revision types.
 */
using EntityModelFoundation;
using Si.Entities.Legacy;
using WsSiPass;
using System.ServiceModel;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    ///<summary> interface for a service that does One way requests to controllers.
    /// </summary>
    [WebServiceSingleway(RelativePath = "/SiPass/ControllerRequest/Oneway"),
    ServiceKnownType(typeof(UniversalPersistentId)),
    ServiceKnownType(typeof(UniversalRevision)),
    ServiceKnownType(typeof(SiPass.Entities.VirtualFlag)),
    ServiceKnownType(typeof(SiPass.Entities.VirtualCounter)),
    ServiceKnownType(typeof(SiPass.Entities.VirtualTimer)),
    ServiceKnownType(typeof(SiPass.Entities.Input)),
    ServiceKnownType(typeof(SiPass.Entities.Output)),
    ServiceKnownType(typeof(SiPass.Entities.Reader)),
    ServiceKnownType(typeof(SiPass.Entities.ApbArea)),
    ServiceKnownType(typeof(SiPass.Entities.Floor)),
    ServiceKnownType(typeof(SiPass.Entities.DoorInterlockingSet)),
    ServiceKnownType(typeof(Si.Entities.SintonyInput)),
    ServiceKnownType(typeof(Si.Entities.SpcInput)),
    ServiceKnownType(typeof(Si.Entities.Legacy.SiLegacyPersistentId)),
    ServiceKnownType(typeof(Si.Entities.Legacy.SiPassLegacyPointPersistentId)),
    ServiceKnownType(typeof(Si.Entities.Legacy.SiLegacyRevision)),
    ServiceKnownType(typeof(Si.Entities.Legacy.SiLegacyAlarmStatesPersistentId))]
    [ServiceContract]
    public interface IOnewayControllerRequestService
   {
        /// <summary>
        /// Failures reach the caller as an ErrorInfo fault, and pEntity must be one of the known
        /// types above for it to serialize.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void UnsubscribeFromEntityStatusNotifications(IEntity pEntity, int pSubscriptionTokenId);
    }
}
