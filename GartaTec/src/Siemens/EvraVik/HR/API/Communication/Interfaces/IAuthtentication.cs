using Siemens.EvraVik.HR.API.Communication.ApiClientCommon;
using Siemens.EvraVik.HR.API.Model.Security.Interfaces;
using System.Collections.Generic;
using System.Net.Http;


namespace Siemens.EvraVik.HR.API.Communication.Interfaces
{
    /// <summary>
    /// Authentication Service Call Handler
    /// </summary>
    public interface IAuthtentication
    {
        /// <summary>
        /// Authentication service to authenticate the user, which has resulted to successful response:
        /// Method will validate the response authentication object type, before returning the same.
        /// </summary>
        /// <param name="credentials">Credentials to Authenticate the user</param>
        /// <param name="dicUriHeaders">Dictionary of headers for request</param>
        /// <returns>Authentication info as response</returns>
        HttpResponseMessage Authenticate(UserCredential credentials,
            IReadOnlyDictionary<string, string> dicUriHeaders);

        /// <summary>
        /// To Initialize
        /// </summary>
        /// <param name="apiReqestService">api Req estService</param>
        /// <param name="loginApi">login Api</param>
        void Initialize(IClientApiReqestService apiReqestService, string loginApi);

        /// <summary>
        /// To Update Base Uri
        /// </summary>
        /// <param name="baseAddress">base Address</param>
        void UpdateBaseUri(string baseAddress);
    }
}
