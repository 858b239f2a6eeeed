/*
 * Reports an ApbArea state change as an Id, a Counter, a Mode and an ActionType.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class ApbAreaStateChangedEventMsg : EventMsg
    {
        /// <summary>
        /// The -1 defaults apply only to objects built here, because DataContractSerializer skips
        /// constructors when reading, so absent members arrive as 0.
        /// </summary>
        public ApbAreaStateChangedEventMsg()
        {
            Id = -1;
            Counter = 0;
            Mode = -1;
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Counter { get; set; }

        [DataMember]
        public int Mode { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }
    }
}
