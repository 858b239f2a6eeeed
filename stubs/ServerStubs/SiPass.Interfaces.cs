// Stands in for the server product's library SiPass.Interfaces, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace SiPass.Interfaces
{
    public interface ID { }
}

namespace SiPass.Interfaces.Session
{
    internal class NamespaceMarker { }
}
