// Stands in for the server product's library Si.Common, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.
using System;

namespace Si.Common
{
    public class AreaObject { }
    [Flags] public enum AuditTrailDisplayPrivileges { }
    public class BackupSummaryFile { }
    public class CameraDetails { }
    public class CameraPoint { }
    public class CameraPreset { }
    public class CardholderFields { }
    public class CardTemplate { }
    public enum ChangePasswordErrorCodeEnum { }
    public class ClientIdentity { }
    public class CustomCommandMenu { }
    public class DvrCameraRelationship { }
    public class DvrGeneric { }
    public class DvrUnit { }
    public class ExpectedVisitorInfo { }
    public interface IAreaObject { }
    public interface ICustomCommandMenu { }
    public class IpCameraPoint { }
    public interface ISessionToken { }
    public class LicenseInfo { }
    public class OperatorInfo { }
    public class OperatorPreferences { }
    public class Point { }
    public class QueryParam { }
    public class RemoteVideoInputPoint { }
    public class SessionToken { }
    public enum SessionType { }
    public class SiSessionToken { }
    public enum SystemFunctionIds { }
    public class SystemRuntimeInformation { }
    public class Unit { }
    public class VersionInfo { }
}

namespace Si.Common.Interfaces
{
    public interface ICameraDetails { }
    public interface ICameraPreset { }
    public interface IDvrCameraRelationship { }
    public interface IDvrUnit { }
    public interface IGroup { }
    public interface IGroupRelationship { }
    public interface IOfflineAccessGroupCollection { }
    public interface IPoint { }
    public interface IWorkGroupObject { }
}

namespace Si.Common.Permissions
{
    internal class NamespaceMarker { }
}
