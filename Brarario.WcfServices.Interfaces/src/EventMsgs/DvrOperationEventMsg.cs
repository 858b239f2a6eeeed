/*
 * Reports a Dvr operation on a camera, identified by CameraId and CameraNo together with a UnitId
 * and UnitType, with ActionType giving the operation.
 */
using System.Runtime.Serialization;

namespace Brarario.WcfServices.Interfaces.EventMsgs
{
    [DataContract]
    public class DvrOperationEventMsg : EventMsg
    {
        [DataMember]
        public int UnitType { get; set; }

        [DataMember]
        public int UnitId { get; set; }

        [DataMember]
        public int CameraId { get; set; }

        [DataMember]
        public short CameraNo { get; set; }

        [DataMember]
        public MsgActionType ActionType { get; set; }

        /// <summary>
        /// ActionType formats as its enum member name, or as its number if that value has no name.
        /// </summary>
        public override string ToString()
        {
            return string.Format("type={0}, cameraId={1}, cameraNo={2}, unitId={3}, unitType={4}", ActionType, CameraId, CameraNo, UnitId, UnitType);
        }
    }
}
