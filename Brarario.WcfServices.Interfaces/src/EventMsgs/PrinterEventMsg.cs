using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class PrinterEventMsg : EventMsg
    {
        /// <summary>
        /// A message without a command (0 has no named value) is sent without it.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public PrinterCommand Command { get; set; }
    }
}
