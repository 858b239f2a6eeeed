// Stands in for the server product's library ConceptualEntityGeneration, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace ConceptualEntityGeneration.Dynamic
{
    public class DynamicEntity { }
}
