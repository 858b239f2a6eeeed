using Siemens.EvraVik.HR.API.Model.UIMonitoring;
using DALBEREN.Data.Interface;


namespace Siemens.EvraVik.HR.API.Communication.Interfaces
{
    /// <summary>
    /// Interface of SubscribeEvents
    /// </summary>
    public interface IMessageSubscriptionService
    {
        /// <summary>
        /// Subscribe
        /// </summary>
        /// <param name="subscriptionType">subscriptionType</param>
        /// <returns>HrApiMessageUrl</returns>
        HrApiMessageUrl Subscribe(SubscriptionTypes subscriptionType);
        
        /// <summary>
        /// To UnSubscribe Message
        /// </summary>
        /// <param name="subscriptionType">subscriptionType</param>
        /// <returns>there is no unsubscription in soap web api</returns>
        bool UnSubscribeMessage(SubscriptionTypes subscriptionType);
    }
}
