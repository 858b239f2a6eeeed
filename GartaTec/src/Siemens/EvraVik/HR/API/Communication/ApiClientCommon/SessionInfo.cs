namespace Siemens.EvraVik.HR.API.Communication.ApiClientCommon
{
    /// <summary>
    /// Session variables
    /// </summary>
    public static class SessionInfo
    {
        /// <summary>
        /// Clear Session information.
        /// </summary>
        public static void ClearSessionInfo()
        {
            // Only the timeout is reset; no token is held here.
            SessionTimeout = 0;
        }

        /// <summary>
        /// State whether the token has timed out.
        /// </summary>
        public static int SessionTimeout { get; set; }
    }
}
