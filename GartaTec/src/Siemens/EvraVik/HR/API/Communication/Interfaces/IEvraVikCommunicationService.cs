using Siemens.EvraVik.API.Model.Identity;
using Siemens.EvraVik.HR.API.Model.Security.Interfaces;
using System.Collections.Generic;
using System.Net.Http;

namespace Siemens.EvraVik.HR.API.Communication.Interfaces
{
    /// <summary>
    /// EvraVik Communication Service to handle both authentication and Rest
    /// Invocation
    /// </summary>
    public interface IEvraVikCommunicationService
    {
        /// <summary>
        /// fetch Cardholder By Id 
        /// </summary>
        /// <param name="cardholderId">cardholderId</param>
        /// <returns>Cardholder</returns>
        Cardholder GetCardholderById(int cardholderId);

        /// <summary>
        /// Saves a cardholder and returns the raw response, so the caller must check the status
        /// itself.
        /// </summary>
        HttpResponseMessage SaveEmployee(Cardholder empValue);

        /// <summary>
        /// To Get All Credential Profile
        /// </summary>
        /// <returns>CredentialProfile List</returns>
        IEnumerable<Siemens.EvraVik.API.Model.Identity.CredentialProfile> GetAllCredentialProfile();

        /// <summary>
        /// Renew
        /// </summary>
        /// <returns> Authentication</returns>
        IAuthentication Renew();
    }
}
