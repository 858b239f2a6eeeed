using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class PrinterEventMsg : EventMsg
    {
        /// <summary>
        /// Has no DataMember, so Command is not serialized in this data contract.
        /// </summary>
        public PrinterCommand Command { get; set; }
    }
}
