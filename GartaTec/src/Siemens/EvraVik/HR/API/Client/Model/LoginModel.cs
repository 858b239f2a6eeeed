/*
 * Authenticates a user against the HR API and keeps the resulting token in the shared
 * AuthenticationInfo, which Token reads back. Authenticate first clears earlier authentication and
 * session data. It then posts the user name and password with client-id and language headers
 * through the domain service's authentication service, and reduces the HTTP response to a token.
 * SetBaseAddress forwards a new server address to that same authentication service. The extern
 * alias supplies the ReadAsAsync extension used to deserialize the response.
 */
extern alias MonoFormatting;
using MonoFormatting::System.Net.Http; // PostAsJsonAsync, PutAsJsonAsync, ReadAsAsync
using Siemens.EvraVik.HR.API.Client.Common;
using Siemens.EvraVik.HR.API.Client.Common.Interfaces;
using Siemens.EvraVik.HR.API.Client.Model.Interfaces;
using Siemens.EvraVik.HR.API.Communication;
using Siemens.EvraVik.HR.API.Communication.ApiClientCommon;
using Siemens.EvraVik.HR.API.Communication.Interfaces;
using System.Collections.Generic;
using System.Net.Http;

namespace Siemens.EvraVik.HR.API.Client.Model
{
    public class LoginModel : ILoginModel
    {
        private const string InvalidUsername = "Invalid UserName";

        private const string InvalidPassword = "Invalid password";

        private const string InvalidServername = "Invalid ServerName";

        private const string Authentication = "Authentication";

        private IAuthtentication _authObj;

        private IUtility _objUtil;

        /// <summary>
        /// token
        /// </summary>
        public string Token => (Siemens.EvraVik.HR.API.Communication.ClientApiRequestService.AuthenticationInfo.Token ?? string.Empty);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objDomainService">IDomain service object</param>
        public LoginModel(IDomainService objDomainService)
        {
            // Both fields are assigned only when the domain service, its utility and its
            // authentication service are all non-null; otherwise they keep their default null.
            SetObjectLoginModel(objDomainService);
        }

        /// <summary>
        /// To Set Logger Model with all its Objects
        /// </summary>
        /// <param name="domObject">IDomain service object</param>
        private void SetObjectLoginModel(IDomainService domObject)
        {
            if(domObject == null)
            {
                return;
            }

            if(domObject.UtilityObject == null)
            {
                return;
            }

            if(domObject.AuthenticationService == null)
            {
                return;
            }

            _authObj = domObject.AuthenticationService;
            _objUtil = domObject.UtilityObject;
        }

        /// <summary>
        /// to set the address of server to connect
        /// </summary>
        /// <param name="baseAddress">IP Adddress or Name of server to connect</param>
        public void SetBaseAddress(string baseAddress)
        {
            _authObj.UpdateBaseUri(baseAddress);
        }

        /// <summary>
        /// to Authenticate User
        /// </summary>
        /// <param name="userName">UserName</param>
        /// <param name="password">password</param>
        /// <returns>Authentication Result</returns>
        public bool Authenticate(string userName, string password)
        {
            // Clearing first means a failed attempt leaves no earlier token behind:
            // AuthenticationInfo.Token becomes null and Token returns an empty string.
            Siemens.EvraVik.HR.API.Communication.ClientApiRequestService.AuthenticationInfo.ClearInfo();
            Siemens.EvraVik.HR.API.Communication.ApiClientCommon.SessionInfo.ClearSessionInfo();

            // The client id sent here is the adapter's ClientID.
            Dictionary<string, string> dicUriHeaders = new Dictionary<string, string>
            {
                { "clientUniqueId", GartaTec.SiPassAdapter.ClientID },
                { "language", "English" }
            };

            var credentialToPost = new UserCredential
            {
                UserName = userName,
                Password = password
            };

            var objResMsg = _authObj.Authenticate(credentialToPost, dicUriHeaders);
            // Success is judged only by a non-empty token; the response's IsAuthenticated flag is
            // not read.
            var hrAuthRes = GetConvertToHrAuthResponseType(objResMsg);
            Siemens.EvraVik.HR.API.Communication.ClientApiRequestService.AuthenticationInfo.Token = hrAuthRes.Token;
            return !string.IsNullOrEmpty(hrAuthRes.Token);
        }

        /// <summary>
        /// A non-success status, missing content, or a null body or token each yield
        /// IsAuthenticated false with a null Token.
        /// </summary>
        private static HrAuthenticateResponse GetConvertToHrAuthResponseType(System.Net.Http.HttpResponseMessage responsMsg)
        {
            if (!responsMsg.IsSuccessStatusCode)
            {
                return new HrAuthenticateResponse {IsAuthenticated = false};
            }
            if (responsMsg.Content == null)
            {
                return new HrAuthenticateResponse {IsAuthenticated = false};
            }
            // Result blocks the calling thread until the body is read; a failure while reading or
            // deserializing surfaces as an AggregateException.
            var authentication =
                responsMsg.Content.ReadAsAsync<Siemens.EvraVik.HR.API.Model.Security.Authentication>().Result;
            if (authentication == null || authentication.Token == null)
            {
                return new HrAuthenticateResponse { IsAuthenticated = false };
            }

            // Only the text before the first colon is kept, so "x:y:z" becomes "x" and a token
            // without a colon is kept whole. An empty token passes the null check and gives
            // IsAuthenticated true, yet Authenticate returns false for it.
            var token = authentication.Token;
            // format 3a3cbfca-869b-4c40-8918-31d869fcde31:4d26b:241
            var tokenSplit = token.Split(':');
            // return 3a3cbfca-869b-4c40-8918-31d869fcde31 
            // all other parts are pertaining to the 
            // the token sent by server to be used only for logout request
            // on final logout
            return new HrAuthenticateResponse {Token = tokenSplit[0], IsAuthenticated = true};
        }
    }
}
