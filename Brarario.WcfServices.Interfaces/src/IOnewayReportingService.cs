using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using EntityModelFoundation;
using Si.Entities;
using DALBEREN.Data.Interface;
using Si.Functional.Interfaces;
using Brarario.WcfServices.Interfaces.Attributes;
using Siemens.EvraVik.Server.Reporting.Interface;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// The known types let WCF serialize these concrete classes where operations declare base or
    /// interface types, such as Entity or IReportingActionInfo; removing one makes that type fail
    /// to serialize at runtime.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(UniversalPersistentId))]
    [ServiceKnownType(typeof(UniversalRevision))]
    [ServiceKnownType(typeof(TriggerEffectEntry))]
    [ServiceKnownType(typeof(TriggerEvent))]
    [ServiceKnownType(typeof(ReportEntity))]
    [ServiceKnownType(typeof(ReportingMessage))]
    [ServiceKnownType(typeof(ReportingAction))]
    [ServiceKnownType(typeof(FieldEntity))]
    [ServiceKnownType(typeof(TimeAttendenceConfig))]
    [ServiceKnownType(typeof(ReportingActionInfo))]
    [ServiceKnownType(typeof(ReportingType))]
    [ServiceKnownType(typeof(DALBERENNodeInfo))]
    [ServiceKnownType(typeof(ReportNodeInfo))]
    [WebServiceSingleway(RelativePath = "/SiPass/Reporting/Oneway")]
    public interface IOnewayReportingService
    {
        /// <summary>
        /// Get report for standard operations.  
        /// Client can access the report's DataTable to get CRUD permission.
        /// </summary>
        /// <param name="pReportId">Report Id</param> 
        /// <returns>Report entity</returns>
        [OperationContract(Name = "GetReportWithnoLayoutId")]
        ReportEntity GetReport(Guid pReportId);

        /// <summary>
        /// Get report for standard operations by report name.
        /// Client can access the report's DataTable to get CRUD permission.
        /// </summary>
        /// <param name="name">Report Name</param> 
        /// <returns>Report entity</returns>
        [OperationContract(Name = "GetReportByName")]
        ReportEntity GetReport(string name);

        /// <summary>
        /// Get report including layout id for standard operations.                
        /// Client can access the report's DataTable to get CRUD permission.
        /// </summary>
        /// <param name="reportId">Report Id</param> 
        /// <param name="layoutId">Layout Id</param> 
        /// <returns>Report entity</returns>
        [OperationContract(Name = "GetReportByIds")]
        ReportEntity GetReport(Guid reportId, Guid layoutId);

        /// <summary>
        /// Notify the running reports which are active.
        /// </summary>
        /// <param name="guids">Guid of reports</param>
        [OperationContract(IsOneWay = true)]
        void NotifyActiveReports(Guid[] guids);

        /// <summary>
        /// Get data grid configuration for coulmns visibility and labels
        /// </summary>
        /// <param name="pReportId">Report Id</param>
        /// <returns>Data grid configuration</returns>        
        [OperationContract]
        DataGridConfig GetDataGridConfig(Guid pReportId);

        /// <summary>
        /// Returns every report without a layout id; use the overloads of GetReport when only one
        /// is needed.
        /// </summary>
        [OperationContract]
        List<ReportEntity> GetReports();

        /// <summary>
        /// Gets the trigger Configuration.
        /// </summary>
        /// <param name="key">TriggerEvent Key</param>
        /// <returns>Byte data</returns>
        [OperationContract]
        byte[] GetTriggerEvent(string key);

        /// <summary>
        /// Lists the result operators that report filters can use.
        /// </summary>
        [OperationContract]
        List<ResultOperator> GetResultOperators();

        /// <summary>
        /// Returns the Time & Attendence Configuration
        /// </summary>
        /// <param name="key">key</param>
        /// <returns>Time&Attendence Configuration.</returns>
        [OperationContract]
        TimeAttendenceConfig GetTimeAttendenceConfig(Guid key);

        /// <summary>
        /// Generic create for any entity type reachable through the known types above; an entity of
        /// an unlisted derived type cannot be sent.
        /// </summary>
        [OperationContract]
        void InsertEntity(Entity entity);

        /// <summary>
        /// Generic update counterpart of InsertEntity, with the same known-type limit.
        /// </summary>
        [OperationContract]
        void UpdateEntity(Entity entity);

        /// <summary>
        /// Generic delete counterpart of InsertEntity; DependenceCheck can be called first to learn
        /// what still refers to the entity.
        /// </summary>
        [OperationContract]
        void RemoveEntity(Entity pEntity);

        /// <summary>
        /// Lists all reporting actions that can be registered against reports.
        /// </summary>
        [OperationContract]
        List<ReportingActionItem> GetReportingActionItems();

        /// <summary>
        /// Links an action to a report so it becomes available there.
        /// </summary>
        [OperationContract]
        void RegisterAction(Guid reportId, Guid actionId);

        /// <summary>
        /// Removes the link made by RegisterAction for one report only.
        /// </summary>
        [OperationContract]
        void UnregisterAction(Guid reportId, Guid actionId);

        /// <summary>
        /// WCF forbids overloaded operation names, so this single-argument overload is exposed
        /// under its own Name; renaming it breaks existing clients.
        /// </summary>
        [OperationContract(Name = "UnregisterActionForAllReports")]
        void UnregisterAction(Guid actionId);

        /// <summary>
        /// Standard Create Operation for Report
        /// </summary> 
        [OperationContract]
        ReportEntity CreateReport(Guid reportId, Guid layoutId);

        /// <summary>
        /// Standard Update Operation for Report
        /// </summary> 
        [OperationContract]
        void UpdateReport(ReportEntity report, FilterSetEntity filterSetNew);

        /// <summary>
        /// Takes the action on the given data table.
        /// </summary>
        /// <param name="ActionId">The action id.</param>
        /// <param name="dataTable">The data table.</param>
        /// <param name="ReportId">The report id.</param>
        [OperationContract]
        void TakeActionOnDataTable(Guid ActionId, DataTable dataTable, Guid ReportId);

        /// <summary>
        /// Dependences the check.
        /// </summary>
        /// <param name="entity">The entity.</param> 
        [OperationContract]
        Dictionary<string, List<string>> DependenceCheck(Entity entity);

        /// <summary>
        /// Updates the embed report.
        /// </summary> 
        [OperationContract]
        void UpdateEmbedReport(EmbedReport runnableEntity, RuntimeValueEntity runtimeValue);

        /// <summary>
        /// Inserts the available action.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <param name="actionId">The action id.</param>
        [OperationContract]
        int InsertAvailableActionObject(int reportId, Guid actionId);

        /// <summary>
        /// Gets the action privilege.
        /// </summary>
        /// <param name="objectGroupId">The object group id.</param>
        /// <param name="operatorGroupId">The operator group id.</param>
        [OperationContract]
        int GetActionPrivilege(int objectGroupId, int operatorGroupId);


        /// <summary>
        /// Gets the actions that are privileged by the current operator group.
        /// Embeded reportObjId.
        /// </summary>
        /// <param name="reportObjId">The report object id.</param>
        [OperationContract]
        List<IReportingActionInfo> GetPrivilegedActions(int reportObjId);

        /// <summary>
        /// Gets the privileged actions for the specified report id.
        /// Report Id
        /// </summary>
        /// <param name="reportId">The report id.</param> 
        [OperationContract(Name = "GetPrivilegedActionsByReportId")]
        List<IReportingActionInfo> GetPrivilegedActions(Guid reportId);
        /// <summary>
        /// Gets Operator Group Specific Privilege actions by ReportID and Operator Group Id
        /// </summary>
        /// <param name="reportObjId"></param>
        /// <param name="opgId"></param>
        [OperationContract(Name = "GetPrivilegedActionsByReportIdAndOpgId")]
        List<IReportingActionInfo> GetPrivilegedActions(int reportObjId, int opgId);

        /// <summary>
        /// Gets the actionable reports for the current operator group.
        /// </summary> 
        [OperationContract]
        List<ReportEntity> GetActionableReports();

        /// <summary>
        /// Gets the actionable report names for the current operator group
        /// </summary> 
        [OperationContract]
        List<string> GetRunnableActionReportNames();

        /// <summary>
        /// Registers the default action for the specified report for all operator groups.
        /// </summary>
        /// <param name="pReportId">The report id.</param>
        /// <param name="pActionId">The action.</param>
        /// <param name="pForEach">if set to <c>true</c> [for each].</param>
        [OperationContract]
        void RegisterDefaultAction(Guid pReportId, Guid pActionId, Boolean pForEach);

        /// <summary>
        /// Gets the Report Types List
        /// </summary>
        [OperationContract]
        List<IReportingType> GetReportTypesList();

        /// <summary>
        /// Gets the schema defined for the specified CRUD report (and enable CRUD).
        /// </summary>
        /// <param name="BaseTypeKey">The base type key.</param>
        [OperationContract(Name = "GetSchemaByName")]
        string GetSchema(string BaseTypeKey);

        /// <summary>
        /// Gets the schema defined for the specified CRUD report (and enable CRUD).
        /// </summary>
        /// <param name="pReportId">The report id.</param>
        [OperationContract(Name = "GetSchemaById")]
        string GetSchema(Guid pReportId);

        /// <summary>
        /// Takes the numeric employee id, not a Guid, and returns raw image bytes.
        /// </summary>
        [OperationContract]
        byte[] GetCardholderThumbnailImage(int empId);

        /// <summary>
        /// The event is identified by point, name, card number and time together rather than by an
        /// id, so all five must match the stored event.
        /// </summary>
        [OperationContract]
        byte[] GetImageVerificationReferenceImage(string accessPointName, string firstName, string lastName, long cardNumber, DateTime dateTimeOccured);

        /// <summary>
        /// Uses the same lookup key as GetImageVerificationReferenceImage but returns the image
        /// captured at the event.
        /// </summary>
        [OperationContract]
        byte[] GetImageVerificationSnapshotImage(string accessPointName, string firstName, string lastName, long cardNumber, DateTime dateTimeOccured);

        /// <summary>
        /// Gets the list of all reports data nodes for DALBEREN
        /// </summary>
        /// <returns>List of DALBEREN data nodes asssociated with the reports</returns>      
        [OperationContract]
        List<IReportNodeInfo> GetAllReportNodesInfo();
       
        /// <summary>
        /// Gets the list of all DALBEREN (Server Configuration Data Nodes) Data Nodes
        /// </summary>
        /// <returns>List of DALBEREN nodes</returns>                
        [OperationContract]
        List<ISCFNodeInfo> GetAllDALBERENNodesInfo();
       
        /// <summary>
        /// Saves the filter set as host authorization criteria and returns the updated report
        /// entity.
        /// </summary>
        [OperationContract]
        ReportEntity SaveReportForHostAuthorizationCriteria(Guid reportId, FilterSetEntity filterSet);

    }
}
