// Stands in for the server product's library Brarario.Entities, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace Brarario.Entities
{
    public class AccessGroup { }
    public class AccessLevel { }
    public class AccessRulePolicy { }
    public class AlarmDefinition { }
    public class AlarmDefinitionEnumerator { }
    public class CardCredential { }
    public class Cardholder { }
    public class CardTechnology { }
    public class CardTechnologyList { }
    public class CompositeCredential { }
    public class ConfigColumn { }
    public class CredentialSchema { }
    public class EvidenceHolder { }
    public class PINCredential { }
    public class PinModeHolder { }
    public class ProbeEventArgs { }
    public class RestrictedResourceGroup { }
    public class TimeSchedule { }
    public class TrackingInfo { }
}

namespace Brarario.Entities.Custom
{
    internal class NamespaceMarker { }
}

namespace Brarario.Entities.Custom.Interfaces
{
    internal class NamespaceMarker { }
}

namespace Brarario.Entities.Entities.Summary
{
    public class EmployeeSummary { }
    public class Summary { }
}

namespace Brarario.Entities.Interfaces
{
    public interface IAccessGroup { }
    public interface IAccessLevel { }
    public interface IAlarmDefinition { }
    public interface IRestrictedResource { }
    public interface IRestrictedResourceGroup { }
}

namespace Brarario.Entities.Legacy
{
    public class EntityLegacySummaryCollection { }
    public interface IEntityLegacySummaryCollection { }
    public class SiLegacyAccessGroupPersistentId { }
    public class SiLegacyAccessLevelPersistentId { }
    public class SiLegacyAccessPolicyPersistentId { }
    public class SiLegacyAlarmDefinitionPersistentId { }
    public enum SiLegacyAlarmDefinitionType { }
    public class SiLegacyBiometricStatusPersistentId { }
    public class SiLegacyCardCredentialPersistentId { }
    public class SiLegacyCardholderPersistentId { }
    public class SiLegacyCardTechnologyPersistentId { }
    public class SiLegacyCompositeCredentialPersistentId { }
    public class SiLegacyCredentialSchemaPersistentId { }
    public class SiLegacyPINCredentialPersistentId { }
    public class SiLegacyPointGroupPersistentId { }
    public class SiLegacyPointPersistentId { }
    public class SiLegacyRestrictedResourceGroupPersistentId { }
    public class SiLegacyRevision { }
    public class SiLegacySmartcardProfilePersistentId { }
    public class SiLegacyTimeSchedulePersistentId { }
    public class SiPassLegacyPointPersistentId { }
}

namespace Brarario.Entities.SiShell
{
    public class Category { }
    public class Filter { }
}

namespace Brarario.Entities.Summary
{
    internal class NamespaceMarker { }
}

namespace Brarario.Entities.Type
{
    internal class NamespaceMarker { }
}
