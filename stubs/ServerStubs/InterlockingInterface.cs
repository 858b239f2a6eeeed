// Stands in for the server product's library InterlockingInterface, which no package registry serves:
// only the types (and members) that part 003 names.

namespace InterlockingInterface
{
    public class InterlockingAlarmClassNameCollection { }
    public class InterlockingSet { }
    public class InterlockingSetCollection { }
}
