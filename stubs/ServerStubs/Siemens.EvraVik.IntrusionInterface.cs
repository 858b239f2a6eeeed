// Stands in for the server product's library Siemens.EvraVik.IntrusionInterface, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace Siemens.EvraVik.IntrusionInterface
{
    public class IntrusionArea { }
    public enum IntrusionAreaStatus { }
}
