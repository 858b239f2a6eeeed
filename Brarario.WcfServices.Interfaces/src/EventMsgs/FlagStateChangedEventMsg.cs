/*
 * Reports a flag change: Id selects the flag, State holds its int state, and ActionType gives the
 * kind of change.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class FlagStateChangedEventMsg : EventMsg
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int State { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }
    }
}
