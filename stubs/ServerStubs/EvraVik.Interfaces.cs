// Stands in for the server product's library EvraVik.Interfaces, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace EvraVik.Interfaces.Messaging
{
    public class Acknowledgment { }
}
