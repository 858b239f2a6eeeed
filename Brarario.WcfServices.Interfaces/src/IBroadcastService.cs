/*
 * Defines a duplex WCF contract at "/SiPass/Duplex/Broadcast": clients call the service
 * operations, and the service pushes messages back through IBroadcastServiceCallback.
 */
using System.ServiceModel;
using Brarario.WcfServices.Interfaces.EventMsgs;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    [WebServiceDuplex(RelativePath = "/SiPass/Duplex/Broadcast")]
    [ServiceContract(CallbackContract = typeof(IBroadcastServiceCallback))]
    public interface IBroadcastService
    {
        /// <summary>
        /// clientId is passed by ref, so the value the service sets is copied back to the caller.
        /// </summary>
        [OperationContract]
        bool Subscribe(ref int clientId,string computerName,bool isCaptureCardAvailable);

        [OperationContract]
        bool UnSubscribe(int clientId);

        [OperationContract]
        void DispatchMsg(int clientId, EventMsg msgEvent);

        [OperationContract]
        void StartMessageBroadcast(int clientId);
    }

    public interface IBroadcastServiceCallback: IDuplexCallback
    {

        /// <summary>
        /// The call is one-way, so the service does not wait for the client to handle the message.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnMessageAvailable(int msgId, EventMsg msgEvent);

        [OperationContract(IsOneWay = true)]
        void OnMessagesAvailable(int msgId, EventMsg[] msgEvent);

        [OperationContract(IsOneWay = true)]
        void OnEventAvailable(int msgId, string[] message);
    }
}
