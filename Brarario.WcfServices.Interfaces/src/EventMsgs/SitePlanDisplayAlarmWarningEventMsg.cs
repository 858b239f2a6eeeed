/*
 * Site plan event carrying the AlarmInfo for which an alarm warning should be displayed.
 */
using System.Runtime.Serialization;
using Brarario.Common;

namespace Brarario.WcfServices.Interfaces.EventMsgs {
    [DataContract]
    public class SitePlanDisplayAlarmWarningEventMsg : SitePlanEventMsg {
        [DataMember]
        public AlarmInfo Alarm {get;set;}
    }
}
