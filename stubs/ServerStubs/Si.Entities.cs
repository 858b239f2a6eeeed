// Stands in for the server product's library Si.Entities, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace Si.Entities
{
    public class AcceptLocalResolutionAction { }
    public class AcceptRemoteResolutionAction { }
    public class AccessPoint { }
    public class AlarmEvent { }
    public class AlarmInformation { }
    public class AlarmQueryResult { }
    public class AlarmSummary { }
    public class ApbArea { }
    public class ApbAreaInfo { }
    public class AuxiliaryInput { }
    public class AuxiliaryOutput { }
    public class Bank { }
    public class BinaryPropertyType { }
    public class Block { }
    public class Calendar { }
    public class CardCredential { }
    public class CCTVCommandSet { }
    public class CCTVCommandSetLink { }
    public class CCTVCommandSetMain { }
    public class CompositeCredential { }
    public class ConciseCredential { }
    public class ConflictingResolutionRule { }
    public class CreatePermission { }
    public class DeferredResolutionAction { }
    public class DeletePermission { }
    public class DeleteResolutionAction { }
    public class DesfireAID { }
    public class DesfireEV1SmartCard { }
    public class DesfireFID { }
    public class DoorEnumerator { }
    public class DoorFrameInput { }
    public class DoorInterlockingSet { }
    public class Elevator { }
    public enum ElevatorControllerType { }
    public class ElevatorCop { }
    public class EmailNotificationParams { }
    public enum EmployeeImageTypeEnum { }
    public class EvidenceHolder { }
    public class ExchangeNotificationParams { }
    public class ExternalSystemConfiguration { }
    public class GenericOutput { }
    public class Group { }
    public class GroupRelationshipImp { }
    public class HostAuthorizationModel { }
    public interface IExternalSystem { }
    public class InitialResolutionProfile { }
    public class IntrusionInput { }
    public class LatchOutput { }
    public class LocalOutput { }
    public class LogicalDevice { }
    public class LogicalPoint { }
    public class LogicalPointEnumerator { }
    public class ManualCommandDetail { }
    public class ManualCommandDevice { }
    public class ManualCommandPoint { }
    public class ManualCommandSummaryData { }
    public class ManualCommandUnit { }
    public class Mifare4KSmartCard { }
    public class MissingLocalResolutionRule { }
    public class MissingRemoteResolutionRule { }
    public class ModemUnit { }
    public class NonPartitionGroup { }
    public class NormalResolutionProfile { }
    public class NotificationZone { }
    public class OfflineAccessGroup { }
    public class OfflineAccessGroupCollection { }
    public class OperatorPermissionGroup { }
    public class PartitionGroup { }
    public class PassbackInput { }
    public class PermissionCheck { }
    public class PermissionCheckList { }
    public class PermissionCheckResult { }
    public class PermissionCheckResultList { }
    public class PermissionGroup { }
    public class PermissionGroupListImpl { }
    public class PINCredential { }
    public class PointGroup { }
    public class RecurringVenueBooking { }
    public class RimReaderPoint { }
    public class ScheduledATSynchronisationTask { }
    public class ScheduledSynchronisationTask { }
    public class Sector { }
    public class ServiceProvider { }
    public class SiAttachmentBox { }
    public class SiButton { }
    public class SiCheckbox { }
    public class SiDateControl { }
    public class SiDropdown { }
    public class SiEditBox { }
    public class SiForm { }
    public class SiGridExBox { }
    public class SiGroupBox { }
    public class SiImageBox { }
    public class SintonyInput { }
    public class SintonyIntrusionArea { }
    public class SintonySerialCommsInput { }
    public class SiStaticBox { }
    public class SmartCardCardholderData { }
    public class SmartCardCardholderInfo { }
    public class SmartCardCustomAccessFormat { }
    public class SmartCardDesfireApplication { }
    public class SmartCardDesfireApplicationData { }
    public class SmartCardDesfireCardNumberFormat { }
    public class SmartCardDesfireCustomDataFormat { }
    public class SmartCardDesfireFile { }
    public class SmartCardDesfireKey { }
    public class SmartCardDesfireKeyMapping { }
    public class SmartCardFileKey { }
    public class SmartCardKey { }
    public class SmartCardProfile { }
    public class SmartCardSectorData { }
    public class SpcInput { }
    public class SpcIntrusionArea { }
    public class StreamData { }
    public class Tile { }
    public class TileGroup { }
    public class TimeAttendenceConfig { }
    public class TimeSchedule { }
    public class UpdatePermission { }
    public class UriAddress { }
    public class UriEndPoint { }
    public class Venue { }
    public class VenueBooking { }
    public class VenueCalendarView { }
    public class ViewPermission { }
    public class WorkGroupObject { }
    public enum WorkgroupTypeEnum { }
    public class ZoneEnumerator { }
}

