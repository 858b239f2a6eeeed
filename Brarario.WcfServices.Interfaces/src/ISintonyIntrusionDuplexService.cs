using System.ServiceModel;
using Brarario.WcfServices.Interfaces.Attributes;
using Siemens.EvraVik.SintonyInterface;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Sintony intrusion callback.
    /// </summary>
    public interface ISintonyIntrusionCallback : IOnceCallback, IDuplexCallback
    {
        /// <summary>
        /// Called when [Sintony config].
        /// </summary>
        /// <param name="data">Parameters</param>
        [OperationContract(IsOneWay = true)]
        void ActionSintonyConfig(SintonyParamsEventData data);

        /// <summary>
        /// Called when [Sintony input config].
        /// </summary>
        /// <param name="data">Parameters</param>
        [OperationContract(IsOneWay = true)]
        void ActionSintonyInputConfig(SintonyInputParamsEventData data);
    }


    /// <summary>
    /// Both operations are one-way, so results arrive only through ISintonyIntrusionCallback and
    /// server errors are not returned to the caller; the client must keep its duplex channel open
    /// to receive them.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(ISintonyIntrusionCallback))]
    [WebServiceDuplex(RelativePath = "/SiPass/Duplex/SintonyIntrusion")]
    public interface ISintonyIntrusionDuplexService
    {
        /// <summary>
        /// Config
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Config();

        /// <summary>
        /// Request Sintony data.
        /// </summary>
        /// <remarks>
        /// This is implemented at the server.
        /// </remarks>
        [OperationContract(IsOneWay = true)]
        void RequestSintonyData(string pBussName, short pUnitType, short pUnitNo, int pUnitId, byte pActionType, byte pFullUpdate, ushort pStartIndex, ushort pEndIndex);
    }
}
