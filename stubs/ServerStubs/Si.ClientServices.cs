// Stands in for the server product's library Si.ClientServices, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace Si.ClientServices.Interfaces
{
    public interface IEmployeeFields { }
}
