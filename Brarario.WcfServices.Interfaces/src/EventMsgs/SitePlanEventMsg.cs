/*
 * Empty EventMsg subclass that carries nothing beyond its type.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class SitePlanEventMsg : EventMsg
    {
    }
}
