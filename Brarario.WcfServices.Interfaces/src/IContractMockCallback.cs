/*
 * Callback contract that sends MessageArgs to the client, with one operation for general messages
 * and one for audit messages.
 */
using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    public interface IContractMockCallback:IDuplexCallback
    {
        [OperationContract]
        void CallbackFunction(MessageArgs msgEvent);

        [OperationContract]
        void CallbackAuditFunction(MessageArgs msgEvent);
    }
}
