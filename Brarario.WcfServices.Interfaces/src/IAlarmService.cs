using System;
using System.Collections.Generic;
using System.ServiceModel;
using Brarario.Common;
using Si.Entities;
using Si.Entities.Custom;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Description : This interface provides functions to get Alarm related information. 
    /// </summary>
    #region Service Contract
    [WebServiceSingleway(RelativePath = "/SiPass/Alarm")]
    [ServiceContract]
    #endregion

    #region ServiceKnownType
    [ServiceKnownType(typeof(AlarmClassConfig))]
    #endregion
    public interface IAlarmService
    {
        #region Service Operations

        /// <summary>
        /// Every operation here declares an ErrorInfo fault contract, so server failures reach WCF
        /// clients as typed faults rather than generic faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AlarmQueryResult GetAlarmClass(PointIdInfo pPointInfo);


        /// <summary>
        /// Looks up a single alarm class configuration by its numeric id rather than by point.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AlarmClassConfig GetAlarmClassFromId(int pAlarmClassId);
        
        /// <summary>
        /// This method returns only the list of outstanding alarms that are due to configuration (only the configured alarms will be retrieved)
        /// Also this method does not apply FA, DLU filter. The list returned from this is applicable for observers Out Standing Alarm storing and 
        /// correspondingly sending out Alarm to clients. For Client to get the list of alarms it is mandatory that the client implements 
        /// the oberserver and gets itself registered
        /// </summary>
        /// <returns>Returns the list of all alarms</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        List<AlarmEvent> GetOutstandingAlarms();


        /// <summary>
        /// A point is identified by the pair of point id and point type, and the same pair is used
        /// by GetAlarmById and SilenceAlarmObject.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void AcknowledgeAlarmObject(int pointId, int pointType, string comment);


        /// <summary>
        /// Takes an instruction file name and returns its content as a string, unlike GetSoundFile
        /// which returns raw bytes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string  GetInstructionFile(string pInstructionFileName);

        /// <summary>
        /// Returns sound file based on the filename, NULL if sound file is not found
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        byte[] GetSoundFile(string pSoundFileName);

        /// <summary>
        /// Each tuple pairs a response text with its integer id, the same pair
        /// DeleteAlarmResponseString takes back.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        List<Tuple<string, int>>GetAlarmResponseStrings();

        /// <summary>
        /// Returns an int for the inserted response string, which callers can keep for a later
        /// delete.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int InsertAlarmResponseString(string pAlarmResponseString);

        /// <summary>
        /// Delete takes both the text and the id of the response string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeleteAlarmResponseString(string pAlarmResponseString, int pAlarmResponseId);

        /// <summary>
        /// Returns outstanding alarms grouped based on priority, 
        /// and Most important alarm per priority first followed by next important alarm
        /// for each priority, then further most important alarm for each priority
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AlarmSummary GetOutstandingAlarmsBasedOnPriority();
        /// <summary>
        /// This method gets the Outstanding alarm summary data based on the parameters provided
        /// Gets the Top most importand alarm for top 6, top3, topmost based on priority and group by sort order
        /// Gets the list of customized and summary alarms for the rest (fewer) based on the parameters
        /// If group by sort order, then Summary. If group by time then customized
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetOutStandingAlarmsSummaryData(QueryParam pQueryParams);
        /// <summary>
        /// Philosophy behind this api is that when a dcu recovers after crash or is loaded upon user start up he should be able
        /// to get all the details of the alarm. Basically from the DB so that there is no dependency on the Observer or Event Services.
        /// Therefore we directly use the Database. 
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AlarmInformation GetAlarmById(int pointId, int pointType);
        /// <summary>
        /// This method takes the alarm to silent mode. 
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool SilenceAlarmObject(int pointId, int pointType, string pointName, string comment);
        #endregion


    }

}
