/*
 * Site plan event carrying the AlarmInfo whose displayed alarm warning should be removed.
 */
using System.Runtime.Serialization;
using Brarario.Common;

namespace Brarario.WcfServices.Interfaces.EventMsgs {
    [DataContract]
    public class SitePlanRemoveAlarmWarningEventMsg : SitePlanEventMsg {
        [DataMember]
        public AlarmInfo Alarm {get;set;}
    }
}
