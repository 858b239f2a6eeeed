using Si.Entities;
using Si.Entities.Custom;
using Si.Entities.Custom.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ServiceModel;
using System.ServiceModel.Channels;
using EntityModelFoundation;
using WsSiPass;
using Si.Common;
using SiPass.Entities;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// ManualCommandService Interface
    /// </summary>
    [WebServiceSingleway(RelativePath = "/SiPass/ManualCommandService"),
    ServiceKnownType(typeof(ConciseCredential)),
    ServiceKnownType(typeof(UniversalPersistentId)),
    ServiceKnownType(typeof(UniversalRevision))]
    [ServiceContract]
    public interface IManualCommandService
    {
        #region GetInformationCalls


        /// <summary>
        /// GetManualCommandPoints
        /// </summary>
        /// <param name="pUnitId"></param>
        /// <param name="pType"></param>
        /// <returns></returns>
        [OperationContract]
        IList<ManualCommandSummaryData> GetManualCommandPoints(int pUnitId, int pType);


        /// <summary>
        /// GetManualCommandPointGroups
        /// </summary>
        /// <param name="pUnitId"></param>
        /// <param name="pType"></param>
        /// <returns></returns>
        [OperationContract]
        IList<ManualCommandSummaryData> GetManualCommandPointGroups(int pUnitId, int pType);


        /// <summary>
        /// GetManualCommandDetails
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<ManualCommandDetail> GetManualCommandDetails();


        /// <summary>
        /// GetManualCommandUnits
        /// </summary>
        /// <param name="pFilterType"></param>
        /// <returns></returns>
        [OperationContract]
        IList<ManualCommandSummaryData> GetManualCommandUnits(int pFilterType);


        /// <summary>
        /// GetManualCommandInterlockingDoors
        /// </summary>
        /// <param name="pUnitId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<ManualCommandSummaryData> GetManualCommandInterlockingDoors(int pUnitId);


        /// <summary>
        /// GetManualCommandIntrusionAreas
        /// </summary>
        /// <param name="pUnitId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<ManualCommandSummaryData> GetManualCommandIntrusionAreas(int pUnitId);


        /// <summary>
        /// GetManualCommandIntrusionControllers
        /// </summary>
        /// <param name="pUnitId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<ManualCommandSummaryData> GetManualCommandIntrusionControllers(int pUnitId);


        /// <summary>
        /// GetManualCommandElevatorFloors
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<ManualCommandSummaryData> GetManualCommandElevatorFloors(int pUnitId);


        /// <summary>
        /// GetManualCommandAPBAreas
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<ManualCommandSummaryData> GetManualCommandAPBAreas();


        /// <summary>
        /// GetManualCommandCredentialSchemas
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<ManualCommandSummaryData> GetManualCommandCredentialSchemas();


        /// <summary>
        /// GetManualCommandUnitFamily
        /// </summary>
        /// <param name="pType"></param> 
        /// <returns></returns>
        [OperationContract]
        int GetManualCommandUnitFamily(int pType);


        /// <summary>
        /// GetManualCommandPointInfo
        /// </summary>
        /// <param name="pId"></param> 
        /// <param name="pType"></param>
        /// <returns></returns>
        [OperationContract]
        ManualCommandPoint GetManualCommandPointInfo(int pId, int pType);


        /// <summary>
        /// GetManualCommandUnitInfo
        /// </summary>
        /// <param name="pUnitId"></param>
        /// <returns></returns>
        [OperationContract]
        ManualCommandUnit GetManualCommandUnitInfo(int pUnitId);
        
        /// <summary>
        /// GetManualCommandFlnDeviceInfo
        /// </summary>
        /// <param name="pPointId"></param>
        /// <returns></returns>
        [OperationContract]
        ManualCommandDevice GetManualCommandFlnDeviceInfo(int pPointId);

        /// <summary>
        /// GetManualCommandPointGroupPoints
        /// </summary>
        /// <param name="pPointGroupId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<ManualCommandPoint> GetManualCommandPointGroupPoints(int pPointGroupId);

        /// <summary>
        /// GetManualCommandDoorInterlockingEnabled
        /// </summary>
        /// <param name="pPointId"></param> 
        /// <returns></returns>
        [OperationContract]
        bool GetManualCommandDoorInterlockingEnabled(int pPointId);


        /// <summary>
        /// GetManualCommandIntrusionControllerUnitInfo
        /// </summary>
        /// <param name="pDeviceId"></param>
        /// <returns></returns>
        [OperationContract]
        int GetManualCommandIntrusionControllerUnitInfo(int pDeviceId);


        /// <summary>
        /// GetManualCommandBankGroupNoFromPointId
        /// </summary>
        /// <param name="pPointId"></param>
        /// <returns></returns>
        [OperationContract]
        int GetManualCommandBankGroupNoFromPointId(int pPointId);


        /// <summary>
        /// GetManualCommandBankGroupNoFromLiftId
        /// </summary>
        /// <param name="pLiftId"></param>
        /// <returns></returns>
        [OperationContract]
        int GetManualCommandBankGroupNoFromLiftId(int pLiftId);


        /// <summary>
        /// GetManualCommandTimeSchedules
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<ManualCommandSummaryData> GetManualCommandTimeSchedules();


        /// <summary>
        /// GetManualCommandAllPoints
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<ManualCommandPoint> GetManualCommandAllPoints();


        /// <summary>
        /// GetManualCommandAllUnits
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IList<ManualCommandUnit> GetManualCommandAllUnits();


        /// <summary>
        /// GetManualCommandReaderPointInUse
        /// </summary>
        /// <param name="pPointId"></param>
        /// <returns></returns>
        [OperationContract]
        bool GetManualCommandReaderPointInUse(int pPointId);


        /// <summary>
        /// GetManualCommandIatPointValid
        /// </summary>
        /// <param name="pPointName"></param>
        /// <param name="pPointType"></param>
        /// <returns></returns>
        [OperationContract]
        bool GetManualCommandIatPointValid(string pPointName, int pPointType);

        #endregion

        #region SendCommands

        /// <summary>
        /// SendManualCommandQueuedCmd
        /// </summary>
        /// <param name="pUnitId"></param>
        /// <param name="pPointId"></param>
        /// <param name="pCommandType"></param>
        /// <param name="pQueuedCommandData"></param>
        /// <param name="pPermanent"></param>
        /// <returns></returns>
        [OperationContract]
        bool SendManualCommandQueuedCmd(int pUnitId, int pPointId, Int16 pCommandType,
                                        string pQueuedCommandData, int pPermanent);


        /// <summary>
        /// GetManualCommandDetailsByType
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        [OperationContract]
        IEnumerable<ManualCommandDetail> GetManualCommandDetailsByType(Int32 pType);


        /// <summary>
        /// ApbForgive
        /// </summary>
        /// <param name="pUnitId"></param>
        /// <param name="pEmpId"></param>
        /// <param name="pCredential"></param>
        [OperationContract]
        void ApbForgive(int pUnitId, int pEmpId, IConciseCredential pCredential);


        /// <summary>
        /// ApbAddUser
        /// </summary>
        /// <param name="pUnitId"></param>
        /// <param name="pEmpId"></param>
        /// <param name="pCredential"></param>
        /// <param name="pAreaId"></param>
        /// <param name="pAreaName"></param>
        [OperationContract]
        void ApbAddUser(int pUnitId, int pEmpId, IConciseCredential pCredential, UInt16 pAreaId, string pAreaName);


        /// <summary>
        /// ApbRemoveUser
        /// </summary>
        /// <param name="pUnitId"></param>
        /// <param name="pEmpId"></param>
        /// <param name="pCredential"></param>
        [OperationContract]
        void ApbRemoveUser(int pUnitId, int pEmpId, IConciseCredential pCredential);


        /// <summary>
        /// SetFlag
        /// </summary>
        /// <param name="pFlag"></param>
        [OperationContract]
        void SetFlag(VirtualFlag pFlag);

        /// <summary>
        /// ClearFlag
        /// </summary>
        /// <param name="pFlag"></param>
        [OperationContract]
        void ClearFlag(VirtualFlag pFlag);


        /// <summary>
        /// CounterValue
        /// </summary>
        /// <param name="pCounter"></param>
        /// <param name="pValue"></param>
        [OperationContract]
        void SetCounterValue(VirtualCounter pCounter, int pValue);


        /// <summary>
        /// TimerValue
        /// </summary>
        /// <param name="pTimer"></param>
        /// <param name="pValue"></param>
        [OperationContract]
        void SetTimerValue(VirtualTimer pTimer, int pValue);

        /// <summary>
        /// LogPointGroupManualCommandAuditTrail
        /// </summary>
        /// <param name="pPointGroupId"></param>
        /// <param name="pCommandId"></param>
        [OperationContract]
        void LogPointGroupManualCommandAuditTrail(int pPointGroupId, int pCommandId);
        #endregion
    }
}
