/*
 * Reports a controller request back to the client as progress steps, a completion with result
 * bytes, or an error with a timeout flag and an acknowledgment. Every operation is one-way, so the
 * service does not wait for a reply from the client.
 */
using System.ServiceModel;
using EvraVik.Interfaces.Messaging;

namespace Brarario.WcfServices.Interfaces
{
    public interface IControllerRequestCallback : IOnceCallback, IDuplexCallback
    {
        [OperationContract(IsOneWay = true)]
        void OnProgress(int stepIndex, int percentage, string message, byte[] result);

        [OperationContract(IsOneWay = true)]
        void OnCompleted(byte[] result);

        [OperationContract(IsOneWay = true)]
        void OnError(bool timeout, string errorMsg, Acknowledgment ack);
    }
}
