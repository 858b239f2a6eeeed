// Stands in for the server product's library Siemens.EvraVik.LegacyInterface, which no package registry serves:
// only the types (and members) that part 003 names.

namespace Siemens.EvraVik.LegacyInterface
{
    internal class NamespaceMarker { }
}
