/*
 * Alarm event messages for the event channel. AlarmEventMsg adds no data and acts as a shared
 * base, while each derived type carries one payload: an AlarmInfo for display, removal or state
 * change, a drawing name with its relative directory, a site plan name, or an identifier paired
 * with a MsgActionType. EventMsg lists all nine types, the empty base included, as known types, so
 * any of them can travel where EventMsg is declared.
 */
using System.Runtime.Serialization;
using Brarario.Common;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    #region Alarm

    [DataContract]
    public class AlarmEventMsg : EventMsg
    {

    }

    [DataContract]
    public class AlarmDisplayAlarmWarningEventMsg : AlarmEventMsg
    {
        [DataMember]
        public AlarmInfo AlarmInfo { get; set; }
    }

    [DataContract]
    public class AlarmRemoveAlarmWarningEventMsg : AlarmEventMsg
    {
        [DataMember]
        public AlarmInfo AlarmInfo { get; set; }
    }

    [DataContract]
    public class AlarmDrawingChangedEventMsg : AlarmEventMsg
    {
        [DataMember]
        public string DrawingName { get; set; }

        [DataMember]
        public string DrawingRelativeDirectory { get; set; }
    }

    [DataContract]
    public class AlarmPlanChangedEventMsg : AlarmEventMsg
    {
        [DataMember]
        public string SitePlanName { get; set; }
    }

    [DataContract]
    public class AlarmStateChangedEventMsg : AlarmEventMsg
    {
        [DataMember]
        public AlarmInfo AlarmInfo { get; set; }
    }

    [DataContract]
    public class AlarmPointChangedEventMsg : AlarmEventMsg
    {
        [DataMember]
        public PointIdInfo PointId { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }
    }

    /// <summary>
    /// Identifies its target by a plain int Id, unlike the point and object group messages, which
    /// use a PointIdInfo.
    /// </summary>
    [DataContract]
    public class AlarmClassChangedEventMsg : AlarmEventMsg
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }
    }

    [DataContract]
    public class AlarmObjectGroupChangedEventMsg : AlarmEventMsg
    {
        [DataMember]
        public PointIdInfo PointId { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }
    }

    #endregion
}
