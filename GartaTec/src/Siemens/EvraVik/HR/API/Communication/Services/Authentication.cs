/*
 * Sends user credentials to a configured login resource through an injected request service, and
 * turns any AggregateException that escapes that call into a WebException carrying a single
 * message. Initialize must run before UpdateBaseUri or Authenticate, since both use the client it
 * stores. UpdateBaseUri writes through to that shared client's BaseAddress.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Siemens.EvraVik.HR.API.Communication.Interfaces;
using Siemens.EvraVik.HR.API.Communication.ApiClientCommon;

namespace Siemens.EvraVik.HR.API.Communication.Services
{
    /// <summary>
    /// Class is used to handle the authentication process
    /// </summary>
    public class Authentication: IAuthtentication
    {
        private IClientApiReqestService _client;
        private string _requestUri;
    
        /// <summary>
        /// Public method to initialize authentication object with REST API functionality
        /// </summary>   
        public void Initialize(IClientApiReqestService apiReqestService, string loginApi)
        {
            _client = apiReqestService;
            _requestUri = loginApi;
        }

        /// <summary>
        /// Public method to update the base address if changed in configuration file.
        /// </summary>
        public void UpdateBaseUri(string baseUri)
        {
            if (_client.BaseAddress.Equals(baseUri))
                return;

            // With HttpClientApiRequestService, each new HttpClient takes its BaseAddress from
            // this value, so the change applies from the next request on.
            _client.BaseAddress = baseUri;
        }

        /// <summary>
        /// Function to authenticate user credentials
        /// </summary>
        public HttpResponseMessage Authenticate(UserCredential credentials, IReadOnlyDictionary<string,string> dicUriHeaders )
        {
            HttpResponseMessage message ;            
            try
            {
                // With HttpClientApiRequestService, HttpRequestException and TaskCanceledException
                // are unwrapped there and pass through uncaught here; only other failures arrive
                // as an AggregateException.
                message = _client.PostWebRequest(_requestUri, dicUriHeaders, credentials);
            }
            catch(AggregateException pgex)
            {
                throw new WebException(GetInnerException(pgex));
            }
            return message;
        }

        private static string GetInnerException(AggregateException ex)
        {
            string innerException = string.Empty;
            // Each pass overwrites the result, so the last inner exception's message wins; an
            // empty collection returns string.Empty.
            foreach (var item in ex.InnerExceptions)
            {
               innerException = GetErrorMessage(item);
            }
            return innerException;
        }

        private static string GetErrorMessage(Exception exception)
        {
            string errorMessage;
            // This looks only one level deep: the inner exception's message replaces the outer
            // one's.
            if (exception.InnerException != null)
            {
                errorMessage = exception.InnerException.Message;
            }
            else if (exception.HResult == -2146233029)
            {
                errorMessage = "Time out" + " \nDetailMessage:  " + exception.Message;
            }
            else
            {
                errorMessage = exception.Message;
            }
            return errorMessage;
        }
    }
}
