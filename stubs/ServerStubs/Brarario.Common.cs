// Stands in for the server product's library Brarario.Common, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.
using System;

namespace Brarario.Common
{
    public class AccessGroup { }
    public class AccessGroupSummary { }
    public class AccessLevel { }
    public class AccessLevelSummary { }
    public class AccessPoint { }
    public class AlarmClassConfig { }
    public class AlarmInfo
    {
        public PointIdInfo PointIdInfo { get; set; }
        public AlarmStates AlarmStates { get; set; }
        public int PriorityId { get; set; }
    }
    public class ConciseAccessGroup { }
    public class ConciseAccessLevel { }
    public class DrawingId { }
    public class FloorPoint { }
    public class LogicalPoint { }
    public class PointIdInfo
    {
        public enum PointIdType { IDT_POINT, IDT_POINTGROUP, IDT_UNIT, IDT_DEVICE }
        public PointIdType Type { get; set; }
        public int DbType { get; set; }
        public int Id { get; set; }
    }
    public class QueryParam { }
    // Field positions in the tab-separated broadcast line that BroadcastMessageParser reads. Fields 0
    // and 1 are always the object type and the action, both in hex. The parser reads the other fields
    // from 2 upward, numbered here in the order it reads them, so every index a handler reads is below
    // the field count it checks first. A 3-field line carries e_Message and a 4-field line adds
    // e_Extra1 (an area-state line has a fifth, e_Extra2). A point or alarm line has exactly the 12 fields it checks for, and an image-verification
    // Add has exactly 17. The DVR handler checks for 6 fields and reads the last three (field 2 stays the
    // shared message slot). The audit-trail handler checks for 49 fields and reads 35 of them, at 2..36.
    public enum MsgFieldPartIndex { e_MsgType, e_MsgAction, e_Message, e_Extra1, e_Extra2 }
    public enum PointPartIndex { Type = 2, DbType, Id, OperatorState, DisabledState, ActualState, AlarmCount, Date, Time, Priority }
    public enum AuditTrailMsgPartIndex
    {
        auditTrailId = 2, server, bus, dataType, unitNumber, pointNumber, pointType, location, unitDateOccurred,
        unitTimeOccurred, dateRecorded, timeRecorded, auditTrailCategory, message, firstName, lastName, workgroup,
        pointState, floor, unitName, employeeNumber, apbArea, intrusionAreaArea, udf7, pointID, cardNo, auditTrailType,
        localServerDateOccurred, localServerTimeOccurred, flnNumber, deviceNumber, employeeId, unitId, cardFacility, cardTech
    }
    public enum EventMsgDrawingPartIndex { DRAWINGNAME = 2, DRAWINGRELATIVEDIR }
    public enum EventMsgPlanPartIndex { SITEPLANNAME = 2 }
    public enum ImageVerificationMsgPartIndex
    {
        e_Mode = 2, e_PointName, e_PointId, e_EmpId, e_FirstName, e_LastName, e_CardNumber, e_DateOccurred,
        e_TimeOccurred, e_sequenceind, e_delaytime, e_camid, e_preno, e_snapshot, e_repcamid
    }
    public enum DvrOperationMsgIndex { e_UnitType = 3, e_UnitId, e_CameraId }
    public class AlarmStates
    {
        public enum OPERATOR_STATE { }
        public enum DISABLED_STATE { }
        public OPERATOR_STATE OperatorState { get; set; }
        public DISABLED_STATE DisabledState { get; set; }
        public int ActualState { get; set; }
        public uint AlarmCount { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
    }
}

namespace Brarario.Common.EventTask
{
    public class ACCEventTask { }
    public class ACCEventTaskAction { }
    public class ACCEventTaskTrig { }
    public class EAMUnit { }
    [Serializable] public class ExternalAlarmMonitoringException : System.Exception { }
    public class FLN { }
    public class HostEventTask { }
}

namespace Brarario.Common.Interfaces
{
    public interface ICardCredential { }
    public interface ICardTechnologyList { }
    public interface ICredentialSchema { }
    public interface IEvidenceHolder { }
    public interface IPinModeHolder { }
    public interface ITrackingInfo { }
}
