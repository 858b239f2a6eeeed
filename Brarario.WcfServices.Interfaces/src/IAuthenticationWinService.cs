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
    [WinSecurityWebServiceSingleway(RelativePath = "/SiPass/WinAuthentication")]
    [ServiceContract]
    #endregion

    #region ServiceKnownType
    [ServiceKnownType(typeof(SessionToken))]
    [ServiceKnownType(typeof(SiSessionToken))]
    #endregion
    public interface IAuthenticationWinService
    {
        #region Service Operations

        ///Description : This method is used to authenticate based on client certificate
        ///              and return a session token - if call does not have valid winId
        ///              then throw a fault exception with - NO_WINID
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ISessionToken AuthenticateWinId(SessionType sessionType, string clientVer, string clientCertName, DateTime clientCertExpiry, string clientCertThumbprint);


        /// Description : This method will authenticate through client certificate
        ///               and return login key needed to open WCF services that needs admin login
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string GetLoginKeyByWinId(string clientVer, string clientCertName, DateTime clientCertExpiry, string clientCertThumbprint);

        /// <summary>
        /// Unlike the other operations, this one declares no ErrorInfo fault contract.
        /// </summary>
        [OperationContract]
        bool IsAlive();

        #endregion
    }

}
