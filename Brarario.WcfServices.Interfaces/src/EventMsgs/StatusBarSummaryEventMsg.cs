/*
 * Event message giving online and total counts for a status summary.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs {
    [DataContract]
    public class StatusBarSummaryEventMsg : EventMsg {
        [DataMember]
        public int OnlineNumberOfAcc { get; set; }
        [DataMember]
        public int TotalNumberOfAcc { get; set; }

        /// <summary>
        /// With 3 online out of 10 this returns online/total:3/10.
        /// </summary>
        public override string ToString() {
            return string.Format("online/total:{0}/{1}", OnlineNumberOfAcc, TotalNumberOfAcc);
        }
    }
}
