// Stands in for the server product's library WsTypes (the web-service types of namespaces WsSiPass, WsEvraVik,
// WsSharedTypes and Brarario.WcfServices), which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.
using System.Runtime.Serialization;

namespace Brarario.WcfServices
{
    /// <summary>Every 003 file sits in Brarario.WcfServices.Interfaces, so a plain ErrorInfo there finds this
    /// type before its WsSiPass/WsEvraVik imports.</summary>
    [DataContract(Name = "ErrorInfo", Namespace = "http://schemas.datacontract.org/2004/07/WsSiPass")]
    public class ErrorInfo : WsSiPass.ErrorInfo { }
}

namespace Brarario.WcfServices.WsSiPass
{
    /// <summary>The server's fault detail. Its subclasses below carry the same data contract name, so on
    /// the wire all spellings of ErrorInfo are this one contract.</summary>
    [DataContract(Name = "ErrorInfo", Namespace = "http://schemas.datacontract.org/2004/07/WsSiPass")]
    public class ErrorInfo
    {
        public ErrorInfo() { }
        public ErrorInfo(Siemens.EvraVik.Exceptions.ErrorCodeEnum pCode, string pDescription) { code = pCode; description = pDescription; }
        [DataMember] public Siemens.EvraVik.Exceptions.ErrorCodeEnum code;
        [DataMember] public string description;
    }
}

namespace WsEvraVik
{
    public class AccessPointGroup { }
    public class FloorPointGroup { }
    public class IntrusionArea { }
    public class IntrusionAreaGroup { }
    public class LogicalPointGroup { }
}

namespace WsSharedTypes
{
    internal class NamespaceMarker { }
}

namespace WsSiPass
{
    public class NameIndexObject { }
    public class SmartCardConfiguration { }
}