namespace Si.Entities.Custom
{
    public class AccessPoint { }
    public class BankFloor { }
    public class BankFloorConfiguration { }
    public class ElevatorController { }
    public class FloorDsct { }
    public class FloorLop { }
    public class Summary { }
}

namespace Si.Entities.Custom.Interfaces
{
    public interface IEmailNotificationParams { }
    public interface IExchangeNotificationParams { }
}

namespace Si.Entities.Entities.Summary
{
    public class WorkgroupSummary { }
}

namespace Si.Entities.Interfaces
{
    public interface ICalendar { }
    public interface ICardCredential { }
    public interface ICCTVCommandSet { }
    public interface ICCTVCommandSetLink { }
    public interface ICCTVCommandSetMain { }
    public interface ISmartCardConfiguration { }
    public interface ISmartCardDesfireCardNumberFormat { }
    public interface ISmartCardDesfireCustomDataFormat { }
    public interface ISmartCardDesfireProfile { }
    public interface ISmartCardProfileCollection { }
}

namespace Si.Entities.Legacy
{
    public class EvraVikLegacyPointPersistentId { }
    public class LegacyTimeScheduleReference { }
    public class SiEntityGuidPersistentId { }
    public class SiEntityPersistentId { }
    public class SiHostAuthorizationPersistentId { }
    public class SiLegacyAlarmStatesPersistentId { }
    public class SiLegacyCardCredentialPersistentId { }
    public class SiLegacyCardholderPersistentId { }
    public class SiLegacyCompositeCredentialPersistentId { }
    public class SiLegacyDevicePersistentId { }
    public class SiLegacyFLNPersistentId { }
    public class SiLegacyModemUnitPersistentId { }
    public class SiLegacyObjectGroupPersistentId { }
    public class SiLegacyObjectPersistentId { }
    public class SiLegacyOfflineAccessGroupPersistentId { }
    public class SiLegacyOperatorGroupPersistentId { }
    public class SiLegacyPersistentId { }
    public class SiLegacyPINCredentialPersistentId { }
    public class SiLegacyPointPersistentId { }
    public class SiLegacyRevision { }
    public class SiLegacySmartcardProfilePersistentId { }
    public class SiLegacyTimeSchedulePeriodPersistentId { }
    public class SiLegacyTimeSchedulePersistentId { }
    public class SiLegacyUnitPersistentId { }
    public enum SiLegacyUnitType { }
    public class SiLegacyVenuePersistentId { }
    public class SiLegacyWorkGroupPersistentId { }
    public class SiPassLegacyPointPersistentId { }
}

namespace Si.Entities.SiShell
{
    public class DateTimeFormat { }
    public class FieldMetaData { }
    public class Setting { }
}

namespace Si.Entities.Summary
{
    public class CredentialSummary { }
    public class EntitySummaryResponse<T> { }
    public class EvidenceHolderSummary { }
    public interface IPropertyTypeSummaryCollection { }
    public class OfflineAccessGroupSummary { }
    public class OfflineCredentialSummary { }
    public class PropertyTypeSummary { }
    public class PropertyTypeSummaryCollection { }
    public class StatusBarSummary { }
}
