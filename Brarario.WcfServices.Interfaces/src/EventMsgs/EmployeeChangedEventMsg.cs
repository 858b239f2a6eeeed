/*
 * Reports a change to the employee with EmployeeId, with the kind of change given by ActionType.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class EmployeeChangedEventMsg : EventMsg
    {
        [DataMember]
        public int EmployeeId { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }
    }
}
