/*
 * Declares the WCF contract through which clients read and change Sintony intrusion configuration:
 * device controllers and their FLNs, intrusion areas with their member points, input points, and
 * alarm-class lists. Read operations return untyped DataTable results, so callers depend on column
 * names the service chooses rather than on types fixed by this contract. Write operations with ref
 * parameters send values in and get the service's values back in the same call. Every operation
 * declares an ErrorInfo fault, so WCF clients receive failures as FaultException<ErrorInfo>.
 */
using System;
using System.ServiceModel;
using WsSiPass;
using Brarario.WcfServices.Interfaces.Attributes;
using System.Data;
using Siemens.EvraVik.SintonyInterface;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// ServiceContract exposes each OperationContract member below for remote calls, and
    /// WebServiceSingleway attaches the given relative path string to this contract.
    /// </summary>
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/SiPass/SintonyIntrusion/Singleway")]
    public interface ISintonyIntrusionService
    {
        /// <summary>
        /// This FaultContract, like the one on every operation, lets the service send an ErrorInfo
        /// detail that the client can catch as FaultException&lt;ErrorInfo&gt; instead of a generic
        /// fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetSintonyDeviceListForUnit(int pUnitId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetOriginalACCUnitList();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetSupportedExtIntrusionAndAlarmUnitList();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetDeviceAlarmClassList();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetIntrusionAlarmClassList();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetSintonyIntrusionListForController(int pSintonyControllerId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetInputAlarmClassList();

        /// <summary>
        /// Because the controller is passed by ref, WCF serializes the service's copy back and
        /// replaces the caller's object. Any values the service sets on it therefore reach the
        /// caller.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void InsertSintonyDeviceController(ref SintonyController pSintonyController);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeleteSintonyDeviceController(int pSintonyControllerId, int pDeviceId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void InsertSintonyFLN(ref SintonyController pSintonyController);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeleteSintonyFLN(int pUnitId, int pFLNId, short pFLNNo);


        /// <summary>
        /// intrusionAreaId, pointID and pointNo are ref, so the service can return the identifiers
        /// it assigns. All other arguments travel one way only.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void UploadIntrusionArea(ref int intrusionAreaId, ref int pointID, ref short pointNo, string name, string shortName, int unitID, int timeSchedule, int alarmClass, int entryDelay, int exitDelay, int sintonyControllerId, short partitionNo, short sintonyAreaType);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void SetSintonyFLNParameters(int pUnitID, byte pFLNNo, byte pPortMode, int pBaudRate, ushort pUserID, string pUserName, byte synchTime, byte pResponseTimeout);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetIntrusionAvailableMemberList(int pIntrusionPointId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void UpdateIntrusionAreaDetails(SintonyIntrusionArea lSintonyIntrusionArea, int pUnitId);

        /// <summary>
        /// The members table is passed by ref, so any changes the service makes to its rows come
        /// back to the caller.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void SendIntrusionAreaMembersCmds(int pUnitId, SintonyIntrusionArea pSintonyIntrusionArea, ref DataTable pIntrusionAreaMembers);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetSelectedMemberList(int pIntrusionPointId);

        /// <summary>
        /// Takes the area point and one member's identifying values together in a single call, and
        /// passes bIsInputDeletionOnly to the service as a switch.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void RemoveSintonyIntrusionAreaAndMembers(int nPointId, short nIntrusionPointNo, int pUnitId, short nMemberPointType, short nSintonyInputNo, bool bIsInputDeletionOnly, short pFLNNo);

        /// <summary>
        /// The result is a plain bool, so the caller learns only free or not free. Errors arrive as
        /// ErrorInfo faults rather than as false.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool IsIntegratedServicesPortFree(int pUnitId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool IsFLNPortFree(int pFLNNo, int pUnitId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool GetUnitModemConfigured(int pUnitId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        String GetPointOpMode(int pPointId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void UpdateSintonyFLN(string pFLNName, SintonyController pSintonyController);

        /// <summary>
        /// nIntrusionAreaPointsId and nPointId return by ref, while nPointNo is passed by value,
        /// unlike pointNo in UploadIntrusionArea.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void UploadSintonyInputPoint(ref int nIntrusionAreaPointsId, int nDeviceId, ref int nPointId, short nPointNo, string pPointName, int nUnitId, int nTimeZoneId, int nAlarmClassId, int nSintonyControllerId, byte nPartitionNo, byte nLogicalType, byte nSerialComms, byte nRoomNo, bool bIsPointInUse, byte nEnableSealedMessages,short pFLNNo);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GeSintonySystemInputPointsForController(int lSintonyControllerId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetServicesGatewayFLNByUnitID(int unitID);
    }
}
