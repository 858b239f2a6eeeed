/*
 * Site plan event message carrying the AlarmInfo of an alarm that changed.
 */
using System.Runtime.Serialization;
using Brarario.Common;

namespace Brarario.WcfServices.Interfaces.EventMsgs {
    [DataContract]
    public class SitePlanAlarmChangedEventMsg : SitePlanEventMsg {
        [DataMember]
        public AlarmInfo Alarm {get;set;}
    }
}
