// Stands in for the server product's library EvraVik.Interfaces, which no package registry serves:
// only the types (and members) that part 003 names.

namespace EvraVik.Interfaces.Messaging
{
    public class Acknowledgment { }
}
