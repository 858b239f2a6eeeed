using System;
using System.ServiceModel;
using SiPass.Common;
using SiPass.Interfaces.Session;
using Si.Common;
using Brarario.WcfServices.Interfaces.Attributes;
using Siemens.EvraVik.Exceptions;
using WsSiPass;
using System.IdentityModel.Selectors;
using SiPass.Common.Permission;
using System.IdentityModel.Policy;
using System.Security.Principal;
using System.IdentityModel.Tokens;

namespace Brarario.WcfServices.Interfaces
{
   /// <summary>
   /// Description : This interface provides functions to authenticate. 
   /// </summary>
    #region Service Contract
    [WebServiceSingleway(RelativePath = "/SiPass/Authentication")]
    [ServiceContract]
    #endregion

    #region ServiceKnownType
    [ServiceKnownType(typeof(SessionToken))]
    [ServiceKnownType(typeof(SiSessionToken))]
    #endregion
    public interface IAuthenticationService
    {
        #region Service Operations

        ///Description : This method is used to validate the server version against the client (Might be secondary) version
        ///              and return the server version information
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        VersionInfo ValidateConnection(SessionType sessionType, VersionInfo clientVer);

        ///Description : This method is used to authenticate based on username and password
        ///              and return a session token - if invalid username / password
        ///              then throw a fault exception with - INVALID_CREDENTIAL
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ISessionToken Authenticate(SessionType sessionType, string username, string password, string clientVer, string clientCertName, DateTime clientCertExpiry);

        ///Description : This method is used to authenticate based on username and password
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ErrorCodeEnum ValidateUser(string pUsername, string pPassword);

        /// Description : This method will validate the client certificate
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void CertificateTest();
        #endregion
        
        #region Methods
        /// <summary>
        /// Ends the caller's current session.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void LogOff();

        /// <summary>
        /// Returns a key instead of a token; the key can later be exchanged for the session token
        /// through GetSessionToken.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string GetLoginKey(string pUserName, string pPassword, bool pIsApiLogin, string clientVer, string clientCertName, DateTime clientCertExpiry);

        /// <summary>
        /// Audits a station lock or unlock, and whether the system locked it rather than the
        /// operator.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void AuditLockStation(bool isLocked, bool pIsSystemLockout);

        /// <summary>
        /// Answers for the operator of the current session.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool IsAdmin();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        OperatorInfo GetCurrentOperatorInfo();

        /// <summary>
        /// Looks up a user name by session id instead of the calling session.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string GetUserName(string sessionId);

        /// <summary>
        /// Reports whether the caller may use the configuration client.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool IsConfigClientAllowed();

        /// <summary>
        /// Turns a key from GetLoginKey back into a session token.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ISessionToken GetSessionToken(string key);

        /// <summary>
        /// Lightweight reachability check for clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool IsAlive();

        #endregion
    }

}
