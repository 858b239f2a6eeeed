// Stands in for the server product's library EvraVik.Entities, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace EvraVik.Entities
{
    public class Activity { }
    public class Door { }
    public class Floor { }
    public class FloorGroup { }
    public class LogicalPoint { }
    public class Reader { }
    public class ReaderGroup { }
    public class RestrictedResourceGroup { }
    public enum SiLegacyType { }
    public class Unit { }
    public class VirtualCounter { }
    public class VirtualFlag { }
    public class VirtualPoint { }
    public class VirtualTimer { }
    public class Zone { }
    public class ZoneGroup { }
}

namespace EvraVik.Entities.Interfaces
{
    public interface IDoor { }
    public interface IExternalSystemConfiguration { }
    public interface IUnit { }
    public interface IZone { }
}
