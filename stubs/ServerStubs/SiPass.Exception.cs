// Stands in for the server product's library SiPass.Exception, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace SiPass.Exception
{
    internal class NamespaceMarker { }
}
