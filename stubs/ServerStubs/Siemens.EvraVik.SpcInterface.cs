// Stands in for the server product's library Siemens.EvraVik.SpcInterface, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace Siemens.EvraVik.SpcInterface
{
    public class Area { }
    public class Controller { }
    public class SpcAreaParamsEventData { }
    public class SpcController { }
    public class SpcControllerParamsEventData { }
    public class SpcInputParamsEventData { }
    public class SpcInputPoint { }
    public class SpcIntrusionArea { }
    public class Zone { }
}
