/*
 * Declares a duplex test contract: a client calls TestCallback, and the service can call back
 * through IBroadcastServiceCallback, so the named binding must support callbacks.
 */
using System.ServiceModel;
using Brarario.WcfServices.Interfaces.Attributes;
using WsEvraVik;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract(CallbackContract = typeof(IBroadcastServiceCallback))]
    [WebServiceDuplex(RelativePath = "/EvraVik/Duplex/ConnectionTestCallback", BindingName = "ConnectionCallbackTestBinding")]
    public interface IConnectionTestCallbackService
    {
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void TestCallback();
    }
}
