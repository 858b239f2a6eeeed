/*
 * Manages client identity records over WCF: list, get by id, create, update and delete, plus a
 * true or false check of a session key string. Every operation declares ErrorInfo as its fault
 * type, so server failures reach clients as typed faults carrying that object.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Si.Common;
using Brarario.WcfServices.Interfaces.Attributes;
using WsEvraVik;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/EvraVik/ClientIdentityService")]
    public interface IClientIdentityService
    {
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<ClientIdentity> GetClientIdentities();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ClientIdentity Get(int pId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ClientIdentity Create(ClientIdentity pEntry);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ClientIdentity Update(ClientIdentity pEntry);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Delete(ClientIdentity pEntry);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool ValidateSessionKey(string pSessionKey);
    }
}
