/*
 * Declares the duplex WCF contract for HR API message subscriptions: a client subscribes or
 * unsubscribes by SubscriptionTypes and disconnects. Messages reach it through
 * IHrApiMessageCallback.
 */
using System.ServiceModel;
using DALBEREN.Data.Interface;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// HrApiTransactionMessage is registered as a known type so that it can be serialized as
    /// contract data.
    /// </summary>
    [ServiceKnownType(typeof(HrApiTransactionMessage))]
    [ServiceContract(CallbackContract = typeof(IHrApiMessageCallback))]
    [WebServiceDuplex(RelativePath = "/SiPass/Duplex/HrApiMessageService")]
    public interface IDuplexHrApiMessageService
    {
        [OperationContract(IsOneWay = true)]
        void Subscribe(SubscriptionTypes subscriptionType);

        [OperationContract(IsOneWay = true)]
        void UnSubscribe(SubscriptionTypes subscriptionType);

        /// <summary>
        /// Takes no arguments, so it acts on the calling channel's session as a whole, not on a
        /// single subscription type.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void DisConnect();
    }
}
