/*
 * Declares the WCF contract, exposed at /SiPass/NotificationOptions, for storing, reading and
 * turning off email and Exchange notification settings; every operation reports failures as an
 * ErrorInfo fault.
 */
using System.ServiceModel;
using Si.Entities;
using Si.Entities.Custom.Interfaces;
using WsSiPass;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    ///<summary>
    /// The interface for the NotificationOptionsService 
    ///</summary>
    [WebServiceSingleway(RelativePath = "/SiPass/NotificationOptions"),
    ServiceKnownType(typeof(EmailNotificationParams)),
    ServiceKnownType(typeof(ExchangeNotificationParams))]
    [ServiceContract]
    public interface INotificationOptionsService
    {
        /// <summary>
        /// The parameter is an interface type, so it is the EmailNotificationParams registered as a
        /// known type above that the serializer can accept here.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void SetEmailNotification(IEmailNotificationParams email);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void SetExchangeNotification(IExchangeNotificationParams exchange);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        EmailNotificationParams GetEmailNotificationParams();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ExchangeNotificationParams GetExchangeNotificationParams();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DisableNotifications();
    }

}
