using System;
using System.Collections;
using System.Collections.Generic;
using Si.Entities;
using Si.Entities.Custom;
using Si.Entities.Interfaces;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
	using System.ServiceModel;
	using global::Common.IO;
	using SiPass.Entities;
	using SiPass.Entities.Interfaces;
	using Si.Entities.Custom.Interfaces;
	using Si.Entities.Legacy;
	using EntityModelFoundation;
	using Siemens.EvraVik.ProfileInterface;

	// Request-reply contract for smart card profiles and encoding. WCF needs every concrete type
	// that can travel behind an interface-typed parameter or return value listed as a known type.
	// Dropping one makes serialization fail at run time, which is why several entries say not to
	// remove them. A new implementation of any interface used here must be added to this list as
	// well.
	[ServiceContract]
	[ServiceKnownType(typeof(SmartCardProfileCollection))] // do not remove
	[ServiceKnownType(typeof(SmartCardProfile))] // do not remove
	[ServiceKnownType(typeof(SiLegacySmartcardProfilePersistentId))] // do not remove
	[ServiceKnownType(typeof(DynamicEntity))]
	[ServiceKnownType(typeof(UniversalPersistentId))]
	[ServiceKnownType(typeof(UniversalRevision))]
	[ServiceKnownType(typeof(ExternalSystem))]
	[ServiceKnownType(typeof(MifareStream))]
	[ServiceKnownType(typeof(DesfireStream))]
	[ServiceKnownType(typeof(Mifare4KSmartCard))]
	[ServiceKnownType(typeof(Sector))]
	[ServiceKnownType(typeof(Block))]
	[ServiceKnownType(typeof(DesfireEV1SmartCard))]
	[ServiceKnownType(typeof(DesfireFID))]
	[ServiceKnownType(typeof(DesfireAID))]
	[ServiceKnownType(typeof(Employee))]
	[ServiceKnownType(typeof(SiLegacyEmployeePersistentId))]
	[ServiceKnownType(typeof(SiLegacyRevision))]
	[ServiceKnownType(typeof(CompositeCredential))]
	[ServiceKnownType(typeof(SiLegacyCompositeCredentialPersistentId))] 
	[ServiceKnownType(typeof(SiLegacyCardCredentialPersistentId))]
	[ServiceKnownType(typeof(CardCredential))]
	[ServiceKnownType(typeof(SiLegacyPINCredentialPersistentId))]
	[ServiceKnownType(typeof(PINCredential))]
	[ServiceKnownType(typeof(SmartCardConfiguration))]
	[WebServiceSingleway(RelativePath = @"/SiPass/SmartCard")]
	[ServiceKnownType(typeof(SmartCardDesfireProfile))]
	[ServiceKnownType(typeof(SmartCardDesfireApplication))]
	[ServiceKnownType(typeof(SmartCardDesfireFile))]
	[ServiceKnownType(typeof(SmartCardDesfireKeyMapping))]
	[ServiceKnownType(typeof(SmartCardDesfireKey))]
	[ServiceKnownType(typeof(SmartCardDesfireCardNumberFormat))]
	[ServiceKnownType(typeof(SmartCardDesfireCustomDataFormat))]
	[ServiceKnownType(typeof(NameIndexObject))]
	public interface ISmartCardService
	{
		#region WebMethods

		/// <summary>
		/// GetSmartCardProfiles
		/// </summary>
		/// <returns>ISmartCardProfileCollection</returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		ISmartCardProfileCollection GetSmartCardProfiles();
		
		/// <summary>
		/// GetSmartCardConfiguration
		/// </summary>
		/// <param name="nEntityId"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		ISmartCardConfiguration FetchSmartCardConfigurationById(int nEntityId);

		/// <summary>
		/// Inserts a Smart Card Configuration.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		void InsertSmartCardConfiguration(SmartCardConfiguration pSmartCardConfig);

		/// <summary>
		/// GetProfileKeys
		/// </summary>
		/// <param name="pProfileId"></param>
		/// <returns></returns>
		[OperationContract]
		IList<SmartCardKey> GetProfileKeys(int pProfileId);

		/// <summary>                                       
		/// GetProfileData
		/// </summary>
		/// <param name="pProfileId"></param>
		/// <returns></returns>
		[OperationContract]
		IList<SmartCardSectorData> GetProfileData(int pProfileId);

		/// <summary>                                       
		/// GetCustomFormat
		/// </summary>
		/// <param name="pAccessDataFormatNo"></param>
		/// <returns></returns>
		[OperationContract]
		IList<SmartCardCustomAccessFormat> GetCustomFormat(int pAccessDataFormatNo);

		/// <summary>                                       
		/// GetCardholderData
		/// </summary>
		/// <param name="pEmpId"> </param>
		/// <param name="pProfileId"></param>
		/// <returns></returns>
		[OperationContract]
		IList<SmartCardCardholderData> GetCardholderData(long pEmpId, int pProfileId);

		/// <summary>                                       
		/// GetCardholderInfo
		/// </summary>
		/// <param name="pEmpId"></param>
		/// <returns></returns>
		[OperationContract]
		SmartCardCardholderInfo GetCardholderInfo(long pEmpId);

		/// <summary>                                       
		/// GetCardType
		/// </summary>
		/// <param name="pProfileId"></param>
		/// <returns></returns>
		[OperationContract]
		int GetCardType(int pProfileId);

		/// <summary>                                       
		/// GetCardSize
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		int GetCardSize(int pProfileId);


		/// <summary>                                       
		/// SetCardSize
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		void SetCardSize(int pProfileId, int pCardSize);

		/// <summary>                                       
		/// GetFormatBeforeEncode
		/// </summary>
		/// <param name="pProfileId"></param>
		/// <returns></returns>
		[OperationContract]
		int GetFormatBeforeEncode(int pProfileId);

		/// <summary>                                       
		/// GetProfileName
		/// </summary>
		/// <param name="pProfileId"></param>
		/// <returns></returns>
		[OperationContract]
		string GetProfileName(int pProfileId);

		/// <summary>                                       
		/// GetReaderType
		/// </summary>
		/// <param name="pProfileId"></param>
		/// <returns></returns>
		[OperationContract]
		short GetReaderType(int pProfileId);

		/// <summary>                                       
		/// Get Profiles
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		IList<SmartCardProfileData> GetProfiles();

		/// <summary>                                       
		/// LogAuditTrail
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		void LogAuditTrail(string pMessage, short pAlarm);

		/// <summary>                                       
		/// IsAccessType
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		bool IsAccessType(int pProfileId, int pSector, int pBlock);

		/// <summary>                                       
		/// IsCSNType
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		bool IsCSNType(int pProfileId, int pSector);

		/// <summary>                                       
		/// GetAllFeatureSets
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		Byte[] GetAllFeatureSets();

		/// <summary>
		/// ReadDataForEncoding
		/// </summary>
		/// <param name="pCsn"></param>
		/// <param name="pExternalSystem"></param>
		/// <param name="pMifareStream"></param>
		/// <param name="pUser"></param>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		void ReadDataForEncoding(string pCsn, IExternalSystem pExternalSystem, ref MifareStream pMifareStream, IEmployee pUser);

		/// <summary>
		/// CancelUserKey
		/// </summary>
		/// <param name="pExternalSystem"></param>
		/// <param name="pUser"></param>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		void CancelUserKey(IExternalSystem pExternalSystem, IEmployee pUser);

		/// <summary>
		/// ReadDataForEncoding_Desfire
		/// </summary>
		/// <param name="pCsn"></param>
		/// <param name="pExternalSystem"></param>
		/// <param name="pDesfireStream"></param>
		/// <param name="pUser"></param>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		void ReadDataForEncoding_Desfire(string pCsn, IExternalSystem pExternalSystem, ref DesfireStream pDesfireStream, IEmployee pUser);

		/// <summary>
		/// ReadDataForEncodingAny
		/// </summary>
		/// <param name="pCsn"></param>
		/// <param name="pExternalSystem"></param>
		/// <param name="pCardStream"></param>
		/// <param name="pUser"></param>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		void ReadDataForEncodingAny(string pCsn, IExternalSystem pExternalSystem, global::Common.IO.ICardStream pCardStream, IEmployee pUser);

		/// <summary>
		/// GetDesfileProfiles
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		ISmartCardDesfireProfile[] GetDesfileProfiles();

		/// <summary>
		/// Gets the Desfire Profile.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		ISmartCardDesfireProfile GetDesfireProfile(int profileId);


		/// <summary>
		/// SetDesfireProfile
		/// </summary>
		/// <param name="buf"></param>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		void SetDesfireProfile(byte[] buf);

		/// <summary>
		/// DeleteDesfireProfile
		/// </summary>
		/// <param name="desfireProfile"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		void DeleteDesfireProfile(ISmartCardDesfireProfile desfireProfile);

		/// <summary>
		/// CopyDesfireProfile
		/// </summary>
		/// <param name="sourceProfileId"></param>
		/// <param name="newProfileName"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		ISmartCardDesfireProfile CopyDesfireProfile(int sourceProfileId, string newProfileName);


		/// <summary>
		/// GetFileKeys
		/// </summary>
		/// <param name="pProfileId"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		IList<SmartCardFileKey> GetFileKeys(int pProfileId);

		/// <summary>
		/// GetCardNumberFormat
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		ISmartCardDesfireCardNumberFormat GetCardNumberFormat();

		/// <summary>
		/// SetCardNumberFormat
		/// </summary>
		/// <param name="cardNumberFormat"></param>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		void SetCardNumberFormat(ISmartCardDesfireCardNumberFormat cardNumberFormat);

		/// <summary>
		/// GetFormattedCardNumber
		/// </summary>
		/// <param name="cardNumber"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		string GetFormattedCardNumber(string cardNumber);

		/// <summary>
		/// GetCustomDataFormat
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		ISmartCardDesfireCustomDataFormat GetCustomDataFormat(int id);

		/// <summary>
		/// SetCustomDataFormat
		/// </summary>
		/// <param name="customDataFormat"></param>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		ISmartCardDesfireCustomDataFormat SetCustomDataFormat(ISmartCardDesfireCustomDataFormat customDataFormat);

		/// <summary>
		/// GetCustomDataFormatList
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		ArrayList GetCustomDataFormatList();

		/// <summary>
		/// GetNewCustomDataFormat
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		ISmartCardDesfireCustomDataFormat GetNewCustomDataFormat();

		/// <summary>
		/// IfCustomDataFormatNameDuplicated
		/// </summary>
		/// <param name="name"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		bool IsCustomDataFormatNameDuplicated(string name, int id);

		/// <summary>
		/// IfCustomDataFormatInUse
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		bool IsCustomDataFormatInUse(int id);

		/// <summary>
		/// DeleteCustomDataFormat
		/// </summary>
		/// <param name="customDataFormat"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		void DeleteCustomDataFormat(ISmartCardDesfireCustomDataFormat customDataFormat);

		/// <summary>
		/// GetDesfireApplicationsSummary
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		IList<SmartCardDesfireApplicationData> GetDesfireApplicationsSummary();

		#endregion WebMethods
	}
}
