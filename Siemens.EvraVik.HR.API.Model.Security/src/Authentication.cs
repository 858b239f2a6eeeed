/*
 * Stores a token string behind the interface; Cleanup discards it by setting the token to null.
 */
using Siemens.EvraVik.HR.API.Model.Security.Interfaces;

namespace Siemens.EvraVik.HR.API.Model.Security
{
    public class Authentication : IAuthentication
    {
        public string Token { get; set; }

        public void Cleanup()
        {
            Token = null;
        }
    }
}
