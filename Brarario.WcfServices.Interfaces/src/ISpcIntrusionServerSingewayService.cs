/*
 * Exposes request-reply WCF operations at the singleway SpcIntrusion path for creating, updating
 * and deleting SPC controllers, FLN entries, intrusion areas and input points, and for listing
 * alarm classes and area members as DataTables. Operations with ref parameters send the argument
 * and then replace the caller's variable with the value that comes back.
 */
using System.ServiceModel;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
	[ServiceContract]
	[WebServiceSingleway(RelativePath = @"/SiPass/SpcIntrusion/Singleway")]
	public interface ISpcIntrusionServerSingewayService
	{
		#region WebMethods

		/// <summary>
		/// When the call returns, pSpcController is replaced by the object the service sends back,
		/// not left as the one passed in.
		/// </summary>
		[OperationContract]
		void InsertSpcDeviceController(ref Siemens.EvraVik.SpcInterface.SpcController pSpcController);

		[OperationContract]
		void DeleteSpcDeviceController(int pSpcControllerId, int pDeviceId);

		[OperationContract]
		void InsertSpcFLN(ref Siemens.EvraVik.SpcInterface.SpcController pSpcController);

		[OperationContract]
		void DeleteSpcFLN(int pUnitId, int pFLNId);

		/// <summary>
		/// Arguments are positional and many share int or byte types, so swapping two of them still
		/// compiles; callers must keep this exact order.
		/// </summary>
		[OperationContract]
		void SetSpcFLNParameters(int pUnitID
								, byte pFLNNo
								, byte pPortMode
								, int pBaudRate
								, string pPanelIpAddress
								, int pPanelPort
								, int pPanelEdp
								, int pAccPort
								, int pAccEdp
								, byte pEncrypt
								, string pEncryptKey
								, byte pSynchTime);

		[OperationContract]
		void UpdateSpcFLN(string pFLNName, Siemens.EvraVik.SpcInterface.SpcController pSpcController);

		[OperationContract]
		System.Data.DataTable GetDeviceAlarmClassList();

		/// <summary>
		/// Only intrusionAreaId, pointID and pointNo are ref, so only those three can come back
		/// changed to the caller; the remaining arguments are sent one way.
		/// </summary>
		[OperationContract]
		void UploadSpcIntrusionArea(ref int intrusionAreaId, ref int pointID, ref short pointNo, string name,
			string shortName, int unitID, int timeSchedule, int alarmClass, int sintonyControllerId, short partitionNo,
			short sintonyAreaType);

		[OperationContract]
		System.Data.DataTable GetSpcIntrusionAreaAlarmClassList();

		/// <summary>
		/// As with the controller inserts, the caller's input point is replaced by the returned
		/// one.
		/// </summary>
		[OperationContract]
		void UploadSpcInputPoint(ref Siemens.EvraVik.SpcInterface.SpcInputPoint pSpcInputPoint);

		[OperationContract]
		void DeleteSpcIntrusionAreaAndMembers(int nPointId, short nIntrusionPointNo, int pUnitId,
			short nMemberPointType, short nSpcInputNo, bool bIsInputDeletionOnly);

		[OperationContract]
		System.Data.DataTable GetSpcInputAlarmClassList();

		[OperationContract]
		string GetPointOperationMode(int pPointId);

		[OperationContract]
		void UpdateSpcIntrusionAreaDetails(Siemens.EvraVik.SpcInterface.SpcIntrusionArea pSpcIntrusionArea,
			int pUnitId);

		[OperationContract]
		System.Data.DataTable GetSpcIntrusionAreaAvailableMemberList(int pIntrusionPointId);

		[OperationContract]
		System.Data.DataTable GetSpcIntrusionAreaSelectedMemberList(int pIntrusionPointId);

		[OperationContract]
		void UpdateSpcIntrusionAreaMembers(int pUnitId, Siemens.EvraVik.SpcInterface.SpcIntrusionArea pSpcIntrusionArea,
			System.Data.DataTable pIntrusionAreaMembers);

		[OperationContract]
		System.Data.DataTable GetSpcIntrusionAreaListForController(int pSpcControllerId);

		[OperationContract]
		System.Data.DataTable GetServicesGatewayFLNByUnitID(int unitID);

		[OperationContract]
		bool CheckSpcControllerUniqueName(string pName, int pDeviceId);


		#endregion WebMethods
	}
}
