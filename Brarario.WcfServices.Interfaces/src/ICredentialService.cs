/*
 * Credential lookups over WCF: finding the cardholder id for a card credential, and generating a
 * batch of PIN numbers.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Si.Entities;
using Si.Entities.Interfaces;
using Brarario.WcfServices.Interfaces.Attributes;
using WsEvraVik;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// CardCredential is registered because GetCardholderId declares only the ICardCredential
    /// interface.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(CardCredential))]
    [ServiceKnownType(typeof(EntityModelFoundation.UniversalPersistentId))]
    [ServiceKnownType(typeof(EntityModelFoundation.UniversalRevision))]
    [WebServiceSingleway(RelativePath = "/EvraVik/Credential")]
    public interface ICredentialService
    {
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        long GetCardholderId(ICardCredential pCardCredential);


        /// <summary>
        /// PINs come back as int values, so a leading zero is never part of a value; the digit
        /// count travels separately in pDigitCount.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<int> GetRandomPins(bool pUniquePins, int pDigitCount, int pSchemaId, bool pPinAsCard, int pCount);
    }
}
