// Stands in for the server product's library SiPass.Types, which no package registry serves:
// only the types (and members) that part 003 names.

namespace SiPass.Types
{
    internal class NamespaceMarker { }
}
