// Stands in for the server product's library EvraVik.ClientServices, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace EvraVik.ClientServices.Interfaces.Session
{
    public class AccInitializedEventHolder { }
    public class AlarmClassTriggeredEventHolder { }
    public class ExternalSystemProgressEventHolder { }
    public class FlnDeviceAppVersionInfo { }
    public class FlnDeviceStatsInfo { }
    public interface IAccInitializedEventHolder { }
    public interface IAlarmClassTriggeredEventHolder { }
    public interface IExternalSystemProgressEventHolder { }
    public interface IFlnDeviceAppVersionInfo { }
    public interface IFlnDeviceStatsInfo { }
}
