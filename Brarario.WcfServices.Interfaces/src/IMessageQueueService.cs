using System.Collections.Generic;
using System.ServiceModel;
using WsSiPass;
using Brarario.WcfServices.Interfaces.Attributes;

// ReSharper disable once CheckNamespace
namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Interface for all services that have to do with administering the message queue
    /// </summary>
    [WebServiceSingleway(RelativePath = "/SiPass/MessageQueue"),
    ServiceContract]
    public interface IMessageQueueService
    {
        /// <summary>
        /// Marks the selected messages as Acknowledged
        /// </summary>
        /// <param name="msgIds"></param>
        /// <param name="actionLog"> </param>
        [OperationContract]
        void AcknowledgeMessages(List<int> msgIds, string actionLog);

        /// <summary>
        /// Removes the selected messages from the message queue
        /// </summary>
        /// <param name="msgIds"></param>
        /// <param name="actionLog"> </param>
        [OperationContract]
        void ActionRemoveMessages(List<int> msgIds, string actionLog);


        /// <summary>
        /// Marks the selected message as Acknowledged
        /// </summary>
        /// <param name="msgId"></param>
        /// <param name="actionLog"> </param>
        [OperationContract]
        void AcknowledgeMessage(int msgId, string actionLog);

        /// <summary>
        /// Removes the selected message from the message queue
        /// </summary>
        /// <param name="msgId"></param>
        /// <param name="actionLog"> </param>
        [OperationContract]
        void ActionRemoveMessage(int msgId, string actionLog);
    }
}
