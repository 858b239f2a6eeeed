/*
 * Wraps SiPass HR REST calls for cardholders, visitors, credential profiles and session renewal.
 * Each method builds an absolute URL as ClientService.BaseAddress plus "/" plus a resource path,
 * adds query values through the inherited SetQueryParameter, and sends it through the shared
 * request service. An HttpRequestException from that service is wrapped in ApiException, and a
 * null ClientService ends in an ApiException carrying only a message. TaskCanceledException is not
 * caught and reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using Siemens.EvraVik.HR.API.Communication.ApiClientCommon;
using Siemens.EvraVik.HR.API.Communication.ClientApiRequestService;
using Siemens.EvraVik.HR.API.Communication.Interfaces;

namespace Siemens.EvraVik.HR.API.Communication.Services
{
    /// <summary>
    /// Class is used to handle the Sipass communication services
    /// </summary>
    public class SiPassCommunicationService : BaseService, IEvraVikCommunicationService
    {
        /// <summary>
        /// Constructor to intialize the HTTP Client service API reqauest service
        /// </summary>
        /// <param name="apiReqestService">Service object to handle all API calls</param>
        public SiPassCommunicationService(IClientApiReqestService apiReqestService) : base(apiReqestService)
        {
        }

        /// <summary>
        /// Get the cardholder by cardholder Id.
        /// </summary>
        public Siemens.EvraVik.API.Model.Identity.Cardholder GetCardholderById(int cardholderId)
        {
            if (ClientService != null)
            {
                try
                {
                    string requestUrl = GetresourceUri("api/V1/hr/Cardholders");
                    // Invariant culture keeps the formatted id independent of the current culture;
                    // for 42 the query gets id=42, replacing any id already present.
                    requestUrl = this.SetQueryParameter(requestUrl, "id", cardholderId.ToString(CultureInfo.InvariantCulture));

                    // The JSON body is deserialized into Cardholder; a non-success status surfaces
                    // as HttpRequestException from the service's error check and is caught below.
                    return ClientService.GetWebRequest<Siemens.EvraVik.API.Model.Identity.Cardholder>(requestUrl);
                }
                catch (HttpRequestException hre)
                {
                    throw new ApiException(hre);
                }
            }

            throw new ApiException(new ErrorResponse
            {
                Message = GartaTec.Properties.Resources.NULLREFERENCEEXCEPTION,
            });
        }

        /// <summary>
        /// Saves the cardholder object passed
        /// </summary>
        public HttpResponseMessage SaveEmployee(Siemens.EvraVik.API.Model.Identity.Cardholder empValue)
        {
            // A null cardholder also falls through to the exception at the end, whose message is a
            // literal rather than the resource string.
            if (ClientService != null && empValue != null)
            {
                // Visitors go to their own collection only when Attributes exists and Visitor is
                // true; otherwise, including null Attributes, the cardholder path is used.
                var resourceUri = empValue.Attributes != null && empValue.Attributes.Visitor ?
                                                "api/V1/hr/visitors" : "api/V1/hr/Cardholders";
                try
                {
                    string requestUrl = GetresourceUri(resourceUri);
                    // A Token of "-1" marks an unsaved record, which is POSTed to the collection
                    // URL with no id; any other token is PUT with id set to that token.
                    if (empValue.Token == "-1")
                    {
                        // Adding the New Cardholder.
                        return ClientService.PostWebRequest(requestUrl, empValue);
                    }
                    // Editing the existing cardholder.
                    string requestUrlWithId = this.SetQueryParameter(requestUrl, "id", empValue.Token);
                    return ClientService.PutWebRequest(requestUrlWithId, empValue);
                }
                catch (HttpRequestException hre)
                {
                    throw new ApiException(hre);
                }
            }

            throw new ApiException(new ErrorResponse
            {
                Message = "Null Reference Exception",
            });
        }

        /// <summary>
        /// Gets all credential profiles
        /// </summary>
        public IEnumerable<Siemens.EvraVik.API.Model.Identity.CredentialProfile> GetAllCredentialProfile()
        {
            if (ClientService != null)
            {
                try
                {
                    // No query parameters are added; the whole JSON array is deserialized into the
                    // enumerable in one call.
                    return
                        ClientService.GetWebRequest<IEnumerable<Siemens.EvraVik.API.Model.Identity.CredentialProfile>>(
                            GetresourceUri("api/V1/hr/CredentialProfiles"));
                }
                catch (HttpRequestException hre)
                {
                    throw new ApiException(hre);
                }
            }

            throw new ApiException(new ErrorResponse
            {
                Message = "Null Reference Exception",
            });
        }

        /// <summary>
        /// Renew the connection with the server
        /// </summary>
        public Siemens.EvraVik.HR.API.Model.Security.Interfaces.IAuthentication Renew()
        {
            if (ClientService != null)
            {
                try
                {
                    // Because the URL is absolute, it never equals the bare authentication path
                    // that AddHeaderValue checks, so the current token is sent in the
                    // Authorization header; the concrete Authentication result is returned as
                    // IAuthentication.
                    return ClientService.GetWebRequest<Siemens.EvraVik.HR.API.Model.Security.Authentication>(
                                GetresourceUri("api/V1/hr/authentication"));
                }
                catch (HttpRequestException hre)
                {
                    throw new ApiException(hre);
                }
            }

            throw new ApiException(new ErrorResponse
            {
                Message = GartaTec.Properties.Resources.NULLREFERENCEEXCEPTION,
            });
        }
    }
}
