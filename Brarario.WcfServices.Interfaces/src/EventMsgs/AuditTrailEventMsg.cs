/*
 * Carries one audit trail record as a flat data contract. It holds the record id and the server,
 * bus, unit, point, Fln and device numbers it concerns, along with three timestamps, category and
 * type codes, a message, and the employee and card details tied to it. Enumerated values travel as
 * plain ints and longs rather than enum types, so the receiver maps them itself.
 */
using System;
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class AuditTrailEventMsg : EventMsg
    {
        [DataMember]
        public long AuditTrailId { get; set; }

        [DataMember]
        public string Server { get; set; }

        [DataMember]
        public string BusName { get; set; }

        [DataMember]
        public int UnitId { get; set; }

        [DataMember]
        public int UnitTypeEnum { get; set; }

        [DataMember]
        public int UnitNumber { get; set; }

        [DataMember]
        public long PointId { get; set; }

        [DataMember]
        public int PointTypeEnum { get; set; }

        [DataMember]
        public long PointState { get; set; }

        [DataMember]
        public int PointNumber { get; set; }

        [DataMember]
        public int FlnNumber { get; set; }

        [DataMember]
        public int DeviceNumber { get; set; }

        [DataMember]
        public string Location { get; set; }

        /// <summary>
        /// Each timestamp is split into a DateTime date and a separate string time. The
        /// DateRecorded/TimeRecorded and LocalServer pairs follow the same pattern, and nothing
        /// here keeps the two halves of a pair consistent.
        /// </summary>
        [DataMember]
        public DateTime UnitDateOccurred { get; set; }

        [DataMember]
        public string UnitTimeOccurred { get; set; }

        [DataMember]
        public DateTime DateRecorded { get; set; }

        [DataMember]
        public string TimeRecorded { get; set; }

        [DataMember]
        public int AuditTrailCategoryEnum { get; set; }

        [DataMember]
        public int AuditTrailTypeEnum { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public DateTime LocalServerDateOccurred { get; set; }

        [DataMember]
        public string LocalServerTimeOccurred { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string Workgroup { get; set; }

        [DataMember]
        public string Floor { get; set; }

        [DataMember]
        public string UnitName { get; set; }

        [DataMember]
        public long EmployeeId { get; set; }

        [DataMember]
        public string EmployeeNumber { get; set; }

        [DataMember]
        public string ApbArea { get; set; }

        [DataMember]
        public string IntrusionArea { get; set; }

        [DataMember]
        public string UDF7 { get; set; }

        [DataMember]
        public string CardNumber { get; set; }

        [DataMember]
        public long CardFacility { get; set; }

        [DataMember]
        public int CardTechEnum { get; set; }

        /// <summary>
        /// Only Message and Location appear, and a null one formats as empty: Message "Door forced"
        /// with a null Location gives "message:Door forced, location:".
        /// </summary>
        public override string ToString()
        {
            return string.Format("message:{0}, location:{1}", Message, Location);
        }
    }
}
