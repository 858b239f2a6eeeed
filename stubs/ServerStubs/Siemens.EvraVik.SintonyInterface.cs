// Stands in for the server product's library Siemens.EvraVik.SintonyInterface, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace Siemens.EvraVik.SintonyInterface
{
    public class SintonyController { }
    public class SintonyInputParamsEventData { }
    public class SintonyIntrusionArea { }
    public class SintonyParamsEventData { }
}
