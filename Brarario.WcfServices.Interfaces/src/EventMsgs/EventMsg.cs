/*
 * Root data contract for every message on the event channel. It has no members, so each subclass
 * carries its own payload and the runtime type is what tells one message from another. The
 * KnownType list tells DataContractSerializer which derived types may appear where EventMsg is
 * declared. A derived type missing from the list fails with a SerializationException, so any new
 * message class must be added here, including ones that derive indirectly, such as the Alarm
 * messages through AlarmEventMsg.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    [KnownType(typeof(MessageQueueEventMsg))]
    [KnownType(typeof(SitePlanCompleteInitialiseEventMsg))]
    [KnownType(typeof(SitePlanAlarmClassChangedEventMsg))]
    [KnownType(typeof(SitePlanRemoveAlarmWarningEventMsg))]
    [KnownType(typeof(SitePlanDisplayAlarmWarningEventMsg))]   
    [KnownType(typeof(SitePlanPointChangedEventMsg))]
    [KnownType(typeof(SitePlanAlarmChangedEventMsg))]
    [KnownType(typeof(SitePlanStateChangedEventMsg))]
    [KnownType(typeof(SitePlanChangedEventMsg))]
    [KnownType(typeof(SitePlanDrawingChangedEventMsg))]
    [KnownType(typeof(AlarmObjectGroupChangedEventMsg))]   
    [KnownType(typeof(AlarmClassChangedEventMsg))]
    [KnownType(typeof(AlarmPointChangedEventMsg))]
    [KnownType(typeof(AlarmStateChangedEventMsg))]
    [KnownType(typeof(AlarmPlanChangedEventMsg))]
    [KnownType(typeof(AlarmDrawingChangedEventMsg))]
    [KnownType(typeof(AlarmRemoveAlarmWarningEventMsg))]
    [KnownType(typeof(AlarmDisplayAlarmWarningEventMsg))]
    [KnownType(typeof(AlarmEventMsg))]
    [KnownType(typeof(ApbAreaStateChangedEventMsg))]
    [KnownType(typeof(AuditTrailEventMsg))]
    [KnownType(typeof(BussChangedEventMsg))]
    [KnownType(typeof(CounterChangedEventMsg))]
    [KnownType(typeof(DvrOperationEventMsg))]
    [KnownType(typeof(EmployeeChangedEventMsg))]
    [KnownType(typeof(FlagStateChangedEventMsg))]
    [KnownType(typeof(ImageVerificationEventMsg))]
    [KnownType(typeof(PrinterEventMsg))]
    [KnownType(typeof(RestoreEventMsg))]
    [KnownType(typeof(ServerChangedEventMsg))]
    [KnownType(typeof(SitePlanEventMsg))]
    [KnownType(typeof(TimerChangedEventMsg))]
    [KnownType(typeof(WorkgroupChangedEventMsg))]
    [KnownType(typeof(BroadcastHeartBeatEventMsg))]
    [KnownType(typeof(ForceShutdownEventMsg))]
    [KnownType(typeof(StatusBarSummaryEventMsg))]
    public class EventMsg
    {
    }
}
