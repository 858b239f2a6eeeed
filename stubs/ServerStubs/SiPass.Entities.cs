// Stands in for the server product's library SiPass.Entities, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.
using System;

namespace SiPass.Entities
{
    public class AcceptLocalResolutionAction { }
    public class AcceptRemoteResolutionAction { }
    public class AlarmInfoHeader { }
    public class AlarmStateConfig { }
    public class AlarmStateInfo { }
    public class ApbArea { }
    public class BoolPropertyType { }
    public class CardLastUsedInfo { }
    public class CARDTEMPLATE { }
    public class CommandPropertyType { }
    public class ConflictingResolutionRule { }
    public class CT_ITEM { }
    public class DatePropertyType { }
    public class DeferredResolutionAction { }
    public class DeleteResolutionAction { }
    [Serializable] public class DependencyException : System.Exception { }
    public class DoorCollection { }
    public class DoorInterlockingSet { }
    public class DrawingInfo { }
    public enum ElevatorRoleEnum { }
    public class Employee { }
    public class EmployeeField { public enum FieldType { } }
    public class EmployeeFields { }
    public class ExternalSystemConfiguration { }
    public enum FingerIndexEnum { }
    public class Floor { }
    public interface IConciseCredential { }
    public interface IEmployee { }
    public class InitialResolutionProfile { }
    public class Input { }
    public class LookupTableSetType { }
    public class MissingLocalResolutionRule { }
    public class MissingRemoteResolutionRule { }
    public class NormalResolutionProfile { }
    public class NumericPropertyType { }
    public class Output { }
    public class PlanId { }
    public class PropertySetType { }
    public class PropertyType { }
    public class Reader { }
    public class ScheduledATSynchronisationTask { }
    public class ScheduledSynchronisationTask { }
    public class SiLegacyEmployeePersistentId { }
    public class SITE_PLAN { }
    public class SitePlanInfo { }
    public class SitePlanItem { }
    public class SP_ITEM { }
    public class StringPropertyType { }
    public class TableSetType { }
    public class Unit { }
    public class UnitNameCollection { }
    public class UriAddress { }
    public class UriEndPoint { }
    public class VirtualCounter { }
    public class VirtualFlag { }
    public class VirtualTimer { }
}

namespace SiPass.Entities.Interfaces
{
    public interface IExternalSystemConfiguration { }
}
