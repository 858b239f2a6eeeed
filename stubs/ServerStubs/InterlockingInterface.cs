// Stands in for the server product's library InterlockingInterface, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace InterlockingInterface
{
    public class InterlockingAlarmClassNameCollection { }
    public class InterlockingSet { }
    public class InterlockingSetCollection { }
}
