// Stands in for the server product's library SiPass.Common, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace SiPass.Common
{
    internal class NamespaceMarker { }
}

namespace SiPass.Common.Authorization
{
    internal class NamespaceMarker { }
}

namespace SiPass.Common.ExternalSystems
{
    public class AdapterInfo { }
    public class ModuleInfo { }
}

namespace SiPass.Common.Interfaces
{
    public interface IOperatorPermissionGroup { }
    public interface IOperatorPermissionGroupList { }
    public interface IPermission { }
    public interface IPermissionCheckList { }
    public interface IPermissionCheckResultList { }
    public interface IPermissionGroup { }
    public interface IPermissionGroupList { }
}

namespace SiPass.Common.Permission
{
    internal class NamespaceMarker { }
}
