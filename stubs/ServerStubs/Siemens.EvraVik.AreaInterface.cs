// Stands in for the server product's library Siemens.EvraVik.AreaInterface, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace Siemens.EvraVik.AreaInterface
{
    public class AreaDetails { }
    public enum AreaPointType { }
    public class BussNotifyObject { }
    public class ClusterDetails { }
    public interface IObserver { }
}
