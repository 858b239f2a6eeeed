namespace Siemens.EvraVik.HR.API.Client.Common
{
    /// <summary>
    /// Token holds only the part of the server token before the first colon.
    /// </summary>
    public class HrAuthenticateResponse
    {
        /// <summary>
        /// token
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// is Authenticated
        /// </summary>
        public bool IsAuthenticated { get; set; }
    }
}
