/*
 * Keeps static authentication state shared across the whole process: a settable token, which
 * ClearInfo resets to null.
 */
using System;

namespace Siemens.EvraVik.HR.API.Communication.ClientApiRequestService
{
    public static class AuthenticationInfo
    {
        /// <summary>
        /// Generated once per process; ClearInfo leaves it unchanged.
        /// </summary>
        private static readonly string UniqueId = Guid.NewGuid().ToString();

        public static void ClearInfo()
        {
            Token = null;
        }
        
        public static string Token { get; set; }

        public static string ClientUniqueId
        {
            get { return UniqueId; }
        }
    }
}
