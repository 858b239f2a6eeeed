// Stands in for the server product's library Siemens.EvraVik.Server, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace Siemens.EvraVik.Server.Reporting.Interface
{
    public class EmbedReport { }
    public class ReportingAction { }
    public class ReportingActionInfo { }
    public class ReportingActionItem { }
    public class ReportingMessage { }
    public class ReportingType { }
    public class TriggerEffectEntry { }
    public class TriggerEvent { }
}
