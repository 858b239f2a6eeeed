/*
 * Declares the WCF contract for dependency lookups, which return summaries of the entities that
 * refer to a given entity or custom field. Both operations report errors as ErrorInfo faults.
 */
using System.Collections.Generic;
using System.ServiceModel;
using EntityModelFoundation;
using Si.Entities;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// The known identity, revision and EntityReference types let concrete ids and references cross
    /// the wire inside polymorphic values, such as the EntityPersistentId argument.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(UniversalPersistentId))]
    [ServiceKnownType(typeof(UniversalRevision))]
    [ServiceKnownType(typeof(SiForm))]
    [ServiceKnownType(typeof(EntityReference<SiForm>))]
    [ServiceKnownType(typeof(HostAuthorizationModel))]
    [ServiceKnownType(typeof(EntityReference<HostAuthorizationModel>))]
    [WebServiceSingleway(RelativePath = "/SiPass/DependencyService")]
    public interface IDependencyService
    {
        /// <summary>
        /// Looks up by entity persistent id and returns EntitySummary items.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<EntitySummary> FetchContainingCustomPages(EntityPersistentId pEntityId);

        /// <summary>
        /// Looks up by custom field name instead of by entity id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<EntitySummary> FetchContainingHostAuthCriteria(string pCustomFieldName);
    }
}
