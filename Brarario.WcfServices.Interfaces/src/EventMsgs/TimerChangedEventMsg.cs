/*
 * Event message reporting a timer by Id, its Value, and the MsgActionType applied to it.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs {
    [DataContract]
    public class TimerChangedEventMsg : EventMsg {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Value { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }
    }
}
