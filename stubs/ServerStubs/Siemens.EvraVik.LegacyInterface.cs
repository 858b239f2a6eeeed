// Stands in for the server product's library Siemens.EvraVik.LegacyInterface, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace Siemens.EvraVik.LegacyInterface
{
    internal class NamespaceMarker { }
}
