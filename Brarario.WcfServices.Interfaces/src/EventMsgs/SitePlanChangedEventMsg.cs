/*
 * Site plan event naming, by SitePlanName, the site plan that changed.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs {
    [DataContract]
    public class SitePlanChangedEventMsg : SitePlanEventMsg {
        [DataMember]
        public string SitePlanName { get; set; }
    }
}
