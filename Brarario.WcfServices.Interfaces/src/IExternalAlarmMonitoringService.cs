using Brarario.WcfServices.Interfaces.Attributes;
using System.Data;
using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Interface for ExternalAlarmMonitoringService.
    /// </summary>
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/SiPass/ExternalAlarmMonitoring")]
    public interface IExternalAlarmMonitoringService
    {
        #region Get method

        /// <summary>
        /// Get the AccBus DataTable.
        /// </summary>
        /// <returns>AccBus datatable</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetAccBus();

        /// <summary>
        /// Get the AccController DataTable.
        /// </summary>
        /// <returns>AccController datatable</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetAccControllers();

        /// <summary>
        /// Get the AccessUnit DataTable.
        /// </summary>
        /// <returns>AccessUnit DataTable</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetAllEAMUnits();

        /// <summary>
        /// Get all the Controller Event Task Data.
        /// </summary>
        /// <returns>DataTable containing the Controller event tasks.</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetAllControllerEventTasks();

        /// <summary>
        /// Get all the Host Event Task DataTable.
        /// </summary>
        /// <returns>HostEventTask data</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetAllHostEventTasks();

        /// <summary>
        /// Get the TimeZone DataTable.
        /// </summary>
        /// <returns>TimeZone DataTable</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetAllTimeZones();

        /// <summary>
        /// Get the available EAM point types in the system.
        /// </summary>
        /// <returns>EAM point types</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetEAMPointTypes();

        /// <summary>
        /// Get the unallocated point ids belonging to the given point type from the system.
        /// </summary>
        /// <param name="pointTypeID">The Point Type id of the points which needs to be retrived from the system.</param>
        /// <returns>All the points which are of the specified point type</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetEAMPointsForType(int pointTypeID);

        /// <summary>
        /// Get the unallocated point ids belonging to the given point type from the system.
        /// </summary>
        /// <param name="pointTypeID">The Point Type id of the points which needs to be retrived from the system.</param>
        /// <returns>All the points which are of the specified point type</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetHostEAMPointsForType(int pointTypeID);

        /// <summary>
        /// Gets the details of the Second Controller Event Task associated with the specified Event Task.
        /// </summary>
        /// <param name="eventTaskID">Event Task ID</param>
        /// <returns>Returns the details of the Second Controller Event Task.</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetCETTrigger2DetailsForETID(int eventTaskID);

        /// <summary>
        /// Get the controller event types available for the given source.
        /// </summary>
        /// <param name="sourceID">Source ID</param>
        /// <returns>Controller event types</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetControllerEventTypesForSource(int sourceID);


        /// <summary>
        /// Get the list of PC Receiver event types available in the system.
        /// </summary>
        /// <param name="sourceID">Source ID</param>
        /// <returns>Return the PC Receiver Event types corresponding to SourceID</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetHostEAMEventTypesForSource(int sourceID);


        /// <summary>
        /// Get the unused field network of a unit
        /// </summary>
        /// <param name="flnID">Field Network to be used if new field network is to be created, otherwise -1</param>
        /// <param name="unitID">Unit whose field network is to be fetched</param>
        /// <returns>The next unused FieldNetwork of the specific unit</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetFieldNetworkByFlnNoAndUnitID(int flnID, int unitID);

        /// <summary>
        /// Retrieves the serial no. of the field network of the GSCE
        /// Will return -1 if no unit specified is not a GSCE.  In such cases,
        /// you need to create a serial.
        /// </summary>
        /// <param name="unitID">Unit for which we are fetching the serial no. of field network.</param>
        /// <returns>Serial no of field network and -1 if there is some field network for the specified unit is not available.</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetServicesGatewayFLNByUnitID(int unitID);

        /// <summary>
        /// Get the allocated point number.
        /// </summary>
        /// <param name="unitID">Unit ID of the controller.</param>
        /// <returns>Return the allocated points.</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetAllocatedPointNumbersForController(int unitID);

        /// <summary>
        /// Get the allocated point number.
        /// </summary>
        /// <param name="unitID">Unit ID of the controller.</param>
        /// <returns>Return the allocated points.</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        System.Data.DataTable GetAllocatedPointNumbersForHost(int unitID);

        /// <summary>
        /// Determines if a unit has a modem configured against it
        /// </summary>
        /// <param name="unitID">Id of the selected unit</param>
        /// <returns>Boolean to indicates if a unit has modem configured or not.</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        bool GetUnitModemConfigured(int unitID);

        #endregion

        #region Unit-specific methods

        /// <summary>
        /// Creates a new Access Control Unit.
        /// </summary>
        /// <param name="eamUnitID">must not be -1.</param>
        /// <param name="unitID">The Unit's ID.</param>
        /// <param name="eamUnitName">The Unit's name.</param>
        /// <param name="hardID">The Unit's Hardware Id.</param>
        /// <param name="protocol">The Unit's Protocol.</param>
        /// <param name="hardwareType">The Unit's Hardware Type.</param>
        /// <param name="messageType">The Unit's message type</param>
        /// <param name="portMode">The Unit's port mode.</param>
        /// <returns>The new EAM Unit</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        Brarario.Common.EventTask.EAMUnit GetNewEAMUnit(int eamUnitID, int unitID, string eamUnitName, int hardID, 
                                                  short protocol, short hardwareType, short messageType, short portMode);

        /// <summary>
        /// Saves the specified unit.
        /// </summary>
        /// <param name="eamUnit">The EAM (Access or Host) Unit to be saved.  Note that this parameter is passed as a reference because
        /// the underlying method (SaveEAMUnit) sets certain properties in this object.</param>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        void SaveEAMUnit(ref Brarario.Common.EventTask.EAMUnit eamUnit);

        /// <summary>
        /// Delete the specified unit.
        /// </summary>
        /// <param name="eamUnit">EAM Unit to be deleted</param>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        void DeleteEAMUnit(Brarario.Common.EventTask.EAMUnit eamUnit);

        /// <summary>
        /// Creeate the new FLN object
        /// </summary>
        /// <param name="flnID">FLN Id</param>
        /// <param name="unitID">UnitID</param>
        /// <param name="baudRate">Baud Rate for this FLN</param>
        /// <param name="flnNo">the field network number on the GSCE</param>
        /// <returns>FLN Unit</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        Brarario.Common.EventTask.FLN GetNewFLNUnit(int flnID, int unitID, int baudRate, short flnNo);

        /// <summary>
        /// Save the FLN Unit
        /// </summary>
        /// <param name="flnUnit">FLN Unit to be saved.  Note that this parameter is passed as a reference because
        /// the underlying method (SaveFLNUnit) sets certain properties in this object.</param>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        void SaveFLNUnit(ref Brarario.Common.EventTask.FLN flnUnit);

        /// <summary>
        /// Delete the specified FLN Unit
        /// </summary>
        /// <param name="flnUnit">FLN Unit to be deleted</param>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        void DeleteFLNUnit(Brarario.Common.EventTask.FLN flnUnit);


        /// <summary>
        /// Set the parameters of the specified Services Gateway.
        /// </summary>
        /// <param name="bussID">Bus ID to be updated.</param>
        /// <param name="unitID">Unit ID of the GSCE</param>
        /// <param name="flnNo">The field network no. of the GSCE</param>
        /// <param name="hwtype">The Service Gateway type</param>
        /// <param name="modemID">The Service Gateway's modem Id.</param>
        /// <param name="msgfmt">The Services Gateway message format.</param>
        /// <param name="portMode">The Service Gateway's port mode.</param>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        void SetGatewayParams(int bussID, int unitID, byte flnNo, byte hwtype, ushort modemID, byte msgfmt, byte portMode);



        /// <summary>
        /// Create a new ACCEventTask object
        /// </summary>
        /// <param name="eventTaskID">Event task Id</param>
        /// <param name="unitID">Unit Id</param>
        /// <param name="eventTaskName">The Event Task's name.</param>
        /// <param name="timeZoneID">Time zone Id</param>
        /// <param name="triggerOperator">The operator used to link triggers (AND or OR).</param>
        /// <param name="triggerCount">The number of triggers.</param>
        /// <param name="message">The description of the task.</param>
        /// <returns>ACCEventTask object</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        Brarario.Common.EventTask.ACCEventTask GetNewACCEventTask(int eventTaskID, int unitID, string eventTaskName, int timeZoneID,
                                                          string triggerOperator, short triggerCount, string message);


        /// <summary>
        /// Saves the specified Access Event Task.
        /// </summary>
        /// <param name="accEventTask">EAM Access Unit Event Task to be saved.  Note that this parameter is passed as a reference because
        /// the underlying method (SaveEventTask) sets certain properties in this object.  Pass null in this argument to 
        /// not save the EventTask part of the change.</param>
        /// <param name="accEventTaskTrigger1">The first trigger - if any - to be saved.  Note that this parameter is passed as a reference
        /// because the underlying method (SaveEventTask) sets certain properties in this object.  Pass null in this argument to 
        /// not save the Trigger1 part of the change.</param>
        /// <param name="accEventTaskTrigger2">The second trigger - if any - to be saved.  Note that this parameter is passed as a reference
        /// because the underlying method (SaveEventTask) sets certain properties in this object.  Pass null in this argument to 
        /// not save the Trigger2 part of the change.</param>
        /// <param name="accEventTaskAction">The event task action - if any - to be saved.  Note that this parameter is passed as a reference
        /// because the underlying method (SaveEventTask) sets certain properties in this object.  Pass null in this argument to 
        /// not save the action part of the change.</param>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        [FaultContract(typeof(Brarario.Common.EventTask.ExternalAlarmMonitoringException))]
        void SaveACCEventTask(ref Brarario.Common.EventTask.ACCEventTask accEventTask,
                               ref Brarario.Common.EventTask.ACCEventTaskTrig accEventTaskTrigger1,
                               ref Brarario.Common.EventTask.ACCEventTaskTrig accEventTaskTrigger2,
                               ref Brarario.Common.EventTask.ACCEventTaskAction accEventTaskAction);

        /// <summary>
        /// Set the message type.
        /// </summary>
        /// <param name="message">Message Type.</param>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        void SetMessageType(int message);

        /// <summary>
        /// Deletes the Event Task for the subsystem
        /// </summary>
        /// <param name="accEventTask">Access Alarm Monitoring Event Task to delete</param>
        /// <param name="trigger1UnitId">Unit Id of the PC Trigger </param>
        /// <param name="trigger2UnitId">Unit Id of the CT Trigger</param>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        void DeleteACCEventTask(Brarario.Common.EventTask.ACCEventTask accEventTask, int trigger1UnitId, int trigger2UnitId);

        /// <summary>
        /// Deletes the Event Task for the subsystem
        /// </summary>
        /// <param name="eventTaskID">Event Task Id</param>
        /// <param name="unitID">Unit Id</param>
        /// <param name="trigger1UnitId">Unit Id of the PC Trigger </param>
        /// <param name="trigger2UnitId">Unit Id of the PCT Trigger</param>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        void DeleteACCEventTask_WithoutAuditTrail(int eventTaskID, int unitID, int trigger1UnitId, int trigger2UnitId);


        /// <summary>
        /// Creates a new Event Task Trigger for an Access Unit.
        /// </summary>
        /// <param name="eventTaskID">The event task's Id.</param>
        /// <param name="unitID">Unit ID</param>
        /// <param name="seqNo">The sequence number of this event task (0 or 1)</param>
        /// <param name="PointTypeID">The event task's point type id.</param>
        /// <param name="SourceID">The event task's source id.</param>
        /// <param name="EventTypeID">New event type ID.</param>
        /// <param name="EventType">Event type (Controller, or Gateway) - note that not all events are allowed for Gateways!</param>
        /// <param name="TimeZoneID">The trigger's Time Zone ID</param>
        /// <returns>New ACCEventTaskTrig which contains the specified data</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        Brarario.Common.EventTask.ACCEventTaskTrig GetNewACCEventTaskTrigger(int eventTaskID, int unitID, short seqNo, 
            int PointTypeID, int SourceID, int EventTypeID, short EventType, int TimeZoneID);

        /// <summary>
        /// Creates a new AccEventTaskAction
        /// </summary>
        /// <param name="eventTaskID">The event task's Id</param>
        /// <param name="unitID">Unit ID</param>
        /// <param name="PointNumberData">The Point Number.</param>
        /// <param name="UserIDData">The User Id.</param>
        /// <param name="EffectType">The Effect Type.</param>
        /// <param name="PartitionNumber">The Partition Number.</param>
        /// <param name="ContactIDEffectType">The Contact ID Effect Type.</param>
        /// <param name="EffectCondition">The Effect Condition</param>
        /// <param name="ZoneOrUserNumber">Zone User Number.</param>
        /// <param name="Address">The Address (Account Number) (prefixed with * for 4+2 and @ for Extended)</param>
        /// <param name="Units">The Contact Point Number.</param>
        /// <param name="SIAEffectType">The SIA Effect Type</param>
        /// <returns>New ACCEventTaskAction data object which contains the specified data</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        Brarario.Common.EventTask.ACCEventTaskAction GetNewACCEventTaskAction(int eventTaskID, int unitID, int PointNumberData, short UserIDData, short EffectType, short PartitionNumber, short ContactIDEffectType, short EffectCondition, short ZoneOrUserNumber, string Address, string Units, string SIAEffectType);

        #endregion

        #region Host-specific methods


        /// <summary>
        /// Create New Host Event task.
        /// </summary>
        /// <param name="eventTaskID">new event task id</param>
        /// <param name="unitID">unit id</param>
        /// <param name="name">event task name</param>
        /// <param name="tz1">The first trigger - time zone id</param>
        /// <param name="tr1">The first trigger - operator id</param>
        /// <param name="src1">The first trigger - source id</param>
        /// <param name="ts1">The first trigger - event type id</param>
        /// <param name="tr2">The second trigger - operator id</param>
        /// <param name="src2">The second trigger - source id</param>
        /// <param name="ts2">The second trigger - event type id</param>
        /// <param name="logicalAnd">The first trigger - logical AND or OR operator</param>
        /// <param name="message">Event Task Message</param>
        /// <param name="data">The data field </param>
        /// <param name="eventType">The event type </param>
        /// <returns>New Host EventTask object</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        Brarario.Common.EventTask.HostEventTask GetNewHostEventTask(int eventTaskID, int unitID, string name,
                                                              int tz1, int tr1, int src1, int ts1,
                                                              int tr2, int src2, int ts2, short logicalAnd,
                                                              string message, string data, short eventType);


        /// <summary>
        /// Save the Host Event Task to the database.
        /// </summary>
        /// <param name="hostEventTask">Host Event Task to be saved.</param>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        void SaveHostEventTask(ref Brarario.Common.EventTask.HostEventTask hostEventTask);

        /// <summary>
        /// Delete the Host Event Task.
        /// </summary>        
        /// <param name="hostEventTaskID">The ID of the HostEventTask to delete.</param>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        void DeleteHostEventTask(int hostEventTaskID);

        #endregion

        /// <summary>
        /// Checks to see if the given name is unique
        /// </summary>
        /// <param name="name">The name to check for uniqueness</param>
        /// <returns>True if the name is unique, else False</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        bool IsNameUnique(string name);
    }
}
