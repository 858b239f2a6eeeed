/*
 * Site plan event reporting a point, identified by PointIdInfo, and the MsgActionType applied to
 * it.
 */
using System.Runtime.Serialization;
using Brarario.Common;

namespace Brarario.WcfServices.Interfaces.EventMsgs {
    [DataContract]
    public class SitePlanPointChangedEventMsg : SitePlanEventMsg {
        [DataMember]
        public PointIdInfo PointId { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }
    }
}
