/*
 * Site plan event reporting an alarm class, identified by Id, and the MsgActionType applied to it.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs {
    [DataContract]
    public class SitePlanAlarmClassChangedEventMsg : SitePlanEventMsg {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }
    }
}
