// Stands in for the server product's library EntityModelFoundation, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace EntityModelFoundation
{
    public class DynamicEntity { }
    public class Entity { }
    public class EntityLegacySummary<T> { }
    public class EntityPersistentId { }
    public class EntityReference<T> { }
    public enum EntityRelationshipBehaviour { }
    public class EntitySummary { }
    public class EntitySummary<T> { }
    public class EntitySummaryCollection<T> { }
    public class EntityTransientId { }
    public class ExternalSystem { }
    public class FieldEntity { }
    public class FilterSetEntity { }
    public interface IDynamicEntity { }
    public interface IEntity { }
    public interface IEntityCollection { }
    public interface IEntityPersistentId { }
    public interface IEntityReference<T> { }
    public interface IEntitySummary { }
    public interface IEntitySummaryCollection { }
    public interface ITimeSchedule { }
    public class QueryInfo { }
    public class ReportEntity { }
    public class RuntimeValueEntity { }
    public class SimpleEntitySummary { }
    public class TimeStamp { }
    public class UniversalPersistentId { }
    public class UniversalRevision { }
}

namespace EntityModelFoundation.Attributes
{
    internal class NamespaceMarker { }
}
