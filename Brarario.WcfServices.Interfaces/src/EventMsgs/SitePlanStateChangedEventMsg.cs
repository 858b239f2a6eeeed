/*
 * Site plan event carrying the AlarmInfo tied to a state change.
 */
using System.Runtime.Serialization;
using Brarario.Common;

namespace Brarario.WcfServices.Interfaces.EventMsgs {
    [DataContract]
    public class SitePlanStateChangedEventMsg : SitePlanEventMsg {
        [DataMember]
        public AlarmInfo Alarm {get;set;}
    }
}
