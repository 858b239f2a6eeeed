/*
 * Carries no data, so the type alone is the message.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class BroadcastHeartBeatEventMsg : EventMsg
    {
    }
}
