/*
 * Declares a WCF service contract for employee records. It covers lookups by id or work group,
 * summary queries, and create, update, delete and visitor saves. It also reads biometric data,
 * attachments, credential usage and role maps. Every operation declares WsSiPass.ErrorInfo as its
 * typed fault, so clients can catch failures as FaultException<ErrorInfo>. Many results and
 * arguments are typed as interfaces, so the known-type list on the contract decides which concrete
 * classes the serializer will accept.
 */
using Common.IO;
using Brarario.Common;
using Brarario.Common.Interfaces;
using Brarario.Entities;
using Brarario.Entities.Custom;
using Brarario.Entities.Custom.Interfaces;
using Brarario.Entities.Entities.Summary;
using Brarario.Entities.Interfaces;
using Brarario.Entities.Legacy;
using Brarario.WcfServices.Interfaces.Attributes;
using SiPass.Entities;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// The known types let the data contract serializer resolve concrete classes sent where a
    /// signature names only an interface, such as Employee behind IEmployee, or StreamWrapper and
    /// MemoryStream behind IStream. A concrete class missing from this list fails serialization
    /// when a call carries it.
    /// </summary>
    [WebServiceSingleway(RelativePath = "/SiPass/Employee")]
    [ServiceContract]
    [ServiceKnownType(typeof(Employee))]
    [ServiceKnownType(typeof(SiLegacyRevision))]
    [ServiceKnownType(typeof(EntityModelFoundation.UniversalRevision))]
    [ServiceKnownType(typeof(CardLastUsedInfo))]
    [ServiceKnownType(typeof(CompositeCredential))]
    [ServiceKnownType(typeof(CardCredential))]
    [ServiceKnownType(typeof(EntityModelFoundation.DynamicEntity))]
    [ServiceKnownType(typeof(PINCredential))]
    [ServiceKnownType(typeof(EntityModelFoundation.UniversalPersistentId))]
    [ServiceKnownType(typeof(SiLegacyPointPersistentId))]
    [ServiceKnownType(typeof(SiLegacyPointGroupPersistentId))]
    [ServiceKnownType(typeof(SiPassLegacyPointPersistentId))]
    [ServiceKnownType(typeof(SiLegacyTimeSchedulePersistentId))]
    [ServiceKnownType(typeof(SiLegacyEmployeePersistentId))]
    [ServiceKnownType(typeof(SiLegacySmartcardProfilePersistentId))]
    [ServiceKnownType(typeof(SiLegacyCompositeCredentialPersistentId))]
    [ServiceKnownType(typeof(SiLegacyCardCredentialPersistentId))]
    [ServiceKnownType(typeof(Brarario.Entities.Legacy.SiLegacyPINCredentialPersistentId))]
    [ServiceKnownType(typeof(Brarario.Entities.Legacy.SiLegacyBiometricStatusPersistentId))]
    [ServiceKnownType(typeof(StreamWrapper))]
    [ServiceKnownType(typeof(MemoryStream))]
    [ServiceKnownType(typeof(List<int>))]
    public interface IEmployeeService
    {
        /// <summary>
        /// The employee travels as IEmployee, so its runtime class must be one of the known types
        /// above.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IEmployee Get(int pEmployeeId);

        /// <summary>
        /// The list elements are typed as the interface and are resolved through the same known
        /// types.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IList<IEmployee> GetEmployees(int pWorkGroupId);

        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        Summary GetEmployeesSummaryData(QueryParam pQueryParams);

        /// <summary>
        /// Takes the same QueryParam as the call above and returns the same Summary type, not a
        /// plain integer.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        Summary GetEmployeesSummaryDataCount(QueryParam pQueryParams);

        /// <summary>
        /// Create and Update both return an IEmployee rather than void, so the caller receives the
        /// instance the service hands back.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IEmployee Create(IEmployee pEmployee);

        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IEmployee Update(IEmployee pEmployee);

        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        bool Delete(IEmployee pEmployee);

        /// <summary>
        /// The three flags travel with the employee in a single call, so one round trip covers the
        /// whole visitor save.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IEmployee SaveVisitor(IEmployee pEmployee, bool pNew, bool pIssue, bool pDeleteCard);

        /// <summary>
        /// The data comes back through IStream; StreamWrapper and MemoryStream are listed as known
        /// types so a concrete stream can cross the wire.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IStream GetBiometricBinaryData(int pEmpoyeeId, int pFingerIndex);

        /// <summary>
        /// The fingers come back as an enum array, which can be empty.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        FingerIndexEnum[] GetBiometricEncodedFingers(int pEmployeeId);

        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IList<string> GetAttachments(IEmployee pEmployee);

        /// <summary>
        /// pTime is a string, not a DateTime, so its format is agreed between caller and service
        /// rather than fixed by the serializer.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        bool UpdatePrintNumber(int pEmpId, int pPrintNo, string pTime);

        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        bool IsExternalCredentialConfigured(IEmployee pEmployee, string adapterUid, int credentialId);

        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        bool WatchlistCheck(IEmployee pEmployee);
      
        /// <summary>
        /// CardLastUsedInfo, the return type, is also listed among the known types.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        CardLastUsedInfo GetCredentialLastUsedInfo(IConciseCredential pCredential);

        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IList<EmployeeSummary> FetchContainingEmployees(string pKey, int pValue);

        /// <summary>
        /// Takes no arguments and returns a map from integer keys to ElevatorRoleEnum values.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IDictionary<int, ElevatorRoleEnum> FetchElevtorRole();
    }
}
