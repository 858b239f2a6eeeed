/*
 * Declares the WCF contract for dynamic entities: reading them by type name, all at once or with a
 * count and offset, inserting, deleting, purging by store name and getting every property set as
 * bytes. Errors come back as ErrorInfo faults.
 */
using System.Collections.Generic;
using System.ServiceModel;
using ConceptualEntityGeneration.Dynamic;
using EntityModelFoundation;
using SiPass.Entities;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Two different classes are named DynamicEntity, so each is written with its namespace. Both
    /// are registered so that either can travel as IDynamicEntity.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(EntityModelFoundation.DynamicEntity))]
    [ServiceKnownType(typeof(ConceptualEntityGeneration.Dynamic.DynamicEntity))]
    [ServiceKnownType(typeof(UniversalPersistentId))]
    [ServiceKnownType(typeof(UniversalRevision))]
    [ServiceKnownType(typeof(LookupTableSetType))]
    [WebServiceSingleway(RelativePath = "/SiPass/DynamicEntity")]
    public interface IDynamicEntityService
    {
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IDynamicEntity[] ReadDynamicEntityType(string pName);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void InsertDynamicEntity(IDynamicEntity pDynamicEntity);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeleteDynamicEntity(IDynamicEntity pDynamicEntity);

        /// <summary>
        /// Like ReadDynamicEntityType, but it also takes pEntityCount and pOffset.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IDynamicEntity[] ReadDynamicEntityType_2(string pName, int pEntityCount, int pOffset);

        /// <summary>
        /// Returns each property set as a raw byte array.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<byte[]> GetAllPropertySets();

        /// <summary>
        /// Removes dynamic entities by store name instead of by single entity.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void PurgeDynamicEntitiesByStoreName(string pStoreName);
    }
}
