/*
 * Object kinds that an event message can concern, exposed as a data contract enum. Every member
 * carries EnumMember, so data contract serialization writes it by name. No member has an explicit
 * value, so each number comes from the member's position.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
	[DataContract]
	public enum MsgEventType
	{
		/// <summary>
		/// As the first member, User is 0 and is also the value of an unset field. Each later
		/// member is one more, so Alarm is 1 and Application is 2, and inserting a member shifts
		/// every later number.
		/// </summary>
		[EnumMember]
		MsgObjectType_User,
		[EnumMember]
		MsgObjectType_Alarm,
		[EnumMember]
		MsgObjectType_Application,
		[EnumMember]
		MsgObjectType_AuditTrail,
		[EnumMember]
		MsgObjectType_BussInit,
		[EnumMember]
		MsgObjectType_Drawing,
		[EnumMember]
		MsgObjectType_Employee,
		[EnumMember]
		MsgObjectType_Plan,
		[EnumMember]
		MsgObjectType_Point,
		[EnumMember]
		MsgObjectType_PointGroup,
		[EnumMember]
		MsgObjectType_PointState,
		[EnumMember]
		MsgObjectType_Report,
		[EnumMember]
		MsgObjectType_AlarmClass,
		[EnumMember]
		MsgObjectType_Printer,
		[EnumMember]
		MsgObjectType_Workgroup,
		[EnumMember]
		MsgObjectType_UnitState,
		[EnumMember]
		MsgObjectType_Unit,
		[EnumMember]
		MsgObjectType_Remote,
		[EnumMember]
		MsgObjectType_Buss,
		[EnumMember]
		MsgObjectType_ImageVerification,
		[EnumMember]
		MsgObjectType_FLN,
		[EnumMember]
		MsgObjectType_Device,
		[EnumMember]
		MsgObjectType_DefPoint,
		[EnumMember]
		MsgObjectType_DefDevice,
		[EnumMember]
		MsgObjectType_DvrOperation,
		[EnumMember]
		MsgObjectType_DefElevator,
		[EnumMember]
		MsgObjectType_ObjectGroup,
		[EnumMember]
		MsgObjectType_OperatorGroup,
		[EnumMember]
        MsgObjectType_Restore,
		[EnumMember]
		MsgObjectType_AreaCluster,
		[EnumMember]
        MsgObjectType_FlagState,
		[EnumMember]
        MsgObjectType_CounterState,
		[EnumMember]
        MsgObjectType_TimerState,
		[EnumMember]
        MsgObjectType_APBAreaState,
		[EnumMember]
        MsgObjectType_FlagDB,
		[EnumMember]
        MsgObjectType_CounterDB,
		/// <summary>
		/// This is the last member, so appending new kinds here leaves all earlier numbers
		/// unchanged.
		/// </summary>
		[EnumMember]
        MsgObjectType_TimerDB
	}
}
