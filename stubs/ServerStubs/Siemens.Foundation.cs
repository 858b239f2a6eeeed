// Stands in for the server product's library Siemens.Foundation, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace Siemens.Foundation
{
    public class FileContentConsumer { }
}
