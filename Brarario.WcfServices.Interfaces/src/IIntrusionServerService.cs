using System.Data;
using System.ServiceModel;

using WsSiPass;

using Siemens.EvraVik.IntrusionInterface;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Provides functionality for the intrusion services.   
    /// </summary>
    [ServiceContract]
    [Attributes.WebServiceSingleway(RelativePath = "/SiPass/IntrusionServer")]
    public interface IIntrusionServerService
    {
        #region Data Loader Methods.
        
        /// <summary>
        /// Creates a new intrussion area. 
        /// </summary>
        /// <returns>IntrusionArea</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IntrusionArea GetNewIntrusionArea();

        /// <summary>
        /// Gets the Intrusion area associated with point id.
        /// </summary>
        /// <param name="pointId">point id</param>
        /// <returns>Intrusion Area</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IntrusionArea GetIntrusionArea(int pointId);

        /// <summary>
        /// Gets the Intrusion Areas
        /// </summary>
        /// <returns>DataTable</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetIntrusionAreas();

        /// <summary>
        /// Gets the Nested Intrusion Areas.
        /// </summary>
        /// <param name="pointId">Point ID</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetNestedIntrusionAreas(int pointId);

        /// <summary>
        /// Gets the selected points for provided point 
        /// </summary>
        /// <param name="pointId">point id</param>
        /// <returns>Data Table</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetSelectedPoints(int pointId);

        /// <summary>
        /// Gets all the available time schedules. 
        /// </summary>
        /// <returns>DataTable</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetTimeSchedules();

        /// <summary>
        /// Gets the available alarm classes. 
        /// </summary>
        /// <returns>DataTable</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetAlarmClasses();

        /// <summary>
        /// Gets the available access units.
        /// </summary>
        /// <returns>DataTable</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetAccUnits();

        /// <summary>
        /// Gets the summary of the intrusion input point. 
        /// </summary>
        /// <param name="pointId">point id</param>
        /// <returns>Datatable</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetInputPointSummary(int pointId);

        /// <summary>
        /// Gets the summary of the intrusion access point. 
        /// </summary>
        /// <param name="pointId">point id</param>
        /// <returns>Datatable</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetAccessPointSummary(int pointId);

        #endregion

        #region Validation Methods on Intrusion Area.

        /// <summary>
        /// Validates the Intrusion Area object.
        /// </summary>
        /// <param name="area">intrusion area</param>
        /// <returns>IntrusionAreaStatus</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IntrusionAreaStatus Validate(IntrusionArea area);

        #endregion

        #region Save/Delte Actions.

        /// <summary>
        /// Delete and Save return the area, so clients should use the returned object rather than
        /// the one they sent.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IntrusionArea Delete(IntrusionArea area);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IntrusionArea Save(IntrusionArea area);

        /// <summary>
        /// Unlike the operations above, these return tables of areas for a point rather than one
        /// area.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetIntrusionAreaListForPointID(int pointId);

        /// <summary>
        /// Takes the point id in its native form, as the name states, not the id used by
        /// GetIntrusionAreaListForPointID.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetNativeIntrusionAreaListForNativePointID(int pointId);
        #endregion
    }
}
