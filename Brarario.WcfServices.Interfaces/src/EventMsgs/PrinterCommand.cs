/*
 * Printer commands as a data contract enum starting at 41: OFF is 41, ON 42, SHORT_LOG 43 and
 * FULL_LOG 44.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
	[DataContract]
	public enum PrinterCommand
	{
		[EnumMember]
		SET_PRN_OFF = 41,
		[EnumMember]
		SET_PRN_ON,
		[EnumMember]
		SET_PRN_SHORT_LOG,
		[EnumMember]
		SET_PRN_FULL_LOG
	}
}
