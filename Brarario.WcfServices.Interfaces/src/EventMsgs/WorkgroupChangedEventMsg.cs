/*
 * Event message identifying a changed workgroup by its integer WorkgroupId.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs {
    [DataContract]
    public class WorkgroupChangedEventMsg : EventMsg {
        [DataMember]
        public int WorkgroupId { get; set; }
    }
}
