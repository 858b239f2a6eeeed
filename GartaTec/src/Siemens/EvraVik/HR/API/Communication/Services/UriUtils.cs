namespace Siemens.EvraVik.HR.API.Communication.Services
{
    /// <summary>
    /// UriUtils
    /// </summary>
    public static class UriUtils
    {
        #region  Credential Profile, Card Technology and Custom Page

        /// <summary>
        /// Constant URI_GET to get all CredentialProfiles
        /// </summary>
        internal const string URI_GET_ALLCREDENTIALPROFILES = "api/V1/hr/CredentialProfiles";

        /// <summary>
        /// Constant URI_GET to get all CardTechnologys
        /// </summary>
        internal const string URI_GET_ALLCARDTECHNOLOGYS = "api/V1/hr/CardTechnologies";

        /// <summary>
        /// Constant URI_POST to login
        /// </summary>
        public const string URI_POST_Login = "api/V1/hr/authentication";

        /// <summary>
        /// Constant URI_GET to Renew
        /// </summary>
        public const string URI_GET_RENEW = "api/V1/hr/authentication";

        /// <summary>
        /// Constant URI_DELETE to logout
        /// </summary>
        public const string URI_DELETE_Logout = "api/V1/hr/authentication";

        /// <summary>
        /// Constant URI_GET to get all CustomPages
        /// </summary>
        internal const string URI_GET_CUSTOMPAGES = "api/V1/hr/CustomPages";

        /// <summary>
        /// Several of these constants share a path and differ only by HTTP verb, so change them
        /// together.
        /// </summary>
        internal const string URI_GET_ALLEmployees = "api/V1/hr/Cardholders";


        /// <summary>
        /// Path used to ask the server for a message subscription.
        /// </summary>
        internal const string URI_GET_MESSAGESUBSCRIPTION = "api/V1/hr/MessageSubscription";

        internal const string URI_GET_CREDENTIAL = "api/V1/hr/CardholderCredential";

        internal const string URI_GET_CARDTEMPLATE = "api/V1/hr/CardTemplates";
        #endregion

        /// <summary>
        /// Sits outside the region, but uses the same version prefix as the other paths.
        /// </summary>
        internal const string URI_Visitors = "api/V1/hr/visitors";
    }
}
