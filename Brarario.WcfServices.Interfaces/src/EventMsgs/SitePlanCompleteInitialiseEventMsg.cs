/*
 * Site plan event sent when initialisation completes, carrying the count of outstanding alarms.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs {
    [DataContract]
    public class SitePlanCompleteInitialiseEventMsg : SitePlanEventMsg {
        [DataMember]
        public int OutstandingAlarms { get; set; }
    }
}
