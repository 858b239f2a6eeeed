// Stands in for the server product's library Brarario.ClientServices, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace Brarario.ClientServices.Interfaces
{
    internal class NamespaceMarker { }
}
