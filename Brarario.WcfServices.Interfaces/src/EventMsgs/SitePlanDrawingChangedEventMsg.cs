/*
 * Site plan event identifying a changed drawing by its name and relative directory, both sent as
 * strings.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs {
    [DataContract]
    public class SitePlanDrawingChangedEventMsg : SitePlanEventMsg {
        [DataMember]
        public string DrawingName { get; set; }

        [DataMember]
        public string DrawingRelativeDirectory { get; set; }
    }
}
