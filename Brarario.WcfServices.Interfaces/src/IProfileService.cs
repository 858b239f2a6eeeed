/*
 * Declares the WCF contract for managing access profiles, access data formats and security keys:
 * reads, duplicate-name and in-use checks, copying, saving, updating and deleting. Security key
 * lookups and checks take an iCardType argument. Several reads return DataTable, DataSet or
 * ArrayList instead of typed collections. Every operation declares an ErrorInfo fault contract.
 */
using System.Collections;
using System.Data;
using System.ServiceModel;
using Siemens.EvraVik.ProfileInterface;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// ArrayList elements are typed as object, so the data contract serializer can only send
    /// element types it has been told about; these two types are registered for that.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(NameIndexObject))]
    [ServiceKnownType(typeof(TypeValueObject))]
    [Brarario.WcfServices.Interfaces.Attributes.WebServiceSingleway(RelativePath = "/SiPass/Profile")]
    public interface IProfileService
    {
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ProfileDetails GetProfileDetails(int profileId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool IsDataFormatInUse(int dataFormatNumber);

        /// <summary>
        /// Data formats come back as a DataTable here, while GetDataFormatNamesList returns an
        /// ArrayList.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetAccessDataFormats();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool CheckDataFormatNameDuplicate(string name, int dataFormatId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool CheckKeyNameDuplicate(string name, int securityKeyId, int iCardType);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool CheckProfileNameDuplicate(string name, int profileId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int CopyProfile(int profileID, string newProfileName);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int DeleteDataFormat(AccessDataFormat dataFormat);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int DeleteKey(SecurityKey keyDetails);

        /// <summary>
        /// DeleteProfile takes the whole ProfileDetails rather than an id, as DeleteDataFormat and
        /// DeleteKey take their full objects.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int DeleteProfile(ProfileDetails details);

        /// <summary>
        /// GetCustomDBFields and GetDatabaseFields both filter by a ValueTypes field type and
        /// return a DataTable.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetCustomDBFields(ValueTypes fieldType);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AccessDataFormat GetDataFormat(int dataFormatId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ArrayList GetDataFormatNamesList();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetDatabaseFields(ValueTypes fieldType);

        /// <summary>
        /// Returns a DataSet, which can carry several tables in one reply, for a new profile under
        /// the given card type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataSet GetNewProfileDetailsAndKeys(int iCardType);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ArrayList GetProfileList();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        SecurityKey GetSecurityKey(int securityKeyId, int iCardType);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ArrayList GetSecurityKeyList(int iCardType);

        /// <summary>
        /// Narrows the key table to one sector or application id within a card type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetSecurityKeyswithSectororAppid(int sectorOrAppId, int iCardType);
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetSecurityKeys(int iCardType);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool IsKeyInUse(int securityKeyId, int iCardType);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool IsProfileInUse(int profileId);

        /// <summary>
        /// Save, update, delete and copy operations each return an Int32 to the caller.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int SaveDataFormat(AccessDataFormat dataFormat);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int SaveKey(SecurityKey keyDetails);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int SaveProfile(ProfileDetails details);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int UpdateDataFormat(AccessDataFormat dataFormat);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int UpdateDesfireCardSize(ProfileDetails details);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int UpdateKey(SecurityKey keyDetails);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int UpdateProfile(ProfileDetails details);
    }
}
