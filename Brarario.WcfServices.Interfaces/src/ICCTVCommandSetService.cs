/*
 * Defines the remote contract for CCTV command sets: create, change and delete them, list them,
 * load one by name as a main object, and create a default one under a given name. Calls go through
 * WCF, so each concrete type sent where an interface or base type is declared must be in the
 * known-type list below.
 */
using System.Collections.Generic;
using System.ServiceModel;
using EntityModelFoundation;
using Si.Common;
using Si.Entities;
using Brarario.WcfServices.Interfaces.Attributes;
using WsEvraVik;
using Si.Entities.Interfaces;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Delete takes only an IEntityReference rather than the entity itself, so
    /// EntityReference&lt;CCTVCommandSet&gt; is registered as a known type alongside the entity
    /// types.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(CCTVCommandSet))]
    [ServiceKnownType(typeof(UniversalPersistentId))]
    [ServiceKnownType(typeof(UniversalRevision))]
    [ServiceKnownType(typeof(CCTVCommandSetMain))]
    [ServiceKnownType(typeof(EntityReference<CCTVCommandSet>))]
    [WebServiceSingleway(RelativePath = "/EvraVik/CCTVCommandSet")]
    public interface ICCTVCommandSetService
    {
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Insert(CCTVCommandSet pCmdSet);
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Update(CCTVCommandSet pCmdSet);
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Delete(IEntityReference<CCTVCommandSet> pCmdSetRef);
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<ICCTVCommandSet> ReadAll();
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<ICCTVCommandSet> FetchAllCCTVCommandSets();
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ICCTVCommandSetMain DeSerializeFromDatabase(string pName);
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void InsertNewDefaultCommandSet(string pName);
    }
}
