// Stands in for the server product's library Si.Functional, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace Si.Functional.Interfaces
{
    public interface IReportingActionInfo { }
    public interface IReportingType { }
}
