// Stands in for the server product's library FlnConfiguratorInterface, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.
using System;

namespace FlnConfiguratorInterface
{
    public class ActionResultCallbackArgs { }
    public class AppVersionCallbackArgs { }
    public class BootromCallbackArgs { }
    public class ConfigEventArgs { }
    public enum ConfigEventType { }
    public class CustomCardProfile { }
    public class CustomCardProfileEventArgs { }
    public enum CustomCardProfileEventType { }
    [Serializable] public class CustomCardProfileException : System.Exception { }
    public class DeviceActionResultEventData { }
    public class DeviceAddressData { }
    public class DeviceAppVersionEventData { }
    public class DeviceBootromEventData { }
    public class DeviceConfig { }
    public class DeviceImageUpdateData { }
    public class DeviceParamsEventData { }
    public class DeviceParamsExtensionEventData { }
    public class DeviceReaderStatusData { }
    public class DeviceRuntimeDetails { }
    public enum DeviceTypes { }
    public class DirectoryReportEventData { }
    public class FlashImageEventArgs { }
    public enum FlashImageEventType { }
    public enum FlnProtocol { }
    public interface ISetDeviceNumberCommand { }
    public class OSDPConfiguration { }
    public class RawCard { }
    public class RawCardEventArgs { }
    public class RawCardEventData { }
    public class ReaderConfigFile { }
    public class ReaderConfigImageUpdateData { }
    public class ReaderImageUpdateData { }
    public class ReaderStatusCallbackArgs { }
    public class SearchProgressEventArgs { }
    public enum SearchProgressEventType { }
}
