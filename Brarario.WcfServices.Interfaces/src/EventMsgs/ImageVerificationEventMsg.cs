/*
 * Carries the data for an image verification event. It holds the point name and id, card number,
 * employee name and id, camera, preset, snapshot and sequence values, a delay, date and time
 * strings, a DriverId and an ActionType.
 */
using System;
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class ImageVerificationEventMsg : EventMsg
    {
        [DataMember]
        public string PointName { get; set; }

        [DataMember]
        public string CardNumber { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public double DelayTime { get; set; }

        [DataMember]
        public int Mode { get; set; }

        [DataMember]
        public int PointId { get; set; }

        [DataMember]
        public int EmployeeId { get; set; }

        [DataMember]
        public int SequenceId { get; set; }

        [DataMember]
        public int CameraId { get; set; }

        [DataMember]
        public int PresetNumber { get; set; }

        [DataMember]
        public int Snapshot { get; set; }

        [DataMember]
        public string DateOccurred { get; set; }

        [DataMember]
        public string TimeOccurred { get; set; }

        [DataMember]
        public Int16 DriverId { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }

        /// <summary>
        /// Builds one line from four formatted chunks, with the properties in alphabetical order.
        /// Each chunk ends with a comma but no space, so the joins read like
        /// "DelayTime=2,DriverId=1", and null strings print as empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ActionType={0}, CameraId={1}, CardNumber={2}, DateOccurred={3}, DelayTime={4},", ActionType, CameraId, CardNumber, DateOccurred, DelayTime) +
                string.Format("DriverId={0}, EmployeeId={1}, FirstName={2}, LastName={3}, Mode={4},", DriverId, EmployeeId, FirstName, LastName, Mode) +
                                string.Format("PointId={0}, PointName={1}, PresetNumber={2}, SequenceId={3}, Snapshot={4},", PointId, PointName, PresetNumber, SequenceId, Snapshot) +
                                string.Format("TimeOccurred={0}", TimeOccurred);
        }
    }
}
