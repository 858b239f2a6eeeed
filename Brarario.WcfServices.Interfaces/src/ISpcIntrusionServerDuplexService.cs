using System;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    using System.ServiceModel;


    // This is the direction from Client to Ser. Client call these function to make Server do something
    [ServiceContract(CallbackContract = typeof(ISpcIntrusionCallback))]
    [WebServiceDuplex(RelativePath = @"/SiPass/Duplex/SpcIntrusion")]
    public interface ISpcIntrusionServerDuplexService
    {
        /// <summary>
        /// One-way, so the call returns before discovery starts and any results come back only
        /// through the callback contract.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void RequestAutoDiscovery(System.String pBussName, System.Int16 pUnitType, System.Int16 pUnitNo, System.Int32 pUnitId, System.Byte pActionType, System.Byte pFullUpdate, System.UInt16 pStartIndex, System.UInt16 pEndIndex);

        /// <summary>
        /// Answered through the ActionSpcControllerInfo callback on the channel that made the
        /// request.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void RequestControllerInfo(System.Int32 pUnitId);
    }

}
