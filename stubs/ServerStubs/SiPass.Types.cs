// Stands in for the server product's library SiPass.Types, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace SiPass.Types
{
    internal class NamespaceMarker { }
}
