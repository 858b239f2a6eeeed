/*
 * Reports a change to the Buss identified by BussId, with the kind of change in ActionType.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class BussChangedEventMsg : EventMsg
    {
        [DataMember]
        public int BussId { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }
    }
}
