/*
 * Reports a counter change: Id selects the counter, Value carries an int value, and ActionType
 * gives the kind of change.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class CounterChangedEventMsg : EventMsg
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Value { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }
    }
}
