/*
 * Declares a WCF contract for credential schemas, evidence holders, card technologies,
 * field-uniqueness checks, tracking info and PIN generation. Every operation declares
 * WsSiPass.ErrorInfo as its typed fault. Results come back as interfaces, object arrays or byte
 * arrays. The first two rely on the known-type list below, while byte arrays leave decoding to the
 * caller.
 */
using Brarario.Common;
using Brarario.Common.Interfaces;
using Brarario.Entities;
using Brarario.Entities.Custom;
using Brarario.Entities.Custom.Interfaces;
using Brarario.Entities.Interfaces;
using Brarario.Entities.Legacy;
using Brarario.WcfServices.Interfaces.Attributes;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces
{
    // Every concrete class that may appear where a signature names an interface or object must be
    // listed here. This includes the resolution profile, rule, action and synchronisation task
    // types from SiPass.Entities. Removing one makes any message that carries it fail to
    // serialize.
    [WebServiceSingleway(RelativePath = "/SiPass/EvidenceHolder")]
    [ServiceContract]
    [ServiceKnownType(typeof(CredentialSchema))]
    [ServiceKnownType(typeof(CardTechnologyList))]
    [ServiceKnownType(typeof(CardTechnology))]
    [ServiceKnownType(typeof(EntityModelFoundation.UniversalPersistentId))]
    [ServiceKnownType(typeof(EntityModelFoundation.UniversalRevision))]
    [ServiceKnownType(typeof(SiLegacyCredentialSchemaPersistentId))]
    [ServiceKnownType(typeof(SiLegacyCardTechnologyPersistentId))]    
    [ServiceKnownType(typeof(TrackingInfo))]
    [ServiceKnownType(typeof(CardCredential))]
    [ServiceKnownType(typeof(SiLegacyCardCredentialPersistentId))]
    [ServiceKnownType(typeof(EvidenceHolder))]
    [ServiceKnownType(typeof(Cardholder))]
    [ServiceKnownType(typeof(SiLegacyCardholderPersistentId))]
    [ServiceKnownType(typeof(SiLegacyRevision))]    
    [ServiceKnownType(typeof(AccessRulePolicy))]
    [ServiceKnownType(typeof(SiLegacyCompositeCredentialPersistentId))]
    [ServiceKnownType(typeof(CompositeCredential))]
    [ServiceKnownType(typeof(SiLegacyPINCredentialPersistentId))]
    [ServiceKnownType(typeof(PINCredential))]
    [ServiceKnownType(typeof(SiLegacyAccessPolicyPersistentId))]
    [ServiceKnownType(typeof(EntityModelFoundation.DynamicEntity))]    
    [ServiceKnownType(typeof(PinModeHolder))]
    [ServiceKnownType(typeof(SiPass.Entities.UriEndPoint))]
    [ServiceKnownType(typeof(SiPass.Entities.UriAddress))]
    [ServiceKnownType(typeof(SiPass.Entities.InitialResolutionProfile))]
    [ServiceKnownType(typeof(SiPass.Entities.NormalResolutionProfile))]
    [ServiceKnownType(typeof(SiPass.Entities.MissingLocalResolutionRule))]
    [ServiceKnownType(typeof(SiPass.Entities.MissingRemoteResolutionRule))]
    [ServiceKnownType(typeof(SiPass.Entities.ConflictingResolutionRule))]
    [ServiceKnownType(typeof(SiPass.Entities.AcceptRemoteResolutionAction))]
    [ServiceKnownType(typeof(SiPass.Entities.DeleteResolutionAction))]
    [ServiceKnownType(typeof(SiPass.Entities.AcceptLocalResolutionAction))]
    [ServiceKnownType(typeof(SiPass.Entities.DeferredResolutionAction))]
    [ServiceKnownType(typeof(SiPass.Entities.ScheduledSynchronisationTask))]
    [ServiceKnownType(typeof(SiPass.Entities.ScheduledATSynchronisationTask))]
    public interface IEvidenceHolderService
    {
        // The schemas come back as ICredentialSchema and resolve to CredentialSchema through the
        // known types.
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IList<ICredentialSchema> FetchCredentialSchemaCollection();

        // The id is typed as IEntityPersistentId, so UniversalPersistentId,
        // SiLegacyCredentialSchemaPersistentId or any other listed id class can be sent.
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        ICredentialSchema FetchCredentialSchema(EntityModelFoundation.IEntityPersistentId pCredentialSchemaId);

        // The result is object[], so each element's runtime type must be one the serializer
        // already knows; primitive values need no listing.
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        object[] FetchAvailableCustomFieldValues(string pFieldName);

        // The argument is typed as IPinModeHolder, and PinModeHolder is the concrete class listed
        // for it.
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        void InsertAuthenticationFactorToCredentialSchema(IPinModeHolder pinModeHolder);

        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IEvidenceHolder FetchEvidenceHolder(EntityModelFoundation.IEntityPersistentId lEPId);

        // Unlike FetchEvidenceHolder, this returns raw bytes and is addressed by a cardholder id
        // and an employee id together.
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        byte[] FetchEvidenceHolderByIntIds(int pCardholderId, int pEmployeeId);

        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        bool EvidenceHolderEncodesBiometricData(int pCardholderId, int pEmployeeId, int pProfileId);

        // Looks up by card credential and, like FetchEvidenceHolderByIntIds, returns raw bytes
        // rather than an IEvidenceHolder.
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        byte[] FetchEvidenceHolderFromCardNumber(ICardCredential pCardCredential);

        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IList<ConfigColumn> FetchConfigColumns(string pGenCode);

        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        ICardTechnologyList FetchCardTechnologies();

        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IList<ICredentialSchema> FetchUsedCredentialSchemas();

        // Returns a plain string-to-bool dictionary, not the IPinModeHolder that
        // InsertAuthenticationFactorToCredentialSchema accepts.
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        Dictionary<string, bool> FetchPinModeHolder();

        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        ITrackingInfo GetTrackingInfo(int pEmpId);

        // Each element of the list is typed as the interface and must resolve to a known type such
        // as CredentialSchema.
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        void SaveCredentialSchemas(List<ICredentialSchema> schemas);


        // Takes and returns Int64, while most other ids in this contract are int.
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        Int64 FetchCardHolderIDFromEmpID(Int64 empID);

        // This check and the predefined-field check below share one signature: an employee id, a
        // store name and the value to test.
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        Boolean IsCustomFieldValueUnique(Int64 empId, String storeName, String fieldValue);

        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        Boolean IsPredefinedFieldValueUnique(Int64 empId, String storeName, String fieldValue);

        // PINs come back as ints, so they cannot keep leading zeros; for example, 0042 arrives as
        // 42. An int also holds at most 2147483647, so ten-digit PINs above that value cannot be
        // represented.
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        int[] GetRandomPins(bool pUniquePins, int pDigitCount, int pSchemaId, bool pPinAsCard, int pCount);

        // The PIN is passed as an int here too, so the same leading-zero and range limits apply as
        // for GetRandomPins.
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        bool IsUniquePin(int pPin, int pSchemaId);

        // Returns nothing, so a caller learns of a failure only through a fault.
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        void UpdateSystemPref_BasePinDigit(int pPin, int pPinRequired);
    }
}
