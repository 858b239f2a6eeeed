/*
 * Action kinds for event messages, exposed as a data contract enum; only None has a fixed value,
 * zero.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
	[DataContract]
	public enum MsgActionType
	{
		[EnumMember]
		MsgActionType_None = 0,
		[EnumMember]
		MsgActionType_Change,
		[EnumMember]
		MsgActionType_Add,
		[EnumMember]
		MsgActionType_Delete,
		[EnumMember]
		MsgActionType_Start,
		[EnumMember]
		MsgActionType_Stop,
		[EnumMember]
		MsgActionType_ShutDown
	}
}
