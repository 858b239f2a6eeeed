/*
 * Carries no data, so the type alone is the message, and ToString returns fixed text.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class ForceShutdownEventMsg : EventMsg
    {
        public override string ToString()
        {
            return "force shutdown";
        }
    }
}
