namespace Siemens.EvraVik.HR.API.Communication.ApiClientCommon
{
    /// <summary>
    /// Class used to entain user information
    /// </summary>
    public class UserCredential
    {
        ///<summary>User name for login</summary>
        public string UserName { get; set; }

        ///<summary>Passowrd for login</summary>
        public string Password { get; set; }
    }
}
