/*
 * Declares the WCF contract for DVR units, cameras and camera presets. Many results are typed as
 * interfaces, and the known types let the serializer carry the concrete classes behind them. Every
 * operation reports errors as ErrorInfo faults.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Si.Common;
using Si.Common.Interfaces;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Several operations return an interface type such as IPoint, IDvrUnit or ICameraDetails. A
    /// concrete class returned through one of them that is not listed here cannot be serialized.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(Point))]
    [ServiceKnownType(typeof(DvrUnit))]
    [ServiceKnownType(typeof(DvrGeneric))]
    [ServiceKnownType(typeof(CameraPoint))]
    [ServiceKnownType(typeof(RemoteVideoInputPoint))]
    [ServiceKnownType(typeof(IpCameraPoint))]
    [ServiceKnownType(typeof(DvrCameraRelationship))]
    [ServiceKnownType(typeof(CameraPreset))]
    [ServiceKnownType(typeof(CameraDetails))]
    [WebServiceSingleway(RelativePath = "/SiPass/Dvr")]
    public interface IDvrService
    {
        /// <summary>
        /// Returns the concrete IpCameraPoint, while GetCamera returns only IPoint.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IpCameraPoint GetIpCamera(int pointId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IDvrUnit GetDvrUnit(int unitId);

        /// <summary>
        /// Maps a DVR unit number to its unit id, which GetDvrUnit then takes as its argument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int GetDvrUnitId(int number);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IPoint GetCamera(int cameraId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ICameraDetails GetCameraDetails(int pointId);

        /// <summary>
        /// Takes no arguments and returns a single relationship object.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IDvrCameraRelationship GetDVRCameraPoints();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void UpdateDvrCamera(int pointId, string description, int lastUpdates);

        /// <summary>
        /// Presets are keyed by point id plus preset number, and insert, update and delete all use
        /// that pair.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<ICameraPreset> GetCameraPresets(int pointId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void InsertCameraPreset(int pointId, string name, int presetNo);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void UpdateCameraPreset(int pointId, string name, int presetNo);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeleteCameraPreset(int pointId, int presetNo);

        /// <summary>
        /// Each directory comes back as an int and string pair.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<Tuple<int, string>> GetDirectories();
    }
}
