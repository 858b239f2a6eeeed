using System.Net.Http;
using Siemens.EvraVik.HR.API.Communication.Interfaces;
using Siemens.EvraVik.HR.API.Communication.ApiClientCommon;
using Siemens.EvraVik.HR.API.Communication.ClientApiRequestService;
using Siemens.EvraVik.HR.API.Model.UIMonitoring;
using DALBEREN.Data.Interface;

namespace Siemens.EvraVik.HR.API.Communication.Services
{
    /// <summary>
    /// Class is used to handle the messaging subscription functionality.
    /// </summary>
    public class MessageSubscriptionService : BaseService, IMessageSubscriptionService
    {
        /// <summary>
        /// Constructor to intialize the HTTP Client service API reqauest service
        /// </summary>
        /// <param name="apiReqestService">Service object to handle all API calls</param>
        public MessageSubscriptionService(IClientApiReqestService apiReqestService) : base(apiReqestService)
        {
        }

        /// <summary>
        /// Function to Subscribe.
        /// </summary>
        public HrApiMessageUrl Subscribe(SubscriptionTypes subscriptionType)
        {
            if (ClientService != null)
            {
                try
                {
                    var requestUrl =
                        GetresourceUri("api/V1/hr/MessageSubscription");

                    var requestUrlWithMessageId = SetQueryParameter(
                        requestUrl,
                        "id", subscriptionType.ToString());                    
                    // The session token goes only in the Authorization header that
                    // AddHeaderValue adds, never in the URL.
                    return ClientService.GetWebRequest<HrApiMessageUrl>(requestUrlWithMessageId);
                }
                catch (HttpRequestException ex)
                {
                    throw new ApiException(ex);
                }
            }

            // Also reached when the constructor was given a null request service.
            throw new ApiException(new ErrorResponse
            {
                Message = GartaTec.Properties.Resources.NULLREFERENCEEXCEPTION,
            });
        }


        /// <summary>
        /// Function to Unsubscribe.
        /// </summary>
        public bool UnSubscribeMessage(SubscriptionTypes subscriptionType)
        {
            if (ClientService != null)
            {
                try
                {
                    var requestUrl =
                        GetresourceUri("api/V1/hr/MessageSubscription");

                    // Unsubscribe keys the message type as "messageType", while Subscribe uses
                    // "id".
                    var requestUrlWithMessageId = SetQueryParameter(requestUrl, "messageType", subscriptionType.ToString());

                    // A failed status throws from CheckForError, so the result is false only when
                    // DeleteWebRequest returned null.
                    return ClientService.DeleteWebRequest(requestUrlWithMessageId).IsSuccessStatusCode;
                }
                catch (HttpRequestException ex)
                {
                    throw new ApiException(ex);
                }
            }
            throw new ApiException(new ErrorResponse
            {
                Message = GartaTec.Properties.Resources.NULLREFERENCEEXCEPTION,
            });
        }
    }
}
