/*
 * Reports a server change with a free-text Message and the kind of change in ActionType.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class ServerChangedEventMsg : EventMsg
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }
    }
}
