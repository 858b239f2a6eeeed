/*
 * Carries one queued event message. It holds its server and source, occurrence and recording dates
 * and times as strings, a MessageType category, and a state, priority, card, location, person
 * name, text and AckRequired value.
 */
using System;
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class MessageQueueEventMsg : EventMsg
    {
        /// <summary>
        /// Values run from AMT_Undefined = -1, then AMT_AlarmEvent = 0, up to AMT_OPCConditionEvent
        /// = 5. An unset Type is therefore AMT_AlarmEvent, not AMT_Undefined.
        /// </summary>
        public enum MessageType
        {
            AMT_Undefined = -1,
            AMT_AlarmEvent,
            AMT_PointEvent,
            AMT_TimerEvent,
            AMT_GeneralEvent,
            AMT_OPCSimpleEvent,
            AMT_OPCTrackingEvent,
            AMT_OPCConditionEvent
        };

        #region Properties

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Server { get; set; }

        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public String DateOccurred { get; set; }

        [DataMember]
        public String TimeOccurred { get; set; }

        [DataMember]
        public String DateRecorded { get; set; }

        [DataMember]
        public String TimeRecorded { get; set; }

        [DataMember]
        public MessageType Type { get; set; }

        [DataMember]
        public String State { get; set; }

        [DataMember]
        public Int16 Priority { get; set; }

        [DataMember]
        public String Card { get; set; }

        [DataMember]
        public String Location { get; set; }

        [DataMember]
        public String FirstName { get; set; }

        [DataMember]
        public String LastName { get; set; }

        [DataMember]
        public String Message { get; set; }

        /// <summary>
        /// AckRequired and Priority are Int16 values, and no range is enforced here.
        /// </summary>
        [DataMember]
        public Int16 AckRequired { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }

        #endregion
    }
}
