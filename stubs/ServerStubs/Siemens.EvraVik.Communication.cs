// Stands in for the server product's library Siemens.EvraVik.Communication, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace Siemens.EvraVik.Communication.Interfaces
{
    internal class NamespaceMarker { }
}

namespace Siemens.EvraVik.Communication.ServiceCalls
{
    internal class NamespaceMarker { }
}
