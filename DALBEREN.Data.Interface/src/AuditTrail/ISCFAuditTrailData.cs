namespace DALBEREN.Data.Interface.AuditTrail
{
    /// <summary>
    /// One audit trail record, where each property is a grid column. Dates are DateTime values, but
    /// the matching times are kept as separate strings.
    /// </summary>
    public interface ISCFAuditTrailData
    {
        /// <summary>
        /// Column - DateOccurred.
        /// </summary>
        System.DateTime UnitDateOccurred { get; set; }

        /// <summary>
        /// Column - TimeOccurred.
        /// </summary>
        string UnitTimeOccurred { get; set; }

        /// <summary>
        /// Column - Location.
        /// </summary>
        string Location { get; set; }

        /// <summary>
        /// Column - FirstName.
        /// </summary>
        string FirstName { get; set; }

        /// <summary>
        /// Column - LastName.
        /// </summary>
        string LastName { get; set; }

        /// <summary>
        /// Column - Message.
        /// </summary>
        string Message { get; set; }

        /// <summary>
        /// Column - DateRecorded.
        /// </summary>
        System.DateTime DateRecorded { get; set; }

        /// <summary>
        /// Column - TimeRecorded.
        /// </summary>
        string TimeRecorded { get; set; }

        /// <summary>
        /// Column - Client DateOccurred on the server.
        /// </summary>
        System.DateTime LocalServerDateOccurred { get; set; }

        /// <summary>
        /// Column - Client TimeOccurred on the server.
        /// </summary>
        string LocalServerTimeOccurred { get; set; }

        /// <summary>
        /// Column - Server.
        /// </summary>
        string Server { get; set; }

        /// <summary>
        /// Column - AuditTrailCategory.
        /// </summary>
        string AuditTrailCategory { get; }

        /// <summary>
        /// Column - AuditTrailType.
        /// </summary>
        string AuditTrailType { get; }

        /// <summary>
        /// Column - BusName.
        /// </summary>
        string BusName { get; set; }

        /// <summary>
        /// Column - UnitName.
        /// </summary>
        string UnitName { get; set; }

        /// <summary>
        /// Column - UnitType.
        /// </summary>
        string UnitType { get; }

        /// <summary>
        /// Column - UnitNumber.
        /// </summary>
        int UnitNumber { get; set; }

        /// <summary>
        /// Column - FlnNumber.
        /// </summary>
        int FlnNumber { get; set; }

        /// <summary>
        /// Column - DeviceNumber.
        /// </summary>
        int DeviceNumber { get; set; }

        /// <summary>
        /// Column - PointType.
        /// </summary>
        string PointType { get; }

        /// <summary>
        /// Column - PointNumber.
        /// </summary>
        int PointNumber { get; set; }

        /// <summary>
        /// Column - CardNumber.
        /// </summary>
        string CardNumber { get; set; }

        /// <summary>
        /// Column - Workgroup.
        /// </summary>
        string Workgroup { get; set; }

        /// <summary>
        /// Column - CardFacility.
        /// </summary>
        long CardFacility { get; set; }

        /// <summary>
        /// Column - CardTech.
        /// </summary>
        string CardTech { get; }

        /// <summary>
        /// Column - Floor.
        /// </summary>
        string Floor { get; set; }

        /// <summary>
        /// Column - EmployeeNumber.
        /// </summary>
        string EmployeeNumber { get; set; }

        /// <summary>
        /// Column - ApbArea.
        /// </summary>
        string ApbArea { get; set; }

        /// <summary>
        /// Column - IntrusionArea.
        /// </summary>
        string IntrusionArea { get; set; }

        /// <summary>
        /// This property and the ones below it carry raw identifiers and numeric codes, and have no
        /// column comment.
        /// </summary>
        long AuditTrailId { get; set; }

        /// <summary>
        /// This is a settable numeric code. The AuditTrailCategory column text above has a getter
        /// only.
        /// </summary>
        int AuditTrailCategoryEnum { get; set; }

        /// <summary>
        /// This is the settable numeric code for the getter-only AuditTrailType column.
        /// </summary>
        int AuditTrailTypeEnum { get; set; }

        int UnitId { get; set; }

        /// <summary>
        /// This is the settable numeric code for the getter-only UnitType column.
        /// </summary>
        int UnitTypeEnum { get; set; }

        long PointId { get; set; }

        /// <summary>
        /// This is the settable numeric code for the getter-only PointType column.
        /// </summary>
        int PointTypeEnum { get; set; }

        /// <summary>
        /// This is the settable numeric code for the getter-only CardTech column.
        /// </summary>
        int CardTechEnum { get; set; }

        string UDF7 { get; set; }

        long EmployeeId { get; set; }

        long PointState { get; set; }


        /// <summary>
        /// This property is getter-only, like the other text columns that are derived from codes.
        /// </summary>
        string AuditTrailCommonType_StateAlarmNormal { get; }
    }
}
