/*
 * Carries only a ChannelId, naming the channel the restore concerns.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class RestoreEventMsg : EventMsg
    {
        [DataMember]
        public int ChannelId { get; set; }
    }
}
